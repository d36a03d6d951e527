/*
 * Configures the InventorBom module with an InventorBomSpecificConfiguration created in the
 * constructor. That object decides the output extension.
 */
using EVBERA.VaultPublisherConfiguration.Enums;
using System;
using System.Xml.Serialization;

namespace EVBERA.VaultPublisherConfiguration.CentralConfig
{
    public class InventorBomConfiguration : PublishingModuleConfiguration, ICloneable
    {
        #region KONSTRUKTOR

        public InventorBomConfiguration()
        {
            PublishModuleType = PublishModuleTypes.InventorBom;
            BaseSpecificConfig = new InventorBomSpecificConfiguration();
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
                // The extension falls back to .csv only when BaseSpecificConfig is null. Any
                // non-null value must be an InventorBomSpecificConfiguration, or the cast throws.
                return BaseSpecificConfig != null ? ((InventorBomSpecificConfiguration)BaseSpecificConfig).GetBomExtension : ".csv";
            }
        }

        #endregion
    }
}
