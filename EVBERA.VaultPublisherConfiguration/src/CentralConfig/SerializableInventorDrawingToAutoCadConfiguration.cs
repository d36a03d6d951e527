/*
 * Holds the settings for turning Inventor drawings into AutoCAD DWG or DXF output, in a form
 * XmlSerializer can read and write. The constructor fills in defaults. When XmlSerializer reads a
 * document it builds the object through this constructor and then overwrites only the properties
 * whose elements are present, so these defaults stand for anything the stored file leaves out.
 */
using EVBERA.VaultPublisherConfiguration.Enums;
using System.Xml.Serialization;

namespace EVBERA.VaultPublisherConfiguration.CentralConfig
{
    public class SerializableInventorDrawingToAutoCadConfiguration : SerializableBaseSpecificConfiguration
    {

        public SerializableInventorDrawingToAutoCadConfiguration()
        {
            DwgDxfPublicationConfigMethods = DwgDxfPublicationConfigurationMethods.AutoCadDwgSupportVersion;
            TargetAutoCadDwgVersion = AutoCadDwgSupportVersions.am2018;
            DeferUpdates = false;
            UpdateInventorDocumentType = UpdateInventorDocumentTypes.UpdateDocuments;
            // PublishingModule is assigned but not declared here, so it comes from the base class;
            // each specific configuration sets its own module type in its constructor.
            PublishingModule = PublishModuleTypes.InventorDrawingToAutoCad;
            Options = string.Empty;
            InventorPublishingApplication = InventorPublishingApplications.VaultInventorServer;
            SheetAsSeparateFile = true;
        }

        /// <summary>
        /// Stored files are matched by the element string, not the property name. Here and on
        /// Options the two differ, so changing the string, not the property, is what breaks reading
        /// existing files.
        /// </summary>
        [XmlElement("DwgDxfPublicationConfigurationMethods")]
        public DwgDxfPublicationConfigurationMethods DwgDxfPublicationConfigMethods { get; set; }

        [XmlElement("TargetAutoCadDwgVersion")]
        public AutoCadDwgSupportVersions TargetAutoCadDwgVersion { get; set; }

        [XmlElement("DwgDxfOptions")]
        public string Options { get; set; }

        [XmlElement("DeferUpdates")]
        public bool DeferUpdates { get; set; }

        [XmlElement("UpdateInventorDocumentType")]
        public UpdateInventorDocumentTypes UpdateInventorDocumentType { get; set; }

        [XmlElement("PublishApplication")]
        public InventorPublishingApplications InventorPublishingApplication { get; set; }

        [XmlElement("SheetAsSeparateFile")]
        public bool SheetAsSeparateFile { get; set; }
    }
}
