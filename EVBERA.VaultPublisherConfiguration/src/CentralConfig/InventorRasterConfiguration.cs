/*
 * Configures the InventorRaster module. The constructor creates its
 * InventorRasterSpecificConfiguration, whose RasterFormat then decides the output extension.
 */
using EVBERA.VaultPublisherConfiguration.Enums;
using System;
using System.Xml.Serialization;

namespace EVBERA.VaultPublisherConfiguration.CentralConfig
{
    public class InventorRasterConfiguration : PublishingModuleConfiguration, ICloneable
    {
        #region KONSTRUKTOR

        public InventorRasterConfiguration()
        {
            PublishModuleType = PublishModuleTypes.InventorRaster;
            BaseSpecificConfig = new InventorRasterSpecificConfiguration();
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
                // .bmp is used only when BaseSpecificConfig is null. A non-null value of another
                // type fails the cast, and otherwise the extension follows the chosen raster
                // format.
                return BaseSpecificConfig != null ? ((InventorRasterSpecificConfiguration)BaseSpecificConfig).GetRasterExtension : ".bmp";
            }
        }

        #endregion
    }
}
