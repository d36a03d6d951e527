/*
 * Configures the UpdateVisualization module with an UpdateVisualizationSpecificConfiguration and a
 * fixed .dwf extension.
 */
using EVBERA.VaultPublisherConfiguration.Enums;
using System;
using System.Xml.Serialization;

namespace EVBERA.VaultPublisherConfiguration.CentralConfig
{
    public class UpdateVisualizationConfiguration : PublishingModuleConfiguration, ICloneable
    {
        #region KONSTRUKTOR

        public UpdateVisualizationConfiguration()
        {
            PublishModuleType = PublishModuleTypes.UpdateVisualization;
            BaseSpecificConfig = new UpdateVisualizationSpecificConfiguration();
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
                // Always .dwf here, unlike PublishingVisualizationConfiguration, where the
                // extension can be set.
                return ".dwf";
            }
        }

        #endregion
    }
}
