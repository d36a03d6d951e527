/*
 * Stores the Inventor GEO publishing settings as XML elements: mostly marker options for bends,
 * bend extents, text, sketches and punch tools, plus BoostBendBuilder, material converter and
 * first-quadrant options. The constructor sets only the update, application, module and
 * publishing-type defaults. Every other property starts at its C# default (0, 0.0, false or null)
 * unless the XML supplies a value. Stored files are matched by the element strings, which mostly
 * equal the property names; PublishApplication is the exception.
 */
using EVBERA.VaultPublisherConfiguration.Enums;
using System.Xml.Serialization;

namespace EVBERA.VaultPublisherConfiguration.CentralConfig
{
    public class SerializableInventorGeoConfiguration : SerializableBaseSpecificConfiguration
    {
        public SerializableInventorGeoConfiguration()
        {
            DeferUpdates = false;
            UpdateInventorDocumentType = UpdateInventorDocumentTypes.UpdateDocuments;
            // Unlike most of the other configurations, which default to VaultInventorServer, GEO
            // defaults to running in Inventor itself.
            InventorPublishingApplication = InventorPublishingApplications.Inventor;
            PublishingModule = PublishModuleTypes.InventorGeo;
            // The marker and converter settings below are stored whichever publishing type is
            // chosen.
            GeoPublishingType = GeoPublishSettingsTypes.iLogicScript;
        }

        [XmlElement("DeferUpdates")]
        public bool DeferUpdates { get; set; }

        [XmlElement("UpdateInventorDocumentType")]
        public UpdateInventorDocumentTypes UpdateInventorDocumentType { get; set; }

        [XmlElement("PublishApplication")]
        public InventorPublishingApplications InventorPublishingApplication { get; set; }

        [XmlElement("GeoPublishingType")]
        public GeoPublishSettingsTypes GeoPublishingType { get; set; }

        /// <summary>
        /// The color, line-type, symbol, unit and alignment settings throughout this class are
        /// plain int flags. The XML therefore holds raw numbers, not enum names, and nothing here
        /// limits their range.
        /// </summary>
        [XmlElement("InnerLineColorFlag")]
        public int InnerLineColorFlag { get; set; }

        [XmlElement("InnerLineTypeFlag")]
        public int InnerLineTypeFlag { get; set; }

        [XmlElement("OpenInViewer")]
        public bool OpenInViewer { get; set; }

        [XmlElement("OuterLineColorFlag")]
        public int OuterLineColorFlag { get; set; }

        [XmlElement("OuterLineTypeFlag")]
        public int OuterLineTypeFlag { get; set; }

        /// <summary>
        /// Precision and UnitsFlag start at 0 because the constructor leaves them unset.
        /// </summary>
        [XmlElement("Precision")]
        public int Precision { get; set; }

        /// <summary>
        /// XmlSerializer writes doubles such as this tolerance and the marker lengths, sizes and
        /// offsets in invariant culture. A decimal point is therefore used whatever the machine's
        /// locale.
        /// </summary>
        [XmlElement("SplineTolerance")]
        public double SplineTolerance { get; set; }

        [XmlElement("UnitsFlag")]
        public int UnitsFlag { get; set; }

        /// <summary>
        /// Each marker group has an Activate switch that defaults to false. Its color, type and
        /// size settings are still written to the XML while the group is off.
        /// </summary>
        [XmlElement("BendsMarkerActivate")]
        public bool BendsMarkerActivate { get; set; }

        [XmlElement("BendsMarkerColorFlag")]
        public int BendsMarkerColorFlag { get; set; }

        [XmlElement("BendsMarkerLength")]
        public double BendsMarkerLength { get; set; }

        [XmlElement("BendsMarkerPointSymbolStyleFlag")]
        public int BendsMarkerPointSymbolStyleFlag { get; set; }

        [XmlElement("BendsMarkerLineTypeFlag")]
        public int BendsMarkerLineTypeFlag { get; set; }

        [XmlElement("BendsMarkerOffset")]
        public double BendsMarkerOffset { get; set; }

        [XmlElement("BendExtentsMarkerActivate")]
        public bool BendExtentsMarkerActivate { get; set; }

        /// <summary>
        /// This value is a double, so its element holds a number, 0 by default, not true or false.
        /// </summary>
        [XmlElement("BendExtentsMarkerActivateForMultipleBendRadius")]
        public double BendExtentsMarkerActivateForMultipleBendRadius { get; set; }

        [XmlElement("BendExtentsMarkerColorFlag")]
        public int BendExtentsMarkerColorFlag { get; set; }

        [XmlElement("BendExtentsMarkerLength")]
        public double BendExtentsMarkerLength { get; set; }

        [XmlElement("BendExtentsMarkerLineTypeFlag")]
        public int BendExtentsMarkerLineTypeFlag { get; set; }

        [XmlElement("BendExtentsMarkerOffset")]
        public double BendExtentsMarkerOffset { get; set; }

        [XmlElement("BendExtentsMarkerSize")]
        public double BendExtentsMarkerSize { get; set; }

        [XmlElement("BendExtentsMarkerPointSymbolStyleFlag")]
        public int BendExtentsMarkerPointSymbolStyleFlag { get; set; }

        [XmlElement("TextMarkerActivate")]
        public bool TextMarkerActivate { get; set; }

        [XmlElement("TextMarkerColorFlag")]
        public int TextMarkerColorFlag { get; set; }

        [XmlElement("TextMarkerFontSize")]
        public double TextMarkerFontSize { get; set; }

        /// <summary>
        /// String settings in this class start as null. XmlSerializer writes no element for a null
        /// string, so a freshly created object omits them from the XML.
        /// </summary>
        [XmlElement("TextMarkerLocationSketchName")]
        public string TextMarkerLocationSketchName { get; set; }

        [XmlElement("SketchMarkerActivate")]
        public bool SketchMarkerActivate { get; set; }

        [XmlElement("SketchMarkerColorFlag")]
        public int SketchMarkerColorFlag { get; set; }

        [XmlElement("SketchMarkerLineTypeFlag")]
        public int SketchMarkerLineTypeFlag { get; set; }

        [XmlElement("SketchMarkerPointColorFlag")]
        public int SketchMarkerPointColorFlag { get; set; }

        [XmlElement("SketchMarkerPointSymbolFlag")]
        public int SketchMarkerPointSymbolFlag { get; set; }

        /// <summary>
        /// Kept as one string; this class does no splitting or checking of its content.
        /// </summary>
        [XmlElement("SketchMarkerSketchNames")]
        public string SketchMarkerSketchNames { get; set; }

        [XmlElement("SketchMarkerIncludeCenterPoints")]
        public bool SketchMarkerIncludeCenterPoints { get; set; }

        /// <summary>
        /// The punch tool options cover center points, the 2D representation and the tool ID text,
        /// whose size, color, angle inheritance and alignment follow below.
        /// </summary>
        [XmlElement("PunchToolMarkerActivate")]
        public bool PunchToolMarkerActivate { get; set; }

        [XmlElement("PunchToolMarkerIncludeCenterPoints")]
        public bool PunchToolMarkerIncludeCenterPoints { get; set; }

        [XmlElement("PunchToolMarkerInclude2dRepresentation")]
        public bool PunchToolMarkerInclude2dRepresentation { get; set; }

        [XmlElement("PunchToolMarkerIncludePunchToolId")]
        public bool PunchToolMarkerIncludePunchToolId { get; set; }

        [XmlElement("PunchToolCenterSymbolFlag")]
        public int PunchToolCenterSymbolFlag { get; set; }

        [XmlElement("PunchToolCenterColorFlag")]
        public int PunchToolCenterColorFlag { get; set; }

        [XmlElement("PunchToolLineTypeFlag")]
        public int PunchToolLineTypeFlag { get; set; }

        [XmlElement("PunchToolLineColorFlag")]
        public int PunchToolLineColorFlag { get; set; }

        [XmlElement("PunchToolIdTextSize")]
        public double PunchToolIdTextSize { get; set; }

        [XmlElement("PunchToolIdTextColorFlag")]
        public int PunchToolIdTextColorFlag { get; set; }

        [XmlElement("PunchToolIdInheritPunchToolAngleToText")]
        public bool PunchToolIdInheritPunchToolAngleToText { get; set; }

        [XmlElement("PunchToolIdHorizontalTextAlignFlag")]
        public int PunchToolIdHorizontalTextAlignFlag { get; set; }

        [XmlElement("PunchToolIdVerticalTextAlignFlag")]
        public int PunchToolIdVerticalTextAlignFlag { get; set; }

        /// <summary>
        /// The BoostBendBuilder group holds a bend line color, line types for up and down bends,
        /// method, technic and type flags, an attributes library file name, and switches that
        /// ignore thickness or inner radius for attributes.
        /// </summary>
        [XmlElement("BoostBendBuilderActivate")]
        public bool BoostBendBuilderActivate { get; set; }

        [XmlElement("BoostBendBuilderBendLineColorFlag")]
        public int BoostBendBuilderBendLineColorFlag { get; set; }

        [XmlElement("BoostBendBuilderBendLineTypeDownFlag")]
        public int BoostBendBuilderBendLineTypeDownFlag { get; set; }

        [XmlElement("BoostBendBuilderBendLineTypeUpFlag")]
        public int BoostBendBuilderBendLineTypeUpFlag { get; set; }

        [XmlElement("BoostBendBuilderBendMethodFlag")]
        public int BoostBendBuilderBendMethodFlag { get; set; }

        [XmlElement("BoostBendBuilderBendTechnicFlag")]
        public int BoostBendBuilderBendTechnicFlag { get; set; }

        [XmlElement("BoostBendBuilderBendTypeFlag")]
        public int BoostBendBuilderBendTypeFlag { get; set; }

        /// <summary>
        /// File names are stored as given; no path resolution or existence check happens here.
        /// </summary>
        [XmlElement("BoostBendBuilderAttributesLibFileName")]
        public string BoostBendBuilderAttributesLibFileName { get; set; }

        [XmlElement("BoostBendBuilderIgnoreThicknessForAttributes")]
        public bool BoostBendBuilderIgnoreThicknessForAttributes { get; set; }

        [XmlElement("BoostBendBuilderIgnoreInnerRadiusForAttributes")]
        public bool BoostBendBuilderIgnoreInnerRadiusForAttributes { get; set; }

        /// <summary>
        /// The material converter is off by default, and its table file name stays null until set.
        /// </summary>
        [XmlElement("MaterialConverterActivate")]
        public bool MaterialConverterActivate { get; set; }

        [XmlElement("MaterialConverterTableFileName")]
        public string MaterialConverterTableFileName { get; set; }

        /// <summary>
        /// Like the Activate switches, this defaults to false because the constructor does not set
        /// it.
        /// </summary>
        [XmlElement("MoveToFirstQuadrantActivate")]
        public bool MoveToFirstQuadrantActivate { get; set; }
    }
}
