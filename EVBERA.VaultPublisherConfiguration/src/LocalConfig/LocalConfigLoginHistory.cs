/*
 * Keeps a login's server name and vault in two forms: a plain object whose values can only be set
 * inside this assembly, and an XML form with root VaultPublisherLoginHistory.
 */
using System.Xml.Serialization;

namespace EVBERA.VaultPublisherConfiguration.LocalConfig
{
    public class LocalConfigLoginHistory
    {
        /// <summary>
        /// Starts both strings empty, so an unset value reads as empty rather than null.
        /// </summary>
        public LocalConfigLoginHistory()
        {
            this.ServerName = string.Empty;
            this.Vault = string.Empty;
        }

        public string ServerName { get; internal set; }
        public string Vault { get; internal set; }
    }

    [XmlRoot("VaultPublisherLoginHistory")]
    public class LocalConfigLoginHistoryXml
    {
        public LocalConfigLoginHistoryXml()
        {
            this.Server = string.Empty;
            this.Vault = string.Empty;
        }

        [XmlElement("Server")]
        public string Server { get; set; }

        [XmlElement("Vault")]
        public string Vault { get; set; }
    }
}
