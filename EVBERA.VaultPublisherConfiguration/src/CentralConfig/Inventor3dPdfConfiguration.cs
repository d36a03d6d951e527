/*
 * Configures the Inventor3dPdf module, whose output extension is always .pdf. The constructor sets
 * only the module type and, unlike most sibling modules, creates no specific configuration.
 */
using EVBERA.VaultPublisherConfiguration.Enums;
using System;
using System.Xml.Serialization;

namespace EVBERA.VaultPublisherConfiguration.CentralConfig
{
    public class Inventor3dPdfConfiguration : PublishingModuleConfiguration, ICloneable
    {
        #region KONSTRUKTOR

        public Inventor3dPdfConfiguration()
        {
            PublishModuleType = PublishModuleTypes.Inventor3dPdf;
        }

        #endregion

        #region METODY

        public object Clone()
        {
            // This is a shallow copy, so the clone and the original share any reference held in
            // inherited fields.
            return MemberwiseClone();
        }

        #endregion

        #region VLASTNOSTI

        public override string GetPublishingExtension
        {
            get
            {
                return ".pdf";
            }
        }

        #endregion
    }
}
