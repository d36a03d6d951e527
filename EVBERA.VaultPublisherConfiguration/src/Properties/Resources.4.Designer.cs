namespace EVBERA.VaultPublisherConfiguration.Properties {
    using System;
    
    
    internal partial class Resources {
        
        /// <summary>
        ///   Looks up a localized string similar to Error while saving the local configuration for module {0}: {1}.
        /// </summary>
        internal static string ErrorWhileSavingLocalConfigurationForModule {
            get {
                return ResourceManager.GetString("ErrorWhileSavingLocalConfigurationForModule", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error while selecting a property filter: {0}.
        /// </summary>
        internal static string ErrorWhileSelectingAPropertyFilter {
            get {
                return ResourceManager.GetString("ErrorWhileSelectingAPropertyFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error while selecting the date format for {0}: {1}..
        /// </summary>
        internal static string ErrorWhileSelectingDateFormat {
            get {
                return ResourceManager.GetString("ErrorWhileSelectingDateFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error while setting texts in the {0}: {1}.
        /// </summary>
        internal static string ErrorWhileSettingTextsInThe {
            get {
                return ResourceManager.GetString("ErrorWhileSettingTextsInThe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error writing an attribute to: {0}.
        /// </summary>
        internal static string ErrorWritingAnAttribute {
            get {
                return ResourceManager.GetString("ErrorWritingAnAttribute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exit of view published files.
        /// </summary>
        internal static string ExitOfViewPublishedFiles {
            get {
                return ResourceManager.GetString("ExitOfViewPublishedFiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to False.
        /// </summary>
        internal static string False {
            get {
                return ResourceManager.GetString("False", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File.
        /// </summary>
        internal static string File {
            get {
                return ResourceManager.GetString("File", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The file already exists in vault, file: {0}, localized publication path: {1}. 
        ///
        ///Do you want to to delete the vault file and upload a new one? If you answer no, the publication will be cancelled..
        /// </summary>
        internal static string FileAlreadyExistsDoYouWantToDeleteIt {
            get {
                return ResourceManager.GetString("FileAlreadyExistsDoYouWantToDeleteIt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The file can not be published.
        /// </summary>
        internal static string FileCanNotBePublished {
            get {
                return ResourceManager.GetString("FileCanNotBePublished", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized System.Drawing.Icon similar to (Icon).
        /// </summary>
        internal static System.Drawing.Icon FileEntity {
            get {
                object obj = ResourceManager.GetObject("FileEntity", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File for obtain items is null.
        /// </summary>
        internal static string FileFoObtainItemsIsNull {
            get {
                return ResourceManager.GetString("FileFoObtainItemsIsNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The file: {0} has not accorded any file ctegory checked in condition configuration..
        /// </summary>
        internal static string FileHasNotAccordedAnyFileCtegoryCheckedInConditionConfiguration {
            get {
                return ResourceManager.GetString("FileHasNotAccordedAnyFileCtegoryCheckedInConditionConfiguration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized System.Drawing.Icon similar to (Icon).
        /// </summary>
        internal static System.Drawing.Icon FileIcon {
            get {
                object obj = ResourceManager.GetObject("FileIcon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized System.Drawing.Icon similar to (Icon).
        /// </summary>
        internal static System.Drawing.Icon FileIcon_web_safe {
            get {
                object obj = ResourceManager.GetObject("FileIcon_web_safe", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File in vault.
        /// </summary>
        internal static string FileInVault {
            get {
                return ResourceManager.GetString("FileInVault", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The file is null, error testing if the attachment is addable.
        /// </summary>
        internal static string FileIsNullErrorTestingIfTheAttachmentIsAddable {
            get {
                return ResourceManager.GetString("FileIsNullErrorTestingIfTheAttachmentIsAddable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export a destination file and one or more source files defined by templates in an API request..
        /// </summary>
        internal static string FileNameHelpFile {
            get {
                return ResourceManager.GetString("FileNameHelpFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File on local machine.
        /// </summary>
        internal static string FileOnLocalMachine {
            get {
                return ResourceManager.GetString("FileOnLocalMachine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File to obtain change order is null.
        /// </summary>
        internal static string FileToObtainChangeOrderIsNull {
            get {
                return ResourceManager.GetString("FileToObtainChangeOrderIsNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File was not found.
        /// </summary>
        internal static string FileWasNotFound {
            get {
                return ResourceManager.GetString("FileWasNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized System.Drawing.Icon similar to (Icon).
        /// </summary>
        internal static System.Drawing.Icon Find {
            get {
                object obj = ResourceManager.GetObject("Find", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized System.Drawing.Bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap FindImage {
            get {
                object obj = ResourceManager.GetObject("FindImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Flat list.
        /// </summary>
        internal static string FlatList {
            get {
                return ResourceManager.GetString("FlatList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Folder.
        /// </summary>
        internal static string Folder {
            get {
                return ResourceManager.GetString("Folder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized System.Drawing.Icon similar to (Icon).
        /// </summary>
        internal static System.Drawing.Icon FolderEntity {
            get {
                object obj = ResourceManager.GetObject("FolderEntity", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The folder id is not valid, it must be greater than {0}, actual value: {1}.
        /// </summary>
        internal static string FolderIdIsNotValidMustBeGreaterThan {
            get {
                return ResourceManager.GetString("FolderIdIsNotValidMustBeGreaterThan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Folder structure.
        /// </summary>
        internal static string FolderStructure {
            get {
                return ResourceManager.GetString("FolderStructure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to For an attachment the comment property is evaluated to see if it contains the text &quot;Vault Publisher&quot;.
        /// </summary>
        internal static string ForAnAttachmentTheCommentPropertyIsEvaluatedToSeeIfItContainsTheTextVaultPublisher {
            get {
                return ResourceManager.GetString("ForAnAttachmentTheCommentPropertyIsEvaluatedToSeeIfItContainsTheTextVaultPublisher" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to For entity.
        /// </summary>
        internal static string ForEntity {
            get {
                return ResourceManager.GetString("ForEntity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to For file.
        /// </summary>
        internal static string ForFile {
            get {
                return ResourceManager.GetString("ForFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Format is not defined.
        /// </summary>
        internal static string FormatIsNotDefined {
            get {
                return ResourceManager.GetString("FormatIsNotDefined", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to For property: {0}.
        /// </summary>
        internal static string ForProperty {
            get {
                return ResourceManager.GetString("ForProperty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to For the publishing module defined configuration which has the name &quot;{0}&quot; has not exist  efficient node which has a name as the entity type &quot;{1}&quot;.
        /// </summary>
        internal static string ForThePublishingModuleDefinedConfiguration {
            get {
                return ResourceManager.GetString("ForThePublishingModuleDefinedConfiguration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Free text.
        /// </summary>
        internal static string FreeText {
            get {
                return ResourceManager.GetString("FreeText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to From configuration.
        /// </summary>
        internal static string FromConfiguration {
            get {
                return ResourceManager.GetString("FromConfiguration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to From vaultentity.
        /// </summary>
        internal static string FromVaultentity {
            get {
                return ResourceManager.GetString("FromVaultentity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Front view.
        /// </summary>
        internal static string FrontView {
            get {
                return ResourceManager.GetString("FrontView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Full file name to the published file from the vault.
        /// </summary>
        internal static string FullFileNameToThePublishedFileFromTheVault {
            get {
                return ResourceManager.GetString("FullFileNameToThePublishedFileFromTheVault", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to General.
        /// </summary>
        internal static string General {
            get {
                return ResourceManager.GetString("General", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Getting.
        /// </summary>
        internal static string Getting {
            get {
                return ResourceManager.GetString("Getting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Getting associations error.
        /// </summary>
        internal static string GettingAssociationsError {
            get {
                return ResourceManager.GetString("GettingAssociationsError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Getting parameter by job params object.
        /// </summary>
        internal static string GettingParameterByJobParamsObject {
            get {
                return ResourceManager.GetString("GettingParameterByJobParamsObject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Greater than.
        /// </summary>
        internal static string GreaterThan {
            get {
                return ResourceManager.GetString("GreaterThan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Greater than or equal.
        /// </summary>
        internal static string GreaterThanOrEqual {
            get {
                return ResourceManager.GetString("GreaterThanOrEqual", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to HasNot defined name of one custom job related to the enum ItemPublishJobs: .
        /// </summary>
        internal static string HasNotDefinedNameOfOneCustomJob {
            get {
                return ResourceManager.GetString("HasNotDefinedNameOfOneCustomJob", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Has not implemented property type, for property: {0}.
        /// </summary>
        internal static string HasNotImplementedPropertyTypeForProperty {
            get {
                return ResourceManager.GetString("HasNotImplementedPropertyTypeForProperty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized System.Drawing.Icon similar to (Icon).
        /// </summary>
        internal static System.Drawing.Icon Help {
            get {
                object obj = ResourceManager.GetObject("Help", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized System.Drawing.Icon similar to (Icon).
        /// </summary>
        internal static System.Drawing.Icon Help_Dark {
            get {
                object obj = ResourceManager.GetObject("Help_Dark", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized System.Drawing.Icon similar to (Icon).
        /// </summary>
        internal static System.Drawing.Icon Help_Light {
            get {
                object obj = ResourceManager.GetObject("Help_Light", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized System.Drawing.Icon similar to (Icon).
        /// </summary>
        internal static System.Drawing.Icon Valrizo {
            get {
                object obj = ResourceManager.GetObject("Valrizo", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized System.Drawing.Bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap valrizo_logo_Publisher4VLT_RGB {
            get {
                object obj = ResourceManager.GetObject("valrizo_logo_Publisher4VLT_RGB", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Horizontal.
        /// </summary>
        internal static string Horizontal {
            get {
                return ResourceManager.GetString("Horizontal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There is an error identifying if the file is publishable category for entity {0}: {1}..
        /// </summary>
        internal static string IdentifyingFilePublishableCategoryErrorForEntity {
            get {
                return ResourceManager.GetString("IdentifyingFilePublishableCategoryErrorForEntity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There is an error identifying if the item is publishable conditions for entity {0}: {1}.
        /// </summary>
        internal static string IdentifyingItemPublishableConditionsErrorForEntity {
            get {
                return ResourceManager.GetString("IdentifyingItemPublishableConditionsErrorForEntity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to If the watermark option is checked, it will only written for the selected page format..
        /// </summary>
        internal static string IfTheWatermarkOptionIsCheckedItWillOnlyBeWrittenForTheSelectedPageFormat {
            get {
                return ResourceManager.GetString("IfTheWatermarkOptionIsCheckedItWillOnlyBeWrittenForTheSelectedPageFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to If the watermark option is checked, it will only written for the selected pdf page format..
        /// </summary>
        internal static string IfTheWatermarkOptionIsCheckedItWillOnlyBeWrittenForTheSelectedPdfPageFormat {
            get {
                return ResourceManager.GetString("IfTheWatermarkOptionIsCheckedItWillOnlyBeWrittenForTheSelectedPdfPageFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Image location (LOCAL/VAULT) that will be used as a watermark..
        /// </summary>
        internal static string ImageLocationLocalVaultThatWillBeUsedAsAWatermark {
            get {
                return ResourceManager.GetString("ImageLocationLocalVaultThatWillBeUsedAsAWatermark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inches.
        /// </summary>
        internal static string Inches {
            get {
                return ResourceManager.GetString("Inches", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized System.Drawing.Icon similar to (Icon).
        /// </summary>
        internal static System.Drawing.Icon IncludeHiddenFiles {
            get {
                object obj = ResourceManager.GetObject("IncludeHiddenFiles", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized System.Drawing.Icon similar to (Icon).
        /// </summary>
        internal static System.Drawing.Icon IncludeSubfolders {
            get {
                object obj = ResourceManager.GetObject("IncludeSubfolders", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Initialization provider error: {0}.
        /// </summary>
        internal static string InitializationProviderError {
            get {
                return ResourceManager.GetString("InitializationProviderError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Initialization settings configuration error: {0}.
        /// </summary>
        internal static string InitializationSettingsConfigurationError {
            get {
                return ResourceManager.GetString("InitializationSettingsConfigurationError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Initialize combobox of associations levels.
        /// </summary>
        internal static string InitializeComboboxOfAssociationsLevels {
            get {
                return ResourceManager.GetString("InitializeComboboxOfAssociationsLevels", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Initialize combobox of control.
        /// </summary>
        internal static string InitializeComboboxOfControl {
            get {
                return ResourceManager.GetString("InitializeComboboxOfControl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Initialize config control error for entity.
        /// </summary>
        internal static string InitializeConfigControlerrorforEntity {
            get {
                return ResourceManager.GetString("InitializeConfigControlerrorforEntity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Initialize control error: {0}.
        /// </summary>
        internal static string InitializeControlError {
            get {
                return ResourceManager.GetString("InitializeControlError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Initialize control error: {0}.
        /// </summary>
        internal static string InitializeControlErrorForEntity {
            get {
                return ResourceManager.GetString("InitializeControlErrorForEntity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Initialize error in {0}: {1}.
        /// </summary>
        internal static string InitializeErrorIn {
            get {
                return ResourceManager.GetString("InitializeErrorIn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Initialize pack and go package types collection and combobox error: {0}.
        /// </summary>
        internal static string InitializePackAndGoPackageTypesCollectionAndComboboxError {
            get {
                return ResourceManager.GetString("InitializePackAndGoPackageTypesCollectionAndComboboxError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Into vault publishing.
        /// </summary>
        internal static string IntoVaultPublishing {
            get {
                return ResourceManager.GetString("IntoVaultPublishing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inventor 3D PDF.
        /// </summary>
        internal static string Inv3dPdfSpecificSettingControl_DisplayName {
            get {
                return ResourceManager.GetString("Inv3dPdfSpecificSettingControl_DisplayName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inventor DWG.
        /// </summary>
        internal static string InvDwgSpecificSettingControl_DisplayName {
            get {
                return ResourceManager.GetString("InvDwgSpecificSettingControl_DisplayName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DWG/DXF Optimization.
        /// </summary>
        internal static string InvDwgSpecificSettingControl_DwgDxfOptimization {
            get {
                return ResourceManager.GetString("InvDwgSpecificSettingControl_DwgDxfOptimization", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inventor DXF.
        /// </summary>
        internal static string InvDxfSpecificSettingControl_DisplayName {
            get {
                return ResourceManager.GetString("InvDxfSpecificSettingControl_DisplayName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The line does not fit on the rich textbox, set the focus on this control could produce a error..
        /// </summary>
        internal static string InvDxfSpecificSettingControl_FocusOnRichTextBoxError {
            get {
                return ResourceManager.GetString("InvDxfSpecificSettingControl_FocusOnRichTextBoxError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inventor Application.
        /// </summary>
        internal static string InventorApplication {
            get {
                return ResourceManager.GetString("InventorApplication", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inventor Drawing.
        /// </summary>
        internal static string InventorDrawing {
            get {
                return ResourceManager.GetString("InventorDrawing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inventor Drawing Sheet.
        /// </summary>
        internal static string InventorDrawingSheet {
            get {
                return ResourceManager.GetString("InventorDrawingSheet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inventor Part and Assembly.
        /// </summary>
        internal static string InventorModel {
            get {
                return ResourceManager.GetString("InventorModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inventor Publish Settings.
        /// </summary>
        internal static string InventorPublishingSettingsCommonControl {
            get {
                return ResourceManager.GetString("InventorPublishingSettingsCommonControl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inventor Raster.
        /// </summary>
        internal static string InventorRaster {
            get {
                return ResourceManager.GetString("InventorRaster", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select whether the sheet name or the sheet number is added to the name.
        /// </summary>
        internal static string InvDrawingSheetNamingControls_ToolTip_SheetProperty {
            get {
                return ResourceManager.GetString("InvDrawingSheetNamingControls_ToolTip_SheetProperty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inventor GEO.
        /// </summary>
        internal static string InvGeoSpecificSettingControl_DisplayName {
            get {
                return ResourceManager.GetString("InvGeoSpecificSettingControl_DisplayName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inventor 2D PDF.
        /// </summary>
        internal static string InvPdfSpecificSettingControl_DisplayName {
            get {
                return ResourceManager.GetString("InvPdfSpecificSettingControl_DisplayName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inventor Raster Specific.
        /// </summary>
        internal static string InvRasterSpecificSettingControl_DisplayName {
            get {
                return ResourceManager.GetString("InvRasterSpecificSettingControl_DisplayName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inventor SAT.
        /// </summary>
        internal static string InvSatSpecificSettingControl_DisplayName {
            get {
                return ResourceManager.GetString("InvSatSpecificSettingControl_DisplayName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inventor STEP.
        /// </summary>
        internal static string InvStepSpecificSettingControl_DisplayName {
            get {
                return ResourceManager.GetString("InvStepSpecificSettingControl_DisplayName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is.
        /// </summary>
        internal static string Is {
            get {
                return ResourceManager.GetString("Is", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is empty.
        /// </summary>
        internal static string IsEmpty {
            get {
                return ResourceManager.GetString("IsEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is not.
        /// </summary>
        internal static string IsNot {
            get {
                return ResourceManager.GetString("IsNot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is not AutoCAD drawing.
        /// </summary>
        internal static string IsNotAutoCadDrawing {
            get {
                return ResourceManager.GetString("IsNotAutoCadDrawing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is not available any categories in publishing condition in configuration.
        /// </summary>
        internal static string IsNotAvailableAnyCategoriesInPublishingConditionInConfiguration {
            get {
                return ResourceManager.GetString("IsNotAvailableAnyCategoriesInPublishingConditionInConfiguration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is not available any publishing condition in configuration.
        /// </summary>
        internal static string IsNotAvailableAnyPublishingConditionInConfiguration {
            get {
                return ResourceManager.GetString("IsNotAvailableAnyPublishingConditionInConfiguration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is not available any publishing configuration.
        /// </summary>
        internal static string IsNotAvailableAnyPublishingConfiguration {
            get {
                return ResourceManager.GetString("IsNotAvailableAnyPublishingConfiguration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is not available publishing configuration.
        /// </summary>
        internal static string IsNotAvailablePublishingConfiguration {
            get {
                return ResourceManager.GetString("IsNotAvailablePublishingConfiguration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is not correct DateTime format for value and property: {0} in condition configuration: {1}.
        /// </summary>
        internal static string IsNotCorrectDateTimeFormatForValueAndPropertyInConditionConfiguration {
            get {
                return ResourceManager.GetString("IsNotCorrectDateTimeFormatForValueAndPropertyInConditionConfiguration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is not correct DateTime format in property: {0} in Vault.
        /// </summary>
        internal static string IsNotCorrectDateTimeFormatInPropertyInVault {
            get {
                return ResourceManager.GetString("IsNotCorrectDateTimeFormatInPropertyInVault", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is not correct number format for value: {0} and property: {1} in condition configuration: {2}.
        /// </summary>
        internal static string IsNotCorrectNumberFormatForValueandpropertyInConditionConfiguration {
            get {
                return ResourceManager.GetString("IsNotCorrectNumberFormatForValueandpropertyInConditionConfiguration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is not correct number format in property: {0} in vault.
        /// </summary>
        internal static string IsNotCorrectNumberFormatInPropertyInVault {
            get {
                return ResourceManager.GetString("IsNotCorrectNumberFormatInPropertyInVault", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is not empty.
        /// </summary>
        internal static string IsNotEmpty {
            get {
                return ResourceManager.GetString("IsNotEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is not Eplan document.
        /// </summary>
        internal static string IsNotEplanDocument {
            get {
                return ResourceManager.GetString("IsNotEplanDocument", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is not implemented getting publishing entity for {0}..
        /// </summary>
        internal static string IsNotImplementedGettingPublishingEntityFor {
            get {
                return ResourceManager.GetString("IsNotImplementedGettingPublishingEntityFor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is not implemented naming by vault entity.
        /// </summary>
        internal static string IsNotImplementedNamingByVaultEntity {
            get {
                return ResourceManager.GetString("IsNotImplementedNamingByVaultEntity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is not Inventor Drawing.
        /// </summary>
        internal static string IsNotInventorDrawing {
            get {
                return ResourceManager.GetString("IsNotInventorDrawing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is not Inventor Model.
        /// </summary>
        internal static string IsNotInventorModel {
            get {
                return ResourceManager.GetString("IsNotInventorModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is not Inventor Model or Inventor Drawing.
        /// </summary>
        internal static string IsNotInventorModelOrInventorDrawing {
            get {
                return ResourceManager.GetString("IsNotInventorModelOrInventorDrawing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is not Inventor sheet metal part.
        /// </summary>
        internal static string IsNotInventorSheetMetalPart {
            get {
                return ResourceManager.GetString("IsNotInventorSheetMetalPart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is not Microsoft office document.
        /// </summary>
        internal static string IsNotMicrosoftOfficeDocument {
            get {
                return ResourceManager.GetString("IsNotMicrosoftOfficeDocument", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is not possible get attachments.
        /// </summary>
        internal static string IsNotPossibleGetAttachments {
            get {
                return ResourceManager.GetString("IsNotPossibleGetAttachments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is not possible get count of sheet.
        /// </summary>
        internal static string IsNotPossibleGetCountOfSheet {
            get {
                return ResourceManager.GetString("IsNotPossibleGetCountOfSheet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is not possible get path for file entity by config.
        /// </summary>
        internal static string IsNotPossibleGetPathForFileEntityByConfig {
            get {
                return ResourceManager.GetString("IsNotPossibleGetPathForFileEntityByConfig", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is not possible get sheet names.
        /// </summary>
        internal static string IsNotPossibleGetSheetNames {
            get {
                return ResourceManager.GetString("IsNotPossibleGetSheetNames", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is not possible obtain attachment files from item: .
        /// </summary>
        internal static string IsNotPossibleObtainAttachmentFilesFromItem {
            get {
                return ResourceManager.GetString("IsNotPossibleObtainAttachmentFilesFromItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is not possible obtain item by iteration id.
        /// </summary>
        internal static string IsNotPossibleObtainItemByIterationId {
            get {
                return ResourceManager.GetString("IsNotPossibleObtainItemByIterationId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is not possible obtain native files from item by link..
        /// </summary>
        internal static string IsNotPossibleObtainNativeFilesFromItemByLink {
            get {
                return ResourceManager.GetString("IsNotPossibleObtainNativeFilesFromItemByLink", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is not possible to get path for file entity: {0}.
        /// </summary>
        internal static string IsNotPossibleToGetPathForFileEntity {
            get {
                return ResourceManager.GetString("IsNotPossibleToGetPathForFileEntity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Iso view F4 view in Inventor.
        /// </summary>
        internal static string IsoViewF4ViewInInventor {
            get {
                return ResourceManager.GetString("IsoViewF4ViewInInventor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized System.Drawing.Icon similar to (Icon).
        /// </summary>
        internal static System.Drawing.Icon ItalicFont {
            get {
                object obj = ResourceManager.GetObject("ItalicFont", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ITALIC FONT is {0}.
        /// </summary>
        internal static string ItalicFontIs {
            get {
                return ResourceManager.GetString("ItalicFontIs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Item.
        /// </summary>
        internal static string Item {
            get {
                return ResourceManager.GetString("Item", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized System.Drawing.Icon similar to (Icon).
        /// </summary>
        internal static System.Drawing.Icon ItemEntity {
            get {
                object obj = ResourceManager.GetObject("ItemEntity", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Item has not convenient condition for property in condition configuration: {0}.
        /// </summary>
        internal static string ItemHasNotConvenientConditionForPropertyInConditionConfiguration {
            get {
                return ResourceManager.GetString("ItemHasNotConvenientConditionForPropertyInConditionConfiguration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized System.Drawing.Icon similar to (Icon).
        /// </summary>
        internal static System.Drawing.Icon ItemIcon {
            get {
                object obj = ResourceManager.GetObject("ItemIcon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized System.Drawing.Icon similar to (Icon).
        /// </summary>
        internal static System.Drawing.Icon ItemIcon_web_safe {
            get {
                object obj = ResourceManager.GetObject("ItemIcon_web_safe", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The items is null.
        /// </summary>
        internal static string ItemsIsNull {
            get {
                return ResourceManager.GetString("ItemsIsNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Iteration id.
        /// </summary>
        internal static string IterationId {
            get {
                return ResourceManager.GetString("IterationId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to It is not possible to get item by iteration id..
        /// </summary>
        internal static string ItIsNotPossibleToGetItemByIterationId {
            get {
                return ResourceManager.GetString("ItIsNotPossibleToGetItemByIterationId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to It is not possible to get the vault file from the iteration id: {0}..
        /// </summary>
        internal static string ItIsNotPossibleToGetTheVaultFileFromTheIterationId {
            get {
                return ResourceManager.GetString("ItIsNotPossibleToGetTheVaultFileFromTheIterationId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to It is not possible to get the vault files by the list of iteration ids: {0}..
        /// </summary>
        internal static string ItIsNotPossibleToGetTheVaultFilesByTheListOfIterationIds {
            get {
                return ResourceManager.GetString("ItIsNotPossibleToGetTheVaultFilesByTheListOfIterationIds", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to It is not possible to get the vault folder from the iteration id: {0}..
        /// </summary>
        internal static string ItIsNotPossibleToGetTheVaultFolderFromTheIterationId {
            get {
                return ResourceManager.GetString("ItIsNotPossibleToGetTheVaultFolderFromTheIterationId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to It is not possible to get the vdf entitle from the iteration id: {0}..
        /// </summary>
        internal static string ItIsNotPossibleToGetTheVdfEntitleFromTheIterationId {
            get {
                return ResourceManager.GetString("ItIsNotPossibleToGetTheVdfEntitleFromTheIterationId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to It is not possible to get vdf entity by iteration id: {0}.
        /// </summary>
        internal static string ItIsNotPossibleToGetVdfEntityByIterationId {
            get {
                return ResourceManager.GetString("ItIsNotPossibleToGetVdfEntityByIterationId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to It is not possible to get vdf entity from item.
        /// </summary>
        internal static string ItIsNotPossibleToGetVdfEntityFromItem {
            get {
                return ResourceManager.GetString("ItIsNotPossibleToGetVdfEntityFromItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to It was not possible to add a job by configuration for selected entities by kind.
        /// </summary>
        internal static string ItWasNotPossibleToAddAJobByConfigurationForSelectedEntities {
            get {
                return ResourceManager.GetString("ItWasNotPossibleToAddAJobByConfigurationForSelectedEntities", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to It was not possible to build the name of the published file: {0}.
        /// </summary>
        internal static string ItWasNotPossibleToBuildTheNameOfThePublishedFile {
            get {
                return ResourceManager.GetString("ItWasNotPossibleToBuildTheNameOfThePublishedFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to It was not possible to recognize an entity from the job&apos;s parameters, job parameter entityClassId value is: {0}.
        /// </summary>
        internal static string ItWasNotPossibleToRecognizeAnEntityFromTheJobParametersJobParameterEntityClassIdValueIs {
            get {
                return ResourceManager.GetString("ItWasNotPossibleToRecognizeAnEntityFromTheJobParametersJobParameterEntityClassIdValueIs" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to It was not possible to recognize an entity id from the job&apos;s parameters job parameter value is: {0}..
        /// </summary>
        internal static string ItWasNotPossibleToRecognizeAnEntityIdFromTheJobParametersJobParameterValueIs {
            get {
                return ResourceManager.GetString("ItWasNotPossibleToRecognizeAnEntityIdFromTheJobParametersJobParameterValueIs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to It was not possible to specify the naming configuration processing change order for the published entity: {0}..
        /// </summary>
        internal static string ItWasNotPossibleToSpecifyTheNamingConfigurationProcessingChangeOrderForThePublishedEntity {
            get {
                return ResourceManager.GetString("ItWasNotPossibleToSpecifyTheNamingConfigurationProcessingChangeOrderForThePublishedEntity" +
                        "", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to It was not possible to specify the naming configuration processing folder for the published entity: {0}..
        /// </summary>
        internal static string ItWasNotPossibleToSpecifyTheNamingConfigurationProcessingFolderForThePublishedEntity {
            get {
                return ResourceManager.GetString("ItWasNotPossibleToSpecifyTheNamingConfigurationProcessingFolderForThePublishedEntity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to It was not possible to specify the naming configuration processing item for the published entity.
        /// </summary>
        internal static string ItWasNotPossibleToSpecifyTheNamingConfigurationProcessingItemForThePublishedEntity {
            get {
                return ResourceManager.GetString("ItWasNotPossibleToSpecifyTheNamingConfigurationProcessingItemForThePublishedEntity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Job is already in the queue, check processing status..
        /// </summary>
        internal static string JobIsAlreadyInTheQueueCheckProcessingStatus {
            get {
                return ResourceManager.GetString("JobIsAlreadyInTheQueueCheckProcessingStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Jobs.
        /// </summary>
        internal static string JobsSettingControl_DisplayName {
            get {
                return ResourceManager.GetString("JobsSettingControl_DisplayName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable add job.
        /// </summary>
        internal static string JobsSettingControl_UnableAddJob {
            get {
                return ResourceManager.GetString("JobsSettingControl_UnableAddJob", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Job type is not defined.
        /// </summary>
        internal static string JobTypeIsNotDefined {
            get {
                return ResourceManager.GetString("JobTypeIsNotDefined", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Job was created in.
        /// </summary>
        internal static string JobWasCreatedIn {
            get {
                return ResourceManager.GetString("JobWasCreatedIn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Full Structure.
        /// </summary>
        internal static string JT_FileStructure_FULL_SHATTER {
            get {
                return ResourceManager.GetString("JT_FileStructure_FULL_SHATTER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Monolithic Structure.
        /// </summary>
        internal static string JT_FileStructure_MONOLITHIC {
            get {
                return ResourceManager.GetString("JT_FileStructure_MONOLITHIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Per Part Structure.
        /// </summary>
        internal static string JT_FileStructure_PER_PART {
            get {
                return ResourceManager.GetString("JT_FileStructure_PER_PART", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to JT 10 (e.g. NX 1988).
        /// </summary>
        internal static string JT_Version_100 {
            get {
                return ResourceManager.GetString("JT_Version_100", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to JT 10.1 (e.g. NX 1999).
        /// </summary>
        internal static string JT_Version_101 {
            get {
                return ResourceManager.GetString("JT_Version_101", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to JT 10.2 (e.g. NX 2000 MR2).
        /// </summary>
        internal static string JT_Version_102 {
            get {
                return ResourceManager.GetString("JT_Version_102", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to JT 10.3 (e.g. NX 2001 MR3).
        /// </summary>
        internal static string JT_Version_103 {
            get {
                return ResourceManager.GetString("JT_Version_103", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to JT 10.4 (e.g. NX 3).
        /// </summary>
        internal static string JT_Version_104 {
            get {
                return ResourceManager.GetString("JT_Version_104", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to JT 10.5 (e.g. Modeling 2004 MR4).
        /// </summary>
        internal static string JT_Version_105 {
            get {
                return ResourceManager.GetString("JT_Version_105", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to JT 10.6 (e.g. NX 5).
        /// </summary>
        internal static string JT_Version_106 {
            get {
                return ResourceManager.GetString("JT_Version_106", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to JT 10.7 (e.g. NX 6).
        /// </summary>
        internal static string JT_Version_107 {
            get {
                return ResourceManager.GetString("JT_Version_107", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to JT 10.8 (e.g. NX 7).
        /// </summary>
        internal static string JT_Version_108 {
            get {
                return ResourceManager.GetString("JT_Version_108", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to JT 10.9 (e.g. NX 8).
        /// </summary>
        internal static string JT_Version_109 {
            get {
                return ResourceManager.GetString("JT_Version_109", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to JT 8.0 (e.g. CAD Translation).
        /// </summary>
        internal static string JT_Version_80 {
            get {
                return ResourceManager.GetString("JT_Version_80", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to JT 8.1 (e.g. Parasolid 9).
        /// </summary>
        internal static string JT_Version_81 {
            get {
                return ResourceManager.GetString("JT_Version_81", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to JT 8.2 (e.g. Parasolid 10).
        /// </summary>
        internal static string JT_Version_82 {
            get {
                return ResourceManager.GetString("JT_Version_82", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to JT 9.0 (e.g. UG NX 9).
        /// </summary>
        internal static string JT_Version_90 {
            get {
                return ResourceManager.GetString("JT_Version_90", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to JT 9.1 (e.g. UG NX 10).
        /// </summary>
        internal static string JT_Version_91 {
            get {
                return ResourceManager.GetString("JT_Version_91", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to JT 9.2.
        /// </summary>
        internal static string JT_Version_92 {
            get {
                return ResourceManager.GetString("JT_Version_92", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to JT 9.3 (e.g. UG NX2).
        /// </summary>
        internal static string JT_Version_93 {
            get {
                return ResourceManager.GetString("JT_Version_93", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to JT 9.4 (e.g. UG NX3).
        /// </summary>
        internal static string JT_Version_94 {
            get {
                return ResourceManager.GetString("JT_Version_94", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to JT 9.5 (e.g. UG NX4).
        /// </summary>
        internal static string JT_Version_95 {
            get {
                return ResourceManager.GetString("JT_Version_95", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Layouts.
        /// </summary>
        internal static string Layouts {
            get {
                return ResourceManager.GetString("Layouts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Left view.
        /// </summary>
        internal static string LeftView {
            get {
                return ResourceManager.GetString("LeftView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Less than.
        /// </summary>
        internal static string LessThan {
            get {
                return ResourceManager.GetString("LessThan", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Less than or equal.
        /// </summary>
        internal static string LessThanOrEqual {
            get {
                return ResourceManager.GetString("LessThanOrEqual", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lifecycle have not any states.
        /// </summary>
        internal static string LifeCycleHaveNotAnyStates {
            get {
                return ResourceManager.GetString("LifeCycleHaveNotAnyStates", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to List.
        /// </summary>
        internal static string List {
            get {
                return ResourceManager.GetString("List", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The list of entities ids is null.
        /// </summary>
        internal static string ListOfEntitiesIdsisNull {
            get {
                return ResourceManager.GetString("ListOfEntitiesIdsisNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Load control error: {0}.
        /// </summary>
        internal static string LoadErrorOfControl {
            get {
                return ResourceManager.GetString("LoadErrorOfControl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Local configuration conversion error: {0}.
        /// </summary>
        internal static string LocalConfigurationConversionError {
            get {
                return ResourceManager.GetString("LocalConfigurationConversionError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logging path was updated to: {0}.
        /// </summary>
        internal static string LoggingPathWasUpdatedTo {
            get {
                return ResourceManager.GetString("LoggingPathWasUpdatedTo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized System.Drawing.Icon similar to (Icon).
        /// </summary>
        internal static System.Drawing.Icon Logo {
            get {
                object obj = ResourceManager.GetObject("Logo", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Long date.
        /// </summary>
        internal static string LongDate {
            get {
                return ResourceManager.GetString("LongDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Long date and long time.
        /// </summary>
        internal static string LongDateAndLongTime {
            get {
                return ResourceManager.GetString("LongDateAndLongTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Long date and short time.
        /// </summary>
        internal static string LongDateAndShortTime {
            get {
                return ResourceManager.GetString("LongDateAndShortTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Master id.
        /// </summary>
        internal static string MasterId {
            get {
                return ResourceManager.GetString("MasterId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Millimeters.
        /// </summary>
        internal static string Millimeters {
            get {
                return ResourceManager.GetString("Millimeters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Model.
        /// </summary>
        internal static string Model {
            get {
                return ResourceManager.GetString("Model", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Model and layouts.
        /// </summary>
        internal static string ModelAndLayouts {
            get {
                return ResourceManager.GetString("ModelAndLayouts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move config &apos;KillAutoCadPublicationApplications&apos; from &apos;General options&apos; to &apos;Behaviors&apos;.
        /// </summary>
        internal static string MoveConfigKillAutoCadPublicationApplicationsFrom_GeneralOptionsToBehaviors {
            get {
                return ResourceManager.GetString("MoveConfigKillAutoCadPublicationApplicationsFrom_GeneralOptionsToBehaviors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move config &apos;KillInventorsPublicationApplications&apos; from &apos;General options&apos; to &apos;Behaviors&apos;.
        /// </summary>
        internal static string MoveConfigKillInventorsPublicationApplicationsFromGeneralOptionsToBehaviors {
            get {
                return ResourceManager.GetString("MoveConfigKillInventorsPublicationApplicationsFromGeneralOptionsToBehaviors", resourceCulture);
            }
        }
    }
}
