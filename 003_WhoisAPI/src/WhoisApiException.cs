/*
 * Is the error type for service calls. Besides the usual constructors, it can take the XML
 * document that failed to deserialize. It then uses the document's whole markup as Message and the
 * text of its first msg element, at any depth, as MessageDetailed.
 */
using System;
using System.Xml;

namespace Whois.API
{
    public class WhoisApiException : Exception
    {
        /// <summary>
        /// Only the XmlNode constructor sets this; the others leave it null.
        /// </summary>
        private readonly string messageDetailed;

        public string MessageDetailed
        {
            get
            {
                return messageDetailed;
            }
        }

        public WhoisApiException()
            : base()
        { }

        public WhoisApiException(string message)
            : base(message)
        { }

        public WhoisApiException(string message, Exception inner)
            : base(message, inner)
        { }

        public WhoisApiException(XmlNode errorMessage, Exception inner) : base(errorMessage == null ? "" : errorMessage.OuterXml, inner)
        {
            if (errorMessage != null)
            {
                var node = errorMessage.SelectSingleNode("//msg");
                // No msg element falls back to the full markup; a null node leaves Message empty
                // and this null.
                messageDetailed = node == null ? errorMessage.OuterXml : node.InnerText;
            }
        }
    }
}
