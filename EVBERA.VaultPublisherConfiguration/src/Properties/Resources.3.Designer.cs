namespace EVBERA.VaultPublisherConfiguration.Properties {
    internal partial class Resources {
        
        internal static string ErrorDuringAcquireCategoryId {
            get {
                return ResourceManager.GetString("ErrorDuringAcquireCategoryId", resourceCulture);
            }
        }
        
        internal static string ErrorDuringAcquirePropertyId {
            get {
                return ResourceManager.GetString("ErrorDuringAcquirePropertyId", resourceCulture);
            }
        }
        
        internal static string ErrorDuringAddingInternalParameter {
            get {
                return ResourceManager.GetString("ErrorDuringAddingInternalParameter", resourceCulture);
            }
        }
        
        internal static string ErrorDuringAddOfNewNamingRow {
            get {
                return ResourceManager.GetString("ErrorDuringAddOfNewNamingRow", resourceCulture);
            }
        }
        
        internal static string ErrorDuringAddSubControlsForPublishModule {
            get {
                return ResourceManager.GetString("ErrorDuringAddSubControlsForPublishModule", resourceCulture);
            }
        }
        
        internal static string ErrorDuringBuildNameBy {
            get {
                return ResourceManager.GetString("ErrorDuringBuildNameBy", resourceCulture);
            }
        }
        
        internal static string ErrorDuringBuildNameByCustomValue {
            get {
                return ResourceManager.GetString("ErrorDuringBuildNameByCustomValue", resourceCulture);
            }
        }
        
        internal static string ErrorDuringBuildNameByInventorRaster {
            get {
                return ResourceManager.GetString("ErrorDuringBuildNameByInventorRaster", resourceCulture);
            }
        }
        
        internal static string ErrorDuringBuildNameByPropertyValue {
            get {
                return ResourceManager.GetString("ErrorDuringBuildNameByPropertyValue", resourceCulture);
            }
        }
        
        internal static string ErrorDuringBuildNameEplanNamingType {
            get {
                return ResourceManager.GetString("ErrorDuringBuildNameEplanNamingType", resourceCulture);
            }
        }
        
        internal static string ErrorDuringBuildTemporaryNameOfInventorDrawingSheet {
            get {
                return ResourceManager.GetString("ErrorDuringBuildTemporaryNameOfInventorDrawingSheet", resourceCulture);
            }
        }
        
        internal static string ErrorDuringChangeNamingMethod {
            get {
                return ResourceManager.GetString("ErrorDuringChangeNamingMethod", resourceCulture);
            }
        }
        
        internal static string ErrorDuringChangeValue {
            get {
                return ResourceManager.GetString("ErrorDuringChangeValue", resourceCulture);
            }
        }
        
        internal static string ErrorDuringChangeValueForEnableDisableSpecificFormatSettings {
            get {
                return ResourceManager.GetString("ErrorDuringChangeValueForEnableDisableSpecificFormatSettings", resourceCulture);
            }
        }
        
        internal static string ErrorDuringChangeValueIn {
            get {
                return ResourceManager.GetString("ErrorDuringChangeValueIn", resourceCulture);
            }
        }
        
        internal static string ErrorDuringChangeValueInWtermarkType {
            get {
                return ResourceManager.GetString("ErrorDuringChangeValueInWtermarkType", resourceCulture);
            }
        }
        
        internal static string ErrorDuringChangeValueOf {
            get {
                return ResourceManager.GetString("ErrorDuringChangeValueOf", resourceCulture);
            }
        }
        
        internal static string ErrorDuringChangeValueOfAssociationsLevels {
            get {
                return ResourceManager.GetString("ErrorDuringChangeValueOfAssociationsLevels", resourceCulture);
            }
        }
        
        internal static string ErrorDuringChangeValueOfMessage {
            get {
                return ResourceManager.GetString("ErrorDuringChangeValueOfMessage", resourceCulture);
            }
        }
        
        internal static string ErrorDuringChangeValueOfRootPath {
            get {
                return ResourceManager.GetString("ErrorDuringChangeValueOfRootPath", resourceCulture);
            }
        }
        
        internal static string ErrorDuringCheckUncheckSelectedEntities {
            get {
                return ResourceManager.GetString("ErrorDuringCheckUncheckSelectedEntities", resourceCulture);
            }
        }
        
        internal static string ErrorDuringConversionCategoryRulesSettings {
            get {
                return ResourceManager.GetString("ErrorDuringConversionCategoryRulesSettings", resourceCulture);
            }
        }
        
        internal static string ErrorDuringConversionConditionSettings {
            get {
                return ResourceManager.GetString("ErrorDuringConversionConditionSettings", resourceCulture);
            }
        }
        
        internal static string ErrorDuringConversionOfConfigurationObjects {
            get {
                return ResourceManager.GetString("ErrorDuringConversionOfConfigurationObjects", resourceCulture);
            }
        }
        
        internal static string ErrorDuringConversionOfConfigurationObjectsForEntity {
            get {
                return ResourceManager.GetString("ErrorDuringConversionOfConfigurationObjectsForEntity", resourceCulture);
            }
        }
        
        internal static string ErrorDuringConversionSettingOfPublishingBackToVault {
            get {
                return ResourceManager.GetString("ErrorDuringConversionSettingOfPublishingBackToVault", resourceCulture);
            }
        }
        
        internal static string ErrorDuringConversionSettingOfPublishingOutFromVault {
            get {
                return ResourceManager.GetString("ErrorDuringConversionSettingOfPublishingOutFromVault", resourceCulture);
            }
        }
        
        internal static string ErrorDuringConversionTextWatermarkSettings {
            get {
                return ResourceManager.GetString("ErrorDuringConversionTextWatermarkSettings", resourceCulture);
            }
        }
        
        internal static string ErrorDuringConvertDescriptionToBooleanPropertyConditionEnumerationForValue {
            get {
                return ResourceManager.GetString("ErrorDuringConvertDescriptionToBooleanPropertyConditionEnumerationForValue", resourceCulture);
            }
        }
        
        internal static string ErrorDuringConvertDescriptionToDatePropertyConditionEnumerationForValue {
            get {
                return ResourceManager.GetString("ErrorDuringConvertDescriptionToDatePropertyConditionEnumerationForValue", resourceCulture);
            }
        }
        
        internal static string ErrorDuringConvertDescriptionToListPropertyConditionEnumerationForValue {
            get {
                return ResourceManager.GetString("ErrorDuringConvertDescriptionToListPropertyConditionEnumerationForValue", resourceCulture);
            }
        }
        
        internal static string ErrorDuringConvertDescriptionToNumberPropertyConditionEnumerationForValue {
            get {
                return ResourceManager.GetString("ErrorDuringConvertDescriptionToNumberPropertyConditionEnumerationForValue", resourceCulture);
            }
        }
        
        internal static string ErrorDuringConvertDescriptionToStringPropertyConditionEnumerationForValue {
            get {
                return ResourceManager.GetString("ErrorDuringConvertDescriptionToStringPropertyConditionEnumerationForValue", resourceCulture);
            }
        }
        
        internal static string ErrorDuringConvertingFromSerializableConfiguration {
            get {
                return ResourceManager.GetString("ErrorDuringConvertingFromSerializableConfiguration", resourceCulture);
            }
        }
        
        internal static string ErrorDuringDeserializationOfTheCentralConfiguration {
            get {
                return ResourceManager.GetString("ErrorDuringDeserializationOfTheCentralConfiguration", resourceCulture);
            }
        }
        
        internal static string ErrorDuringDeserializationOfTheSettingConfiguration {
            get {
                return ResourceManager.GetString("ErrorDuringDeserializationOfTheSettingConfiguration", resourceCulture);
            }
        }
        
        internal static string ErrorDuringDeserializeCentralConfiguration {
            get {
                return ResourceManager.GetString("ErrorDuringDeserializeCentralConfiguration", resourceCulture);
            }
        }
        
        internal static string ErrorDuringDeserializeLocalConfiguration {
            get {
                return ResourceManager.GetString("ErrorDuringDeserializeLocalConfiguration", resourceCulture);
            }
        }
        
        internal static string ErrorDuringDeserializeLoginHistoryForLocalConfiguration {
            get {
                return ResourceManager.GetString("ErrorDuringDeserializeLoginHistoryForLocalConfiguration", resourceCulture);
            }
        }
        
        internal static string ErrorDuringDeterminingVaultEntityMeetsThePublishingCondition {
            get {
                return ResourceManager.GetString("ErrorDuringDeterminingVaultEntityMeetsThePublishingCondition", resourceCulture);
            }
        }
        
        internal static string ErrorDuringFoldersContainingPublishingFileTests {
            get {
                return ResourceManager.GetString("ErrorDuringFoldersContainingPublishingFileTests", resourceCulture);
            }
        }
        
        internal static string ErrorDuringFontChangeWhenCellIsHeightened {
            get {
                return ResourceManager.GetString("ErrorDuringFontChangeWhenCellIsHeightened", resourceCulture);
            }
        }
        
        internal static string ErrorDuringGettingProperties {
            get {
                return ResourceManager.GetString("ErrorDuringGettingProperties", resourceCulture);
            }
        }
        
        internal static string ErrorDuringHighlightingsCells {
            get {
                return ResourceManager.GetString("ErrorDuringHighlightingsCells", resourceCulture);
            }
        }
        
        internal static string ErrorDuringInitializationOfControl {
            get {
                return ResourceManager.GetString("ErrorDuringInitializationOfControl", resourceCulture);
            }
        }
        
        internal static string ErrorDuringInitializationOfNamingControlForEplan {
            get {
                return ResourceManager.GetString("ErrorDuringInitializationOfNamingControlForEplan", resourceCulture);
            }
        }
        
        internal static string ErrorDuringInitializationOfTheFreeNamingControl {
            get {
                return ResourceManager.GetString("ErrorDuringInitializationOfTheFreeNamingControl", resourceCulture);
            }
        }
        
        internal static string ErrorDuringInitializationOfVaultPropertyCollections {
            get {
                return ResourceManager.GetString("ErrorDuringInitializationOfVaultPropertyCollections", resourceCulture);
            }
        }
        
        internal static string ErrorDuringInitializedPropertysCollections {
            get {
                return ResourceManager.GetString("ErrorDuringInitializedPropertysCollections", resourceCulture);
            }
        }
        
        internal static string ErrorDuringListInitialization {
            get {
                return ResourceManager.GetString("ErrorDuringListInitialization", resourceCulture);
            }
        }
        
        internal static string ErrorDuringLoadControl {
            get {
                return ResourceManager.GetString("ErrorDuringLoadControl", resourceCulture);
            }
        }
        
        internal static string ErrorDuringModifyCheckedValueForCategoryInRowIndexColumnIndex {
            get {
                return ResourceManager.GetString("ErrorDuringModifyCheckedValueForCategoryInRowIndexColumnIndex", resourceCulture);
            }
        }
        
        internal static string ErrorDuringModifyCheckedValueForPublishingConfiguration {
            get {
                return ResourceManager.GetString("ErrorDuringModifyCheckedValueForPublishingConfiguration", resourceCulture);
            }
        }
        
        internal static string ErrorDuringObtainChangeOrdersPropertyInVault {
            get {
                return ResourceManager.GetString("ErrorDuringObtainChangeOrdersPropertyInVault", resourceCulture);
            }
        }
        
        internal static string ErrorDuringObtainCustomObjectsPropertyInVault {
            get {
                return ResourceManager.GetString("ErrorDuringObtainCustomObjectsPropertyInVault", resourceCulture);
            }
        }
        
        internal static string ErrorDuringObtainFilesPropertyInVault {
            get {
                return ResourceManager.GetString("ErrorDuringObtainFilesPropertyInVault", resourceCulture);
            }
        }
        
        internal static string ErrorDuringObtainFoldersPropertyInVault {
            get {
                return ResourceManager.GetString("ErrorDuringObtainFoldersPropertyInVault", resourceCulture);
            }
        }
        
        internal static string ErrorDuringObtainItemsPropertyInVault {
            get {
                return ResourceManager.GetString("ErrorDuringObtainItemsPropertyInVault", resourceCulture);
            }
        }
        
        internal static string ErrorDuringPropertyServicesInitialization {
            get {
                return ResourceManager.GetString("ErrorDuringPropertyServicesInitialization", resourceCulture);
            }
        }
        
        internal static string ErrorDuringRemoveTheNamingRow {
            get {
                return ResourceManager.GetString("ErrorDuringRemoveTheNamingRow", resourceCulture);
            }
        }
        
        internal static string ErrorDuringRemoveTheNamingRowFromTheList {
            get {
                return ResourceManager.GetString("ErrorDuringRemoveTheNamingRowFromTheList", resourceCulture);
            }
        }
        
        internal static string ErrorDuringReplaceTheNamingRow {
            get {
                return ResourceManager.GetString("ErrorDuringReplaceTheNamingRow", resourceCulture);
            }
        }
        
        internal static string ErrorDuringReplaceTheNamingRowFromTheList {
            get {
                return ResourceManager.GetString("ErrorDuringReplaceTheNamingRowFromTheList", resourceCulture);
            }
        }
        
        internal static string ErrorDuringSelectedAllEntitie {
            get {
                return ResourceManager.GetString("ErrorDuringSelectedAllEntitie", resourceCulture);
            }
        }
        
        internal static string ErrorDuringSelectedApplicationScript {
            get {
                return ResourceManager.GetString("ErrorDuringSelectedApplicationScript", resourceCulture);
            }
        }
        
        internal static string ErrorDuringSelectRow {
            get {
                return ResourceManager.GetString("ErrorDuringSelectRow", resourceCulture);
            }
        }
        
        internal static string ErrorDuringSerializationOfTheCentralConfiguration {
            get {
                return ResourceManager.GetString("ErrorDuringSerializationOfTheCentralConfiguration", resourceCulture);
            }
        }
        
        internal static string ErrorDuringSerializationOfTheSettingConfiguration {
            get {
                return ResourceManager.GetString("ErrorDuringSerializationOfTheSettingConfiguration", resourceCulture);
            }
        }
        
        internal static string ErrorDuringSerializeCentralConfiguration {
            get {
                return ResourceManager.GetString("ErrorDuringSerializeCentralConfiguration", resourceCulture);
            }
        }
        
        internal static string ErrorDuringSerializeLocalConfiguration {
            get {
                return ResourceManager.GetString("ErrorDuringSerializeLocalConfiguration", resourceCulture);
            }
        }
        
        internal static string ErrorDuringSerializeLoginHistoryForLocalConfiguration {
            get {
                return ResourceManager.GetString("ErrorDuringSerializeLoginHistoryForLocalConfiguration", resourceCulture);
            }
        }
        
        internal static string ErrorDuringSetMessage {
            get {
                return ResourceManager.GetString("ErrorDuringSetMessage", resourceCulture);
            }
        }
        
        internal static string ErrorDuringSetPaperFormats {
            get {
                return ResourceManager.GetString("ErrorDuringSetPaperFormats", resourceCulture);
            }
        }
        
        internal static string ErrorDuringSetWatermarkText {
            get {
                return ResourceManager.GetString("ErrorDuringSetWatermarkText", resourceCulture);
            }
        }
        
        internal static string ErrorDuringSheetMetalTests {
            get {
                return ResourceManager.GetString("ErrorDuringSheetMetalTests", resourceCulture);
            }
        }
        
        internal static string ErrorDuringShowInfoAboutConfigurations {
            get {
                return ResourceManager.GetString("ErrorDuringShowInfoAboutConfigurations", resourceCulture);
            }
        }
        
        internal static string ErrorDuringUnselectRows {
            get {
                return ResourceManager.GetString("ErrorDuringUnselectRows", resourceCulture);
            }
        }
        
        internal static string ErrorDuringUpdateListOfFullFileNamesForPublishing {
            get {
                return ResourceManager.GetString("ErrorDuringUpdateListOfFullFileNamesForPublishing", resourceCulture);
            }
        }
        
        internal static string ErrorDuringUpdateValuesBySaveSonfigurationInThe {
            get {
                return ResourceManager.GetString("ErrorDuringUpdateValuesBySaveSonfigurationInThe", resourceCulture);
            }
        }
        
        internal static string ErrorDuringUpdateValuesForControlBySaveConfiguration {
            get {
                return ResourceManager.GetString("ErrorDuringUpdateValuesForControlBySaveConfiguration", resourceCulture);
            }
        }
        
        internal static string ErrorDuringUpdateValuesForEntityBySaveConfiguration {
            get {
                return ResourceManager.GetString("ErrorDuringUpdateValuesForEntityBySaveConfiguration", resourceCulture);
            }
        }
        
        internal static string ErrorDuringUpdatingProjectNamingPreviewExample {
            get {
                return ResourceManager.GetString("ErrorDuringUpdatingProjectNamingPreviewExample", resourceCulture);
            }
        }
        
        internal static string ErrorDuringWeldmentTests {
            get {
                return ResourceManager.GetString("ErrorDuringWeldmentTests", resourceCulture);
            }
        }
        
        internal static string ErrorEuringModifyCheckedValueForPackAndGoRule {
            get {
                return ResourceManager.GetString("ErrorEuringModifyCheckedValueForPackAndGoRule", resourceCulture);
            }
        }
        
        internal static string ErrorEuringValidationValues {
            get {
                return ResourceManager.GetString("ErrorEuringValidationValues", resourceCulture);
            }
        }
        
        internal static string ErrorFindingAssociatedFiles {
            get {
                return ResourceManager.GetString("ErrorFindingAssociatedFiles", resourceCulture);
            }
        }
        
        internal static string ErrorFindingFiles {
            get {
                return ResourceManager.GetString("ErrorFindingFiles", resourceCulture);
            }
        }
        
        internal static string ErrorFindingFolders {
            get {
                return ResourceManager.GetString("ErrorFindingFolders", resourceCulture);
            }
        }
        
        internal static string ErrorFindingItems {
            get {
                return ResourceManager.GetString("ErrorFindingItems", resourceCulture);
            }
        }
        
        internal static string ErrorFindingPermissionForUserInRole {
            get {
                return ResourceManager.GetString("ErrorFindingPermissionForUserInRole", resourceCulture);
            }
        }
        
        internal static string ErrorFindingUserObjects {
            get {
                return ResourceManager.GetString("ErrorFindingUserObjects", resourceCulture);
            }
        }
        
        internal static string ErrorGettingAControlToTheVaultPropertyWithTheListOfValue {
            get {
                return ResourceManager.GetString("ErrorGettingAControlToTheVaultPropertyWithTheListOfValue", resourceCulture);
            }
        }
        
        internal static string ErrorGettingAnEntity {
            get {
                return ResourceManager.GetString("ErrorGettingAnEntity", resourceCulture);
            }
        }
        
        internal static string ErrorGettingAssociatedAilesByItem {
            get {
                return ResourceManager.GetString("ErrorGettingAssociatedAilesByItem", resourceCulture);
            }
        }
        
        internal static string ErrorGettingAttachmentFilesByItem {
            get {
                return ResourceManager.GetString("ErrorGettingAttachmentFilesByItem", resourceCulture);
            }
        }
        
        internal static string ErrorGettingCollectionOfAllVaultProperties {
            get {
                return ResourceManager.GetString("ErrorGettingCollectionOfAllVaultProperties", resourceCulture);
            }
        }
        
        internal static string ErrorGettingFileNameByConfiguration {
            get {
                return ResourceManager.GetString("ErrorGettingFileNameByConfiguration", resourceCulture);
            }
        }
        
        internal static string ErrorGettingFolderId {
            get {
                return ResourceManager.GetString("ErrorGettingFolderId", resourceCulture);
            }
        }
        
        internal static string ErrorGettingFolderOutOfPath {
            get {
                return ResourceManager.GetString("ErrorGettingFolderOutOfPath", resourceCulture);
            }
        }
        
        internal static string ErrorGettingFromJobParameters {
            get {
                return ResourceManager.GetString("ErrorGettingFromJobParameters", resourceCulture);
            }
        }
        
        internal static string ErrorGettingLocalSaveConfiguration {
            get {
                return ResourceManager.GetString("ErrorGettingLocalSaveConfiguration", resourceCulture);
            }
        }
        
        internal static string ErrorGettingNumberSchemeComponents {
            get {
                return ResourceManager.GetString("ErrorGettingNumberSchemeComponents", resourceCulture);
            }
        }
        
        internal static string ErrorGettingObjectPropertyItemForEntitiesAndPropertyId {
            get {
                return ResourceManager.GetString("ErrorGettingObjectPropertyItemForEntitiesAndPropertyId", resourceCulture);
            }
        }
        
        internal static string ErrorGettingObjectVdfPropertiesForEntitiesAndPropertyId {
            get {
                return ResourceManager.GetString("ErrorGettingObjectVdfPropertiesForEntitiesAndPropertyId", resourceCulture);
            }
        }
        
        internal static string ErrorGettingPathToWorkingFolder {
            get {
                return ResourceManager.GetString("ErrorGettingPathToWorkingFolder", resourceCulture);
            }
        }
        
        internal static string ErrorGettingPropertiesCollectionOfEntity {
            get {
                return ResourceManager.GetString("ErrorGettingPropertiesCollectionOfEntity", resourceCulture);
            }
        }
        
        internal static string ErrorGettingPropertyCollectionForEntity {
            get {
                return ResourceManager.GetString("ErrorGettingPropertyCollectionForEntity", resourceCulture);
            }
        }
        
        internal static string ErrorGettingPropertyValue {
            get {
                return ResourceManager.GetString("ErrorGettingPropertyValue", resourceCulture);
            }
        }
        
        internal static string ErrorGettingPropertyValuesToAnEntity {
            get {
                return ResourceManager.GetString("ErrorGettingPropertyValuesToAnEntity", resourceCulture);
            }
        }
        
        internal static string ErrorGettingPropertyValuesToEntity {
            get {
                return ResourceManager.GetString("ErrorGettingPropertyValuesToEntity", resourceCulture);
            }
        }
        
        internal static string ErrorGettingPublishingFullFileName {
            get {
                return ResourceManager.GetString("ErrorGettingPublishingFullFileName", resourceCulture);
            }
        }
        
        internal static string ErrorGettingSourceEntityItemFromJobParameters {
            get {
                return ResourceManager.GetString("ErrorGettingSourceEntityItemFromJobParameters", resourceCulture);
            }
        }
        
        internal static string ErrorGettingTheControlForTheStandardVaultProperty {
            get {
                return ResourceManager.GetString("ErrorGettingTheControlForTheStandardVaultProperty", resourceCulture);
            }
        }
        
        internal static string ErrorGettingUserObjectEntityByIterationId {
            get {
                return ResourceManager.GetString("ErrorGettingUserObjectEntityByIterationId", resourceCulture);
            }
        }
        
        internal static string ErrorGettingVaultPropertiesForEntity {
            get {
                return ResourceManager.GetString("ErrorGettingVaultPropertiesForEntity", resourceCulture);
            }
        }
        
        internal static string ErrorGettingVaultPropertiesForEntityAndPropertyType {
            get {
                return ResourceManager.GetString("ErrorGettingVaultPropertiesForEntityAndPropertyType", resourceCulture);
            }
        }
        
        internal static string ErrorGettingVaultPublisherConfigurationEntityItemFromJobParameters {
            get {
                return ResourceManager.GetString("ErrorGettingVaultPublisherConfigurationEntityItemFromJobParameters", resourceCulture);
            }
        }
        
        internal static string ErrorGettingVaultRootFolder {
            get {
                return ResourceManager.GetString("ErrorGettingVaultRootFolder", resourceCulture);
            }
        }
        
        internal static string ErrorInitializeInventorApprenticeServer {
            get {
                return ResourceManager.GetString("ErrorInitializeInventorApprenticeServer", resourceCulture);
            }
        }
        
        internal static string ErrorInitializingConfigurationTypeSettings {
            get {
                return ResourceManager.GetString("ErrorInitializingConfigurationTypeSettings", resourceCulture);
            }
        }
        
        internal static string ErrorLoadingLocalConfiguration {
            get {
                return ResourceManager.GetString("ErrorLoadingLocalConfiguration", resourceCulture);
            }
        }
        
        internal static string ErrorLoadingLocalModuleConfiguration {
            get {
                return ResourceManager.GetString("ErrorLoadingLocalModuleConfiguration", resourceCulture);
            }
        }
        
        internal static string ErrorLoadingLoginHistoryFile {
            get {
                return ResourceManager.GetString("ErrorLoadingLoginHistoryFile", resourceCulture);
            }
        }
        
        internal static string ErrorLoadingLoginHistoryFileStatic {
            get {
                return ResourceManager.GetString("ErrorLoadingLoginHistoryFileStatic", resourceCulture);
            }
        }
        
        internal static string ErrorObtainingAssociationsToSourceFile {
            get {
                return ResourceManager.GetString("ErrorObtainingAssociationsToSourceFile", resourceCulture);
            }
        }
        
        internal static string ErrorObtainingAssociationsToSourceItem {
            get {
                return ResourceManager.GetString("ErrorObtainingAssociationsToSourceItem", resourceCulture);
            }
        }
        
        internal static string ErrorObtainingFileEntitiesByListOfFiles {
            get {
                return ResourceManager.GetString("ErrorObtainingFileEntitiesByListOfFiles", resourceCulture);
            }
        }
        
        internal static string ErrorObtainingFileEntityByConfiguration {
            get {
                return ResourceManager.GetString("ErrorObtainingFileEntityByConfiguration", resourceCulture);
            }
        }
        
        internal static string ErrorObtainingFileEntityByFile {
            get {
                return ResourceManager.GetString("ErrorObtainingFileEntityByFile", resourceCulture);
            }
        }
        
        internal static string ErrorObtainingFileEntityByFileName {
            get {
                return ResourceManager.GetString("ErrorObtainingFileEntityByFileName", resourceCulture);
            }
        }
        
        internal static string ErrorObtainingFileEntityByPath {
            get {
                return ResourceManager.GetString("ErrorObtainingFileEntityByPath", resourceCulture);
            }
        }
        
        internal static string ErrorObtainingFolderEntity {
            get {
                return ResourceManager.GetString("ErrorObtainingFolderEntity", resourceCulture);
            }
        }
        
        internal static string ErrorObtainingFolderEntityByIterativeId {
            get {
                return ResourceManager.GetString("ErrorObtainingFolderEntityByIterativeId", resourceCulture);
            }
        }
        
        internal static string ErrorObtainingLastVersionFileInRevision {
            get {
                return ResourceManager.GetString("ErrorObtainingLastVersionFileInRevision", resourceCulture);
            }
        }
        
        internal static string ErrorObtainingLastVersionItemInRevision {
            get {
                return ResourceManager.GetString("ErrorObtainingLastVersionItemInRevision", resourceCulture);
            }
        }
        
        internal static string ErrorObtainingValueForPropertyForTheEntity {
            get {
                return ResourceManager.GetString("ErrorObtainingValueForPropertyForTheEntity", resourceCulture);
            }
        }
        
        internal static string ErrorObtainJobParameter {
            get {
                return ResourceManager.GetString("ErrorObtainJobParameter", resourceCulture);
            }
        }
        
        internal static string ErrorObtainNumericSchemasFromVault {
            get {
                return ResourceManager.GetString("ErrorObtainNumericSchemasFromVault", resourceCulture);
            }
        }
        
        internal static string ErrorOpeningFile {
            get {
                return ResourceManager.GetString("ErrorOpeningFile", resourceCulture);
            }
        }
        
        internal static string ErrorPublishableTest {
            get {
                return ResourceManager.GetString("ErrorPublishableTest", resourceCulture);
            }
        }
        
        internal static string ErrorRetrievingAttributeValuesFor {
            get {
                return ResourceManager.GetString("ErrorRetrievingAttributeValuesFor", resourceCulture);
            }
        }
        
        internal static string ErrorRetrievingValuesFromSavedConfiguration {
            get {
                return ResourceManager.GetString("ErrorRetrievingValuesFromSavedConfiguration", resourceCulture);
            }
        }
        
        internal static string ErrorReturningModuleConfiguration {
            get {
                return ResourceManager.GetString("ErrorReturningModuleConfiguration", resourceCulture);
            }
        }
        
        internal static string ErrorSavingLastLoginFile {
            get {
                return ResourceManager.GetString("ErrorSavingLastLoginFile", resourceCulture);
            }
        }
        
        internal static string ErrorSavingLastLoginFileStatic {
            get {
                return ResourceManager.GetString("ErrorSavingLastLoginFileStatic", resourceCulture);
            }
        }
        
        internal static string ErrorSavingLocalConfiguration {
            get {
                return ResourceManager.GetString("ErrorSavingLocalConfiguration", resourceCulture);
            }
        }
        
        internal static string Errorselectingproperty {
            get {
                return ResourceManager.GetString("Errorselectingproperty", resourceCulture);
            }
        }
        
        internal static string ErrorSettingAclForAttachedFileByItemPermition {
            get {
                return ResourceManager.GetString("ErrorSettingAclForAttachedFileByItemPermition", resourceCulture);
            }
        }
        
        internal static string ErrorTurningOnOffControlsDependingOnNumberOfNamingItems {
            get {
                return ResourceManager.GetString("ErrorTurningOnOffControlsDependingOnNumberOfNamingItems", resourceCulture);
            }
        }
        
        internal static string ErrorUpdatingJobParameters {
            get {
                return ResourceManager.GetString("ErrorUpdatingJobParameters", resourceCulture);
            }
        }
        
        internal static string ErrorUpdatingLoggerValuesFromCentralConfiguration {
            get {
                return ResourceManager.GetString("ErrorUpdatingLoggerValuesFromCentralConfiguration", resourceCulture);
            }
        }
        
        internal static string ErrorWhenAddingTheControlModule {
            get {
                return ResourceManager.GetString("ErrorWhenAddingTheControlModule", resourceCulture);
            }
        }
        
        internal static string ErrorWhenEnablingOrDisablingControls {
            get {
                return ResourceManager.GetString("ErrorWhenEnablingOrDisablingControls", resourceCulture);
            }
        }
        
        internal static string ErrorWhenTheControlIsPopulatedWithAListOfCustomEntityFilters {
            get {
                return ResourceManager.GetString("ErrorWhenTheControlIsPopulatedWithAListOfCustomEntityFilters", resourceCulture);
            }
        }
        
        internal static string ErrorWhileChangingNumericSchemeSelection {
            get {
                return ResourceManager.GetString("ErrorWhileChangingNumericSchemeSelection", resourceCulture);
            }
        }
        
        internal static string ErrorWhileCopyingAFileFromTo {
            get {
                return ResourceManager.GetString("ErrorWhileCopyingAFileFromTo", resourceCulture);
            }
        }
        
        internal static string ErrorWhileEvaluatingABoolCondition {
            get {
                return ResourceManager.GetString("ErrorWhileEvaluatingABoolCondition", resourceCulture);
            }
        }
        
        internal static string ErrorWhileEvaluatingADateCondition {
            get {
                return ResourceManager.GetString("ErrorWhileEvaluatingADateCondition", resourceCulture);
            }
        }
        
        internal static string ErrorWhileEvaluatingAListPropertyCondition {
            get {
                return ResourceManager.GetString("ErrorWhileEvaluatingAListPropertyCondition", resourceCulture);
            }
        }
        
        internal static string ErrorWhileEvaluatingANumberingCondition {
            get {
                return ResourceManager.GetString("ErrorWhileEvaluatingANumberingCondition", resourceCulture);
            }
        }
        
        internal static string ErrorWhileEvaluatingAStringCondition {
            get {
                return ResourceManager.GetString("ErrorWhileEvaluatingAStringCondition", resourceCulture);
            }
        }
        
        internal static string ErrorWhileFillingTheControlWithAListOfProperties {
            get {
                return ResourceManager.GetString("ErrorWhileFillingTheControlWithAListOfProperties", resourceCulture);
            }
        }
        
        internal static string ErrorWhileGettingListOfPublishedFile {
            get {
                return ResourceManager.GetString("ErrorWhileGettingListOfPublishedFile", resourceCulture);
            }
        }
        
        internal static string ErrorWhileGettingValuesFromControl {
            get {
                return ResourceManager.GetString("ErrorWhileGettingValuesFromControl", resourceCulture);
            }
        }
        
        internal static string ErrorWhileGettingValuesFromTheNamingDialog {
            get {
                return ResourceManager.GetString("ErrorWhileGettingValuesFromTheNamingDialog", resourceCulture);
            }
        }
        
        internal static string ErrorWhileGettingValuesFromTheVaultEntityNamingControl {
            get {
                return ResourceManager.GetString("ErrorWhileGettingValuesFromTheVaultEntityNamingControl", resourceCulture);
            }
        }
        
        internal static string ErrorWhileInitializingPublishingModules {
            get {
                return ResourceManager.GetString("ErrorWhileInitializingPublishingModules", resourceCulture);
            }
        }
    }
}
