/*
 * Configures the InventorSat module with an InventorSatSpecificConfiguration and the fixed
 * extension .sat.
 */
using EVBERA.VaultPublisherConfiguration.Enums;
using System;
using System.Xml.Serialization;

namespace EVBERA.VaultPublisherConfiguration.CentralConfig
{
    public class InventorSatConfiguration : PublishingModuleConfiguration, ICloneable
    {
        #region KONSTRUKTOR

        public InventorSatConfiguration()
        {
            PublishModuleType = PublishModuleTypes.InventorSat;
            BaseSpecificConfig = new InventorSatSpecificConfiguration();
        }

        #endregion

        #region METODY

        public object Clone()
        {
            // This is a shallow copy, so the clone and the original share the specific
            // configuration object.
            return MemberwiseClone();
        }

        #endregion

        #region VLASTNOSTI

        public override string GetPublishingExtension
        {
            get
            {
                // Constant; nothing in BaseSpecificConfig alters it.
                return ".sat";
            }
        }

        #endregion
    }
}
