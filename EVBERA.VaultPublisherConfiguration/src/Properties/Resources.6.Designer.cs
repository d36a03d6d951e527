namespace EVBERA.VaultPublisherConfiguration.Properties {
    using System;
    
    
    internal partial class Resources {
        
        internal static string Secondary {
            get {
                return ResourceManager.GetString("Secondary", resourceCulture);
            }
        }
        
        internal static string SecondarySubComponent {
            get {
                return ResourceManager.GetString("SecondarySubComponent", resourceCulture);
            }
        }
        
        internal static string SelecAVaultEntityWithDefinedNumberingSchemes {
            get {
                return ResourceManager.GetString("SelecAVaultEntityWithDefinedNumberingSchemes", resourceCulture);
            }
        }
        
        internal static string SelectAllDisplayedEntities {
            get {
                return ResourceManager.GetString("SelectAllDisplayedEntities", resourceCulture);
            }
        }
        
        internal static System.Drawing.Icon SelectAllEntities {
            get {
                object obj = ResourceManager.GetObject("SelectAllEntities", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static string SelectANumberingSchemeForTheSelectedVaultEntity {
            get {
                return ResourceManager.GetString("SelectANumberingSchemeForTheSelectedVaultEntity", resourceCulture);
            }
        }
        
        internal static string SelectApplicationScript {
            get {
                return ResourceManager.GetString("SelectApplicationScript", resourceCulture);
            }
        }
        
        internal static string SelectDateFormatIfPropertyIsDateType {
            get {
                return ResourceManager.GetString("SelectDateFormatIfPropertyIsDateType", resourceCulture);
            }
        }
        
        internal static string SelectingAPropertyShowOnlyNonListProperties {
            get {
                return ResourceManager.GetString("SelectingAPropertyShowOnlyNonListProperties", resourceCulture);
            }
        }
        
        internal static string SelectionOfTheListOfPropertiesForNamingPublishedEplanFile {
            get {
                return ResourceManager.GetString("SelectionOfTheListOfPropertiesForNamingPublishedEplanFile", resourceCulture);
            }
        }
        
        internal static string SelectOneTypeForPublishingTargetType {
            get {
                return ResourceManager.GetString("SelectOneTypeForPublishingTargetType", resourceCulture);
            }
        }
        
        internal static string SelectOneTypeForWatermark {
            get {
                return ResourceManager.GetString("SelectOneTypeForWatermark", resourceCulture);
            }
        }
        
        internal static string SelectWatermarkPicture {
            get {
                return ResourceManager.GetString("SelectWatermarkPicture", resourceCulture);
            }
        }
        
        internal static string SetItemPermission {
            get {
                return ResourceManager.GetString("SetItemPermission", resourceCulture);
            }
        }
        
        internal static string SetPublishingSourceFullFileName {
            get {
                return ResourceManager.GetString("SetPublishingSourceFullFileName", resourceCulture);
            }
        }
        
        internal static string SetTheFreeNamingText {
            get {
                return ResourceManager.GetString("SetTheFreeNamingText", resourceCulture);
            }
        }
        
        internal static string SetTheILogicRuleInCustomProcessesApplicationProcessOfThisConfiguration {
            get {
                return ResourceManager.GetString("SetTheILogicRuleInCustomProcessesApplicationProcessOfThisConfiguration", resourceCulture);
            }
        }
        
        internal static string SetThePublicationJobPriority {
            get {
                return ResourceManager.GetString("SetThePublicationJobPriority", resourceCulture);
            }
        }
        
        internal static string SettingFormatsControl {
            get {
                return ResourceManager.GetString("SettingFormatsControl", resourceCulture);
            }
        }
        
        internal static string SettingsGeoFile {
            get {
                return ResourceManager.GetString("SettingsGeoFile", resourceCulture);
            }
        }
        
        internal static string SheetAsSeparateFile {
            get {
                return ResourceManager.GetString("SheetAsSeparateFile", resourceCulture);
            }
        }
        
        internal static string SheetRange {
            get {
                return ResourceManager.GetString("SheetRange", resourceCulture);
            }
        }
        
        internal static string ShortDate {
            get {
                return ResourceManager.GetString("ShortDate", resourceCulture);
            }
        }
        
        internal static string ShortDateAndLongTime {
            get {
                return ResourceManager.GetString("ShortDateAndLongTime", resourceCulture);
            }
        }
        
        internal static string ShortDateAndShortTime {
            get {
                return ResourceManager.GetString("ShortDateAndShortTime", resourceCulture);
            }
        }
        
        internal static string SourceEntityClassIdOfTheFileEntityFromWhichItWasPublished {
            get {
                return ResourceManager.GetString("SourceEntityClassIdOfTheFileEntityFromWhichItWasPublished", resourceCulture);
            }
        }
        
        internal static string SourceEntityIdOfTheFileEntityFromWhichItWasPublished {
            get {
                return ResourceManager.GetString("SourceEntityIdOfTheFileEntityFromWhichItWasPublished", resourceCulture);
            }
        }
        
        internal static string SourceEntityIsNull {
            get {
                return ResourceManager.GetString("SourceEntityIsNull", resourceCulture);
            }
        }
        
        internal static string SourceFullFileNameForUploadIntoTheVaultIsNullOrEmplty {
            get {
                return ResourceManager.GetString("SourceFullFileNameForUploadIntoTheVaultIsNullOrEmplty", resourceCulture);
            }
        }
        
        internal static string SpecificLocation {
            get {
                return ResourceManager.GetString("SpecificLocation", resourceCulture);
            }
        }
        
        internal static string SpecificVaultDirectory {
            get {
                return ResourceManager.GetString("SpecificVaultDirectory", resourceCulture);
            }
        }
        
        internal static string StandardComponent {
            get {
                return ResourceManager.GetString("StandardComponent", resourceCulture);
            }
        }
        
        internal static string StarsWith {
            get {
                return ResourceManager.GetString("StarsWith", resourceCulture);
            }
        }
        
        internal static string String {
            get {
                return ResourceManager.GetString("String", resourceCulture);
            }
        }
        
        internal static string SupportedLanguages_Czech {
            get {
                return ResourceManager.GetString("SupportedLanguages_Czech", resourceCulture);
            }
        }
        
        internal static string SupportedLanguages_Default {
            get {
                return ResourceManager.GetString("SupportedLanguages_Default", resourceCulture);
            }
        }
        
        internal static string SupportedLanguages_English {
            get {
                return ResourceManager.GetString("SupportedLanguages_English", resourceCulture);
            }
        }
        
        internal static string SupportedLanguages_French {
            get {
                return ResourceManager.GetString("SupportedLanguages_French", resourceCulture);
            }
        }
        
        internal static string SupportedLanguages_Polish {
            get {
                return ResourceManager.GetString("SupportedLanguages_Polish", resourceCulture);
            }
        }
        
        internal static string SupportedLanguages_Spanish {
            get {
                return ResourceManager.GetString("SupportedLanguages_Spanish", resourceCulture);
            }
        }
        
        internal static string SynchronizationCategoryLifecycleAndRevision {
            get {
                return ResourceManager.GetString("SynchronizationCategoryLifecycleAndRevision", resourceCulture);
            }
        }
        
        internal static string SystemPropertyNameForGettingPropertyValueIsNullOrEmpty {
            get {
                return ResourceManager.GetString("SystemPropertyNameForGettingPropertyValueIsNullOrEmpty", resourceCulture);
            }
        }
        
        internal static string Tertiary {
            get {
                return ResourceManager.GetString("Tertiary", resourceCulture);
            }
        }
        
        internal static string Text {
            get {
                return ResourceManager.GetString("Text", resourceCulture);
            }
        }
        
        internal static string Text_JT_BrepAndFacets {
            get {
                return ResourceManager.GetString("Text_JT_BrepAndFacets", resourceCulture);
            }
        }
        
        internal static string Text_JT_BrepOnly {
            get {
                return ResourceManager.GetString("Text_JT_BrepOnly", resourceCulture);
            }
        }
        
        internal static string Text_JT_BrepType {
            get {
                return ResourceManager.GetString("Text_JT_BrepType", resourceCulture);
            }
        }
        
        internal static string Text_JT_FacetsOnly {
            get {
                return ResourceManager.GetString("Text_JT_FacetsOnly", resourceCulture);
            }
        }
        
        internal static string Text_JT_JTBrep {
            get {
                return ResourceManager.GetString("Text_JT_JTBrep", resourceCulture);
            }
        }
        
        internal static string Text_JT_ObjectTypesToExport {
            get {
                return ResourceManager.GetString("Text_JT_ObjectTypesToExport", resourceCulture);
            }
        }
        
        internal static string Text_JT_Output {
            get {
                return ResourceManager.GetString("Text_JT_Output", resourceCulture);
            }
        }
        
        internal static string Text_JT_ProductManufacturingInformation {
            get {
                return ResourceManager.GetString("Text_JT_ProductManufacturingInformation", resourceCulture);
            }
        }
        
        internal static string Text_JT_Sketches {
            get {
                return ResourceManager.GetString("Text_JT_Sketches", resourceCulture);
            }
        }
        
        internal static string Text_JT_Structure {
            get {
                return ResourceManager.GetString("Text_JT_Structure", resourceCulture);
            }
        }
        
        internal static string Text_JT_Version {
            get {
                return ResourceManager.GetString("Text_JT_Version", resourceCulture);
            }
        }
        
        internal static string Text_JT_WorkAxes {
            get {
                return ResourceManager.GetString("Text_JT_WorkAxes", resourceCulture);
            }
        }
        
        internal static string Text_JT_WorkPlanes {
            get {
                return ResourceManager.GetString("Text_JT_WorkPlanes", resourceCulture);
            }
        }
        
        internal static string Text_JT_WorkPoints {
            get {
                return ResourceManager.GetString("Text_JT_WorkPoints", resourceCulture);
            }
        }
        
        internal static string Text_JT_XTBrep {
            get {
                return ResourceManager.GetString("Text_JT_XTBrep", resourceCulture);
            }
        }
        
        internal static string TextToBeDisplayedAsAWatermark {
            get {
                return ResourceManager.GetString("TextToBeDisplayedAsAWatermark", resourceCulture);
            }
        }
        
        internal static string TheCategoryWillBePublished {
            get {
                return ResourceManager.GetString("TheCategoryWillBePublished", resourceCulture);
            }
        }
        
        internal static string TheChangeOrderToBuildANameIsNull {
            get {
                return ResourceManager.GetString("TheChangeOrderToBuildANameIsNull", resourceCulture);
            }
        }
        
        internal static string TheColorUsedToWriteTheWatermark {
            get {
                return ResourceManager.GetString("TheColorUsedToWriteTheWatermark", resourceCulture);
            }
        }
        
        internal static string TheConfigurationHasBeenUpdated {
            get {
                return ResourceManager.GetString("TheConfigurationHasBeenUpdated", resourceCulture);
            }
        }
        
        internal static string TheCustomObjectToBuildANameIsNull {
            get {
                return ResourceManager.GetString("TheCustomObjectToBuildANameIsNull", resourceCulture);
            }
        }
        
        internal static string TheDirectionTypeIsNotSupported {
            get {
                return ResourceManager.GetString("TheDirectionTypeIsNotSupported", resourceCulture);
            }
        }
        
        internal static string TheEntitySelectedForDeletionIsNull {
            get {
                return ResourceManager.GetString("TheEntitySelectedForDeletionIsNull", resourceCulture);
            }
        }
        
        internal static string TheEntityTypeIsNotSupported {
            get {
                return ResourceManager.GetString("TheEntityTypeIsNotSupported", resourceCulture);
            }
        }
        
        internal static string TheFileCannotBeCheckOut {
            get {
                return ResourceManager.GetString("TheFileCannotBeCheckOut", resourceCulture);
            }
        }
        
        internal static string TheFileDoesNotExist {
            get {
                return ResourceManager.GetString("TheFileDoesNotExist", resourceCulture);
            }
        }
        
        internal static string TheFileIdIsNotValidItMustBeGreaterThan0 {
            get {
                return ResourceManager.GetString("TheFileIdIsNotValidItMustBeGreaterThan0", resourceCulture);
            }
        }
        
        internal static string TheFileIdOfOriginalVdfEntityIsNotValidItMustBeGreaterThan0 {
            get {
                return ResourceManager.GetString("TheFileIdOfOriginalVdfEntityIsNotValidItMustBeGreaterThan0", resourceCulture);
            }
        }
        
        internal static string TheFileToBuildANameIsNull {
            get {
                return ResourceManager.GetString("TheFileToBuildANameIsNull", resourceCulture);
            }
        }
        
        internal static string TheFolderPathCannotBeEmpty {
            get {
                return ResourceManager.GetString("TheFolderPathCannotBeEmpty", resourceCulture);
            }
        }
        
        internal static string TheFolderToBuildANameIsNull {
            get {
                return ResourceManager.GetString("TheFolderToBuildANameIsNull", resourceCulture);
            }
        }
        
        internal static string TheFontUsedToWriteTheWatermark {
            get {
                return ResourceManager.GetString("TheFontUsedToWriteTheWatermark", resourceCulture);
            }
        }
        
        internal static string TheFormatIsAlreadyExist {
            get {
                return ResourceManager.GetString("TheFormatIsAlreadyExist", resourceCulture);
            }
        }
        
        internal static string TheItemIdIsNotValidItMustBeGreaterThan {
            get {
                return ResourceManager.GetString("TheItemIdIsNotValidItMustBeGreaterThan", resourceCulture);
            }
        }
        
        internal static string TheJobNameMustBeSpecified {
            get {
                return ResourceManager.GetString("TheJobNameMustBeSpecified", resourceCulture);
            }
        }
        
        internal static string TheLastVersionItemForPublicationIs {
            get {
                return ResourceManager.GetString("TheLastVersionItemForPublicationIs", resourceCulture);
            }
        }
        
        internal static string TheLogicalValueOfThePropertyOfTheSelectedEntity {
            get {
                return ResourceManager.GetString("TheLogicalValueOfThePropertyOfTheSelectedEntity", resourceCulture);
            }
        }
        
        internal static string TheModuleNameForSpecifyingTheLocalConfigurationNameMustNotBeEmptyOrNull {
            get {
                return ResourceManager.GetString("TheModuleNameForSpecifyingTheLocalConfigurationNameMustNotBeEmptyOrNull", resourceCulture);
            }
        }
        
        internal static string TheNumberFieldFieldTypeIsNotSupported {
            get {
                return ResourceManager.GetString("TheNumberFieldFieldTypeIsNotSupported", resourceCulture);
            }
        }
        
        internal static string TheNumericValueOfThePropertyOfTheSelectedEntity {
            get {
                return ResourceManager.GetString("TheNumericValueOfThePropertyOfTheSelectedEntity", resourceCulture);
            }
        }
        
        internal static string ThePageFormatForWhichTheWatermarkIsWritten {
            get {
                return ResourceManager.GetString("ThePageFormatForWhichTheWatermarkIsWritten", resourceCulture);
            }
        }
        
        internal static string TheParameterAssociationLevelsIsNullIn {
            get {
                return ResourceManager.GetString("TheParameterAssociationLevelsIsNullIn", resourceCulture);
            }
        }
        
        internal static string TheParameterEntitiesIsNullIn {
            get {
                return ResourceManager.GetString("TheParameterEntitiesIsNullIn", resourceCulture);
            }
        }
        
        internal static string ThePathSpecifiedForTheApplicationDoesNotExistOrIsNotAvailable {
            get {
                return ResourceManager.GetString("ThePathSpecifiedForTheApplicationDoesNotExistOrIsNotAvailable", resourceCulture);
            }
        }
        
        internal static string ThePropertyDoesNotHaveAValueForTheSelectedEntity {
            get {
                return ResourceManager.GetString("ThePropertyDoesNotHaveAValueForTheSelectedEntity", resourceCulture);
            }
        }
        
        internal static string ThereAreNoConfigurationsDefinedForThePublishingModule {
            get {
                return ResourceManager.GetString("ThereAreNoConfigurationsDefinedForThePublishingModule", resourceCulture);
            }
        }
        
        internal static string ThereIsNoFileInFolder {
            get {
                return ResourceManager.GetString("ThereIsNoFileInFolder", resourceCulture);
            }
        }
        
        internal static string TheSizeOfFontUsedToWriteTheWatermark {
            get {
                return ResourceManager.GetString("TheSizeOfFontUsedToWriteTheWatermark", resourceCulture);
            }
        }
        
        internal static string TheSourceAndTheTargetPathsAreTheSame {
            get {
                return ResourceManager.GetString("TheSourceAndTheTargetPathsAreTheSame", resourceCulture);
            }
        }
        
        internal static string TheTextValueOfThePropertyOfTheSelectedEntity {
            get {
                return ResourceManager.GetString("TheTextValueOfThePropertyOfTheSelectedEntity", resourceCulture);
            }
        }
        
        internal static string TheUnitsOfTheNewFormatWillBe {
            get {
                return ResourceManager.GetString("TheUnitsOfTheNewFormatWillBe", resourceCulture);
            }
        }
        
        internal static string TheValueIsNotSupportedTypeOfLinkFileToItem {
            get {
                return ResourceManager.GetString("TheValueIsNotSupportedTypeOfLinkFileToItem", resourceCulture);
            }
        }
        
        internal static string TheValueIsNotSupportedTypeOfPublishingFileForEplan {
            get {
                return ResourceManager.GetString("TheValueIsNotSupportedTypeOfPublishingFileForEplan", resourceCulture);
            }
        }
        
        internal static string TheVaultPublisherConfigurationCoreObjectIsNull {
            get {
                return ResourceManager.GetString("TheVaultPublisherConfigurationCoreObjectIsNull", resourceCulture);
            }
        }
        
        internal static string TheVaultPublisherConfigurationSettingsObjectIsNull {
            get {
                return ResourceManager.GetString("TheVaultPublisherConfigurationSettingsObjectIsNull", resourceCulture);
            }
        }
        
        internal static string TheVaultSourceEntityListCouldNotBeRetrievedDueToPermissions {
            get {
                return ResourceManager.GetString("TheVaultSourceEntityListCouldNotBeRetrievedDueToPermissions", resourceCulture);
            }
        }
        
        internal static string ThumbnailRasterSize {
            get {
                return ResourceManager.GetString("ThumbnailRasterSize", resourceCulture);
            }
        }
        
        internal static string ThumbnailSpecificSettingControl_DisplayName {
            get {
                return ResourceManager.GetString("ThumbnailSpecificSettingControl_DisplayName", resourceCulture);
            }
        }
        
        internal static string ThumbnailSpecificSettingControl_WriteIconWhenThumbnailNotAvailable {
            get {
                return ResourceManager.GetString("ThumbnailSpecificSettingControl_WriteIconWhenThumbnailNotAvailable", resourceCulture);
            }
        }
        
        internal static string ToItem {
            get {
                return ResourceManager.GetString("ToItem", resourceCulture);
            }
        }
        
        internal static string ToPath {
            get {
                return ResourceManager.GetString("ToPath", resourceCulture);
            }
        }
        
        internal static string TopView {
            get {
                return ResourceManager.GetString("TopView", resourceCulture);
            }
        }
        
        internal static string TrainJobControl_ContinueWithTargetEntityConfiguration {
            get {
                return ResourceManager.GetString("TrainJobControl_ContinueWithTargetEntityConfiguration", resourceCulture);
            }
        }
        
        internal static string True {
            get {
                return ResourceManager.GetString("True", resourceCulture);
            }
        }
        
        internal static string TryingToGetTheLatestVersionOfItem {
            get {
                return ResourceManager.GetString("TryingToGetTheLatestVersionOfItem", resourceCulture);
            }
        }
        
        internal static string TypeOfFileAttachmentIsNotSupported {
            get {
                return ResourceManager.GetString("TypeOfFileAttachmentIsNotSupported", resourceCulture);
            }
        }
        
        internal static string TypeOfLinkAnitemToFileIsNotSupported {
            get {
                return ResourceManager.GetString("TypeOfLinkAnitemToFileIsNotSupported", resourceCulture);
            }
        }
        
        internal static string UnableConvertTheSpecificConfigurationForTheModule {
            get {
                return ResourceManager.GetString("UnableConvertTheSpecificConfigurationForTheModule", resourceCulture);
            }
        }
        
        internal static string UnableConvertTheSpecificConfigurationForTheModuleToSerializableObject {
            get {
                return ResourceManager.GetString("UnableConvertTheSpecificConfigurationForTheModuleToSerializableObject", resourceCulture);
            }
        }
        
        internal static string UnableEditPackAndGoRule {
            get {
                return ResourceManager.GetString("UnableEditPackAndGoRule", resourceCulture);
            }
        }
        
        internal static string UnableGetPathStructures {
            get {
                return ResourceManager.GetString("UnableGetPathStructures", resourceCulture);
            }
        }
        
        internal static string UnableGettingJobInDataGrid {
            get {
                return ResourceManager.GetString("UnableGettingJobInDataGrid", resourceCulture);
            }
        }
        
        internal static string UnableGettingParametersValues {
            get {
                return ResourceManager.GetString("UnableGettingParametersValues", resourceCulture);
            }
        }
        
        internal static string UnableGettingValuesFrom {
            get {
                return ResourceManager.GetString("UnableGettingValuesFrom", resourceCulture);
            }
        }
        
        internal static string UnableRemoveCustomJobConfiguration {
            get {
                return ResourceManager.GetString("UnableRemoveCustomJobConfiguration", resourceCulture);
            }
        }
        
        internal static string UnableRemovePackAndGoRule {
            get {
                return ResourceManager.GetString("UnableRemovePackAndGoRule", resourceCulture);
            }
        }
        
        internal static string UnableRemovePaperFormat {
            get {
                return ResourceManager.GetString("UnableRemovePaperFormat", resourceCulture);
            }
        }
        
        internal static string UnableSelectFileInLocalFolder {
            get {
                return ResourceManager.GetString("UnableSelectFileInLocalFolder", resourceCulture);
            }
        }
        
        internal static string UnableSelectFileInVaultFolder {
            get {
                return ResourceManager.GetString("UnableSelectFileInVaultFolder", resourceCulture);
            }
        }
        
        internal static string UnableSetNewPackAndGoRuleName {
            get {
                return ResourceManager.GetString("UnableSetNewPackAndGoRuleName", resourceCulture);
            }
        }
        
        internal static string UnableSetPathStructures {
            get {
                return ResourceManager.GetString("UnableSetPathStructures", resourceCulture);
            }
        }
        
        internal static string UnableSetRootPath {
            get {
                return ResourceManager.GetString("UnableSetRootPath", resourceCulture);
            }
        }
        
        internal static string UnableSetValueInWatermarkTypesCombobox {
            get {
                return ResourceManager.GetString("UnableSetValueInWatermarkTypesCombobox", resourceCulture);
            }
        }
        
        internal static string UnableSetValuesTo {
            get {
                return ResourceManager.GetString("UnableSetValuesTo", resourceCulture);
            }
        }
        
        internal static string UnableShowConfigurationControlForEntityByConfigurationViewType {
            get {
                return ResourceManager.GetString("UnableShowConfigurationControlForEntityByConfigurationViewType", resourceCulture);
            }
        }
        
        internal static string UnableToAddANamingMethodDueToAnError {
            get {
                return ResourceManager.GetString("UnableToAddANamingMethodDueToAnError", resourceCulture);
            }
        }
        
        internal static string UnableToAddBasicSearchCriterion {
            get {
                return ResourceManager.GetString("UnableToAddBasicSearchCriterion", resourceCulture);
            }
        }
        
        internal static string UnableToAddBasicSearchCriterionForUserObjects {
            get {
                return ResourceManager.GetString("UnableToAddBasicSearchCriterionForUserObjects", resourceCulture);
            }
        }
        
        internal static string UnableToBuildLocalConfigurationFileNameForModule {
            get {
                return ResourceManager.GetString("UnableToBuildLocalConfigurationFileNameForModule", resourceCulture);
            }
        }
        
        internal static string UnableToBuildTheFilenameOfTheLastLoginToTheVault {
            get {
                return ResourceManager.GetString("UnableToBuildTheFilenameOfTheLastLoginToTheVault", resourceCulture);
            }
        }
        
        internal static string UnableToGetANumberFromTheNumberingScheme {
            get {
                return ResourceManager.GetString("UnableToGetANumberFromTheNumberingScheme", resourceCulture);
            }
        }
        
        internal static string UnableToGetVaultChangeOrderFromIterationId {
            get {
                return ResourceManager.GetString("UnableToGetVaultChangeOrderFromIterationId", resourceCulture);
            }
        }
        
        internal static string UnableToGetVdfEntityFromIterationId {
            get {
                return ResourceManager.GetString("UnableToGetVdfEntityFromIterationId", resourceCulture);
            }
        }
        
        internal static string UnableToMoveTheNamingMethodDownDueToAnError {
            get {
                return ResourceManager.GetString("UnableToMoveTheNamingMethodDownDueToAnError", resourceCulture);
            }
        }
        
        internal static string UnableToMoveTheNamingMethodUpwardsDueToAnError {
            get {
                return ResourceManager.GetString("UnableToMoveTheNamingMethodUpwardsDueToAnError", resourceCulture);
            }
        }
        
        internal static string UnableToRemoveTheNamingMethodDueToAnError {
            get {
                return ResourceManager.GetString("UnableToRemoveTheNamingMethodDueToAnError", resourceCulture);
            }
        }
        
        internal static string UnableToRetrieveFilesForPublicationFromEntity {
            get {
                return ResourceManager.GetString("UnableToRetrieveFilesForPublicationFromEntity", resourceCulture);
            }
        }
        
        internal static string UnableToSaveCentralConfigurationOfToVaultOptions {
            get {
                return ResourceManager.GetString("UnableToSaveCentralConfigurationOfToVaultOptions", resourceCulture);
            }
        }
        
        internal static string UnableToSaveLocalConfigurationOfToPath {
            get {
                return ResourceManager.GetString("UnableToSaveLocalConfigurationOfToPath", resourceCulture);
            }
        }
        
        internal static string UnableToSetANewNamingValue {
            get {
                return ResourceManager.GetString("UnableToSetANewNamingValue", resourceCulture);
            }
        }
        
        internal static string UnableToSetANewNamingValue2 {
            get {
                return ResourceManager.GetString("UnableToSetANewNamingValue2", resourceCulture);
            }
        }
        
        internal static string UnableToSetNumberingSchemeForEntity {
            get {
                return ResourceManager.GetString("UnableToSetNumberingSchemeForEntity", resourceCulture);
            }
        }
        
        internal static string UnableToSetPackAndGoPackageType {
            get {
                return ResourceManager.GetString("UnableToSetPackAndGoPackageType", resourceCulture);
            }
        }
        
        internal static string UnableToSetTheNamingMethod {
            get {
                return ResourceManager.GetString("UnableToSetTheNamingMethod", resourceCulture);
            }
        }
        
        internal static string UnableUpdateListOfCustomJobConfigurations {
            get {
                return ResourceManager.GetString("UnableUpdateListOfCustomJobConfigurations", resourceCulture);
            }
        }
        
        internal static string UnableUpdateListOfDocumentTypes {
            get {
                return ResourceManager.GetString("UnableUpdateListOfDocumentTypes", resourceCulture);
            }
        }
        
        internal static string UnableUpdateListOfPackAndGoRules {
            get {
                return ResourceManager.GetString("UnableUpdateListOfPackAndGoRules", resourceCulture);
            }
        }
        
        internal static string UnableUpdateListOfPublishingApplicationsValue {
            get {
                return ResourceManager.GetString("UnableUpdateListOfPublishingApplicationsValue", resourceCulture);
            }
        }
        
        internal static string UnableUpdatePackAndGoRuleOnTheRow {
            get {
                return ResourceManager.GetString("UnableUpdatePackAndGoRuleOnTheRow", resourceCulture);
            }
        }
        
        internal static string UnableUpdateRow {
            get {
                return ResourceManager.GetString("UnableUpdateRow", resourceCulture);
            }
        }
        
        internal static string UnableUpgradeCentralConfiguration {
            get {
                return ResourceManager.GetString("UnableUpgradeCentralConfiguration", resourceCulture);
            }
        }
        
        internal static string UnableUpgradeConfigurationToVersion25_0_16 {
            get {
                return ResourceManager.GetString("UnableUpgradeConfigurationToVersion25_0_16", resourceCulture);
            }
        }
        
        internal static string UnableUpgradeConfigurationToVersion25_0_16ReplaceBlackAndWhiteConversion {
            get {
                return ResourceManager.GetString("UnableUpgradeConfigurationToVersion25_0_16ReplaceBlackAndWhiteConversion", resourceCulture);
            }
        }
        
        internal static string UnableUpgradeConfigurationToVersion25_0_16ReplaceDeferUpdates {
            get {
                return ResourceManager.GetString("UnableUpgradeConfigurationToVersion25_0_16ReplaceDeferUpdates", resourceCulture);
            }
        }
        
        internal static string UnableUpgradeConfigurationToVersion25_0_16UpdateValueForEplanModule {
            get {
                return ResourceManager.GetString("UnableUpgradeConfigurationToVersion25_0_16UpdateValueForEplanModule", resourceCulture);
            }
        }
        
        internal static string UnableUpgradeConfigurationToVersion26_0_1UpdateConfigurationToOnePublishingTarget {
            get {
                return ResourceManager.GetString("UnableUpgradeConfigurationToVersion26_0_1UpdateConfigurationToOnePublishingTarget", resourceCulture);
            }
        }
        
        internal static string UnableUpgradeConfigurationToVersion26_0_1UpdateLoggingPath {
            get {
                return ResourceManager.GetString("UnableUpgradeConfigurationToVersion26_0_1UpdateLoggingPath", resourceCulture);
            }
        }
        
        internal static System.Drawing.Icon UncheckAllEntities {
            get {
                object obj = ResourceManager.GetObject("UncheckAllEntities", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static string UncheckAllEntitiesString {
            get {
                return ResourceManager.GetString("UncheckAllEntitiesString", resourceCulture);
            }
        }
        
        internal static string UncheckAllSelectedEntities {
            get {
                return ResourceManager.GetString("UncheckAllSelectedEntities", resourceCulture);
            }
        }
        
        internal static string Unchecked {
            get {
                return ResourceManager.GetString("Unchecked", resourceCulture);
            }
        }
        
        internal static string UncompressedPackage {
            get {
                return ResourceManager.GetString("UncompressedPackage", resourceCulture);
            }
        }
        
        internal static System.Drawing.Icon UnderlineFont {
            get {
                object obj = ResourceManager.GetObject("UnderlineFont", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static string UnderlineFontIs {
            get {
                return ResourceManager.GetString("UnderlineFontIs", resourceCulture);
            }
        }
        
        internal static string UnsupportedPropertyTypeToBuildAName {
            get {
                return ResourceManager.GetString("UnsupportedPropertyTypeToBuildAName", resourceCulture);
            }
        }
        
        internal static string UnzipPublishedFilesErrorInPath {
            get {
                return ResourceManager.GetString("UnzipPublishedFilesErrorInPath", resourceCulture);
            }
        }
        
        internal static string UpdateDocument {
            get {
                return ResourceManager.GetString("UpdateDocument", resourceCulture);
            }
        }
        
        internal static string UpdateDocuments {
            get {
                return ResourceManager.GetString("UpdateDocuments", resourceCulture);
            }
        }
        
        internal static string UpdateItemFileLink {
            get {
                return ResourceManager.GetString("UpdateItemFileLink", resourceCulture);
            }
        }
        
        internal static string UpdateItemFileLinkSettingsInEplanPublishingModuleForEntityClass {
            get {
                return ResourceManager.GetString("UpdateItemFileLinkSettingsInEplanPublishingModuleForEntityClass", resourceCulture);
            }
        }
        
        internal static string UpdateLoggingPath {
            get {
                return ResourceManager.GetString("UpdateLoggingPath", resourceCulture);
            }
        }
        
        internal static string UpdatePropertiesTheFileWasCreatedByFromTheOriginalFileVersionRevisionIterationIdMasterId {
            get {
                return ResourceManager.GetString("UpdatePropertiesTheFileWasCreatedByFromTheOriginalFileVersionRevisionIterationIdMasterId", resourceCulture);
            }
        }
        
        internal static string UpdateVisualizationSpecificSettingControl_DisplayName {
            get {
                return ResourceManager.GetString("UpdateVisualizationSpecificSettingControl_DisplayName", resourceCulture);
            }
        }
        
        internal static string UpdateVisualizationSpecificSettingControl_UnableAddRowToDataGridForJobType {
            get {
                return ResourceManager.GetString("UpdateVisualizationSpecificSettingControl_UnableAddRowToDataGridForJobType", resourceCulture);
            }
        }
    }
}
