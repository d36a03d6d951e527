namespace EVBERA.VaultPublisherConfiguration.Properties {
    internal partial class Resources {
        
        internal static string UpdateVisualizationSpecificSettingControl_UnableGettingJobInDataGrid {
            get {
                return ResourceManager.GetString("UpdateVisualizationSpecificSettingControl_UnableGettingJobInDataGrid", resourceCulture);
            }
        }
        
        internal static string UpgradeConfiguration {
            get {
                return ResourceManager.GetString("UpgradeConfiguration", resourceCulture);
            }
        }
        
        internal static string Value203ConfigurationControlledDesign {
            get {
                return ResourceManager.GetString("Value203ConfigurationControlledDesign", resourceCulture);
            }
        }
        
        internal static string Value214AutomotiveDesign {
            get {
                return ResourceManager.GetString("Value214AutomotiveDesign", resourceCulture);
            }
        }
        
        internal static string Value242ManagedModelBased3DEngineering {
            get {
                return ResourceManager.GetString("Value242ManagedModelBased3DEngineering", resourceCulture);
            }
        }
        
        internal static string ValueStlFileStructureOneFile {
            get {
                return ResourceManager.GetString("ValueStlFileStructureOneFile", resourceCulture);
            }
        }
        
        internal static string ValueStlFileStructureOneFilePerPartInstance {
            get {
                return ResourceManager.GetString("ValueStlFileStructureOneFilePerPartInstance", resourceCulture);
            }
        }
        
        internal static string ValueStlResolutionBrep {
            get {
                return ResourceManager.GetString("ValueStlResolutionBrep", resourceCulture);
            }
        }
        
        internal static string ValueStlResolutionCustom {
            get {
                return ResourceManager.GetString("ValueStlResolutionCustom", resourceCulture);
            }
        }
        
        internal static string ValueStlResolutionHigh {
            get {
                return ResourceManager.GetString("ValueStlResolutionHigh", resourceCulture);
            }
        }
        
        internal static string ValueStlResolutionLow {
            get {
                return ResourceManager.GetString("ValueStlResolutionLow", resourceCulture);
            }
        }
        
        internal static string ValueStlResolutionMedium {
            get {
                return ResourceManager.GetString("ValueStlResolutionMedium", resourceCulture);
            }
        }
        
        internal static string ValueStlSourceUnit {
            get {
                return ResourceManager.GetString("ValueStlSourceUnit", resourceCulture);
            }
        }
        
        internal static string ValueStlUnitCentimeter {
            get {
                return ResourceManager.GetString("ValueStlUnitCentimeter", resourceCulture);
            }
        }
        
        internal static string ValueStlUnitFoot {
            get {
                return ResourceManager.GetString("ValueStlUnitFoot", resourceCulture);
            }
        }
        
        internal static string ValueStlUnitInch {
            get {
                return ResourceManager.GetString("ValueStlUnitInch", resourceCulture);
            }
        }
        
        internal static string ValueStlUnitMeter {
            get {
                return ResourceManager.GetString("ValueStlUnitMeter", resourceCulture);
            }
        }
        
        internal static string ValueStlUnitMicron {
            get {
                return ResourceManager.GetString("ValueStlUnitMicron", resourceCulture);
            }
        }
        
        internal static string ValueStlUnitMillimeter {
            get {
                return ResourceManager.GetString("ValueStlUnitMillimeter", resourceCulture);
            }
        }
        
        internal static string VaultConnectionIsNotAvailable {
            get {
                return ResourceManager.GetString("VaultConnectionIsNotAvailable", resourceCulture);
            }
        }
        
        internal static string VaultEntity {
            get {
                return ResourceManager.GetString("VaultEntity", resourceCulture);
            }
        }
        
        internal static string VaultEntityIsNotDefined {
            get {
                return ResourceManager.GetString("VaultEntityIsNotDefined", resourceCulture);
            }
        }
        
        internal static string VaultEntityToCreateANamingMenu {
            get {
                return ResourceManager.GetString("VaultEntityToCreateANamingMenu", resourceCulture);
            }
        }
        
        internal static string VaultFolderHierarchy {
            get {
                return ResourceManager.GetString("VaultFolderHierarchy", resourceCulture);
            }
        }
        
        internal static string VaultInventorServer {
            get {
                return ResourceManager.GetString("VaultInventorServer", resourceCulture);
            }
        }
        
        internal static string VaultNumberingScheme {
            get {
                return ResourceManager.GetString("VaultNumberingScheme", resourceCulture);
            }
        }
        
        internal static string VaultProperty {
            get {
                return ResourceManager.GetString("VaultProperty", resourceCulture);
            }
        }
        
        internal static string VaultPublisherConfiguration {
            get {
                return ResourceManager.GetString("VaultPublisherConfiguration", resourceCulture);
            }
        }
        
        internal static string VdfEntityForPublishingTestingIsNull {
            get {
                return ResourceManager.GetString("VdfEntityForPublishingTestingIsNull", resourceCulture);
            }
        }
        
        internal static string VdfEntityIsNotFile {
            get {
                return ResourceManager.GetString("VdfEntityIsNotFile", resourceCulture);
            }
        }
        
        internal static string VdfEntityIsNull {
            get {
                return ResourceManager.GetString("VdfEntityIsNull", resourceCulture);
            }
        }
        
        internal static string Vertical {
            get {
                return ResourceManager.GetString("Vertical", resourceCulture);
            }
        }
        
        internal static System.Drawing.Icon ViewPublishedFiles {
            get {
                object obj = ResourceManager.GetObject("ViewPublishedFiles", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        internal static string ViewPublishingFiles {
            get {
                return ResourceManager.GetString("ViewPublishingFiles", resourceCulture);
            }
        }
        
        internal static string VisualizationAssociationSettingError {
            get {
                return ResourceManager.GetString("VisualizationAssociationSettingError", resourceCulture);
            }
        }
        
        internal static string VisualizationEntityIsNullForSourceFile {
            get {
                return ResourceManager.GetString("VisualizationEntityIsNullForSourceFile", resourceCulture);
            }
        }
        
        internal static string VisualizationFileCouldNotBeObtainedForEntity {
            get {
                return ResourceManager.GetString("VisualizationFileCouldNotBeObtainedForEntity", resourceCulture);
            }
        }
        
        internal static string VisualizationSpecificSettingControl_DisplayName {
            get {
                return ResourceManager.GetString("VisualizationSpecificSettingControl_DisplayName", resourceCulture);
            }
        }
        
        internal static string VisualizationSpecificSettingControl_ErrorDuringChangeValueFor {
            get {
                return ResourceManager.GetString("VisualizationSpecificSettingControl_ErrorDuringChangeValueFor", resourceCulture);
            }
        }
        
        internal static string VisualizationSpecificSettingControl_ErrorDuringChangeValueForOnlySystemDwfFromAssemblies {
            get {
                return ResourceManager.GetString("VisualizationSpecificSettingControl_ErrorDuringChangeValueForOnlySystemDwfFromAssemblies", resourceCulture);
            }
        }
        
        internal static string VisualizationSpecificSettingControl_ErrorDuringChangeValueForOnlySystemDwfFromDrawings {
            get {
                return ResourceManager.GetString("VisualizationSpecificSettingControl_ErrorDuringChangeValueForOnlySystemDwfFromDrawings", resourceCulture);
            }
        }
        
        internal static string VisualizationSpecificSettingControl_ErrorDuringChangeValueForOnlySystemDwfFromParts {
            get {
                return ResourceManager.GetString("VisualizationSpecificSettingControl_ErrorDuringChangeValueForOnlySystemDwfFromParts", resourceCulture);
            }
        }
        
        internal static string VisualizationSpecificSettingControl_ErrorDuringChangeValueForOnlySystemDwfFromPresentations {
            get {
                return ResourceManager.GetString("VisualizationSpecificSettingControl_ErrorDuringChangeValueForOnlySystemDwfFromPresentations", resourceCulture);
            }
        }
        
        internal static string WatermarkPictureSettingControl {
            get {
                return ResourceManager.GetString("WatermarkPictureSettingControl", resourceCulture);
            }
        }
        
        internal static string WatermarkPositionOnDocumentPage {
            get {
                return ResourceManager.GetString("WatermarkPositionOnDocumentPage", resourceCulture);
            }
        }
        
        internal static string WatermarkPositionOnPdfPage {
            get {
                return ResourceManager.GetString("WatermarkPositionOnPdfPage", resourceCulture);
            }
        }
        
        internal static string WatermarkSettingControl {
            get {
                return ResourceManager.GetString("WatermarkSettingControl", resourceCulture);
            }
        }
        
        internal static string WatermarkSettings {
            get {
                return ResourceManager.GetString("WatermarkSettings", resourceCulture);
            }
        }
        
        internal static string WatermarkTextSettingControl {
            get {
                return ResourceManager.GetString("WatermarkTextSettingControl", resourceCulture);
            }
        }
        
        internal static string XDimensionFormat {
            get {
                return ResourceManager.GetString("XDimensionFormat", resourceCulture);
            }
        }
        
        internal static string YDimensionFormat {
            get {
                return ResourceManager.GetString("YDimensionFormat", resourceCulture);
            }
        }
        
        internal static string ZipFile {
            get {
                return ResourceManager.GetString("ZipFile", resourceCulture);
            }
        }
        
        internal static string Zw1File {
            get {
                return ResourceManager.GetString("Zw1File", resourceCulture);
            }
        }
    }
}
