/*
 * Fetches one XML document per domain by HTTP GET and turns it into a model of type T. GetResponse
 * builds the URL, sends the request and passes the response to DeSerialize. DeSerialize loads the
 * body into an XmlDocument first, so a body that does not match T can be wrapped whole in a
 * WhoisApiException. The serializer for T is built once in the constructor and reused for every
 * call.
 */
using System.IO;
using System.Net;
using System.Xml;
using System.Xml.Serialization;

namespace Whois.API
{
    public abstract class ServiceBase<T> where T : class
    {
        public string Username { get; set; }
        public string Password { get; set; }
        public string UrlFormat { get; set; }

        protected XmlSerializer Serializer { get; private set; }

        protected ServiceBase(string username, string password, string urlFormat)
        {
            Username = username;
            Password = password;
            UrlFormat = urlFormat;
            Serializer = new XmlSerializer(typeof(T));
        }

        /// <summary>
        /// Aquire a hydrated model based on the provided domain
        /// </summary>
        public virtual T GetResponse(string domain)
        {
            // Placeholders: {0} is the domain, {1} the username and {2} the password, each
            // URL-encoded; an index above 2 in UrlFormat throws FormatException.
            var url = string.Format(UrlFormat, WebUtility.UrlEncode(domain), WebUtility.UrlEncode(Username), WebUtility.UrlEncode(Password));

            HttpWebRequest request = null;
            try
            {
                request = (HttpWebRequest)WebRequest.Create(url);
            }
            catch (System.UriFormatException ufe)
            {
                // Rebuilds the URL unencoded with the password shown as asterisks, so the message
                // does not carry it.
                throw new WhoisApiException("WhoisApi Url error: " + string.Format(UrlFormat, domain, Username, "***"), ufe);
            }
            
            request.Method = "GET";
            request.ContentType = "application/xml";

            // A non-success HTTP status makes this throw WebException, which is not caught here
            // and so reaches the caller unwrapped.
            var response = (HttpWebResponse)request.GetResponse();
            var deSerialized = DeSerialize(response);
            response.Close();
            return deSerialized;
        }

        protected virtual T DeSerialize(WebResponse response)
        {
            T WhoisRecord = default(T);

            using (var resultStream = response.GetResponseStream())
            {
                // first try to deserialize a better exception
                var doc = new XmlDocument();
                // With no resolver, loading does not fetch external DTDs or entities.
                doc.XmlResolver = null;
                // Body that is not well-formed XML throws XmlException here, outside the try, so
                // it is not wrapped.
                doc.Load(resultStream);
                try
                {
                    using (var reader = new XmlNodeReader(doc))
                        WhoisRecord = (T)Serializer.Deserialize(reader);
                }
                catch (System.InvalidOperationException e)
                {
                    // Thrown when the root element is not the one T expects, such as an error
                    // document; the whole document is passed on so its msg text can be read.
                    throw new WhoisApiException(doc, e);
                }
            }

            return WhoisRecord;
        }
    }
}
