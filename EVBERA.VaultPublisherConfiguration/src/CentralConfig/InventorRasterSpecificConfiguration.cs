/*
 * Holds the settings for rendering Inventor documents to raster images. These cover the method,
 * resolution, format and JPEG quality, the page range, colour and line handling, and which views
 * and levels of detail to use. GetRasterExtension derives the file extension from RasterFormat,
 * and InventorRasterConfiguration reads its extension from there.
 */
using EVBERA.VaultPublisherConfiguration.Enums;
using System;
using System.Xml.Serialization;

namespace EVBERA.VaultPublisherConfiguration.CentralConfig
{
    public class InventorRasterSpecificConfiguration : BaseInventorSpecificConfiguration, ICloneable
    {
        #region KONSTRUKTOR
        public InventorRasterSpecificConfiguration() : base(PublishModuleTypes.InventorRaster)
        {
            RasterPublicationMethod = RasterPublicationMethods.PdfMethod;
            Resolution = new RasterResolutionItem(800, 600);
            PublishingRange = InventorDrawingPublishRanges.AllSheets;
            PublishFromPage = 1;
            PublishToPage = 1;
            RasterFormat = SupportedRasterFormats.PNG;
            JepgQuality = 98;
            Offset = 0;
            // Only the bool EnableBlackAndWhiteConversion is set here; the obsolete
            // BlackAndWhiteConversion below keeps its enum default.
            EnableBlackAndWhiteConversion = false;
            RemoveThickness = false;
            VectorResolution = 400;
            SheetAsSeparateFile = true;
            SourceDocumentType = RasterSourceDocumentTypes.Drawing;
            NamesOfViews = string.Empty;
            InventorViewType = InventorViewTypes.Iso;
            NamesOfLods = string.Empty;
            UseDefaultLod = true;
            // OnlyCurrentSheet and SheetAsSeparateFile are inherited members. This module starts
            // with one file per sheet, covering all sheets.
            OnlyCurrentSheet = false;
        }

        #endregion

        #region METODY

        public object Clone()
        {
            return MemberwiseClone();
        }

        #endregion

        #region VLASTNOSTI

        public RasterPublicationMethods RasterPublicationMethod { get; set; }

        public RasterResolutionItem Resolution { get; set; }

        public InventorDrawingPublishRanges PublishingRange { get; set; }

        public SupportedRasterFormats RasterFormat { get; set; }

        public int PublishFromPage { get; set; }

        public int PublishToPage { get; set; }

        public int JepgQuality { get; set; }

        public int Offset { get; set; }

        /// <summary>
        /// This enum property is kept beside EnableBlackAndWhiteConversion. Because the constructor
        /// never sets it, code reading it gets the enum's default value.
        /// </summary>
        [Obsolete("Změněno na bool 'EnableBlackAndWhiteConversion' - zde ponecháno z důvodů kompatibility.")]
        public BooleanValues BlackAndWhiteConversion { get; set; }
        public bool EnableBlackAndWhiteConversion { get; set; }

        public string GetRasterExtension
        {
            // Prefixes the format's description with a dot, so the default PNG gives a dot
            // followed by PNG's description. Changing RasterFormat changes the extension
            // InventorRasterConfiguration reports.
            get { return String.Format(".{0}", RasterFormat.GetDescription()); }
        }

        public bool RemoveThickness { get; set; }

        public int VectorResolution { get; set; }

        public RasterSourceDocumentTypes SourceDocumentType { get; set; }

        public string NamesOfViews { get; set; }

        public InventorViewTypes InventorViewType { get; set; }

        public string NamesOfLods { get; set; }

        public bool UseDefaultLod { get; set; }

        #endregion
    }
}
