/*
 * Configures the InventorJt module, creating its InventorJtSpecificConfiguration in the
 * constructor and reporting .jt as its extension.
 */
using EVBERA.VaultPublisherConfiguration.Enums;
using System;
using System.Xml.Serialization;

namespace EVBERA.VaultPublisherConfiguration.CentralConfig
{
    public class InventorJtConfiguration : PublishingModuleConfiguration, ICloneable
    {
        #region KONSTRUKTOR

        public InventorJtConfiguration()
        {
            PublishModuleType = PublishModuleTypes.InventorJt;
            BaseSpecificConfig = new InventorJtSpecificConfiguration();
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
                // This value is fixed; unlike in the raster, BOM or Eplan modules, nothing in the
                // specific configuration changes it.
                return ".jt";
            }
        }

        #endregion
    }
}
