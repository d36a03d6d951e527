/*
 * Configures the InventorStl module, creating its InventorStlSpecificConfiguration and reporting
 * .stl as its extension.
 */
using EVBERA.VaultPublisherConfiguration.Enums;
using System;
using System.Xml.Serialization;

namespace EVBERA.VaultPublisherConfiguration.CentralConfig
{
    public class InventorStlConfiguration : PublishingModuleConfiguration, ICloneable
    {
        #region KONSTRUKTOR

        public InventorStlConfiguration()
        {
            PublishModuleType = PublishModuleTypes.InventorStl;
            BaseSpecificConfig = new InventorStlSpecificConfiguration();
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
                // Fixed value that never reads BaseSpecificConfig, so it holds even if that object
                // is null.
                return ".stl";
            }
        }

        #endregion
    }
}
