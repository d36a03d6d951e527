/*
 * Configures the InventorGeo module with an InventorGeoSpecificConfiguration and a fixed .geo
 * extension.
 */
using EVBERA.VaultPublisherConfiguration.Enums;
using System;
using System.Xml.Serialization;

namespace EVBERA.VaultPublisherConfiguration.CentralConfig
{
    public class InventorGeoConfiguration : PublishingModuleConfiguration, ICloneable
    {
        #region KONSTRUKTOR

        public InventorGeoConfiguration()
        {
            PublishModuleType = PublishModuleTypes.InventorGeo;
            BaseSpecificConfig = new InventorGeoSpecificConfiguration();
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
                // The extension is a constant that never reads BaseSpecificConfig, so it stays
                // .geo even if that object is null or replaced.
                return ".geo";
            }
        }

        #endregion
    }
}
