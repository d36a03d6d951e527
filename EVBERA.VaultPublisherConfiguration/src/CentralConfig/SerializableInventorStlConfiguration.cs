/*
 * Holds the Inventor STL export settings as XML elements: output format, units, file structure,
 * resolution, four mesh tolerances and color export. Unlike the other Inventor configurations, it
 * has no DeferUpdates setting. Constructor values are the defaults kept when the XML leaves an
 * element out.
 */
using EVBERA.VaultPublisherConfiguration.Enums;
using System;
using System.Xml.Serialization;

namespace EVBERA.VaultPublisherConfiguration.CentralConfig
{
    public class SerializableInventorStlConfiguration : SerializableBaseSpecificConfiguration
    {
        public SerializableInventorStlConfiguration()
        {
            UpdateInventorDocumentType = UpdateInventorDocumentTypes.UpdateDocuments;
            InventorPublishingApplication = InventorPublishingApplications.VaultInventorServer;
            PublishingModule = PublishModuleTypes.InventorStl;
            // XmlSerializer writes enum values by member name. Renaming a member such as BINARY or
            // ONE_FILE would make stored files that use it fail to load.
            OutputFileType = StlOutputFileType.BINARY;
            ExportUnits = StlExportUnits.MILLIMETER;
            ExportFileStructure = StlExportFileStructure.ONE_FILE;
            Resolution = StlResolution.BREP;
            // These mesh values are plain doubles with no range checking here; any double,
            // including a negative one, is accepted and stored.
            SurfaceDeviation = 60.0;
            NormalDeviation = 14.0;
            MaxEdgeLength = 100.0;
            AspectRatio = 21.5;
            AllowMoveMeshNode = false;
            ExportColor = true;
        }

        [XmlElement("UpdateInventorDocumentType")]
        public UpdateInventorDocumentTypes UpdateInventorDocumentType { get; set; }

        [XmlElement("OutputFileType")]
        public StlOutputFileType OutputFileType { get; set; }

        [XmlElement("ExportUnits")]
        public StlExportUnits ExportUnits { get; set; }

        [XmlElement("ExportFileStructure")]
        public StlExportFileStructure ExportFileStructure { get; set; }

        [XmlElement("Resolution")]
        public StlResolution Resolution { get; set; }

        [XmlElement("SurfaceDeviation")]
        public Double SurfaceDeviation { get; set; }

        [XmlElement("NormalDeviation")]
        public Double NormalDeviation { get; set; }

        [XmlElement("MaxEdgeLength")]
        public Double MaxEdgeLength { get; set; }

        [XmlElement("AspectRatio")]
        public Double AspectRatio { get; set; }

        [XmlElement("AllowMoveMeshNode")]
        public bool AllowMoveMeshNode { get; set; }

        [XmlElement("ExportColor")]
        public bool ExportColor { get; set; }

        [XmlElement("PublishApplication")]
        public InventorPublishingApplications InventorPublishingApplication { get; set; }
    }
}
