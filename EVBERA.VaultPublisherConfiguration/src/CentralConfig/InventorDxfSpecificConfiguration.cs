/*
 * Holds the InventorDxf module settings: whether a flat pattern is created automatically, and the
 * export option string, which starts as ConfigurationUtils.DxfDefaultPublishingSettings.
 */
using EVBERA.VaultPublisherConfiguration.Enums;
using System;
using System.Xml.Serialization;

namespace EVBERA.VaultPublisherConfiguration.CentralConfig
{
    public class InventorDxfSpecificConfiguration : BaseInventorSpecificConfiguration, ICloneable
    {
        #region KONSTRUKTOR
        public InventorDxfSpecificConfiguration() : base(PublishModuleTypes.InventorDxf)
        {
            CreateFlatPattenAutomatically = false;
            Options = ConfigurationUtils.DxfDefaultPublishingSettings;
        }

        #endregion

        #region METODY
        public object Clone()
        {
            // This is a shallow copy. The properties declared here are a bool and an immutable
            // string, so the copy shares no mutable state through them.
            return MemberwiseClone();
        }

        #endregion

        #region VLASTNOSTI
        public bool CreateFlatPattenAutomatically { get; set; }

        public string Options { get; set; }

        #endregion
    }
}
