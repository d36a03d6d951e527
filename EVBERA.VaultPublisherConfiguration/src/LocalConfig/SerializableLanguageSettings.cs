/*
 * Stores the selected language as an integer XML attribute named SelectedLanguage, zero until set.
 */
using System.Xml.Serialization;

namespace EVBERA.VaultPublisherConfiguration.LocalConfig
{
    public class SerializableLanguageSettings
    {
        public SerializableLanguageSettings()
        {
            this.SelectedLanguage = 0;
        }
        [XmlAttribute("SelectedLanguage")]
        public int SelectedLanguage { get; set; }
    }
}
