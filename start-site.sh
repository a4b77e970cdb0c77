#!/usr/bin/env bash
# Builds everything and serves the lookup page on http://127.0.0.1:8080/Default.aspx: the whois
# stand-in, fastcgi-mono-server4 with 001_WWW/src, and nginx in front. Stops all three when it ends.
set -e
cd "$(dirname "$0")"
dotnet build Whois.slnx
temp=$(mktemp -d)
trap 'kill $(jobs -p) 2>/dev/null; wait; rm -rf "$temp"' EXIT
mono stubs/WhoisService/bin/Debug/net48/WhoisService.exe &
fastcgi-mono-server4 /applications=/:"$PWD/001_WWW/src" /socket=tcp:127.0.0.1:9000 &
nginx -p "$temp" -c "$PWD/001_WWW/nginx.conf" &
wait -n
