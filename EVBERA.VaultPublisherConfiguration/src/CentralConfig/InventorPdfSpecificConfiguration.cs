/*
 * Holds the settings for publishing Inventor drawings to PDF: which sheets, colour and
 * line-thickness handling, vector resolution, and whether each sheet becomes its own file. Every
 * property declared here is a value type, so the constructor's defaults fully describe a fresh
 * instance.
 */
using EVBERA.VaultPublisherConfiguration.Enums;
using System;
using System.Xml.Serialization;

namespace EVBERA.VaultPublisherConfiguration.CentralConfig
{
    public class InventorPdfSpecificConfiguration : BaseInventorSpecificConfiguration, ICloneable
    {
        #region KONSTRUKTOR

        public InventorPdfSpecificConfiguration() : base(PublishModuleTypes.InventorPdf)
        {
            PublishingRange = InventorDrawingPublishRanges.AllSheets;
            PublishFromPage = 1;
            PublishToPage = 1;
            BlackAndWhiteConversion = false;
            RemoveThickness = false;
            // SheetAsSeparateFile comes from the base class, and this module starts with all
            // sheets in one file.
            SheetAsSeparateFile = false;
            VectorResolution = 400;
        }

        #endregion

        #region METODY

        public object Clone()
        {
            // This is a shallow copy, but the properties declared here are value types, so the
            // clone can be changed without affecting the original.
            return MemberwiseClone();
        }

        #endregion

        #region VLASTNOSTI

        public InventorDrawingPublishRanges PublishingRange { get; set; }

        public int PublishFromPage { get; set; }

        public int PublishToPage { get; set; }

        public bool BlackAndWhiteConversion { get; set; }

        public bool RemoveThickness { get; set; }

        public int VectorResolution { get; set; }



        #endregion
    }
}
