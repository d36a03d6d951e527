/*
 * Configures the InventorDrawingToAutoCad module and creates its specific configuration. The
 * target version chosen there decides between .dwg and .dxf output.
 */
using System;
using System.Xml.Serialization;
using EVBERA.VaultPublisherConfiguration.Enums;

namespace EVBERA.VaultPublisherConfiguration.CentralConfig
{
    public class InventorDrawingToAutoCadConfiguration : PublishingModuleConfiguration, ICloneable
    {
        #region KONSTRUKTOR

        public InventorDrawingToAutoCadConfiguration()
        {
            PublishModuleType = PublishModuleTypes.InventorDrawingToAutoCad;
            BaseSpecificConfig = new InventorDrawingToAutoCadSpecificConfiguration();
        }

        #endregion

        #region METODY

        public object Clone()
        {
            // MemberwiseClone copies references as they are. The specific configuration object
            // held by this instance therefore ends up shared by the clone rather than duplicated.
            return MemberwiseClone();
        }

        #endregion

        #region VLASTNOSTI

        public override string GetPublishingExtension
        {
            get
            {
                // .dwg is the fallback only when BaseSpecificConfig is null. With one present,
                // GetExtension throws for targets that are neither DWG nor DXF, such as NA.
                return BaseSpecificConfig != null ? ((InventorDrawingToAutoCadSpecificConfiguration)BaseSpecificConfig).GetExtension : ".dwg";
            }
        }

        #endregion
    }
}
