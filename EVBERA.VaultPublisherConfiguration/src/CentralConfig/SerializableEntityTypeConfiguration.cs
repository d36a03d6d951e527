/*
 * Holds the XML form of four kinds of settings: per-entity-class publishing options, pack-and-go
 * settings, the job list and general behaviour switches. XmlSerializer reads and writes them
 * through the public parameterless constructors. Each constructor sets the value a setting keeps
 * when its element or attribute is absent, because the serializer runs the constructor first and
 * then overwrites only what the document contains. The strings in the Xml attributes, not the
 * property names, fix the stored format. Renaming a property leaves existing files readable, but
 * changing an attribute string does not.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using EVBERA.VaultPublisherConfiguration.Enums;

namespace EVBERA.VaultPublisherConfiguration.CentralConfig
{
    /// <summary>
    /// Holds one entity class's settings: five visibility switches for commands and a tab, plus one
    /// list of publishing settings for each kind of output. An empty list means no settings of that
    /// kind are stored.
    /// </summary>
    public class    SerializableEntityTypeConfiguration
    {
        public SerializableEntityTypeConfiguration()
        {
            // EntityClassId starts at NA, so an element without the EntityClassId attribute
            // deserializes to NA.
            EntityClassId = EntityClassIds.NA;
            // Four of the five visibility switches default to true and only
            // ShowTabOfPublishedFiles defaults to false, so a file that omits them shows the
            // commands but hides the tab.
            ShowJobPublishCommand = true;
            ShowLocalPublishCommnad = true;
            ShowPublishedFilesCommand = true;
            ShowPackAndGoCommand = true;
            ShowTabOfPublishedFiles = false;

            // Every list is created empty here, so a new instance, or one read from XML that lacks
            // the matching elements, holds empty lists rather than null ones.
            AutoCadPdfs = new List<SerializablePublishingSettingConfiguration>();
            AutoCadDwgs = new List<SerializablePublishingSettingConfiguration>();
            AutoCadRasters = new List<SerializablePublishingSettingConfiguration>();

            InventorPdfs = new List<SerializablePublishingSettingConfiguration>();
            InventorDxfs = new List<SerializablePublishingSettingConfiguration>();
            InventorSteps = new List<SerializablePublishingSettingConfiguration>();
            InventorSats = new List<SerializablePublishingSettingConfiguration>();
            InventorStls = new List<SerializablePublishingSettingConfiguration>();
            InventorJts = new List<SerializablePublishingSettingConfiguration>();
            InventorBoms = new List<SerializablePublishingSettingConfiguration>();
            InventorDrawingToAutoCads = new List<SerializablePublishingSettingConfiguration>();
            InventorRasters = new List<SerializablePublishingSettingConfiguration>();
            InventorGeos = new List<SerializablePublishingSettingConfiguration>();

            OfficePdfs = new List<SerializablePublishingSettingConfiguration>();
            Eplans = new List<SerializablePublishingSettingConfiguration>();

            CopyNativeFiles = new List<SerializablePublishingSettingConfiguration>();
            Thumbnails = new List<SerializablePublishingSettingConfiguration>();
            Visualizations = new List<SerializablePublishingSettingConfiguration>();
            UpdateVisualisations = new List<SerializablePublishingSettingConfiguration>();
        }

        [XmlAttribute("EntityClassId")]
        public EntityClassIds EntityClassId { get; set; }

        [XmlElement("ShowJobPublishCommand")]
        public bool ShowJobPublishCommand { get; set; }

        /// <summary>
        /// The property name and its element name are spelled differently; stored files use the
        /// element name ShowLocalPublishCommand.
        /// </summary>
        [XmlElement("ShowLocalPublishCommand")]
        public bool ShowLocalPublishCommnad { get; set; }

        [XmlElement("ShowPublishedFilesCommand")]
        public bool ShowPublishedFilesCommand { get; set; }

        [XmlElement("ShowPackAndGoCommand")]
        public bool ShowPackAndGoCommand { get; set; }

        [XmlElement("ShowTabOfPublishedFiles")]
        public bool ShowTabOfPublishedFiles { get; set; }

        /// <summary>
        /// XmlElement on a List writes each item as a repeated sibling element directly under the
        /// entity element, with no wrapping element; two PDF settings produce two AutoCadPdf
        /// elements.
        /// </summary>
        [XmlElement("AutoCadPdf")]
        public List<SerializablePublishingSettingConfiguration> AutoCadPdfs { get; set; }

        [XmlElement("AutoCadDwg")]
        public List<SerializablePublishingSettingConfiguration> AutoCadDwgs { get; set; }

        [XmlElement("AutoCadRaster")]
        public List<SerializablePublishingSettingConfiguration> AutoCadRasters { get; set; }

        [XmlElement("InventorPdf")]
        public List<SerializablePublishingSettingConfiguration> InventorPdfs { get; set; }

        [XmlElement("InventorDxf")]
        public List<SerializablePublishingSettingConfiguration> InventorDxfs { get; set; }

        [XmlElement("InventorStep")]
        public List<SerializablePublishingSettingConfiguration> InventorSteps { get; set; }

        [XmlElement("InventorStl")]
        public List<SerializablePublishingSettingConfiguration> InventorStls { get; set; }

        [XmlElement("InventorJt")]
        public List<SerializablePublishingSettingConfiguration> InventorJts { get; set; }

        [XmlElement("InventorBom")]
        public List<SerializablePublishingSettingConfiguration> InventorBoms { get; set; }

        [XmlElement("InventorSat")]
        public List<SerializablePublishingSettingConfiguration> InventorSats { get; set; }

        [XmlElement("InventorDrawingToAutoCad")]
        public List<SerializablePublishingSettingConfiguration> InventorDrawingToAutoCads { get; set; }

        [XmlElement("InventorRaster")]
        public List<SerializablePublishingSettingConfiguration> InventorRasters { get; set; }

        [XmlElement("InventorGeo")]
        public List<SerializablePublishingSettingConfiguration> InventorGeos { get; set; }

        [XmlElement("OfficePdf")]
        public List<SerializablePublishingSettingConfiguration> OfficePdfs { get; set; }

        [XmlElement("Eplan")]
        public List<SerializablePublishingSettingConfiguration> Eplans { get; set; }

        [XmlElement("CopyNativeFiles")]
        public List<SerializablePublishingSettingConfiguration> CopyNativeFiles { get; set; }

        [XmlElement("Thumbnails")]
        public List<SerializablePublishingSettingConfiguration> Thumbnails { get; set; }

        [XmlElement("Visualizations")]
        public List<SerializablePublishingSettingConfiguration> Visualizations { get; set; }

        [XmlElement("UpdateVisualisations")]
        public List<SerializablePublishingSettingConfiguration> UpdateVisualisations { get; set; }

    }

    /// <summary>
    /// Holds the settings for one pack-and-go package: identity attributes, package form, output
    /// location and naming, and whether the source files are included.
    /// </summary>
    public class SerializablePackAndGoConfiguration
    {
        public SerializablePackAndGoConfiguration()
        {
            // DisplayName is stored in the Description attribute and starts empty rather than
            // null, so it is written as an empty attribute even when never set.
            DisplayName = string.Empty;
            Id = 0;
            Enable = true;
            ConfigurationType = ConfigurationTypes.NA;
            // AssociationsLevel is XmlIgnore, so after every deserialization it holds this
            // NoAssociations default; any value set in code is lost on a save and reload.
            AssociationsLevel = AssociationLevels.NoAssociations;
            // The nested objects are created up front so callers can set their members without
            // null checks; XML that contains these elements replaces them with deserialized
            // objects.
            PublishingFileNameSettings = new NamingXml();
            PublishOutSetting = new SerializablePublishOutSettingConfiguration();
            PackAndGoPackageType = PackAndGoPackageTypes.UncompressedPackage;
            IncludeOriginalFiles = false;
        }

        [XmlAttribute("Description")]
        public string DisplayName { get; set; }

        [XmlAttribute("Id")]
        public int Id { get; set; }

        [XmlAttribute("Enable")]
        public bool Enable { get; set; }

        [XmlElement("ConfigurationType")]
        public ConfigurationTypes ConfigurationType { get; set; }

        [XmlIgnore]
        public AssociationLevels AssociationsLevel { get; set; }

        [XmlElement("PackAndGoPackageType")]
        public PackAndGoPackageTypes PackAndGoPackageType { get; set; }

        [XmlElement("IncludeOriginalFiles")]
        public bool IncludeOriginalFiles { get; set; }

        [XmlElement("PublishOutSetting")]
        public SerializablePublishOutSettingConfiguration PublishOutSetting { get; set; }
       
        [XmlElement("PublishingFileNameSettings")]
        public NamingXml PublishingFileNameSettings { get; set; }
    }

    /// <summary>
    /// Unlike the flat lists above, Jobs uses XmlArray, so all items sit inside one Jobs wrapper
    /// element, each as a Job child element.
    /// </summary>
    public class SerializablePublishersJobsConfiguration
    {
        public SerializablePublishersJobsConfiguration()
        {
            Jobs = new List<SerializableJobItem>();
        }

        [XmlArray("Jobs")]
        [XmlArrayItem("Job")]
        public List<SerializableJobItem> Jobs { get; set; }
    }

    public class SerializableBehavioursConfiguration
    {
        public SerializableBehavioursConfiguration()
        {
            DoNotPublishIfPublishedFileAlreadyExists = false;
            KillAutoCadsPublicationApplications = false;
            KillInventorsPublicationApplications = false;
            KillMsOfficesPublicationApplications = false;
            // Illegal-character replacement is on by default, with an underscore as the
            // replacement text; the skip and kill switches start off.
            ReplaceIllegalCharacters = true;
            ReplacementString = "_";
        }

        [XmlElement("DoNotPublishIfPublishedFileAlreadyExists")]
        public bool DoNotPublishIfPublishedFileAlreadyExists { get; set; }

        [XmlElement("KillAutoCadsPublicationApplications")]
        public bool KillAutoCadsPublicationApplications { get; set; }

        [XmlElement("KillInventorsPublicationApplications")]
        public bool KillInventorsPublicationApplications { get; set; }

        [XmlElement("KillMsOfficesPublicationApplications")]
        public bool KillMsOfficesPublicationApplications { get; set; }

        [XmlElement("ReplaceIllegalCharacters")]
        public bool ReplaceIllegalCharacters { get; set; }

        [XmlElement("ReplacementString")]
        public string ReplacementString { get; set; }

        /// <summary>
        /// This flag is not set in the constructor, so it defaults to false. Stored files must
        /// match its element name exactly as spelled here.
        /// </summary>
        [XmlElement("LatestEntityVersionInRevisionForPubliation")]
        public bool LatestEntityVersionInRevisionForPubliation { get; set; }
    }
}
