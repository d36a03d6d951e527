/*
 * Holds the Inventor PDF publishing settings as XML elements, with constructor defaults that
 * XmlSerializer keeps for any element a stored file omits. DeferUpdates and
 * UpdateInventorDocumentType are assigned but not declared here. They come from
 * SerializableInventorBaseSpecificConfiguration, the base this class uses in place of
 * SerializableBaseSpecificConfiguration.
 */
using EVBERA.VaultPublisherConfiguration.Enums;
using System.Xml.Serialization;

namespace EVBERA.VaultPublisherConfiguration.CentralConfig
{
    public class SerializableInventorPdfConfiguration : SerializableInventorBaseSpecificConfiguration
    {
        public SerializableInventorPdfConfiguration()
        {
            DeferUpdates = false;
            UpdateInventorDocumentType = UpdateInventorDocumentTypes.UpdateDocuments;
            PublishingModule = PublishModuleTypes.InventorPdf;
            // The range defaults to all sheets, and the from and to pages both start at 1, a
            // one-page span.
            PublishingRange = InventorDrawingPublishRanges.AllSheets;
            PublishFromPage = 1;
            PublishToPage = 1;
            BlackAndWhiteConversion = false;
            RemoveThickness = false;
            VectorResolution = 400;
            InventorPublishingApplication = InventorPublishingApplications.VaultInventorServer;
            SheetAsSeparateFile = true;
        }

        /// <summary>
        /// Only the element strings matter for stored files; property names can differ from them,
        /// as PublishApplication shows.
        /// </summary>
        [XmlElement("PublishingRange")]
        public InventorDrawingPublishRanges PublishingRange { get; set; }

        [XmlElement("PublishFromPage")]
        public int PublishFromPage { get; set; }

        [XmlElement("PublishToPage")]
        public int PublishToPage { get; set; }

        [XmlElement("BlackAndWhiteConversion")]
        public bool BlackAndWhiteConversion { get; set; }

        [XmlElement("RemoveThickness")]
        public bool RemoveThickness { get; set; }

        [XmlElement("VectorResolution")]
        public int VectorResolution { get; set; }

        [XmlElement("PublishApplication")]
        public InventorPublishingApplications InventorPublishingApplication { get; set; }

        [XmlElement("SheetAsSeparateFile")]
        public bool SheetAsSeparateFile { get; set; }
    }
}
