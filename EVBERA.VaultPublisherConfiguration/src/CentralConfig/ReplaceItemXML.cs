/*
 * XML form of one replacement pair. Both attributes default to empty strings so that unset values
 * are still written, as empty attributes.
 */
using System.Xml.Serialization;

namespace EVBERA.VaultPublisherConfiguration.CentralConfig
{
    public class ReplaceItemXml
    {
        [XmlAttribute("OldValue")]
        public string OldValue { get; set; }

        [XmlAttribute("NewValue")]
        public string NewValue { get; set; }

        public ReplaceItemXml()
        {
            OldValue = string.Empty;
            NewValue = string.Empty;
        }
    }
}
