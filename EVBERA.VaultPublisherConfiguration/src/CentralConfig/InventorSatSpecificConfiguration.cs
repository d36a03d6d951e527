/*
 * Holds the InventorSat module's filters: whether sketches are included, and which document kinds
 * are enabled (sheet-metal parts, standard parts, standard assemblies, weldment assemblies). The
 * constructor enables all four kinds and leaves sketches out.
 */
using EVBERA.VaultPublisherConfiguration.Enums;
using System;
using System.Xml.Serialization;

namespace EVBERA.VaultPublisherConfiguration.CentralConfig
{
    public class InventorSatSpecificConfiguration : BaseInventorSpecificConfiguration, ICloneable
    {
        #region KONSTRUKTOR

        public InventorSatSpecificConfiguration() : base(PublishModuleTypes.InventorSat)
        {
            IncludeSketches = false;
            EnableSheetMetalParts = true;
            EnableStandardAssemblies = true;
            EnableStandardParts = true;
            EnableWeldmentAssemblies = true;
        }

        #endregion

        #region METODY

        public object Clone()
        {
            // This is a shallow copy of five bools, so the clone is independent for every value
            // declared here.
            return MemberwiseClone();
        }

        #endregion

        #region VLASTNOSTI

        public bool IncludeSketches { get; set; }

        public bool EnableStandardParts { get; set; }

        public bool EnableSheetMetalParts { get; set; }

        public bool EnableStandardAssemblies { get; set; }

        public bool EnableWeldmentAssemblies { get; set; }

        #endregion
    }
}
