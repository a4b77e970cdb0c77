/*
 * Maps a hostNames wrapper whose repeated Address elements are collected, in document order, into
 * one string list.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Whois.API.Model
{
    public class NameServers : ModelBase
    {
        [XmlElement(ElementName = "hostNames")]
        public HostNames HostNames { get; set; }
    }

    public class HostNames
    {
        /// <summary>
        /// Stays null when no hostNames element or Address element is present.
        /// </summary>
        [XmlElement(ElementName = "Address")]
        public List<string> Addresses { get; set; }
    }
}
