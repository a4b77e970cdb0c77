/*
 * Gives every model the rawText element, read as one string.
 */
using System.Xml.Serialization;

namespace Whois.API.Model
{
    public abstract class ModelBase
    {
        [XmlElement(ElementName = "rawText")]
        public string RawText { get; set; }
    }
}
