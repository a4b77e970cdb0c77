/*
 * Binds ServiceBase to WhoisRecord, so GetResponse returns a whole WhoisRecord parsed from the
 * response.
 */
using Whois.API.Model;

namespace Whois.API
{
    public class XmlService : ServiceBase<WhoisRecord>
    {
        public XmlService(string username, string password, string urlFormat)
            : base(username, password, urlFormat)
        {
        }
    }
}
