/*
 * Configures the CopyNativeFiles module. It reports an empty publishing extension and, unlike most
 * modules here, creates no specific configuration in its constructor.
 */
using EVBERA.VaultPublisherConfiguration.Enums;
using System;
using System.Xml.Serialization;

namespace EVBERA.VaultPublisherConfiguration.CentralConfig
{
    public class CopyNativeFilesConfiguration : PublishingModuleConfiguration, ICloneable
    {
        #region KONSTRUKTOR

        public CopyNativeFilesConfiguration()
        {
            PublishModuleType = PublishModuleTypes.CopyNativeFiles;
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
                // An empty string, not null, is returned, so appending it to a file name leaves
                // that name unchanged.
                return string.Empty;
            }
        }

        #endregion
    }
}
