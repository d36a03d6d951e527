/*
 * Holds the STL export settings of the InventorStl publishing module. The constructor hands that
 * module type to the shared Inventor base and gives every property a default: binary output in
 * millimetres as one file at BREP resolution, plus fixed numeric values. Callers overwrite the
 * public properties afterwards.
 */
using EVBERA.VaultPublisherConfiguration.Enums;
using System;

namespace EVBERA.VaultPublisherConfiguration.CentralConfig
{
    public class InventorStlSpecificConfiguration:BaseInventorSpecificConfiguration
    {
        public InventorStlSpecificConfiguration() : base(PublishModuleTypes.InventorStl)
        {
            this.OutputFileType = StlOutputFileType.BINARY;
            this.ExportUnits = StlExportUnits.MILLIMETER;
            this.ExportFileStructure = StlExportFileStructure.ONE_FILE;
            this.Resolution = StlResolution.BREP;
            // The four doubles are stored exactly as given; this class does no range check or unit
            // conversion on them.
            this.SurfaceDeviation = 60;
            this.NormalDeviation = 14;
            this.MaxEdgeLength = 100;
            this.AspectRatio = 21.5;
            this.AllowMoveMeshNode = false;
            this.ExportColor = true;
        }

        public StlOutputFileType OutputFileType { get; set; }
        public StlExportUnits ExportUnits { get; set; }
        public StlExportFileStructure ExportFileStructure { get; set; }
        public StlResolution Resolution { get; set; }
        public Double SurfaceDeviation { get; set; }
        public Double NormalDeviation { get; set; }
        public Double MaxEdgeLength { get; set; }
        public Double AspectRatio { get; set; }
        public Boolean AllowMoveMeshNode { get; set; }
        public Boolean ExportColor { get; set; }
    }
}
