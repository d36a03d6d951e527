/*
 * Configures the PublishingVisualization module. Its extension is kept in a settable field that
 * falls back to .dwf whenever the field is empty or whitespace, and GetPublishingExtension reads
 * it through that fallback.
 */
using EVBERA.VaultPublisherConfiguration.Enums;
using System;
using System.Xml.Serialization;

namespace EVBERA.VaultPublisherConfiguration.CentralConfig
{
    public class PublishingVisualizationConfiguration : PublishingModuleConfiguration, ICloneable
    {
        #region KONSTRUKTOR

        /// <summary>
        /// Backing field for SetVisualizationExtensions. It starts empty and is filled lazily by
        /// the getter.
        /// </summary>
        private string lvVisualizationExtensions = string.Empty;

        public PublishingVisualizationConfiguration()
        {
            PublishModuleType = PublishModuleTypes.PublishingVisualization;
            BaseSpecificConfig = new VisualizationSpecificConfiguration();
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
                // Reads through the getter, so the .dwf default applies here as well.
                return SetVisualizationExtensions;
            }
        }

        public string SetVisualizationExtensions
        {
            get
            {
                // Null, empty and whitespace all count as unset. For example, after setting "  ",
                // a read returns .dwf, and the field then keeps .dwf.
                if (string.IsNullOrWhiteSpace(lvVisualizationExtensions))
                {
                    lvVisualizationExtensions = ".dwf";
                }
                return lvVisualizationExtensions;
            }
            set
            {
                // The value is stored as given; an empty value is only replaced on the next read.
                lvVisualizationExtensions = value;
            }
        }

        #endregion
    }
}
