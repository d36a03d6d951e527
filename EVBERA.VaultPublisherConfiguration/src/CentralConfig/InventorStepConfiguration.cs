/*
 * Configures the InventorStep module, creating its InventorStepSpecificConfiguration and reporting
 * .stp as its extension.
 */
using EVBERA.VaultPublisherConfiguration.Enums;
using System;
using System.Xml.Serialization;

namespace EVBERA.VaultPublisherConfiguration.CentralConfig
{
    public class InventorStepConfiguration : PublishingModuleConfiguration, ICloneable
    {
        #region KONSTRUKTOR

        public InventorStepConfiguration()
        {
            PublishModuleType = PublishModuleTypes.InventorStep;
            BaseSpecificConfig = new InventorStepSpecificConfiguration();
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
                // The .stp spelling is fixed here and does not depend on BaseSpecificConfig, so
                // names built from it always end in .stp.
                return ".stp";
            }
        }

        #endregion
    }
}
