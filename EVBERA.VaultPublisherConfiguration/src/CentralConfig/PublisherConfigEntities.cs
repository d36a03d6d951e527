/*
 * Defines XML-serializable settings objects for each publishing module, for job,
 * custom-application and watermark entries, and a helper that turns a SerializablePublisherConfig
 * into an XML string and back. Each module class derives from
 * SerializableBaseSpecificConfiguration and stamps its own PublishModuleTypes value in its
 * constructor, so a freshly created object already carries defaults that the XML is then read
 * over. XmlSerializer drives everything: the element and attribute names in the attributes on each
 * property, not the property names, define the stored format. Deserialize also rewrites one
 * spelling in the raw text before parsing.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Xml.Serialization;
using Autodesk.Connectivity.WebServices;
using EVBERA.VaultPublisherConfiguration.Enums;
using EVBERA.VaultPublisherConfiguration.Properties;
using EVBERA.VaultPublisherConfiguration.Services;
using EVBERA.VaultPublisherConfiguration.PropertiesSelector;
using System.Reflection;
using System.Xml;

namespace EVBERA.VaultPublisherConfiguration.CentralConfig
{
    /// <summary>
    /// JT export settings. The constructor enables every geometry option (work planes, axes,
    /// points, sketches, manufacturing information) and picks combined BREP and facet output, with
    /// XT BREP on, JT BREP off, a monolithic file and version V_108.
    /// </summary>
    public class SerializableInventorJtConfiguration : SerializableBaseSpecificConfiguration
    {
        public SerializableInventorJtConfiguration()
        {
            this.UpdateInventorDocumentType = UpdateInventorDocumentTypes.UpdateDocuments;
            this.InventorPublishingApplication = InventorPublishingApplications.VaultInventorServer;
            this.PublishingModule = PublishModuleTypes.InventorJt;

            this.UseConfigurationFile = false;
            // While ConfigurationFile is null, XmlSerializer writes no ConfigurationFile element,
            // and reading such XML leaves it null.
            this.ConfigurationFile = null;

            this.WorkPlanes = true;
            this.WorkAxes = true;
            this.WorkPoints = true;
            this.Sketches = true;
            this.ProductManufacturingInformation = true;

            this.OutputFileType = JtOutputFileType.BREP_AND_FACETS;
            this.XTBrep = true;
            this.JTBrep = false;
            this.FileStructure = JtFileStructure.MONOLITHIC;
            this.Version = JtVersion.V_108;
        }

        [XmlElement("UpdateInventorDocumentType")]
        public UpdateInventorDocumentTypes UpdateInventorDocumentType { get; set; }

        /// <summary>
        /// The stored element is named PublishApplication, not after the property, so changing that
        /// attribute value breaks reading XML written before. The BOM and 3D PDF classes use the
        /// same element name.
        /// </summary>
        [XmlElement("PublishApplication")]
        public InventorPublishingApplications InventorPublishingApplication { get; set; }

        [XmlElement("UseConfigurationFile")]
        public Boolean UseConfigurationFile { get; set; }

        [XmlElement("ConfigurationFile")]
        public String ConfigurationFile { get; set; }


        [XmlElement("WorkPlanes")]
        public bool WorkPlanes { get; set; }

        [XmlElement("WorkAxes")]
        public bool WorkAxes { get; set; }

        [XmlElement("ProductManufacturingInformation")]
        public bool ProductManufacturingInformation { get; set; }
        [XmlElement("WorkPoints")]
        public bool WorkPoints { get; set; }

        [XmlElement("Sketches")]
        public bool Sketches { get; set; }


        [XmlElement("OutputFileType")]
        public JtOutputFileType OutputFileType { get; set; }

        [XmlElement("XTBrep")]
        public bool XTBrep { get; set; }

        [XmlElement("JTBrep")]
        public bool JTBrep { get; set; }

        [XmlElement("FileStructure")]
        public JtFileStructure FileStructure { get; set; }

        [XmlElement("Version")]
        public JtVersion Version { get; set; }

    }

    /// <summary>
    /// BOM export settings. They default to the structured view at first level only, written as
    /// CSV, with VaultInventorServer as the publishing application.
    /// </summary>
    public class SerializableInventorBomConfiguration : SerializableBaseSpecificConfiguration
    {
        public SerializableInventorBomConfiguration() : base()
        {
            this.UpdateInventorDocumentType = UpdateInventorDocumentTypes.UpdateDocuments;
            this.InventorPublishingApplication = InventorPublishingApplications.VaultInventorServer;
            this.PublishingModule = PublishModuleTypes.InventorBom;
            this.ViewToExport = BomViewToExport.STRUCTURED;
            this.OutputFileType = BomOutputFileType.CSV;
            this.BomColumns = this.BomColumns;
            this.ExportVirtualComponents = this.ExportVirtualComponents;
            this.StructuredViewLevel = BomStructuredViewLevel.StructuredViewFirstLevelOnly;
            this.ItemDelimiter = this.ItemDelimiter;
            this.GetBomExtension = this.GetBomExtension;
        }

        [XmlElement("UpdateInventorDocumentType")]
        public UpdateInventorDocumentTypes UpdateInventorDocumentType { get; set; }

        [XmlElement("PublishApplication")]
        public InventorPublishingApplications InventorPublishingApplication { get; set; }

        [XmlElement("ViewToExport")]
        public BomViewToExport ViewToExport { get; set; }

        [XmlElement("OutputFileType")]        
        public BomOutputFileType OutputFileType { get; set; }

        /// <summary>
        /// Because XmlElement sits on a list, each column becomes its own BomColumns element
        /// directly under the parent, with no wrapper. An empty or null list writes nothing.
        /// </summary>
        [XmlElement("BomColumns")]        
        public List<InventorPropertyInfo> BomColumns { get; set; }

        [XmlElement("ExportVirtualComponents")]
        public Boolean ExportVirtualComponents { get; set; }

        [XmlElement("StructuredViewLevel")]
        public BomStructuredViewLevel StructuredViewLevel { get; set; }

        [XmlElement("ItemDelimiter")]
        public String ItemDelimiter { get; set; }

        [XmlElement("GetBomExtension")]
        public String GetBomExtension { get; set; }
    }

    /// <summary>
    /// Unlike the JT and BOM classes, the default publishing application here is Inventor rather
    /// than VaultInventorServer. DeferUpdates starts false.
    /// </summary>
    public class SerializableInventor3dPdfConfiguration : SerializableBaseSpecificConfiguration
    {
        public SerializableInventor3dPdfConfiguration()
        {
            this.DeferUpdates = false;
            this.UpdateInventorDocumentType = UpdateInventorDocumentTypes.UpdateDocuments;
            this.InventorPublishingApplication = InventorPublishingApplications.Inventor;
            this.PublishingModule = PublishModuleTypes.Inventor3dPdf;
        }

        [XmlElement("DeferUpdates")]
        public Boolean DeferUpdates { get; set; }

        [XmlElement("UpdateInventorDocumentType")]
        public UpdateInventorDocumentTypes UpdateInventorDocumentType { get; set; }

        [XmlElement("PublishApplication")]
        public InventorPublishingApplications InventorPublishingApplication { get; set; }

    }

    /// <summary>
    /// Office PDF settings; both sheet options start false.
    /// </summary>
    public class SerializableOfficePdfConfiguration : SerializableBaseSpecificConfiguration
    {
        public SerializableOfficePdfConfiguration() : base()
        {
            this.PublishingModule = PublishModuleTypes.OfficePdf;
            this.OnlyActiveSheets = false;
            this.SheetAsSeparateFile = false;

        }

        [XmlElement("OnlyActiveSheets")]
        public Boolean OnlyActiveSheets { get; set; }


        [XmlElement("SheetAsSeparateFile")]
        public Boolean SheetAsSeparateFile { get; set; }
    }

    /// <summary>
    /// EPLAN settings. None of the three publishing flags is switched on by default, the publishing
    /// file defaults to Pdf, and the item file link defaults to NA.
    /// </summary>
    public class SerializableEplanConfiguration : SerializableBaseSpecificConfiguration
    {
        public SerializableEplanConfiguration() : base()
        {
            this.PublishingModule = PublishModuleTypes.Eplan;
            this.PublishingPdf = false;
            this.PublishingZip = false;
            this.PublishingZw1 = false;
            this.FileLinkToItem = ItemFileLinks.NA;
            this.EplanPublishingFile = EplanPublishingFiles.Pdf;
        }

        [XmlElement("PublishingPdf")]
        public Boolean PublishingPdf { get; set; }


        [XmlElement("PublishingZip")]
        public Boolean PublishingZip { get; set; }

        [XmlElement("PublishingZw1")]
        public Boolean PublishingZw1 { get; set; }

        /// <summary>
        /// Stored under the element name PublishingFile, which differs from the property name.
        /// </summary>
        [XmlElement("PublishingFile")]
        public EplanPublishingFiles EplanPublishingFile { get; set; }

        [XmlElement("FileLinkToItem")]
        public ItemFileLinks FileLinkToItem { get; set; }
    }

    /// <summary>
    /// Adds no options of its own; the constructor only sets the CopyNativeFiles module type.
    /// </summary>
    public class SerializableCopyNativeFilesConfiguration : SerializableBaseSpecificConfiguration
    {
        public SerializableCopyNativeFilesConfiguration() : base()
        {
            this.PublishingModule = PublishModuleTypes.CopyNativeFiles;
        }
    }

    /// <summary>
    /// Thumbnail settings that default to PNG at the WH254 raster size, with a JepgQuality of 98
    /// and WriteIconWhenThumbnailNotAvailable off.
    /// </summary>
    public class SerializablePublishingThumbnailConfiguration : SerializableBaseSpecificConfiguration
    {
        public SerializablePublishingThumbnailConfiguration() : base()
        {
            this.PublishingModule = PublishModuleTypes.PublishingThumbnail;
            this.WriteIconWhenThumbnailNotAvailable = false;
            this.RasterFormat = SupportedRasterFormats.PNG;
            this.JepgQuality = 98;
            this.RasterSize = RasterSize.WH254;
        }

        [XmlElement("WriteIconWhenThumbnailNotAvailable")]
        public Boolean WriteIconWhenThumbnailNotAvailable { get; set; }

        /// <summary>
        /// These three are XML attributes on the module's element, while
        /// WriteIconWhenThumbnailNotAvailable is a child element. Moving a property between the two
        /// forms changes the stored format.
        /// </summary>
        [XmlAttribute("RasterFormat")]
        public SupportedRasterFormats RasterFormat { get; set; }

        [XmlAttribute("JepgQuality")]
        public Int32 JepgQuality { get; set; }

        [XmlAttribute("RasterSize")]
        public RasterSize RasterSize { get; set; }
    }

    /// <summary>
    /// Visualization settings with a publish flag and an only-system flag for each document kind
    /// (assemblies, parts, drawings, presentations); every flag starts false.
    /// </summary>
    public class SerializablePublishingVisualizationConfiguration : SerializableBaseSpecificConfiguration
    {
        public SerializablePublishingVisualizationConfiguration() : base()
        {
            this.PublishingModule = PublishModuleTypes.PublishingVisualization;
            this.EnablePublishAssembliesDwf = false;
            this.EnablePublishDrawingsDwf = false;
            this.EnablePublishPartsDwf = false;
            this.EnablePublishPresentationsDwf = false;
            this.EnableOnlySystemDwfAssemblies = false;
            this.EnableOnlySystemDwfDrawings = false;
            this.EnableOnlySystemDwfParts = false;
            this.EnableOnlySystemDwfPresentations = false;
        }

        [XmlElement("EnablePublishAssembliesDwf")]
        public Boolean EnablePublishAssembliesDwf { get; set; }

        [XmlElement("EnableOnlySystemDwfAssemblies")]
        public Boolean EnableOnlySystemDwfAssemblies { get; set; }

        [XmlElement("EnablePublishPartsDwf")]
        public Boolean EnablePublishPartsDwf { get; set; }

        [XmlElement("EnableOnlySystemDwfParts")]
        public Boolean EnableOnlySystemDwfParts { get; set; }

        [XmlElement("EnablePublishDrawingsDwf ")]
        public Boolean EnablePublishDrawingsDwf { get; set; }

        [XmlElement("EnableOnlySystemDwfDrawings")]
        public Boolean EnableOnlySystemDwfDrawings { get; set; }

        [XmlElement("EnablePublishPresentationsDwf")]
        public Boolean EnablePublishPresentationsDwf { get; set; }

        [XmlElement("EnableOnlySystemDwfPresentations")]
        public Boolean EnableOnlySystemDwfPresentations { get; set; }

        
    }

    /// <summary>
    /// Holds the visualization jobs plus one flag. AlwaysUpdateVisualization starts false, and the
    /// job list starts empty rather than null, so callers can add to it straight away.
    /// </summary>
    public class SerializableUpdateVisulationConfiguration : SerializableBaseSpecificConfiguration
    {
        public SerializableUpdateVisulationConfiguration() : base()
        {
            this.PublishingModule = PublishModuleTypes.UpdateVisualization;
            this.AlwaysUpdateVisualization = false;
            this.VisualizationsJobs = new List<SerializableJobItem>();
        }

        /// <summary>
        /// Written as one VisualizationJobs wrapper element holding a VisualizationsJob child for
        /// each entry, each child with Name and Priority attributes. Both XML names differ from the
        /// property name.
        /// </summary>
        [XmlArray("VisualizationJobs")]
        [XmlArrayItem("VisualizationsJob")]
        public List<SerializableJobItem> VisualizationsJobs { get; set; }

        [XmlElement("AlwaysUpdateVisualization")]
        public Boolean AlwaysUpdateVisualization { get; set; }
    }

    /// <summary>
    /// A named job with a priority, both stored as attributes. A new item has an empty name and
    /// Priority 1, not the 9 that PublisherJobItem's parameterless constructor uses.
    /// </summary>
    public class SerializableJobItem
    {
        public SerializableJobItem()
        {
            this.JobName = String.Empty;
            this.Priority = 1;
        }

        [XmlAttribute("Name")]
        public String JobName { get; set; }

        [XmlAttribute("Priority")]
        public Int32 Priority { get; set; }
    }

    /// <summary>
    /// One configured job entry: Id, switches, name and priority are attributes, and parameters are
    /// child elements. The defaults are Id 0, enabled, ProcessType NA, Priority 9, an empty name
    /// and an empty parameter list.
    /// </summary>
    public class SerializableTrainJobItem
    {
        public SerializableTrainJobItem()
        {
            this.Id = 0;
            this.Enable = true;
            this.ContinueWithTargetEntity = false;
            this.ProcessType = CustomProcessTypes.NA;
            this.Priority = 9;
            this.Name = string.Empty;
            this.Parameters = new List<SerializableTrainJobParam>();
        }

        [XmlAttribute("Id")]
        public Int32 Id { get; set; }

        [XmlAttribute("Enable")]
        public Boolean Enable { get; set; }

        [XmlAttribute("ContinueWithTargetEntity")]
        public Boolean ContinueWithTargetEntity { get; set; }

        [XmlAttribute("ProcessType")]
        public CustomProcessTypes ProcessType { get; set; }

        [XmlAttribute("Name")]
        public String Name { get; set; }

        [XmlAttribute("Priority")]
        public Int32 Priority { get; set; }

        /// <summary>
        /// Each parameter is written as its own Parameters element directly under the job, with no
        /// wrapper element.
        /// </summary>
        [XmlElement("Parameters")]
        public List<SerializableTrainJobParam> Parameters { get; set; }
    }

    /// <summary>
    /// A name, description and value, all empty strings by default, plus BaseParameter set to
    /// false; every member is stored as an attribute.
    /// </summary>
    public class SerializableTrainJobParam
    {
        public SerializableTrainJobParam()
        {
            this.Description = String.Empty;
            this.Name = String.Empty;
            this.Value = String.Empty;
            this.BaseParameter = false;
        }

        [XmlAttribute("Name")]
        public String Name { get; set; }

        [XmlAttribute("Description")]
        public String Description { get; set; }

        [XmlAttribute("Value")]
        public String Value { get; set; }

        [XmlAttribute("BaseParameter")]
        public Boolean BaseParameter { get; set; }
    }

    /// <summary>
    /// Pairs an application path and a single Parameters string with a process type and an event
    /// type, all as attributes. It does not derive from the module base class, and it starts
    /// enabled with Id 0 and both types NA.
    /// </summary>
    public class SerializableCustomApplicationConfiguration
    {
        public SerializableCustomApplicationConfiguration()
        {
            this.Id = 0;
            this.Enable = true;
            this.ProcessType = CustomProcessTypes.NA;
            this.CustomProcessEventType = CustomProcessEventTypes.NA;
            this.ApplicationPath = String.Empty;
            this.Parameters = String.Empty;
        }

        [XmlAttribute("Id")]
        public Int32 Id { get; set; }

        [XmlAttribute("Enable")]
        public Boolean Enable { get; set; }

        [XmlAttribute("ProcessType")]
        public CustomProcessTypes ProcessType { get; set; }

        [XmlAttribute("ApplicationPath")]
        public String ApplicationPath { get; set; }

        [XmlAttribute("CustomProcessEventType")]
        public CustomProcessEventTypes CustomProcessEventType { get; set; }

        [XmlAttribute("Parameters")]
        public String Parameters { get; set; }
    }

    /// <summary>
    /// XmlInclude registers the text and picture subclasses, so a list typed as this base can hold
    /// either one. XmlSerializer marks each element with xsi:type and recreates the right subclass
    /// on reading. A new watermark subclass must be added here or serialization fails on it.
    /// </summary>
    [XmlInclude(typeof(SerializableWatermarkTextConfiguration))]
    [XmlInclude(typeof(SerializableWatermarkPictureConfiguration))]
    public class SerializableBaseWatermarkConfiguration
    {
        public SerializableBaseWatermarkConfiguration()
        {
            this.Id = 0;
            this.Enable = true;
            this.LocationType = WatermarkLocationTypes.Diagonal;
            this.EnableSpecificFormatSettings = false;
            // Format starts null and then produces no Format element; the specific X, Y and
            // rotation values start at 0.
            this.Format = null;
            this.SpecificLocationAxisX = 0;
            this.SpecificLocationAxisY = 0;
            this.SpecificLocationRotation = 0;
        }

        [XmlAttribute("Id")]
        public Int32 Id { get; set; }

        [XmlAttribute("Enable")]
        public Boolean Enable { get; set; }

        /// <summary>
        /// This property is not set here. Each subclass constructor assigns its own WatermarkType,
        /// so a plain base instance keeps the enum's zero value.
        /// </summary>
        [XmlAttribute("WatermarkType")]
        public WatermarkTypes WatermarkType { get; set; }

        [XmlAttribute("LocationType")]
        public WatermarkLocationTypes LocationType { get; set; }

        [XmlAttribute("EnableSpecificFormatSettings")]
        public Boolean EnableSpecificFormatSettings { get; set; }

        [XmlElement("Format")]
        public PaperFormat Format { get; set; }

        [XmlElement("SpecificLocationAxisX")]
        public Int32 SpecificLocationAxisX { get; set; }

        [XmlElement("SpecificLocationAxisY")]
        public Int32 SpecificLocationAxisY { get; set; }

        [XmlElement("SpecificLocationRotation")]
        public Int32 SpecificLocationRotation { get; set; }
    }

    /// <summary>
    /// Root of the watermark section, holding a list of watermark entries and a list of paper
    /// formats, both created empty. Each list entry is written as a repeated element named after
    /// its property, with no wrapper.
    /// </summary>
    public class SerializableWatermarkConfiguration
    {
        public SerializableWatermarkConfiguration()
        {
            this.Formats = new List<SerializablePaperFormat>();
            this.WatermarkConfigurations = new List<SerializableBaseWatermarkConfiguration>();
        }

        [XmlElement("WatermarkConfigurations")]
        public List<SerializableBaseWatermarkConfiguration> WatermarkConfigurations { get; set; }

        [XmlElement("Formats")]
        public List<SerializablePaperFormat> Formats { get; set; }
    }

    public class SerializableWatermarkTextConfiguration : SerializableBaseWatermarkConfiguration
    {
        /// <summary>
        /// Text watermark. It marks itself as Text and starts with an empty font family and colour
        /// name, size 12, Alpha 128, no bold, italic or underline, and a new NamingXml for the text
        /// settings.
        /// </summary>
        public SerializableWatermarkTextConfiguration() : base()
        {
            this.WatermarkType = WatermarkTypes.Text;
            this.FontFamilyName = "";
            this.FontSize = 12;
            this.ColorName = "";
            this.Alpha = 128;
            this.Bold = false;
            this.Italic = false;
            this.Underline = false;
            this.WatermarkTextSettings = new NamingXml();
        }

        [XmlElement("FontFamilyName")]
        public String FontFamilyName { get; set; }

        [XmlElement("FontSize")]
        public double FontSize { get; set; }

        [XmlElement("Alpha")]
        public int Alpha { get; set; }

        [XmlElement("ColorName")]
        public String ColorName { get; set; }

        [XmlElement("Bold")]
        public Boolean Bold { get; set; }

        [XmlElement("Italic")]
        public Boolean Italic { get; set; }

        [XmlElement("Underline")]
        public Boolean Underline { get; set; }
       
        [XmlElement("WatermarkTextSettings")]
        public NamingXml WatermarkTextSettings { get; set; }
    }

    public class SerializableWatermarkPictureConfiguration : SerializableBaseWatermarkConfiguration
    {
        /// <summary>
        /// Picture watermark. It marks itself as Picture and defaults to a local file with an empty
        /// name and vertical adjustment.
        /// </summary>
        public SerializableWatermarkPictureConfiguration() : base()
        {
            this.WatermarkType = WatermarkTypes.Picture;
            this.FileLocation = FileLocations.Local;
            this.PictureFileName = String.Empty;
            this.AdjustPicture = AdjustPictureTypes.AdjustVertically;
        }

        [XmlElement("FileLocation")]
        public FileLocations FileLocation { get; set; }

        [XmlElement("PictureFileName")]
        public String PictureFileName { get; set; }

        [XmlElement("AdjustPicture")]
        public AdjustPictureTypes AdjustPicture { get; set; }
    }

    /// <summary>
    /// XmlSerializer needs the parameterless constructor to create instances while reading. It only
    /// sets millimetres, leaving Id at 0, FormatDescription null and both axes at 0.
    /// </summary>
    public class SerializablePaperFormat
    {
        public SerializablePaperFormat()
        {
            this.MeasuringUnit = MeasuringUnits.Millimeters;
        }

        public SerializablePaperFormat(Int32 id, String formatDescription, Double axisX, Double axisY,MeasuringUnits measuringUnit)
        {
            this.Id = id;
            this.FormatDescription = formatDescription;
            this.AxisX = axisX;
            this.AxisY = axisY;
            this.MeasuringUnit = measuringUnit;
        }

        [XmlAttribute("Id")]
        public Int32 Id { get; set; }

        [XmlAttribute("FormatDescription")]
        public String FormatDescription { get; set; }

        [XmlAttribute("AxisX")]
        public Double AxisX { get; set; }

        [XmlAttribute("AxisY")]
        public Double AxisY { get; set; }

        [XmlAttribute("MeasuringUnit")]
        public MeasuringUnits MeasuringUnit { get; set; }
    }

    /// <summary>
    /// Converts a whole SerializablePublisherConfig to XML text and back with XmlSerializer; each
    /// call builds a new serializer.
    /// </summary>
    public class SerializePublisherConfig
    {
        public String Serialize(SerializablePublisherConfig config)
        {
            try
            {
                String xml = String.Empty;

                // A StringWriter reports UTF-16 as its encoding, so the XML declaration in the
                // returned string says utf-16.
                using (StringWriter textWriter = new StringWriter())
                {
                    XmlSerializer xmlSerializer = new XmlSerializer(typeof(SerializablePublisherConfig));
                    xmlSerializer.Serialize(textWriter, config);
                    xml = textWriter.ToString();
                }

                return xml;
            }
            catch (Exception ex)
            {
                // The rethrown exception carries the original message and stack trace as text
                // only; the original is not attached as InnerException, and its type is lost.
                throw new Exception(String.Format("Error: '{0}'\r\nStack Trace\r\n{1}", ex.Message, ex.StackTrace));
            }
        }

        public SerializablePublisherConfig Deserialize(String xmlConfig)
        {
            SerializablePublisherConfig config = new SerializablePublisherConfig();
            try
            {
                using (MemoryStream output = new MemoryStream(MyEncoding.GetBytes(xmlConfig)))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(SerializablePublisherConfig));
                    // Every occurrence of "Attachement" in the raw text, in names and values
                    // alike, is changed to "Attachment" before parsing, so XML using that spelling
                    // maps onto the current element names.
                    config = serializer.Deserialize(new StringReader(xmlConfig.Replace("Attachement", "Attachment"))) as SerializablePublisherConfig;
                }

                return config;
            }
            catch (Exception ex)
            {
                // Rethrows with a prefix built from the runtime type name and the method name,
                // e.g. "SerializePublisherConfig/Deserialize: <message>", and keeps the original
                // as InnerException.
                throw new Exception(this.GetType().Name + "/" + System.Reflection.MethodBase.GetCurrentMethod().Name + ": " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Builds the text recursively with the innermost exception first. For an exception A
        /// wrapping B, the result is the header line, then B's message and stack trace, then A's.
        /// </summary>
        private String ExceptionInfo(Exception ex)
        {
            String exceptionInfo = "*** SerializePublisherConfig ***";
            if (ex.InnerException != null)
            {
                exceptionInfo = ExceptionInfo(ex.InnerException);
            }
            exceptionInfo += "\n";
            exceptionInfo += ex.Message + "\n" + ex.StackTrace;
            return exceptionInfo;
        }

        private static System.Text.Encoding MyEncoding
        {
            get
            {
                // Unicode here is UTF-16 little-endian.
                return System.Text.Encoding.Unicode;
            }
        }
    }

    /// <summary>
    /// Identifies a Vault entity class, optionally with a custom entity display name and a GUID
    /// string; both optional parts default to empty strings.
    /// </summary>
    public class VaultEntityItem
    {
        public VaultEntityItem(EntityClassIds entClassId, String custEntDisplayName = "", String guid = "")
        {
            this.EntityClassId = entClassId;
            this.CustEntDisplayName = custEntDisplayName;
            this.Guid = guid;
        }

        public EntityClassIds EntityClassId { get; set; }

        public String Guid { get; set; }

        public String CustEntDisplayName { get; set; }

        public override string ToString()
        {
            String itemName = Resources.VaultEntityIsNotDefined;
            // The display text comes from Common.GetVaultEntityName, which is given the
            // description of EntityClassId and the custom display name.
            itemName = Common.GetVaultEntityName(Extensions.GetDescription(EntityClassId), CustEntDisplayName);
            return itemName;
        }
    }
}
