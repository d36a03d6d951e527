/*
 * Holds the Inventor SAT export settings as XML elements. By default it runs on
 * VaultInventorServer, includes sketches and enables all four document categories: standard parts,
 * sheet metal parts, and standard and weldment assemblies. Values missing from a stored file keep
 * these defaults.
 */
using EVBERA.VaultPublisherConfiguration.Enums;
using System.Xml.Serialization;

namespace EVBERA.VaultPublisherConfiguration.CentralConfig
{
    public class SerializableInventorSatConfiguration : SerializableBaseSpecificConfiguration
    {
        public SerializableInventorSatConfiguration()
        {
            DeferUpdates = false;
            UpdateInventorDocumentType = UpdateInventorDocumentTypes.UpdateDocuments;
            InventorPublishingApplication = InventorPublishingApplications.VaultInventorServer;
            PublishingModule = PublishModuleTypes.InventorSat;
            IncludeSketches = true;
            EnableSheetMetalParts = true;
            EnableStandardAssemblies = true;
            EnableStandardParts = true;
            EnableWeldmentAssemblies = true;
        }

        [XmlElement("DeferUpdates")]
        public bool DeferUpdates { get; set; }

        [XmlElement("UpdateInventorDocumentType")]
        public UpdateInventorDocumentTypes UpdateInventorDocumentType { get; set; }

        [XmlElement("IncludeSketches")]
        public bool IncludeSketches { get; set; }

        /// <summary>
        /// The element names carry an EnablePublishingOf prefix that the property names drop.
        /// Stored files are matched by these element strings.
        /// </summary>
        [XmlElement("EnablePublishingOfStandardParts")]
        public bool EnableStandardParts { get; set; }

        [XmlElement("EnablePublishingOfSheetMetalParts")]
        public bool EnableSheetMetalParts { get; set; }

        [XmlElement("EnablePublishingOfStandardAssemblies")]
        public bool EnableStandardAssemblies { get; set; }

        [XmlElement("EnablePublishingOfWeldmentAssemblies")]
        public bool EnableWeldmentAssemblies { get; set; }

        /// <summary>
        /// Uses the same PublishApplication element name as the other Inventor configurations.
        /// </summary>
        [XmlElement("PublishApplication")]
        public InventorPublishingApplications InventorPublishingApplication { get; set; }
    }
}
