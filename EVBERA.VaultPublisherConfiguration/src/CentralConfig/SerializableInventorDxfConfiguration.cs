/*
 * Carries the Inventor DXF publishing settings as XML elements. The constructor supplies defaults
 * that XmlSerializer keeps for any element missing from the stored file.
 */
using EVBERA.VaultPublisherConfiguration.Enums;
using System.Xml.Serialization;

namespace EVBERA.VaultPublisherConfiguration.CentralConfig
{
    public class SerializableInventorDxfConfiguration : SerializableBaseSpecificConfiguration
    {
        public SerializableInventorDxfConfiguration()
        {
            DeferUpdates = false;
            CreateFlatPattenAutomatically = false;
            UpdateInventorDocumentType = UpdateInventorDocumentTypes.UpdateDocuments;
            PublishingModule = PublishModuleTypes.InventorDxf;
            // The default options string is read from ConfigurationUtils when the object is
            // constructed; a DxfOptions element in the XML replaces it.
            Options = ConfigurationUtils.DxfDefaultPublishingSettings;
            InventorPublishingApplication = InventorPublishingApplications.VaultInventorServer;
        }

        [XmlElement("DeferUpdates")]
        public bool DeferUpdates { get; set; }

        [XmlElement("UpdateInventorDocumentType")]
        public UpdateInventorDocumentTypes UpdateInventorDocumentType { get; set; }

        [XmlElement("CreateFlatPattenAutomatically")]
        public bool CreateFlatPattenAutomatically { get; set; }

        [XmlElement("DxfOptions")]
        public string Options { get; set; }

        /// <summary>
        /// Stored under PublishApplication, the same element name the other Inventor configurations
        /// use for this setting.
        /// </summary>
        [XmlElement("PublishApplication")]
        public InventorPublishingApplications InventorPublishingApplication { get; set; }
    }
}
