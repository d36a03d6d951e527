namespace EVBERA.VaultPublisherConfiguration.Properties {
    internal partial class Resources {
        
        internal static string CommonControls_PublishPageFrom {
            get {
                return ResourceManager.GetString("CommonControls_PublishPageFrom", resourceCulture);
            }
        }
        
        internal static string CommonControls_PublishTo {
            get {
                return ResourceManager.GetString("CommonControls_PublishTo", resourceCulture);
            }
        }
        
        internal static string CommonControls_RasterFormat {
            get {
                return ResourceManager.GetString("CommonControls_RasterFormat", resourceCulture);
            }
        }
        
        internal static string CommonControls_Remove {
            get {
                return ResourceManager.GetString("CommonControls_Remove", resourceCulture);
            }
        }
        
        internal static string CommonControls_RemoveThickness {
            get {
                return ResourceManager.GetString("CommonControls_RemoveThickness", resourceCulture);
            }
        }
        
        internal static string CommonControls_Resolution {
            get {
                return ResourceManager.GetString("CommonControls_Resolution", resourceCulture);
            }
        }
        
        internal static string CommonControls_SelectAPublishingApplication {
            get {
                return ResourceManager.GetString("CommonControls_SelectAPublishingApplication", resourceCulture);
            }
        }
        
        internal static string CommonControls_SelectHowToAttachPublishedFile {
            get {
                return ResourceManager.GetString("CommonControls_SelectHowToAttachPublishedFile", resourceCulture);
            }
        }
        
        internal static string CommonControls_SetDefaultSettingsForDwgDxfPublication {
            get {
                return ResourceManager.GetString("CommonControls_SetDefaultSettingsForDwgDxfPublication", resourceCulture);
            }
        }
        
        internal static string CommonControls_SetItemPermissionsOnPublishedFile {
            get {
                return ResourceManager.GetString("CommonControls_SetItemPermissionsOnPublishedFile", resourceCulture);
            }
        }
        
        internal static string CommonControls_SetPublishingRange {
            get {
                return ResourceManager.GetString("CommonControls_SetPublishingRange", resourceCulture);
            }
        }
        
        internal static string CommonControls_SetVectorResolution {
            get {
                return ResourceManager.GetString("CommonControls_SetVectorResolution", resourceCulture);
            }
        }
        
        internal static string CommonControls_StepInformation {
            get {
                return ResourceManager.GetString("CommonControls_StepInformation", resourceCulture);
            }
        }
        
        internal static string CommonControls_StlAllowToMoveInternalMesh {
            get {
                return ResourceManager.GetString("CommonControls_StlAllowToMoveInternalMesh", resourceCulture);
            }
        }
        
        internal static string CommonControls_StlExportColors {
            get {
                return ResourceManager.GetString("CommonControls_StlExportColors", resourceCulture);
            }
        }
        
        internal static string CommonControls_StlExportFileStructure {
            get {
                return ResourceManager.GetString("CommonControls_StlExportFileStructure", resourceCulture);
            }
        }
        
        internal static string CommonControls_StlExportUnits {
            get {
                return ResourceManager.GetString("CommonControls_StlExportUnits", resourceCulture);
            }
        }
        
        internal static string CommonControls_StlFormatBinary {
            get {
                return ResourceManager.GetString("CommonControls_StlFormatBinary", resourceCulture);
            }
        }
        
        internal static string CommonControls_StlResolutionBREP {
            get {
                return ResourceManager.GetString("CommonControls_StlResolutionBREP", resourceCulture);
            }
        }
        
        internal static string CommonControls_StlResolutionCustom {
            get {
                return ResourceManager.GetString("CommonControls_StlResolutionCustom", resourceCulture);
            }
        }
        
        internal static string CommonControls_StlResolutionType {
            get {
                return ResourceManager.GetString("CommonControls_StlResolutionType", resourceCulture);
            }
        }
        
        internal static string CommonControls_StlResolutionValues {
            get {
                return ResourceManager.GetString("CommonControls_StlResolutionValues", resourceCulture);
            }
        }
        
        internal static string CommonControls_To {
            get {
                return ResourceManager.GetString("CommonControls_To", resourceCulture);
            }
        }
        
        internal static string CommonControls_Tolerance {
            get {
                return ResourceManager.GetString("CommonControls_Tolerance", resourceCulture);
            }
        }
        
        internal static string CommonControls_TypeOfPublishingFile {
            get {
                return ResourceManager.GetString("CommonControls_TypeOfPublishingFile", resourceCulture);
            }
        }
        
        internal static string CommonControls_UnableGetValues {
            get {
                return ResourceManager.GetString("CommonControls_UnableGetValues", resourceCulture);
            }
        }
        
        internal static string CommonControls_UnableSetValueInCombobox {
            get {
                return ResourceManager.GetString("CommonControls_UnableSetValueInCombobox", resourceCulture);
            }
        }
        
        internal static string CommonControls_UnableSetValueInPublishingApplicationCombobox {
            get {
                return ResourceManager.GetString("CommonControls_UnableSetValueInPublishingApplicationCombobox", resourceCulture);
            }
        }
        
        internal static string CommonControls_UnableSetValuesOnNumericSliderBox {
            get {
                return ResourceManager.GetString("CommonControls_UnableSetValuesOnNumericSliderBox", resourceCulture);
            }
        }
        
        internal static string CommonControls_UnableSetValuesOnRadioButton {
            get {
                return ResourceManager.GetString("CommonControls_UnableSetValuesOnRadioButton", resourceCulture);
            }
        }
        
        internal static string CommonControls_UnableValidateValues {
            get {
                return ResourceManager.GetString("CommonControls_UnableValidateValues", resourceCulture);
            }
        }
        
        internal static string CommonControls_UnlinkAttachmentOnLifeCycleTransition {
            get {
                return ResourceManager.GetString("CommonControls_UnlinkAttachmentOnLifeCycleTransition", resourceCulture);
            }
        }
        
        internal static string CommonControls_UpdateValuesBySaveConfig {
            get {
                return ResourceManager.GetString("CommonControls_UpdateValuesBySaveConfig", resourceCulture);
            }
        }
        
        internal static string CommonControls_Value {
            get {
                return ResourceManager.GetString("CommonControls_Value", resourceCulture);
            }
        }
        
        internal static string CompressedZipPackage {
            get {
                return ResourceManager.GetString("CompressedZipPackage", resourceCulture);
            }
        }
        
        internal static string ConditionRulesSettingControl_AddNewConditionRowToDataGridError {
            get {
                return ResourceManager.GetString("ConditionRulesSettingControl_AddNewConditionRowToDataGridError", resourceCulture);
            }
        }
        
        internal static string ConditionRulesSettingControl_AddPublishingConditionRule {
            get {
                return ResourceManager.GetString("ConditionRulesSettingControl_AddPublishingConditionRule", resourceCulture);
            }
        }
        
        internal static string ConditionRulesSettingControl_DisplayName {
            get {
                return ResourceManager.GetString("ConditionRulesSettingControl_DisplayName", resourceCulture);
            }
        }
        
        internal static string ConditionRulesSettingControl_EditPublishingConditionRule {
            get {
                return ResourceManager.GetString("ConditionRulesSettingControl_EditPublishingConditionRule", resourceCulture);
            }
        }
        
        internal static string ConditionRulesSettingControl_ErrorDuringModifyCheckedValueForPublishingCondition {
            get {
                return ResourceManager.GetString("ConditionRulesSettingControl_ErrorDuringModifyCheckedValueForPublishingCondition", resourceCulture);
            }
        }
        
        internal static string ConditionRulesSettingControl_ErrorWhileObtainingConditionSetteting {
            get {
                return ResourceManager.GetString("ConditionRulesSettingControl_ErrorWhileObtainingConditionSetteting", resourceCulture);
            }
        }
        
        internal static string ConditionRulesSettingControl_ErrorWhileSelectingCondition {
            get {
                return ResourceManager.GetString("ConditionRulesSettingControl_ErrorWhileSelectingCondition", resourceCulture);
            }
        }
        
        internal static string ConditionRulesSettingControl_ErrorWhileSelectingVaultProperty {
            get {
                return ResourceManager.GetString("ConditionRulesSettingControl_ErrorWhileSelectingVaultProperty", resourceCulture);
            }
        }
        
        internal static string ConditionRulesSettingControl_MoveSelectedConditionRuleDown {
            get {
                return ResourceManager.GetString("ConditionRulesSettingControl_MoveSelectedConditionRuleDown", resourceCulture);
            }
        }
        
        internal static string ConditionRulesSettingControl_MoveSelectedConditionRuleUp {
            get {
                return ResourceManager.GetString("ConditionRulesSettingControl_MoveSelectedConditionRuleUp", resourceCulture);
            }
        }
        
        internal static string ConditionRulesSettingControl_RemovePublishingConditionRule {
            get {
                return ResourceManager.GetString("ConditionRulesSettingControl_RemovePublishingConditionRule", resourceCulture);
            }
        }
        
        internal static string ConditionRulesSettingControl_RuleConditionBuilder {
            get {
                return ResourceManager.GetString("ConditionRulesSettingControl_RuleConditionBuilder", resourceCulture);
            }
        }
        
        internal static string ConditionRulesSettingControl_SelectedIndexChangedInPropertyCombobox {
            get {
                return ResourceManager.GetString("ConditionRulesSettingControl_SelectedIndexChangedInPropertyCombobox", resourceCulture);
            }
        }
        
        internal static string ConditionRulesSettingControl_SetPropertiesCombobox {
            get {
                return ResourceManager.GetString("ConditionRulesSettingControl_SetPropertiesCombobox", resourceCulture);
            }
        }
        
        internal static string ConditionRulesSettingControl_SetPropertyTypeCombobox {
            get {
                return ResourceManager.GetString("ConditionRulesSettingControl_SetPropertyTypeCombobox", resourceCulture);
            }
        }
        
        internal static string ConditionRulesSettingControl_UnableAddNewConditionSetting {
            get {
                return ResourceManager.GetString("ConditionRulesSettingControl_UnableAddNewConditionSetting", resourceCulture);
            }
        }
        
        internal static string ConditionRulesSettingControl_UnableEditPubishingConditionSetting {
            get {
                return ResourceManager.GetString("ConditionRulesSettingControl_UnableEditPubishingConditionSetting", resourceCulture);
            }
        }
        
        internal static string ConditionRulesSettingControl_UnableRemoveConditionSetting {
            get {
                return ResourceManager.GetString("ConditionRulesSettingControl_UnableRemoveConditionSetting", resourceCulture);
            }
        }
        
        internal static System.Drawing.Icon Configuration {
            get {
                object obj = ResourceManager.GetObject("Configuration", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Icon Configuration_web_safe {
            get {
                object obj = ResourceManager.GetObject("Configuration_web_safe", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static string ConfigurationControlInitializeError {
            get {
                return ResourceManager.GetString("ConfigurationControlInitializeError", resourceCulture);
            }
        }
        
        internal static string ConfigurationControlLoadErrorForEntity {
            get {
                return ResourceManager.GetString("ConfigurationControlLoadErrorForEntity", resourceCulture);
            }
        }
        
        internal static System.Drawing.Icon ConfigurationConvert_DarkUI {
            get {
                object obj = ResourceManager.GetObject("ConfigurationConvert_DarkUI", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Icon ConfigurationConvert_LightUI {
            get {
                object obj = ResourceManager.GetObject("ConfigurationConvert_LightUI", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static string ConfigurationHasBeenSplitIntoConfigurations {
            get {
                return ResourceManager.GetString("ConfigurationHasBeenSplitIntoConfigurations", resourceCulture);
            }
        }
        
        internal static string ConfigurationIsDisabled {
            get {
                return ResourceManager.GetString("ConfigurationIsDisabled", resourceCulture);
            }
        }
        
        internal static string ConfigurationIsNotRequired {
            get {
                return ResourceManager.GetString("ConfigurationIsNotRequired", resourceCulture);
            }
        }
        
        internal static string ConfigurationIsNull {
            get {
                return ResourceManager.GetString("ConfigurationIsNull", resourceCulture);
            }
        }
        
        internal static string ConfigurationLabel {
            get {
                return ResourceManager.GetString("ConfigurationLabel", resourceCulture);
            }
        }
        
        internal static string Contains {
            get {
                return ResourceManager.GetString("Contains", resourceCulture);
            }
        }
        
        internal static string ConvertConfigurationError {
            get {
                return ResourceManager.GetString("ConvertConfigurationError", resourceCulture);
            }
        }
        
        internal static string ConvertPdfToBitmap {
            get {
                return ResourceManager.GetString("ConvertPdfToBitmap", resourceCulture);
            }
        }
        
        internal static string ConvertSpecificConfigurationError {
            get {
                return ResourceManager.GetString("ConvertSpecificConfigurationError", resourceCulture);
            }
        }
        
        internal static string ConvertToBasePublishingModuleConfigurationError {
            get {
                return ResourceManager.GetString("ConvertToBasePublishingModuleConfigurationError", resourceCulture);
            }
        }
        
        internal static string CopyOf {
            get {
                return ResourceManager.GetString("CopyOf", resourceCulture);
            }
        }
        
        internal static string CopyPackAndGoruleError {
            get {
                return ResourceManager.GetString("CopyPackAndGoruleError", resourceCulture);
            }
        }
        
        internal static string CopyPublishingConfigurationError {
            get {
                return ResourceManager.GetString("CopyPublishingConfigurationError", resourceCulture);
            }
        }
        
        internal static string CouldNotLoadTheVaultPublishersCentralConfiguration {
            get {
                return ResourceManager.GetString("CouldNotLoadTheVaultPublishersCentralConfiguration", resourceCulture);
            }
        }
        
        internal static string CouldNotOpenThePath {
            get {
                return ResourceManager.GetString("CouldNotOpenThePath", resourceCulture);
            }
        }
        
        internal static string CreateJobError {
            get {
                return ResourceManager.GetString("CreateJobError", resourceCulture);
            }
        }
        
        internal static string CurrentSheet {
            get {
                return ResourceManager.GetString("CurrentSheet", resourceCulture);
            }
        }
        
        internal static string CustomApplicationProcessesSettingControl_AddingCustomApplicationError {
            get {
                return ResourceManager.GetString("CustomApplicationProcessesSettingControl_AddingCustomApplicationError", resourceCulture);
            }
        }
        
        internal static string CustomApplicationProcessesSettingControl_DisplayName {
            get {
                return ResourceManager.GetString("CustomApplicationProcessesSettingControl_DisplayName", resourceCulture);
            }
        }
        
        internal static string CustomApplicationProcessesSettingControl_EditingCustomApplictionError {
            get {
                return ResourceManager.GetString("CustomApplicationProcessesSettingControl_EditingCustomApplictionError", resourceCulture);
            }
        }
        
        internal static string CustomApplicationProcessesSettingControl_ErrorDuringModifyCheckedValueForPublishingConfiguration {
            get {
                return ResourceManager.GetString("CustomApplicationProcessesSettingControl_ErrorDuringModifyCheckedValueForPublishingConfiguration", resourceCulture);
            }
        }
        
        internal static string CustomApplicationProcessesSettingControl_UnableRemoveCustomApplicationConfiguration {
            get {
                return ResourceManager.GetString("CustomApplicationProcessesSettingControl_UnableRemoveCustomApplicationConfiguration", resourceCulture);
            }
        }
        
        internal static string CustomApplicationProcessesSettingControl_UnableUpdateDataGridRow {
            get {
                return ResourceManager.GetString("CustomApplicationProcessesSettingControl_UnableUpdateDataGridRow", resourceCulture);
            }
        }
        
        internal static string CustomApplicationProcessesSettingControl_UnableUpdateListOfCustomApplications {
            get {
                return ResourceManager.GetString("CustomApplicationProcessesSettingControl_UnableUpdateListOfCustomApplications", resourceCulture);
            }
        }
        
        internal static string CustomApplicationSettings {
            get {
                return ResourceManager.GetString("CustomApplicationSettings", resourceCulture);
            }
        }
        
        internal static string CustomJobProcessesSettingControl_DisplayName {
            get {
                return ResourceManager.GetString("CustomJobProcessesSettingControl_DisplayName", resourceCulture);
            }
        }
        
        internal static string CustomJobs {
            get {
                return ResourceManager.GetString("CustomJobs", resourceCulture);
            }
        }
        
        internal static string CustomJobSettings {
            get {
                return ResourceManager.GetString("CustomJobSettings", resourceCulture);
            }
        }
        
        internal static string CustomLayoutSelection {
            get {
                return ResourceManager.GetString("CustomLayoutSelection", resourceCulture);
            }
        }
        
        internal static string CustomObject {
            get {
                return ResourceManager.GetString("CustomObject", resourceCulture);
            }
        }
        
        internal static System.Drawing.Icon CustomObjectEntity {
            get {
                object obj = ResourceManager.GetObject("CustomObjectEntity", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static string CustomProcessesControl_ApplicationProcess {
            get {
                return ResourceManager.GetString("CustomProcessesControl_ApplicationProcess", resourceCulture);
            }
        }
        
        internal static string CustomProcessesControl_DisplayName {
            get {
                return ResourceManager.GetString("CustomProcessesControl_DisplayName", resourceCulture);
            }
        }
        
        internal static string CustomProcessesControl_ErrorDuringChangeTabPage {
            get {
                return ResourceManager.GetString("CustomProcessesControl_ErrorDuringChangeTabPage", resourceCulture);
            }
        }
        
        internal static string CustomProcessesControl_ErrorDuringInicialization {
            get {
                return ResourceManager.GetString("CustomProcessesControl_ErrorDuringInicialization", resourceCulture);
            }
        }
        
        internal static string CustomProcessesControl_InfoTextApplicationProcess {
            get {
                return ResourceManager.GetString("CustomProcessesControl_InfoTextApplicationProcess", resourceCulture);
            }
        }
        
        internal static string CustomProcessesControl_InfoTextPostProcess {
            get {
                return ResourceManager.GetString("CustomProcessesControl_InfoTextPostProcess", resourceCulture);
            }
        }
        
        internal static string CustomProcessesControl_InfoTextPreProcess {
            get {
                return ResourceManager.GetString("CustomProcessesControl_InfoTextPreProcess", resourceCulture);
            }
        }
        
        internal static string CustomProcessesControl_PostProcess {
            get {
                return ResourceManager.GetString("CustomProcessesControl_PostProcess", resourceCulture);
            }
        }
        
        internal static string CustomProcessesControl_PreProcess {
            get {
                return ResourceManager.GetString("CustomProcessesControl_PreProcess", resourceCulture);
            }
        }
        
        internal static string CustomProcessEventTypes_AfterCopiedToTargetFolder {
            get {
                return ResourceManager.GetString("CustomProcessEventTypes_AfterCopiedToTargetFolder", resourceCulture);
            }
        }
        
        internal static string CustomProcessEventTypes_AfterPublishingToTemporaryFolder {
            get {
                return ResourceManager.GetString("CustomProcessEventTypes_AfterPublishingToTemporaryFolder", resourceCulture);
            }
        }
        
        internal static string Date {
            get {
                return ResourceManager.GetString("Date", resourceCulture);
            }
        }
        
        internal static string DateFormatIsNotDefined {
            get {
                return ResourceManager.GetString("DateFormatIsNotDefined", resourceCulture);
            }
        }
        
        internal static string DateValueOfSelectedEntityProperty {
            get {
                return ResourceManager.GetString("DateValueOfSelectedEntityProperty", resourceCulture);
            }
        }
        
        internal static string DeferUpdate {
            get {
                return ResourceManager.GetString("DeferUpdate", resourceCulture);
            }
        }
        
        internal static string DeleteTheSelectedFormatFromTheList {
            get {
                return ResourceManager.GetString("DeleteTheSelectedFormatFromTheList", resourceCulture);
            }
        }
        
        internal static string Description_StlAspectRatio {
            get {
                return ResourceManager.GetString("Description_StlAspectRatio", resourceCulture);
            }
        }
        
        internal static string Description_StlMaxEdgeLength {
            get {
                return ResourceManager.GetString("Description_StlMaxEdgeLength", resourceCulture);
            }
        }
        
        internal static string Description_StlNormalDeviation {
            get {
                return ResourceManager.GetString("Description_StlNormalDeviation", resourceCulture);
            }
        }
        
        internal static string Description_StlSurfaceDeviation {
            get {
                return ResourceManager.GetString("Description_StlSurfaceDeviation", resourceCulture);
            }
        }
        
        internal static string Diagonal {
            get {
                return ResourceManager.GetString("Diagonal", resourceCulture);
            }
        }
        
        internal static string DialogInitializationErrorForNamingaNewProject {
            get {
                return ResourceManager.GetString("DialogInitializationErrorForNamingaNewProject", resourceCulture);
            }
        }
        
        internal static string DisplayNameMustNotBeEmpty {
            get {
                return ResourceManager.GetString("DisplayNameMustNotBeEmpty", resourceCulture);
            }
        }
        
        internal static string DisplaysADialogBoxForDefiningWatermarkTextFromForExampleVaultProperties {
            get {
                return ResourceManager.GetString("DisplaysADialogBoxForDefiningWatermarkTextFromForExampleVaultProperties", resourceCulture);
            }
        }
        
        internal static string DisplaysADialogForEditingDrawingFormats {
            get {
                return ResourceManager.GetString("DisplaysADialogForEditingDrawingFormats", resourceCulture);
            }
        }
        
        internal static string DisplaysADialogForTheImageFilePathToBeUsedAsWatermark {
            get {
                return ResourceManager.GetString("DisplaysADialogForTheImageFilePathToBeUsedAsWatermark", resourceCulture);
            }
        }
        
        internal static string DocumentDoesNotSupportTheDwfVisualizationAttachment {
            get {
                return ResourceManager.GetString("DocumentDoesNotSupportTheDwfVisualizationAttachment", resourceCulture);
            }
        }
        
        internal static string DocumentIsNullForSheetmetalTest {
            get {
                return ResourceManager.GetString("DocumentIsNullForSheetmetalTest", resourceCulture);
            }
        }
        
        internal static string DocumentIsNullForWeldmentTest {
            get {
                return ResourceManager.GetString("DocumentIsNullForWeldmentTest", resourceCulture);
            }
        }
        
        internal static string DoesNotContain {
            get {
                return ResourceManager.GetString("DoesNotContain", resourceCulture);
            }
        }
        
        internal static string DoesNotEndWith {
            get {
                return ResourceManager.GetString("DoesNotEndWith", resourceCulture);
            }
        }
        
        internal static string DoesNotStarsWith {
            get {
                return ResourceManager.GetString("DoesNotStarsWith", resourceCulture);
            }
        }
        
        internal static string DontAttach {
            get {
                return ResourceManager.GetString("DontAttach", resourceCulture);
            }
        }
        
        internal static string DontAttachCheckInAsAStandardFile {
            get {
                return ResourceManager.GetString("DontAttachCheckInAsAStandardFile", resourceCulture);
            }
        }
        
        internal static string DownloadFileError {
            get {
                return ResourceManager.GetString("DownloadFileError", resourceCulture);
            }
        }
        
        internal static string DownloadFileToPath {
            get {
                return ResourceManager.GetString("DownloadFileToPath", resourceCulture);
            }
        }
        
        internal static string EcoNumber {
            get {
                return ResourceManager.GetString("EcoNumber", resourceCulture);
            }
        }
        
        internal static string EditingCustomJobError {
            get {
                return ResourceManager.GetString("EditingCustomJobError", resourceCulture);
            }
        }
        
        internal static string EditSelectedWatermarkSetting {
            get {
                return ResourceManager.GetString("EditSelectedWatermarkSetting", resourceCulture);
            }
        }
        
        internal static string EnablingWatermarkConfiguration {
            get {
                return ResourceManager.GetString("EnablingWatermarkConfiguration", resourceCulture);
            }
        }
        
        internal static string EndWith {
            get {
                return ResourceManager.GetString("EndWith", resourceCulture);
            }
        }
        
        internal static string EntityAssociationsLevels {
            get {
                return ResourceManager.GetString("EntityAssociationsLevels", resourceCulture);
            }
        }
        
        internal static string EntityClassIdOfTheFileEntityFromWhichItWasPublished {
            get {
                return ResourceManager.GetString("EntityClassIdOfTheFileEntityFromWhichItWasPublished", resourceCulture);
            }
        }
        
        internal static string EntityClassIdOfThePublishedFileToTheVault {
            get {
                return ResourceManager.GetString("EntityClassIdOfThePublishedFileToTheVault", resourceCulture);
            }
        }
        
        internal static string EntityClassIdOfTheSourceVaultEntity {
            get {
                return ResourceManager.GetString("EntityClassIdOfTheSourceVaultEntity", resourceCulture);
            }
        }
        
        internal static string EntityConfigurationsInfo {
            get {
                return ResourceManager.GetString("EntityConfigurationsInfo", resourceCulture);
            }
        }
        
        internal static string EntityDoesNotMeetThePublishingConditionsByConfiguration {
            get {
                return ResourceManager.GetString("EntityDoesNotMeetThePublishingConditionsByConfiguration", resourceCulture);
            }
        }
        
        internal static string EntityForDownloadIsNull {
            get {
                return ResourceManager.GetString("EntityForDownloadIsNull", resourceCulture);
            }
        }
        
        internal static string EntityForGettingAssociationsIsNull {
            get {
                return ResourceManager.GetString("EntityForGettingAssociationsIsNull", resourceCulture);
            }
        }
        
        internal static string EntityForGettingPropertyValueIsNull {
            get {
                return ResourceManager.GetString("EntityForGettingPropertyValueIsNull", resourceCulture);
            }
        }
        
        internal static string EntityForSetAttributeIsNull {
            get {
                return ResourceManager.GetString("EntityForSetAttributeIsNull", resourceCulture);
            }
        }
        
        internal static string EntityHasNotHadAnyPublishedFiles {
            get {
                return ResourceManager.GetString("EntityHasNotHadAnyPublishedFiles", resourceCulture);
            }
        }
        
        internal static string EntityIdIsNotValidItMustBeGreaterThan {
            get {
                return ResourceManager.GetString("EntityIdIsNotValidItMustBeGreaterThan", resourceCulture);
            }
        }
        
        internal static string EntityIdIsNotValidMustBeGreaterThan0 {
            get {
                return ResourceManager.GetString("EntityIdIsNotValidMustBeGreaterThan0", resourceCulture);
            }
        }
        
        internal static string EntityIdOfTheFileEntityFromWhichItWasPublished {
            get {
                return ResourceManager.GetString("EntityIdOfTheFileEntityFromWhichItWasPublished", resourceCulture);
            }
        }
        
        internal static string EntityIdOfThePublishedFileToTheVault {
            get {
                return ResourceManager.GetString("EntityIdOfThePublishedFileToTheVault", resourceCulture);
            }
        }
        
        internal static string EntityIdOfTheSourceVaultEntity {
            get {
                return ResourceManager.GetString("EntityIdOfTheSourceVaultEntity", resourceCulture);
            }
        }
        
        internal static string EntityIsNotDefined {
            get {
                return ResourceManager.GetString("EntityIsNotDefined", resourceCulture);
            }
        }
        
        internal static string EntityIsNotFile {
            get {
                return ResourceManager.GetString("EntityIsNotFile", resourceCulture);
            }
        }
        
        internal static string EntityIsPublishableByPublishingModule {
            get {
                return ResourceManager.GetString("EntityIsPublishableByPublishingModule", resourceCulture);
            }
        }
        
        internal static string EntityJobWasSuccessfulAdded {
            get {
                return ResourceManager.GetString("EntityJobWasSuccessfulAdded", resourceCulture);
            }
        }
        
        internal static string EntityPublishableCheck {
            get {
                return ResourceManager.GetString("EntityPublishableCheck", resourceCulture);
            }
        }
        
        internal static string EntityPublishableCheckWasSuccessful {
            get {
                return ResourceManager.GetString("EntityPublishableCheckWasSuccessful", resourceCulture);
            }
        }
        
        internal static string EntityType {
            get {
                return ResourceManager.GetString("EntityType", resourceCulture);
            }
        }
        
        internal static string EntityVisualizationJobWasSuccessfulAdded {
            get {
                return ResourceManager.GetString("EntityVisualizationJobWasSuccessfulAdded", resourceCulture);
            }
        }
        
        internal static string Enum_PublishToVaultTargetPathTypes_PublishToTheSameFolderAsTheSourceFile {
            get {
                return ResourceManager.GetString("Enum_PublishToVaultTargetPathTypes_PublishToTheSameFolderAsTheSourceFile", resourceCulture);
            }
        }
        
        internal static string Enum_PublishToVaultTargetPathTypes_SelectAFolderInTheVault {
            get {
                return ResourceManager.GetString("Enum_PublishToVaultTargetPathTypes_SelectAFolderInTheVault", resourceCulture);
            }
        }
        
        internal static string Eplan {
            get {
                return ResourceManager.GetString("Eplan", resourceCulture);
            }
        }
        
        internal static string EplanSpecificSettingControl_DisplayName {
            get {
                return ResourceManager.GetString("EplanSpecificSettingControl_DisplayName", resourceCulture);
            }
        }
        
        internal static string EplanSpecificSettingControl_ErrorDuringChangeValueForSelectHowToAttachPublishedFileToItems {
            get {
                return ResourceManager.GetString("EplanSpecificSettingControl_ErrorDuringChangeValueForSelectHowToAttachPublishedFileToItems", resourceCulture);
            }
        }
        
        internal static string EplanSpecificSettingControl_ErrorDuringChangeValueInTypeOfPublishingFileControl {
            get {
                return ResourceManager.GetString("EplanSpecificSettingControl_ErrorDuringChangeValueInTypeOfPublishingFileControl", resourceCulture);
            }
        }
        
        internal static string EplanSpecificSettingControl_UnableSetValuesInComboboxes {
            get {
                return ResourceManager.GetString("EplanSpecificSettingControl_UnableSetValuesInComboboxes", resourceCulture);
            }
        }
        
        internal static string ErrorAcquireChangeOrdersLinkedToFile {
            get {
                return ResourceManager.GetString("ErrorAcquireChangeOrdersLinkedToFile", resourceCulture);
            }
        }
        
        internal static string ErrorAcquireChangeOrdersLinkedToItem {
            get {
                return ResourceManager.GetString("ErrorAcquireChangeOrdersLinkedToItem", resourceCulture);
            }
        }
        
        internal static string ErrorAcquireItemsFromFile {
            get {
                return ResourceManager.GetString("ErrorAcquireItemsFromFile", resourceCulture);
            }
        }
        
        internal static string ErrorAddingModuleConfiguration {
            get {
                return ResourceManager.GetString("ErrorAddingModuleConfiguration", resourceCulture);
            }
        }
        
        internal static string ErrorAttachingFile {
            get {
                return ResourceManager.GetString("ErrorAttachingFile", resourceCulture);
            }
        }
        
        internal static string ErrorChangingEntitySelection {
            get {
                return ResourceManager.GetString("ErrorChangingEntitySelection", resourceCulture);
            }
        }
        
        internal static string ErrorChangingValueForVisualizationUpdate {
            get {
                return ResourceManager.GetString("ErrorChangingValueForVisualizationUpdate", resourceCulture);
            }
        }
        
        internal static string ErrorCreatingAListWithInternalParametersForCustomApplications {
            get {
                return ResourceManager.GetString("ErrorCreatingAListWithInternalParametersForCustomApplications", resourceCulture);
            }
        }
        
        internal static string ErrorCreatingAListWithInternalParametersForCustomJobs {
            get {
                return ResourceManager.GetString("ErrorCreatingAListWithInternalParametersForCustomJobs", resourceCulture);
            }
        }
        
        internal static string ErrorCreatingListOfPublishingIJobs {
            get {
                return ResourceManager.GetString("ErrorCreatingListOfPublishingIJobs", resourceCulture);
            }
        }
        
        internal static string ErrorDisplayConfiguration {
            get {
                return ResourceManager.GetString("ErrorDisplayConfiguration", resourceCulture);
            }
        }
        
        internal static string ErrorDisplayConfigurationDialog {
            get {
                return ResourceManager.GetString("ErrorDisplayConfigurationDialog", resourceCulture);
            }
        }
        
        internal static string ErrorDisplayingPublishedFilesForTheEntity {
            get {
                return ResourceManager.GetString("ErrorDisplayingPublishedFilesForTheEntity", resourceCulture);
            }
        }
        
        internal static string ErrorDisplayViewPublishedFilesDialog {
            get {
                return ResourceManager.GetString("ErrorDisplayViewPublishedFilesDialog", resourceCulture);
            }
        }
    }
}
