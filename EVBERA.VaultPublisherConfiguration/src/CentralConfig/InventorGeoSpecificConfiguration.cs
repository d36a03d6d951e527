using EVBERA.VaultPublisherConfiguration.Enums;

namespace EVBERA.VaultPublisherConfiguration.CentralConfig
{
    /// <summary>
    /// GEO (sheet metal flat pattern) settings of the Inventor GEO module; the stored form is
    /// SerializableInventorGeoConfiguration, whose int flags are the enums here.
    /// </summary>
    public class InventorGeoSpecificConfiguration : BaseInventorSpecificConfiguration
    {
        public InventorGeoSpecificConfiguration() : base(PublishModuleTypes.InventorGeo)
        {
            InventorPublishingApplication = InventorPublishingApplications.Inventor;
            GeoPublishingType = GeoPublishSettingsTypes.iLogicScript;
        }

        public GeoPublishSettingsTypes GeoPublishingType { get; set; }
        public ColorEnum InnerLineColor { get; set; }
        public LineTypeEnum InnerLineType { get; set; }
        public bool OpenInViewer { get; set; }
        public ColorEnum OuterLineColor { get; set; }
        public LineTypeEnum OuterLineType { get; set; }
        public int Precision { get; set; }
        public double SplineTolerance { get; set; }
        public UnitsEnum Units { get; set; }
        public bool BendsMarkerActivate { get; set; }
        public ColorEnum BendsMarkerColor { get; set; }
        public double BendsMarkerLength { get; set; }
        public PointSymbolEnum BendsMarkerPointSymbolStyle { get; set; }
        public LineTypeEnum BendsMarkerLineType { get; set; }
        public double BendsMarkerOffset { get; set; }
        public bool BendExtentsMarkerActivate { get; set; }
        public double BendExtentsMarkerActivateForMultipleBendRadius { get; set; }
        public ColorEnum BendExtentsMarkerColor { get; set; }
        public double BendExtentsMarkerLength { get; set; }
        public LineTypeEnum BendExtentsMarkerLineType { get; set; }
        public double BendExtentsMarkerOffset { get; set; }
        public double BendExtentsMarkerSize { get; set; }
        public PointSymbolEnum BendExtentsMarkerPointSymbolStyle { get; set; }
        public bool TextMarkerActivate { get; set; }
        public ColorEnum TextMarkerColor { get; set; }
        public double TextMarkerFontSize { get; set; }
        public string TextMarkerLocationSketchName { get; set; }
        public bool SketchMarkerActivate { get; set; }
        public ColorEnum SketchMarkerColor { get; set; }
        public LineTypeEnum SketchMarkerLineType { get; set; }
        public ColorEnum SketchMarkerPointColor { get; set; }
        public PointSymbolEnum SketchMarkerPointSymbol { get; set; }
        public string[] SketchMarkerSketchNames { get; set; }
        public bool SketchMarkerIncludeCenterPoints { get; set; }
        public bool PunchToolMarkerActivate { get; set; }
        public bool PunchToolMarkerIncludeCenterPoints { get; set; }
        public bool PunchToolMarkerInclude2dRepresentation { get; set; }
        public bool PunchToolMarkerIncludePunchToolId { get; set; }
        public PointSymbolEnum PunchToolCenterSymbol { get; set; }
        public ColorEnum PunchToolCenterColor { get; set; }
        public LineTypeEnum PunchToolLineType { get; set; }
        public ColorEnum PunchToolLineColor { get; set; }
        public double PunchToolIdTextSize { get; set; }
        public ColorEnum PunchToolIdTextColor { get; set; }
        public bool PunchToolIdInheritPunchToolAngleToText { get; set; }
        public HorizontalTextAlignEnum PunchToolIdHorizontalTextAlign { get; set; }
        public VerticalTextAlignEnum PunchToolIdVerticalTextAlign { get; set; }
        public bool BoostBendBuilderActivate { get; set; }
        public ColorEnum BoostBendBuilderBendLineColor { get; set; }
        public LineTypeEnum BoostBendBuilderBendLineTypeDown { get; set; }
        public LineTypeEnum BoostBendBuilderBendLineTypeUp { get; set; }
        public BendMethodEnum BoostBendBuilderBendMethod { get; set; }
        public BendTechnicEnum BoostBendBuilderBendTechnic { get; set; }
        public BendTypeEnum BoostBendBuilderBendType { get; set; }
        public string BoostBendBuilderAttributesLibFileName { get; set; }
        public bool BoostBendBuilderIgnoreThicknessForAttributes { get; set; }
        public bool BoostBendBuilderIgnoreInnerRadiusForAttributes { get; set; }
        public bool MaterialConverterActivate { get; set; }
        public string MaterialConverterTableFileName { get; set; }
        public bool MoveToFirstQuadrantActivate { get; set; }
    }
}
