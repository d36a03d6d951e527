/*
 * Configures the Eplan module and pairs it with an EplanSpecificConfiguration created in the
 * constructor. That object supplies the output extension whenever it is present.
 */
using EVBERA.VaultPublisherConfiguration.Enums;
using System;
using System.Xml.Serialization;

namespace EVBERA.VaultPublisherConfiguration.CentralConfig
{
    public class EplanConfiguration : PublishingModuleConfiguration, ICloneable
    {
        #region KONSTRUKTOR

        public EplanConfiguration()
        {
            PublishModuleType = PublishModuleTypes.Eplan;
            BaseSpecificConfig = new EplanSpecificConfiguration();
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
                // The extension falls back to .pdf only when BaseSpecificConfig is null. Otherwise
                // the cast assumes an EplanSpecificConfiguration and throws InvalidCastException
                // if another type was assigned.
                return BaseSpecificConfig != null ? ((EplanSpecificConfiguration)BaseSpecificConfig).GetRasterExtension : ".pdf";
            }
        }

        #endregion
    }
}
