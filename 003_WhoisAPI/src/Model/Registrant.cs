/*
 * Reads a registrant's city, state and postal code, and can return the first line of its raw text.
 */
using System;
using System.Xml.Serialization;

namespace Whois.API.Model
{
    public class Registrant : ModelBase
    {
        [XmlElement(ElementName = "city")]
        public string City { get; set; }

        [XmlElement(ElementName = "state")]
        public string State { get; set; }

        [XmlElement(ElementName = "postalCode")]
        public string Postcode { get; set; }

        public string FirstLine()
        {
            // RawText must be set first; for example "Acme\nMain St" gives "Acme", and text
            // without a newline comes back whole.
            var index = this.RawText.IndexOf("\n", StringComparison.CurrentCultureIgnoreCase);
            return index < 0 ? this.RawText : this.RawText.Substring(0, index);
        }
    }
}
