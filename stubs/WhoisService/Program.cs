// Stand-in for the whois XML web service, which can't be reached from here: a small HttpListener
// on 127.0.0.1 that builds its replies from the raw registry texts in records/<domain>.txt.
using System;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace WhoisService
{
    public static class Program
    {
        private static readonly Regex DomainPattern = new Regex(@"^[A-Za-z0-9-]+(\.[A-Za-z0-9-]+)*$");

        public static void Main()
        {
            var settings = ConfigurationManager.AppSettings;
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + settings["port"] + "/");
            listener.Start();
            Console.WriteLine("Whois stand-in listening on 127.0.0.1:" + settings["port"]);
            while (true)
            {
                var context = listener.GetContext();
                var query = context.Request.QueryString;
                var reply = Answer(query["domainName"] ?? "", query["username"], query["password"], settings);
                var body = Encoding.UTF8.GetBytes(reply.ToString());
                context.Response.ContentType = "application/xml";
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        private static XElement Answer(string domain, string username, string password, NameValueCollection settings)
        {
            if (username != settings["username"] || password != settings["password"])
                return Error("Wrong username or password");
            if (!DomainPattern.IsMatch(domain))
                return Error("'" + domain + "' is an invalid domain name");
            var file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "records", domain.ToLowerInvariant() + ".txt");
            if (!File.Exists(file))
                return Error("No whois record for '" + domain + "'");
            return Record(File.ReadAllText(file));
        }

        private static XElement Error(string message)
        {
            return new XElement("ErrorMessage", new XElement("msg", message));
        }

        /// <summary>
        /// Maps the registry's "Key: value" lines; the date strings are passed on verbatim.
        /// </summary>
        private static XElement Record(string rawText)
        {
            var kept = rawText.Split('\n').Select(line => line.TrimEnd('\r'))
                .Where(line => line.Trim().Length > 0 && !line.TrimStart().StartsWith("%") && !line.TrimStart().StartsWith("#"))
                .ToList();
            var fields = kept.Where(line => line.Contains(":")).Select(line => new
            {
                Key = line.Substring(0, line.IndexOf(':')).Trim().ToLowerInvariant(),
                Value = line.Substring(line.IndexOf(':') + 1).Trim()
            }).ToList();
            Func<string, string> first = key => fields.Where(f => f.Key == key).Select(f => f.Value).FirstOrDefault();

            return new XElement("WhoisRecord",
                new XElement("domainName", first("domain name")),
                new XElement("nameServers", new XElement("hostNames",
                    fields.Where(f => f.Key == "name server").Select(f => new XElement("Address", f.Value)))),
                new XElement("registryData",
                    new XElement("rawText", rawText),
                    new XElement("strippedText", string.Join("\n", kept)),
                    new XElement("registrarName", first("registrar")),
                    new XElement("createdDate", first("creation date")),
                    new XElement("updatedDate", first("updated date")),
                    new XElement("expiresDate", first("registry expiry date"))));
        }
    }
}
