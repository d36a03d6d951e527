/*
 * Configures the OfficePdf module with an OfficePdfSpecificConfiguration and a fixed .pdf
 * extension.
 */
using EVBERA.VaultPublisherConfiguration.Enums;
using System;
using System.Xml.Serialization;

namespace EVBERA.VaultPublisherConfiguration.CentralConfig
{
    public class OfficePdfConfiguration : PublishingModuleConfiguration, ICloneable
    {
        #region KONSTRUKTOR

        public OfficePdfConfiguration()
        {
            PublishModuleType = PublishModuleTypes.OfficePdf;
            BaseSpecificConfig = new OfficePdfSpecificConfiguration();
        }

        #endregion

        #region METODY

        public object Clone()
        {
            return MemberwiseClone();
        }

        #endregion

        #region VLASTNOSTI

        public override string GetPublishingExtension
        {
            get
            {
                // Constant; unlike Eplan, this module has no specific setting that can change the
                // extension.
                return ".pdf";
            }
        }

        #endregion
    }
}
