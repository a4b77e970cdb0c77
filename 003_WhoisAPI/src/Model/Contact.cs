/*
 * Holds one contact's name, organization, street, city, country, email and telephone as strings,
 * each read by XmlSerializer from the lowercase child element named in its attribute.
 */
using System.Xml.Serialization;

namespace Whois.API.Model
{
    public class Contact : ModelBase
    {
        [XmlElement(ElementName = "name")]
        public string Name { get; set; }

        [XmlElement(ElementName = "organization")]
        public string Organization { get; set; }

        /// <summary>
        /// Bound to street1 only, so an address's other street lines are not captured.
        /// </summary>
        [XmlElement(ElementName = "street1")]
        public string Street { get; set; }

        [XmlElement(ElementName = "city")]
        public string City { get; set; }

        [XmlElement(ElementName = "country")]
        public string Country { get; set; }

        [XmlElement(ElementName = "email")]
        public string Email { get; set; }

        [XmlElement(ElementName = "telephone")]
        public string Telephone { get; set; }
    }
}
