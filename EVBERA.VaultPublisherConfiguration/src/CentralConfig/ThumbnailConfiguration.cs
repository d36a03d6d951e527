/*
 * Configures the PublishingThumbnail module. The constructor creates a
 * ThumbnailSpecificConfiguration, which supplies the image extension.
 */
using EVBERA.VaultPublisherConfiguration.Enums;
using System;
using System.Xml.Serialization;

namespace EVBERA.VaultPublisherConfiguration.CentralConfig
{
    public class ThumbnailConfiguration : PublishingModuleConfiguration, ICloneable
    {
        #region KONSTRUKTOR

        public ThumbnailConfiguration()
        {
            PublishModuleType = PublishModuleTypes.PublishingThumbnail;
            BaseSpecificConfig = new ThumbnailSpecificConfiguration();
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
                // .png is used only when BaseSpecificConfig is null. Otherwise the value must be a
                // ThumbnailSpecificConfiguration, or the cast throws.
                return BaseSpecificConfig != null ? ((ThumbnailSpecificConfiguration)BaseSpecificConfig).GetRasterExtension : ".png";
            }
        }

        #endregion
    }
}
