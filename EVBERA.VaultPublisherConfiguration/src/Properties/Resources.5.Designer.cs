namespace EVBERA.VaultPublisherConfiguration.Properties {
    internal partial class Resources {
        
        internal static string MoveConfigKillMSOfficesPublicationApplicationsFromGeneralOptionsToBehaviors {
            get {
                return ResourceManager.GetString("MoveConfigKillMSOfficesPublicationApplicationsFromGeneralOptionsToBehaviors", resourceCulture);
            }
        }
        
        internal static string MoveTheSelectedNamingItemDown {
            get {
                return ResourceManager.GetString("MoveTheSelectedNamingItemDown", resourceCulture);
            }
        }
        
        internal static string MoveTheSelectedNamingItemUp {
            get {
                return ResourceManager.GetString("MoveTheSelectedNamingItemUp", resourceCulture);
            }
        }
        
        internal static string MovingKillsPublishingApplications {
            get {
                return ResourceManager.GetString("MovingKillsPublishingApplications", resourceCulture);
            }
        }
        
        internal static string NameOfSheet {
            get {
                return ResourceManager.GetString("NameOfSheet", resourceCulture);
            }
        }
        
        internal static string NamesOfVaultPublisherPublishingJobs {
            get {
                return ResourceManager.GetString("NamesOfVaultPublisherPublishingJobs", resourceCulture);
            }
        }
        
        internal static string NamingExample {
            get {
                return ResourceManager.GetString("NamingExample", resourceCulture);
            }
        }
        
        internal static string NamingIsNullInConfiguration {
            get {
                return ResourceManager.GetString("NamingIsNullInConfiguration", resourceCulture);
            }
        }
        
        internal static string NewFormatName {
            get {
                return ResourceManager.GetString("NewFormatName", resourceCulture);
            }
        }
        
        internal static string NoAssociations {
            get {
                return ResourceManager.GetString("NoAssociations", resourceCulture);
            }
        }
        
        internal static string NoCategoriesSelectedInTheConfiguration {
            get {
                return ResourceManager.GetString("NoCategoriesSelectedInTheConfiguration", resourceCulture);
            }
        }
        
        internal static string NoEntitySelected {
            get {
                return ResourceManager.GetString("NoEntitySelected", resourceCulture);
            }
        }
        
        internal static string NoNonfigurationIsEnabledForModule {
            get {
                return ResourceManager.GetString("NoNonfigurationIsEnabledForModule", resourceCulture);
            }
        }
        
        internal static string NoNumberingSchemeSelected {
            get {
                return ResourceManager.GetString("NoNumberingSchemeSelected", resourceCulture);
            }
        }
        
        internal static string not {
            get {
                return ResourceManager.GetString("not", resourceCulture);
            }
        }
        
        internal static string NotAssign {
            get {
                return ResourceManager.GetString("NotAssign", resourceCulture);
            }
        }
        
        internal static string NotAType {
            get {
                return ResourceManager.GetString("NotAType", resourceCulture);
            }
        }
        
        internal static string NotFormatted {
            get {
                return ResourceManager.GetString("NotFormatted", resourceCulture);
            }
        }
        
        internal static string NotImplementedValue {
            get {
                return ResourceManager.GetString("NotImplementedValue", resourceCulture);
            }
        }
        
        internal static string NotImplementedValueOfClassIdName {
            get {
                return ResourceManager.GetString("NotImplementedValueOfClassIdName", resourceCulture);
            }
        }
        
        internal static string NotImplementedValueOfDateFormat {
            get {
                return ResourceManager.GetString("NotImplementedValueOfDateFormat", resourceCulture);
            }
        }
        
        internal static string NotImplementedValueOfPropertyType {
            get {
                return ResourceManager.GetString("NotImplementedValueOfPropertyType", resourceCulture);
            }
        }
        
        internal static string NotSetting {
            get {
                return ResourceManager.GetString("NotSetting", resourceCulture);
            }
        }
        
        internal static string NotSupportedDwfDwfx_VisualizationFileForEntity {
            get {
                return ResourceManager.GetString("NotSupportedDwfDwfx_VisualizationFileForEntity", resourceCulture);
            }
        }
        
        internal static string NotSupportedJobType {
            get {
                return ResourceManager.GetString("NotSupportedJobType", resourceCulture);
            }
        }
        
        internal static string NoValue {
            get {
                return ResourceManager.GetString("NoValue", resourceCulture);
            }
        }
        
        internal static string Number {
            get {
                return ResourceManager.GetString("Number", resourceCulture);
            }
        }
        
        internal static string NumberingSchemeControlUtilsInitializationError {
            get {
                return ResourceManager.GetString("NumberingSchemeControlUtilsInitializationError", resourceCulture);
            }
        }
        
        internal static string NumberOfAssociatedFilesFoundForEntityAndLineType {
            get {
                return ResourceManager.GetString("NumberOfAssociatedFilesFoundForEntityAndLineType", resourceCulture);
            }
        }
        
        internal static string NumberOfSheet {
            get {
                return ResourceManager.GetString("NumberOfSheet", resourceCulture);
            }
        }
        
        internal static string ObjectVaultConnectionIsNull {
            get {
                return ResourceManager.GetString("ObjectVaultConnectionIsNull", resourceCulture);
            }
        }
        
        internal static string ObjectVaultPublisherConfigurationCoreIsNull {
            get {
                return ResourceManager.GetString("ObjectVaultPublisherConfigurationCoreIsNull", resourceCulture);
            }
        }
        
        internal static string ObjectVaultPublisherCoreIsNull {
            get {
                return ResourceManager.GetString("ObjectVaultPublisherCoreIsNull", resourceCulture);
            }
        }
        
        internal static string ObtainingAssociationsForEntity {
            get {
                return ResourceManager.GetString("ObtainingAssociationsForEntity", resourceCulture);
            }
        }
        
        internal static string ObtainingPublishingEntitiesWereSkippedForPublishingModuleTypeAndEntityClassId {
            get {
                return ResourceManager.GetString("ObtainingPublishingEntitiesWereSkippedForPublishingModuleTypeAndEntityClassId", resourceCulture);
            }
        }
        
        internal static string ObtainingPublishingRequestsFor {
            get {
                return ResourceManager.GetString("ObtainingPublishingRequestsFor", resourceCulture);
            }
        }
        
        internal static string ObtainingPublishingRequestsWereSkippedConfigurationIsNotEnabled {
            get {
                return ResourceManager.GetString("ObtainingPublishingRequestsWereSkippedConfigurationIsNotEnabled", resourceCulture);
            }
        }
        
        internal static string ObtainingPublishingRequestsWereSkippedLinkBetweenFileAndItemIsNotLinkTypeInConfiguration {
            get {
                return ResourceManager.GetString("ObtainingPublishingRequestsWereSkippedLinkBetweenFileAndItemIsNotLinkTypeInConfiguration", resourceCulture);
            }
        }
        
        internal static string ObtainingSourcePublishingEntities {
            get {
                return ResourceManager.GetString("ObtainingSourcePublishingEntities", resourceCulture);
            }
        }
        
        internal static string ObtainingTheNameOfThePublicationFileForEntityAndConfiguration {
            get {
                return ResourceManager.GetString("ObtainingTheNameOfThePublicationFileForEntityAndConfiguration", resourceCulture);
            }
        }
        
        internal static string ObtainTemporaryPublishingFullFileNamesForEntity {
            get {
                return ResourceManager.GetString("ObtainTemporaryPublishingFullFileNamesForEntity", resourceCulture);
            }
        }
        
        internal static string OfficePdfSpecificSettingControl_DisplayName {
            get {
                return ResourceManager.GetString("OfficePdfSpecificSettingControl_DisplayName", resourceCulture);
            }
        }
        
        internal static string OfThePublishingModuleToTheConfigurationForm {
            get {
                return ResourceManager.GetString("OfThePublishingModuleToTheConfigurationForm", resourceCulture);
            }
        }
        
        internal static string OneLevel {
            get {
                return ResourceManager.GetString("OneLevel", resourceCulture);
            }
        }
        
        internal static string Open {
            get {
                return ResourceManager.GetString("Open", resourceCulture);
            }
        }
        
        internal static string OpenFileInVaultDialog {
            get {
                return ResourceManager.GetString("OpenFileInVaultDialog", resourceCulture);
            }
        }
        
        internal static string OpenSelectedPublishedFile {
            get {
                return ResourceManager.GetString("OpenSelectedPublishedFile", resourceCulture);
            }
        }
        
        internal static string OriginalVdfEntityForPublishingTestingIsNull {
            get {
                return ResourceManager.GetString("OriginalVdfEntityForPublishingTestingIsNull", resourceCulture);
            }
        }
        
        internal static string OutPublishing {
            get {
                return ResourceManager.GetString("OutPublishing", resourceCulture);
            }
        }
        
        internal static System.Drawing.Icon P4V_logo {
            get {
                object obj = ResourceManager.GetObject("P4V_logo", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static string PackAndGo {
            get {
                return ResourceManager.GetString("PackAndGo", resourceCulture);
            }
        }
        
        internal static System.Drawing.Icon PackAndGo_DarkUI {
            get {
                object obj = ResourceManager.GetObject("PackAndGo_DarkUI", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Icon PackAndGo_LightUI {
            get {
                object obj = ResourceManager.GetObject("PackAndGo_LightUI", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Icon PackAndGo_web_safe {
            get {
                object obj = ResourceManager.GetObject("PackAndGo_web_safe", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Icon PackAndGo1 {
            get {
                object obj = ResourceManager.GetObject("PackAndGo1", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static string PackAndGoRule {
            get {
                return ResourceManager.GetString("PackAndGoRule", resourceCulture);
            }
        }
        
        internal static string PackAndGoRules {
            get {
                return ResourceManager.GetString("PackAndGoRules", resourceCulture);
            }
        }
        
        internal static string PackAndGoSettingControl_DisplayName {
            get {
                return ResourceManager.GetString("PackAndGoSettingControl_DisplayName", resourceCulture);
            }
        }
        
        internal static string PageAsSeparateFile {
            get {
                return ResourceManager.GetString("PageAsSeparateFile", resourceCulture);
            }
        }
        
        internal static string ParameterIsNotDefined {
            get {
                return ResourceManager.GetString("ParameterIsNotDefined", resourceCulture);
            }
        }
        
        internal static string ParameterSerializableConfigIsNull {
            get {
                return ResourceManager.GetString("ParameterSerializableConfigIsNull", resourceCulture);
            }
        }
        
        internal static string ParameterValueIs {
            get {
                return ResourceManager.GetString("ParameterValueIs", resourceCulture);
            }
        }
        
        internal static string PathForDownloadOfEntityIsNullorEmpty {
            get {
                return ResourceManager.GetString("PathForDownloadOfEntityIsNullorEmpty", resourceCulture);
            }
        }
        
        internal static string PathIsNotDefinedForPublishingOutFromVaultInConfiguration {
            get {
                return ResourceManager.GetString("PathIsNotDefinedForPublishingOutFromVaultInConfiguration", resourceCulture);
            }
        }
        
        internal static string PathToImageFileToBeUsedAsWatermark {
            get {
                return ResourceManager.GetString("PathToImageFileToBeUsedAsWatermark", resourceCulture);
            }
        }
        
        internal static string PathToThePublishedFileFromThevault {
            get {
                return ResourceManager.GetString("PathToThePublishedFileFromThevault", resourceCulture);
            }
        }
        
        internal static string PdfFile {
            get {
                return ResourceManager.GetString("PdfFile", resourceCulture);
            }
        }
        
        internal static string Picture {
            get {
                return ResourceManager.GetString("Picture", resourceCulture);
            }
        }
        
        internal static string PostApplicationsProcesses {
            get {
                return ResourceManager.GetString("PostApplicationsProcesses", resourceCulture);
            }
        }
        
        internal static string PostJobsProcesses {
            get {
                return ResourceManager.GetString("PostJobsProcesses", resourceCulture);
            }
        }
        
        internal static string PreApplicationsProcesses {
            get {
                return ResourceManager.GetString("PreApplicationsProcesses", resourceCulture);
            }
        }
        
        internal static string PreJobsProcesses {
            get {
                return ResourceManager.GetString("PreJobsProcesses", resourceCulture);
            }
        }
        
        internal static string Primary {
            get {
                return ResourceManager.GetString("Primary", resourceCulture);
            }
        }
        
        internal static string PrimarySubComponent {
            get {
                return ResourceManager.GetString("PrimarySubComponent", resourceCulture);
            }
        }
        
        internal static string PriorityMustBeBetween1And999NowPriorityIsSetToValue {
            get {
                return ResourceManager.GetString("PriorityMustBeBetween1And999NowPriorityIsSetToValue", resourceCulture);
            }
        }
        
        internal static string PriorityOfTheJobMustBePositive {
            get {
                return ResourceManager.GetString("PriorityOfTheJobMustBePositive", resourceCulture);
            }
        }
        
        internal static string PriorityOfTheVisualizationJobIsNotANumber {
            get {
                return ResourceManager.GetString("PriorityOfTheVisualizationJobIsNotANumber", resourceCulture);
            }
        }
        
        internal static string PropertyIsNotAvailableOn {
            get {
                return ResourceManager.GetString("PropertyIsNotAvailableOn", resourceCulture);
            }
        }
        
        internal static string PropertySelection {
            get {
                return ResourceManager.GetString("PropertySelection", resourceCulture);
            }
        }
        
        internal static string PublicationPathIsNotDefined {
            get {
                return ResourceManager.GetString("PublicationPathIsNotDefined", resourceCulture);
            }
        }
        
        internal static string PublishedFileName {
            get {
                return ResourceManager.GetString("PublishedFileName", resourceCulture);
            }
        }
        
        internal static string PublishedFileNameWithoutExtension {
            get {
                return ResourceManager.GetString("PublishedFileNameWithoutExtension", resourceCulture);
            }
        }
        
        internal static string PublishedFiles {
            get {
                return ResourceManager.GetString("PublishedFiles", resourceCulture);
            }
        }
        
        internal static System.Drawing.Icon PublishedFiles_DarkUI {
            get {
                object obj = ResourceManager.GetObject("PublishedFiles_DarkUI", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Icon PublishedFiles_LightUI {
            get {
                object obj = ResourceManager.GetObject("PublishedFiles_LightUI", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static string PublishedFileWasFoundInLocalPath {
            get {
                return ResourceManager.GetString("PublishedFileWasFoundInLocalPath", resourceCulture);
            }
        }
        
        internal static string PublishedFileWasFoundInVault {
            get {
                return ResourceManager.GetString("PublishedFileWasFoundInVault", resourceCulture);
            }
        }
        
        internal static string PublisherConfigurationCoreInitializationError {
            get {
                return ResourceManager.GetString("PublisherConfigurationCoreInitializationError", resourceCulture);
            }
        }
        
        internal static System.Drawing.Icon PublisherJobs_DarkUI {
            get {
                object obj = ResourceManager.GetObject("PublisherJobs_DarkUI", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Icon PublisherJobs_LightUI {
            get {
                object obj = ResourceManager.GetObject("PublisherJobs_LightUI", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Icon PublisherJobsConfiguration_DarkUI {
            get {
                object obj = ResourceManager.GetObject("PublisherJobsConfiguration_DarkUI", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Icon PublisherJobsConfiguration_LightUI {
            get {
                object obj = ResourceManager.GetObject("PublisherJobsConfiguration_LightUI", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Icon PublisherJobsConfiguration_web_safe {
            get {
                object obj = ResourceManager.GetObject("PublisherJobsConfiguration_web_safe", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static string PublishersJobs {
            get {
                return ResourceManager.GetString("PublishersJobs", resourceCulture);
            }
        }
        
        internal static System.Drawing.Icon PublishersJobs1 {
            get {
                object obj = ResourceManager.GetObject("PublishersJobs1", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static string PublishingApplicationDoesNotSupportThePublicationOfAn {
            get {
                return ResourceManager.GetString("PublishingApplicationDoesNotSupportThePublicationOfAn", resourceCulture);
            }
        }
        
        internal static string PublishingEntityClassIdOfTheFileEntityFromWhichItWasPublished {
            get {
                return ResourceManager.GetString("PublishingEntityClassIdOfTheFileEntityFromWhichItWasPublished", resourceCulture);
            }
        }
        
        internal static string PublishingEntityIdOfTheFileEntityFromWhichItWasPublished {
            get {
                return ResourceManager.GetString("PublishingEntityIdOfTheFileEntityFromWhichItWasPublished", resourceCulture);
            }
        }
        
        internal static string PublishingEntityItemIsNull {
            get {
                return ResourceManager.GetString("PublishingEntityItemIsNull", resourceCulture);
            }
        }
        
        internal static string PublishingEntityItemustBeFileType {
            get {
                return ResourceManager.GetString("PublishingEntityItemustBeFileType", resourceCulture);
            }
        }
        
        internal static string PublishingError {
            get {
                return ResourceManager.GetString("PublishingError", resourceCulture);
            }
        }
        
        internal static string PublishingFilesNameSettings {
            get {
                return ResourceManager.GetString("PublishingFilesNameSettings", resourceCulture);
            }
        }
        
        internal static string PublishingForEntityIsNotImplemented {
            get {
                return ResourceManager.GetString("PublishingForEntityIsNotImplemented", resourceCulture);
            }
        }
        
        internal static string PublishingFullFileNameForUploadIntoTheVaultIsNullOrEmplty {
            get {
                return ResourceManager.GetString("PublishingFullFileNameForUploadIntoTheVaultIsNullOrEmplty", resourceCulture);
            }
        }
        
        internal static string PublishingIntoVault {
            get {
                return ResourceManager.GetString("PublishingIntoVault", resourceCulture);
            }
        }
        
        internal static string PublishingModule {
            get {
                return ResourceManager.GetString("PublishingModule", resourceCulture);
            }
        }
        
        internal static string PublishingOutFromVault {
            get {
                return ResourceManager.GetString("PublishingOutFromVault", resourceCulture);
            }
        }
        
        internal static string PublishingRequestIsNULL {
            get {
                return ResourceManager.GetString("PublishingRequestIsNULL", resourceCulture);
            }
        }
        
        internal static string PublishingSettingControl_DisplayName {
            get {
                return ResourceManager.GetString("PublishingSettingControl_DisplayName", resourceCulture);
            }
        }
        
        internal static string PublishingSettingControl_ErrorDuringModifyCheckedValueForPublishingConfiguration {
            get {
                return ResourceManager.GetString("PublishingSettingControl_ErrorDuringModifyCheckedValueForPublishingConfiguration", resourceCulture);
            }
        }
        
        internal static string PublishingSettingControl_ErrorDuringUpdateDatagridRow {
            get {
                return ResourceManager.GetString("PublishingSettingControl_ErrorDuringUpdateDatagridRow", resourceCulture);
            }
        }
        
        internal static string PublishingSettingControl_ErrorDuringUpdateListOfConfigurationSettings {
            get {
                return ResourceManager.GetString("PublishingSettingControl_ErrorDuringUpdateListOfConfigurationSettings", resourceCulture);
            }
        }
        
        internal static string PublishingSettingControl_ErrorWhileObtainingNewConfiguration {
            get {
                return ResourceManager.GetString("PublishingSettingControl_ErrorWhileObtainingNewConfiguration", resourceCulture);
            }
        }
        
        internal static string PublishingSettingControl_ErrorWhileSettingTexts {
            get {
                return ResourceManager.GetString("PublishingSettingControl_ErrorWhileSettingTexts", resourceCulture);
            }
        }
        
        internal static string PublishingSettingControl_IsNotDefinitionPublishModuleForGettingNewConfiguration {
            get {
                return ResourceManager.GetString("PublishingSettingControl_IsNotDefinitionPublishModuleForGettingNewConfiguration", resourceCulture);
            }
        }
        
        internal static string PublishingSettingControl_UnableAddNewConfigurationSetting {
            get {
                return ResourceManager.GetString("PublishingSettingControl_UnableAddNewConfigurationSetting", resourceCulture);
            }
        }
        
        internal static string PublishingSettingControl_UnableEditConfigurationSetting {
            get {
                return ResourceManager.GetString("PublishingSettingControl_UnableEditConfigurationSetting", resourceCulture);
            }
        }
        
        internal static string PublishingSettingControl_UnableRemoveConfigurationSetting {
            get {
                return ResourceManager.GetString("PublishingSettingControl_UnableRemoveConfigurationSetting", resourceCulture);
            }
        }
        
        internal static string PublishingSettingControl_UnableShowConfigurationControl {
            get {
                return ResourceManager.GetString("PublishingSettingControl_UnableShowConfigurationControl", resourceCulture);
            }
        }
        
        internal static string PublishingTargetIsNotImplemented {
            get {
                return ResourceManager.GetString("PublishingTargetIsNotImplemented", resourceCulture);
            }
        }
        
        internal static string PublishingTargets {
            get {
                return ResourceManager.GetString("PublishingTargets", resourceCulture);
            }
        }
        
        internal static string PublishingTargetsSettingControl {
            get {
                return ResourceManager.GetString("PublishingTargetsSettingControl", resourceCulture);
            }
        }
        
        internal static string PublishingVdfEEntityIsNull {
            get {
                return ResourceManager.GetString("PublishingVdfEEntityIsNull", resourceCulture);
            }
        }
        
        internal static string PublishOutSettingControl_CheckedChanged_ErrorDuringChangeValueEnablePublishingOut {
            get {
                return ResourceManager.GetString("PublishOutSettingControl_CheckedChanged_ErrorDuringChangeValueEnablePublishingOut", resourceCulture);
            }
        }
        
        internal static string PublishOutSettingControl_ChoosePathMode {
            get {
                return ResourceManager.GetString("PublishOutSettingControl_ChoosePathMode", resourceCulture);
            }
        }
        
        internal static string PublishOutSettingControl_DisplayName {
            get {
                return ResourceManager.GetString("PublishOutSettingControl_DisplayName", resourceCulture);
            }
        }
        
        internal static string PublishOutSettingControl_ErrorDuringChangeValueOfFolderStructure {
            get {
                return ResourceManager.GetString("PublishOutSettingControl_ErrorDuringChangeValueOfFolderStructure", resourceCulture);
            }
        }
        
        internal static string PublishOutSettingControl_ErrorDuringChangeValueOfRootPath {
            get {
                return ResourceManager.GetString("PublishOutSettingControl_ErrorDuringChangeValueOfRootPath", resourceCulture);
            }
        }
        
        internal static string PublishOutSettingControl_Path {
            get {
                return ResourceManager.GetString("PublishOutSettingControl_Path", resourceCulture);
            }
        }
        
        internal static string PublishOutSettingControl_SetPublishingRootPath {
            get {
                return ResourceManager.GetString("PublishOutSettingControl_SetPublishingRootPath", resourceCulture);
            }
        }
        
        internal static string PublishOutSettingControl_Structure_FolderStructure {
            get {
                return ResourceManager.GetString("PublishOutSettingControl_Structure_FolderStructure", resourceCulture);
            }
        }
        
        internal static string PublishOutSettingControl_Structures_EcoNumber {
            get {
                return ResourceManager.GetString("PublishOutSettingControl_Structures_EcoNumber", resourceCulture);
            }
        }
        
        internal static string PublishOutSettingControl_Structures_FlatList {
            get {
                return ResourceManager.GetString("PublishOutSettingControl_Structures_FlatList", resourceCulture);
            }
        }
        
        internal static string PublishOutSettingControl_Structures_VaultFolderHirearchy {
            get {
                return ResourceManager.GetString("PublishOutSettingControl_Structures_VaultFolderHirearchy", resourceCulture);
            }
        }
        
        internal static string PublishOutSettingControl_UnableGetPathStructures {
            get {
                return ResourceManager.GetString("PublishOutSettingControl_UnableGetPathStructures", resourceCulture);
            }
        }
        
        internal static string PublishOutSettingControl_UnableSetPathStructuresCombobox {
            get {
                return ResourceManager.GetString("PublishOutSettingControl_UnableSetPathStructuresCombobox", resourceCulture);
            }
        }
        
        internal static string PublishOutSettingControl_UnableSetRootPath {
            get {
                return ResourceManager.GetString("PublishOutSettingControl_UnableSetRootPath", resourceCulture);
            }
        }
        
        internal static string PublishSettingsByConfiguration {
            get {
                return ResourceManager.GetString("PublishSettingsByConfiguration", resourceCulture);
            }
        }
        
        internal static string PublishSettingsByILogicScript {
            get {
                return ResourceManager.GetString("PublishSettingsByILogicScript", resourceCulture);
            }
        }
        
        internal static string PublishToVaultSettingControl_DisplayName {
            get {
                return ResourceManager.GetString("PublishToVaultSettingControl_DisplayName", resourceCulture);
            }
        }
        
        internal static string PublishToVaultSettingControl_ErrorDuringChangeValueEnablePublishingIntoVault {
            get {
                return ResourceManager.GetString("PublishToVaultSettingControl_ErrorDuringChangeValueEnablePublishingIntoVault", resourceCulture);
            }
        }
        
        internal static string PublishToVaultSettingControl_ErrorDuringChangeValueForEnableCopyProperties {
            get {
                return ResourceManager.GetString("PublishToVaultSettingControl_ErrorDuringChangeValueForEnableCopyProperties", resourceCulture);
            }
        }
        
        internal static string PublishToVaultSettingControl_ErrorDuringChangeValueForEnableDetachAttachmentOnTransition {
            get {
                return ResourceManager.GetString("PublishToVaultSettingControl_ErrorDuringChangeValueForEnableDetachAttachmentOnTransition", resourceCulture);
            }
        }
        
        internal static string PublishToVaultSettingControl_ErrorDuringChangeValueForEnableTakeFilePermissionsFromItem {
            get {
                return ResourceManager.GetString("PublishToVaultSettingControl_ErrorDuringChangeValueForEnableTakeFilePermissionsFromItem", resourceCulture);
            }
        }
        
        internal static string PublishToVaultSettingControl_ErrorDuringChangeValueForSelectHowToAttachPublishedFileToItems {
            get {
                return ResourceManager.GetString("PublishToVaultSettingControl_ErrorDuringChangeValueForSelectHowToAttachPublishedFileToItems", resourceCulture);
            }
        }
        
        internal static string PublishToVaultSettingControl_ErrorDuringChangeValueForSelectHowToAttachPublishedFileToOriginalFile {
            get {
                return ResourceManager.GetString("PublishToVaultSettingControl_ErrorDuringChangeValueForSelectHowToAttachPublishedFileToOriginalFile", resourceCulture);
            }
        }
        
        internal static string PublishToVaultSettingControl_ErrorDuringChangeValueForSettingDetachAttachmentOnTransition {
            get {
                return ResourceManager.GetString("PublishToVaultSettingControl_ErrorDuringChangeValueForSettingDetachAttachmentOnTransition", resourceCulture);
            }
        }
        
        internal static string QRCode {
            get {
                return ResourceManager.GetString("QRCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select the raster value that is added to the name.
        /// </summary>
        internal static string RasterDataSource {
            get {
                return ResourceManager.GetString("RasterDataSource", resourceCulture);
            }
        }
        
        internal static string RasterProperty {
            get {
                return ResourceManager.GetString("RasterProperty", resourceCulture);
            }
        }
        
        internal static string RasterSize_WH120 {
            get {
                return ResourceManager.GetString("RasterSize_WH120", resourceCulture);
            }
        }
        
        internal static string RasterSize_WH254 {
            get {
                return ResourceManager.GetString("RasterSize_WH254", resourceCulture);
            }
        }
        
        internal static string RasterSize_WH32 {
            get {
                return ResourceManager.GetString("RasterSize_WH32", resourceCulture);
            }
        }
        
        internal static string RasterSize_WH64 {
            get {
                return ResourceManager.GetString("RasterSize_WH64", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap RemoveCross {
            get {
                object obj = ResourceManager.GetObject("RemoveCross", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Icon RemoveNamingRow {
            get {
                object obj = ResourceManager.GetObject("RemoveNamingRow", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap RemoveNamingRowImage {
            get {
                object obj = ResourceManager.GetObject("RemoveNamingRowImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string RemoveSelectedWatermarkSetting {
            get {
                return ResourceManager.GetString("RemoveSelectedWatermarkSetting", resourceCulture);
            }
        }
        
        internal static string RemoveTheSelectedNamingItem {
            get {
                return ResourceManager.GetString("RemoveTheSelectedNamingItem", resourceCulture);
            }
        }
        
        internal static string ReplaceBlackAndWhiteConversion {
            get {
                return ResourceManager.GetString("ReplaceBlackAndWhiteConversion", resourceCulture);
            }
        }
        
        internal static string ReplaceBlackAndWhiteConversionSettingsInInventorRasterPublishingModule {
            get {
                return ResourceManager.GetString("ReplaceBlackAndWhiteConversionSettingsInInventorRasterPublishingModule", resourceCulture);
            }
        }
        
        internal static string ReplaceDeferUpdates {
            get {
                return ResourceManager.GetString("ReplaceDeferUpdates", resourceCulture);
            }
        }
        
        internal static string ReplaceDeferUpdatesSettingsInInventorPublishingModule {
            get {
                return ResourceManager.GetString("ReplaceDeferUpdatesSettingsInInventorPublishingModule", resourceCulture);
            }
        }
        
        internal static string ReplaceIllegalCharactersError {
            get {
                return ResourceManager.GetString("ReplaceIllegalCharactersError", resourceCulture);
            }
        }
        
        internal static System.Drawing.Icon ReplaceNamingRow {
            get {
                object obj = ResourceManager.GetObject("ReplaceNamingRow", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ReplaceNamingRowImage {
            get {
                object obj = ResourceManager.GetObject("ReplaceNamingRowImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string ReplaceRasterFormatFromToUnSettingsInInventorRasterPublishingModule {
            get {
                return ResourceManager.GetString("ReplaceRasterFormatFromToUnSettingsInInventorRasterPublishingModule", resourceCulture);
            }
        }
        
        internal static string ReplaceSelectedPaperFormat_ {
            get {
                return ResourceManager.GetString("ReplaceSelectedPaperFormat_", resourceCulture);
            }
        }
        
        internal static string ReplaceSettings {
            get {
                return ResourceManager.GetString("ReplaceSettings", resourceCulture);
            }
        }
        
        internal static string ReplaceTheSelectedNamingItem {
            get {
                return ResourceManager.GetString("ReplaceTheSelectedNamingItem", resourceCulture);
            }
        }
        
        internal static string ReplacingError {
            get {
                return ResourceManager.GetString("ReplacingError", resourceCulture);
            }
        }
        
        internal static string RequestedBy {
            get {
                return ResourceManager.GetString("RequestedBy", resourceCulture);
            }
        }
        
        internal static string ResolutionOfRaster {
            get {
                return ResourceManager.GetString("ResolutionOfRaster", resourceCulture);
            }
        }
        
        internal static string Results {
            get {
                return ResourceManager.GetString("Results", resourceCulture);
            }
        }
        
        internal static string RevisionByPdfFile {
            get {
                return ResourceManager.GetString("RevisionByPdfFile", resourceCulture);
            }
        }
        
        internal static string RevisionByZw1File {
            get {
                return ResourceManager.GetString("RevisionByZw1File", resourceCulture);
            }
        }
        
        internal static string RightView {
            get {
                return ResourceManager.GetString("RightView", resourceCulture);
            }
        }
        
        internal static string rrorGettingChangeOrderEntityByIterationId {
            get {
                return ResourceManager.GetString("rrorGettingChangeOrderEntityByIterationId", resourceCulture);
            }
        }
        
        internal static string ScreenshotsMethod {
            get {
                return ResourceManager.GetString("ScreenshotsMethod", resourceCulture);
            }
        }
    }
}
