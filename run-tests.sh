#!/usr/bin/env bash
# Builds everything, starts the whois stand-in (stubs/WhoisService) on loopback, runs all tests,
# stops the stand-in and exits with the tests' status.
set -e
cd "$(dirname "$0")"
dotnet build Whois.slnx
mono stubs/WhoisService/bin/Debug/net48/WhoisService.exe &
stand_in=$!
trap 'kill $stand_in' EXIT
until (exec 3<>/dev/tcp/127.0.0.1/8765) 2>/dev/null; do sleep 0.2; done
dotnet test Whois.slnx --no-build
