/*
 * Is the root WhoisRecord element that XmlService deserializes. It holds the domain, extension,
 * estimated age, header, footer, registrar, name servers, registry data and four contacts that
 * share one Contact shape. Its date fields stay plain strings; only RegistryData parses its own
 * dates.
 */
using System;
using System.Xml.Serialization;

namespace Whois.API.Model
{
    /// <summary>
    /// XmlSerializer does not need Serializable; it maps the public read-write properties and takes
    /// the root name from XmlRoot.
    /// </summary>
    [Serializable]
    [XmlRoot("WhoisRecord")]
    public class WhoisRecord : ModelBase
    {
        /// <summary>
        /// A missing element leaves the default 0, which reads the same as a sent 0.
        /// </summary>
        [XmlElement(ElementName = "estimatedDomainAge")]
        public int EstimatedDomainAge { get; set; }

        [XmlElement(ElementName = "domainNameExt")]
        public string DomainNameExt { get; set; }

        [XmlElement(ElementName = "createdDate")]
        public string CreatedDate { get; set; }

        [XmlElement(ElementName = "updatedDate")]
        public string UpdatedDate { get; set; }

        [XmlElement(ElementName = "expiresDate")]
        public string ExpiresDate { get; set; }

        [XmlElement(ElementName = "header")]
        public string Header { get; set; }

        [XmlElement(ElementName = "footer")]
        public string Footer { get; set; }

        [XmlElement(ElementName = "domainName")]
        public string DomainName { get; set; }

        [XmlElement(ElementName = "registryData")]
        public RegistryData RegistryData { get; set; }

        [XmlElement(ElementName = "registrarName")]
        public string RegistrarName { get; set; }

        [XmlElement(ElementName = "nameServers")]
        public NameServers NameServers { get; set; }

        /// <summary>
        /// Same element name as RegistryData.Registrant, but read as Contact, so it carries name
        /// and address rather than state and postal code.
        /// </summary>
        [XmlElement(ElementName = "registrant")]
        public Contact Registrant { get; set; }

        [XmlElement(ElementName = "administrativeContact")]
        public Contact AdministrativeContact { get; set; }

        [XmlElement(ElementName = "technicalContact")]
        public Contact TechnicalContact { get; set; }

        [XmlElement(ElementName = "zoneContact")]
        public Contact ZoneContact { get; set; }
    }
}
