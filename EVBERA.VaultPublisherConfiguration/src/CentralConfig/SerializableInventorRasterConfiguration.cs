/*
 * Holds the Inventor raster image publishing settings. Unlike the other configurations, the first
 * group of properties is written as XML attributes on the configuration element, and the rest as
 * child elements. Moving a property between the two changes the stored format, so older files
 * would no longer supply that value. The constructor supplies defaults for everything except
 * OnlyCurrentSheet, which starts false.
 */
using EVBERA.VaultPublisherConfiguration.Enums;
using System.Xml.Serialization;

namespace EVBERA.VaultPublisherConfiguration.CentralConfig
{
    public class SerializableInventorRasterConfiguration : SerializableBaseSpecificConfiguration
    {
        public SerializableInventorRasterConfiguration()
        {
            RasterPublicationMethod = RasterPublicationMethods.PdfMethod;
            DeferUpdates = false;
            UpdateInventorDocumentType = UpdateInventorDocumentTypes.UpdateDocuments;
            PublishingModule = PublishModuleTypes.InventorRaster;
            Height = 800;
            Width = 600;
            RasterFormat = SupportedRasterFormats.PNG;
            // JepgQuality is stored for every raster format and defaults to 98.
            JepgQuality = 98;
            Offset = 0;
            // Two black-and-white settings are kept: BlackAndWhiteConversion as a BooleanValues
            // enum written by member name, and EnableBlackAndWhiteConversion as a plain bool. Both
            // start at False.
            BlackAndWhiteConversion = BooleanValues.False;
            EnableBlackAndWhiteConversion = false;
            RemoveThickness = false;
            PublishingRange = InventorDrawingPublishRanges.AllSheets;
            PublishFromPage = 1;
            PublishToPage = 1;
            SheetAsSeparateFile = true;
            VectorResolution = 400;
            SourceDocumentType = RasterSourceDocumentTypes.Drawing;
            // The view and level-of-detail names start as empty strings, not null, so their
            // elements are written even before anything is set.
            NamesOfViews = string.Empty;
            InventorViewType = InventorViewTypes.Iso;
            NamesOfLods = string.Empty;
            UseDefaultLod = true;
            InventorPublishingApplication = InventorPublishingApplications.Inventor;
        }

        /// <summary>
        /// XmlAttribute needs simple values; every property in this attribute group is an enum, int
        /// or bool.
        /// </summary>
        [XmlAttribute("RasterPublicationMethod")]
        public RasterPublicationMethods RasterPublicationMethod { get; set; }

        [XmlAttribute("Height")]
        public int Height { get; set; }

        [XmlAttribute("Width")]
        public int Width { get; set; }

        [XmlAttribute("RasterFormat")]
        public SupportedRasterFormats RasterFormat { get; set; }

        [XmlAttribute("JepgQuality")]
        public int JepgQuality { get; set; }

        [XmlAttribute("Offset")]
        public int Offset { get; set; }

        [XmlAttribute("BlackAndWhiteConversion")]
        public BooleanValues BlackAndWhiteConversion { get; set; }

        [XmlAttribute("EnableBlackAndWhiteConversion")]
        public bool EnableBlackAndWhiteConversion { get; set; }

        [XmlAttribute("RemoveThickness")]
        public bool RemoveThickness { get; set; }

        [XmlAttribute("PublishingRange")]
        public InventorDrawingPublishRanges PublishingRange { get; set; }

        [XmlAttribute("PublishFromPage")]
        public int PublishFromPage { get; set; }

        [XmlAttribute("PublishToPage")]
        public int PublishToPage { get; set; }

        [XmlElement("DeferUpdates")]
        public bool DeferUpdates { get; set; }

        [XmlElement("UpdateInventorDocumentType")]
        public UpdateInventorDocumentTypes UpdateInventorDocumentType { get; set; }

        [XmlElement("PublishApplication")]
        public InventorPublishingApplications InventorPublishingApplication { get; set; }

        [XmlElement("SheetAsSeparateFile")]
        public bool SheetAsSeparateFile { get; set; }

        /// <summary>
        /// Not set by the constructor, so it defaults to false.
        /// </summary>
        [XmlElement("OnlyCurrentSheet")]
        public bool OnlyCurrentSheet { get; set; }

        [XmlElement("VectorResolution")]
        public int VectorResolution { get; set; }

        [XmlElement("SourceDocumentType")]
        public RasterSourceDocumentTypes SourceDocumentType { get; set; }

        [XmlElement("NamesOfViews")]
        public string NamesOfViews { get; set; }

        [XmlElement("InventorViewType")]
        public InventorViewTypes InventorViewType { get; set; }

        [XmlElement("NamesOfLods")]
        public string NamesOfLods { get; set; }

        [XmlElement("UseDefaultLod")]
        public bool UseDefaultLod { get; set; }
    }
}
