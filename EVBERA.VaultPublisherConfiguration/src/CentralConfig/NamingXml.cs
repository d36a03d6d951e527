/*
 * Root "Naming" element. Because XmlElement sits on a list, each NamingItemXml is written as a
 * repeated "Name" element directly under the root, with no wrapper element.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace EVBERA.VaultPublisherConfiguration.CentralConfig
{
    [XmlRoot("Naming")]
    public class NamingXml
    {
        [XmlElement("Name")]
        public List<NamingItemXml> Name { get; set; }

        [XmlElement("RenameBeforePublishing")]
        public bool RenameBeforePublishing { get; set; }

        public NamingXml()
        {
            Name = new List<NamingItemXml>();
            RenameBeforePublishing = false;
        }
    }
}
