/*
 * Edits one publishing module configuration through a name/enable header and a set of tab pages.
 * The constructor keeps the passed configuration and places a child editor on each tab, all
 * collected in ConfigurationControls, plus an optional module-specific editor on the additional
 * settings tab. UpdateValuesBySaveConfig copies the saved name and enable flag into the header.
 * GetValues writes every child editor's values back into that same configuration object, and
 * ValidateValues calls it before gathering the children's results and running its own checks that
 * span several tabs. On Load the control applies a stored size and hides the parts switched off by
 * the DisableView flags.
 */
namespace EVBERA.VaultPublisherConfiguration.ConfigControls
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Reflection;
    using System.Windows.Forms;
    using EVBERA.VaultPublisherConfiguration.CentralConfig;
    using EVBERA.VaultPublisherConfiguration.Enums;
    using EVBERA.VaultPublisherConfiguration.Interfaces;
    using EVBERA.VaultPublisherConfiguration.Properties;

    public partial class SettingsControl : BaseConfigControl
    {
        /// <summary>
        /// The caller's own instance. GetValues overwrites its members in place and returns it, so
        /// the caller sees edits without copying anything back.
        /// </summary>
        private PublishingModuleConfiguration Config { get; }

        /// <summary>
        /// Mirrors chbEnable and is changed only by its CheckedChanged handler. GetValues copies it
        /// to Config.Enable. When the saved flag is false, setting the check box to false is no
        /// change, so no event fires and this property stays at its default false, which matches.
        /// </summary>
        private Boolean Enable { get; set; }

        /// <summary>
        /// Filled in this order: targets, file name, category rules, condition rules, custom
        /// processes, then the specific editor when one exists. ValidateValues gathers results from
        /// exactly these controls.
        /// </summary>
        private List<IConfigControl> ConfigurationControls { get; set; }

        private PublishingTargetsDefinitionControl PublishingTargetsControl { get; set; }
        private NamingControl PublishingFileNameControl { get; set; }
        private CategoryRulesSettingControl CategoryRulesControl { get; set; }
        private ConditionRulesSettingControl ConditionRulesControl { get; set; }
        private CustomProcessesControl CustomProcessesControl { get; set; }
        /// <summary>
        /// Stays null when the module type has no specific editor. That includes Eplan for any
        /// entity type other than Item. GetSpecificConfigurationValues and
        /// IsPublishingByInventorApplication both test for null before using it.
        /// </summary>
        private BaseConfigControl BaseSpecificConfigControl { get; set; }

        /// <summary>
        /// Read only in DisableControls, which runs on Load, so set them before the control is
        /// first shown. Each part they remove is not added back later.
        /// </summary>
        internal Boolean DisableViewConfigNameControl { get; set; }
        internal Boolean DisableViewPublishingOutTab { get; set; }
        internal Boolean DisableViewPublishingIntoVaultTab { get; set; }
        internal Boolean DisableViewPublishingFileNameTab { get; set; }
        internal Boolean DisableViewCategoryRulesTab { get; set; }
        internal Boolean DisableViewCustomProcessesTab { get; set; }
        internal Boolean DisableViewConditionRulesTab { get; set; }
        internal Boolean DisableViewAdditionalSettingsTab { get; set; }

        /// <summary>
        /// The entity class defaults to File. It is stored before InitializeComponents because the
        /// generated display name, every child editor and GetControlSize depend on it.
        /// </summary>
        public SettingsControl(
            PublisherConfigurationCore vpcCore, 
            PublishingModuleConfiguration config,
            EntityClassIds entityClassId = EntityClassIds.File)
            : base(vpcCore)
        {
            this.Config = config;
            this.EntityClassId = entityClassId;

            // The order matters. InitializeComponents writes a generated name, and
            // UpdateValuesBySaveConfig then replaces it with the saved name only when that name is
            // not blank.
            this.InitializeComponents();
            this.UpdateValuesBySaveConfig();
        }

        /// <summary>
        /// Errors are shown in a message box instead of being thrown, so the constructor still
        /// finishes. If a child editor fails, ConfigurationControls may then hold only the editors
        /// created before the failure.
        /// </summary>
        private void InitializeComponents()
        {
            try
            {
                this.InitializeComponent();
                this.BaseControl = this;
                this.ConfigurationControls = new List<IConfigControl>();

                // The entity description is upper-cased. For NA the name is just that description
                // followed by ": Configuration". Otherwise the module description and the Id are
                // appended, so a module with Id 3 yields a name ending in "Configuration 3".
                this.DisplayName = this.Config.PublishModuleType.Equals(PublishModuleTypes.NA)
                    ? $"{this.EntityClassId.GetDescription().ToUpper()}: Configuration"
                    : $"{this.EntityClassId.GetDescription().ToUpper()}: {this.Config.PublishModuleType.GetDescription()} Configuration {this.Config.Id}";

                // Setting the text raises TextChanged, which writes the same value back into
                // DisplayName, so the two stay in step from the start.
                this.tbConfigName.Text = this.DisplayName;
                this.TabControlInitialize();
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox($"{this.GetType().Name}/{MethodBase.GetCurrentMethod().Name}: Dialog initialization error for publish settings.\r\n{ex.Message}", String.Empty, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Each child editor gets the matching part of Config, fills its tab page and is registered
        /// for validation. The field of each editor is reassigned on every call, so this runs once
        /// per control.
        /// </summary>
        private void TabControlInitialize()
        {
            this.PublishingTargetsControl = new PublishingTargetsDefinitionControl(
                this.VPCCore,
                this.Config.TargetPublicationConfig,
                this.EntityClassId,
                this.Config.PublishModuleType) { Dock = DockStyle.Fill };
            this.tpPublishingTarget.Controls.Add(this.PublishingTargetsControl);
            this.ConfigurationControls.Add(this.PublishingTargetsControl);
            
            this.PublishingFileNameControl = new NamingControl(
                vpcCore: this.VPCCore, 
                configName: this.Config.PublishingFileNameSettings, 
                entityClassId: this.EntityClassId,
                this.Config.PublishModuleType) { Dock = DockStyle.Fill };
            this.tpPublishingFileName.Controls.Add(this.PublishingFileNameControl);
            this.ConfigurationControls.Add(this.PublishingFileNameControl);

            this.CategoryRulesControl = new CategoryRulesSettingControl(
                VPCCore: this.VPCCore, 
                settings: this.Config.CategoryRulesSettings, 
                entityClassId: this.EntityClassId) { Dock = DockStyle.Fill };
            this.tpCategoryRules.Controls.Add(this.CategoryRulesControl);
            this.ConfigurationControls.Add(this.CategoryRulesControl);

            this.ConditionRulesControl = new ConditionRulesSettingControl(
                VPCCore: this.VPCCore, 
                settings: this.Config.ConditionRulesSettings, 
                entityClassId: this.EntityClassId) { Dock = DockStyle.Fill };
            this.tpConditionRules.Controls.Add(this.ConditionRulesControl);
            this.ConfigurationControls.Add(this.ConditionRulesControl);

            // The application processes tab is turned off when the module does not allow
            // application processes. The watermarks tab is turned off for any module that is not a
            // PDF publication module.
            this.CustomProcessesControl = new CustomProcessesControl(
                this.VPCCore, 
                this.Config.CustomProcessesSettings,
                this.EntityClassId) {
                Dock = DockStyle.Fill, 
                DisableApplicationProcessesTab = !this.VPCCore.PublishingEntityServices.IsModuleAllowedApplicationProcesses(this.Config.PublishModuleType), 
                DisableWatermarksTab = !this.VPCCore.PublishingEntityServices.IsPdfPublicationModule(this.Config.PublishModuleType) };
            this.tpCustomProcesses.Controls.Add(this.CustomProcessesControl);
            this.ConfigurationControls.Add(this.CustomProcessesControl);
            
            // Runs last so that the specific editor, when present, follows the five common editors
            // in ConfigurationControls. It may also remove the additional settings tab.
            this.SetSpecificControls();
        }

        /// <summary>
        /// Maps the module type to its specific editor, and each editor is given
        /// Config.BaseSpecificConfig. A type with no case here leaves the field null.
        /// UpdateVisualization also receives the standard DWF jobs from the utilities. Any failure
        /// is thrown again with the method and module named in the message. Because the caller
        /// catches it, it ends up in InitializeComponents' message box.
        /// </summary>
        private void SetSpecificControls()
        {
            // Reset first, so a module type with no matching case leaves null and the else branch
            // below runs.
            this.BaseSpecificConfigControl = null;
            try
            {
                switch (this.Config.PublishModuleType)
                {
                    case PublishModuleTypes.AutoCadDwg:
                        this.BaseSpecificConfigControl = new AutoCadDwgSpecificSettingControl(this.VPCCore, this.Config.BaseSpecificConfig) {Dock = DockStyle.Fill};
                        break;
                    case PublishModuleTypes.AutoCadPdf:
                        this.BaseSpecificConfigControl = new AutoCadPdfSpecificSettingControl(this.VPCCore, this.Config.BaseSpecificConfig) { Dock = DockStyle.Fill };
                        break;
                    case PublishModuleTypes.InventorPdf:
                        this.BaseSpecificConfigControl = new InventorPdfSpecificSettingControl(this.VPCCore, this.Config.BaseSpecificConfig) { Dock = DockStyle.Fill };
                        break;
                    case PublishModuleTypes.InventorDxf:
                        this.BaseSpecificConfigControl = new InventorDxfSpecificSettingControl(this.VPCCore, this.Config.BaseSpecificConfig) { Dock = DockStyle.Fill };
                        break;
                    case PublishModuleTypes.InventorStep:
                        this.BaseSpecificConfigControl = new InventorStepSpecificSettingControl(this.VPCCore, this.Config.BaseSpecificConfig) { Dock = DockStyle.Fill };
                        break;
                    case PublishModuleTypes.InventorSat:
                        this.BaseSpecificConfigControl = new InventorSatSpecificSettingControl(this.VPCCore, this.Config.BaseSpecificConfig) { Dock = DockStyle.Fill };
                        break;
                    case PublishModuleTypes.InventorDrawingToAutoCad:
                        this.BaseSpecificConfigControl = new InventorDwgSpecificSettingControl(this.VPCCore, this.Config.BaseSpecificConfig) { Dock = DockStyle.Fill };
                        break;
                    case PublishModuleTypes.InventorRaster:
                        this.BaseSpecificConfigControl = new InventorRasterSpecificSettingControl(this.VPCCore, this.Config.BaseSpecificConfig) { Dock = DockStyle.Fill };
                        break;
                    case PublishModuleTypes.InventorGeo:
                        this.BaseSpecificConfigControl = new InventorGeoSpecificSettingControl(this.VPCCore, this.Config.BaseSpecificConfig) { Dock = DockStyle.Fill };
                        break;
                    case PublishModuleTypes.Inventor3dPdf:
                        this.BaseSpecificConfigControl = new Inventor3dPdfSpecificSettingControl(this.VPCCore, this.Config.BaseSpecificConfig) { Dock = DockStyle.Fill };
                        break;
                    case PublishModuleTypes.InventorStl:
                        this.BaseSpecificConfigControl = new InventorStlSpecificSettingControl(this.VPCCore, this.Config.BaseSpecificConfig) { Dock = DockStyle.Fill };
                        break;
                    case PublishModuleTypes.InventorJt:
                        this.BaseSpecificConfigControl = new InventorJtSpecificSettingControl(this.VPCCore, this.Config.BaseSpecificConfig) { Dock = DockStyle.Fill };
                        break;
                    case PublishModuleTypes.InventorBom:
                        this.BaseSpecificConfigControl = new InventorBomSpecificSettingControl(this.VPCCore, this.Config.BaseSpecificConfig) { Dock = DockStyle.Fill };
                        break;
                    case PublishModuleTypes.OfficePdf:
                        this.BaseSpecificConfigControl = new OfficePdfSpecificSettingControl(this.VPCCore, this.Config.BaseSpecificConfig) { Dock = DockStyle.Fill };
                        break;
                    case PublishModuleTypes.Eplan:
                        // Eplan gets an editor only for Item entities. For File entities it falls
                        // through with null and the tab is dropped.
                        if (this.EntityClassId == EntityClassIds.Item)
                        {
                            this.BaseSpecificConfigControl = new EplanSpecificSettingControl(this.VPCCore, this.Config.BaseSpecificConfig, this.EntityClassId) { Dock = DockStyle.Fill };
                        }
                        break;
                    case PublishModuleTypes.UpdateVisualization:
                        this.BaseSpecificConfigControl = new UpdateVisualizationSpecificSettingControl(this.VPCCore, this.Config.BaseSpecificConfig, this.VPCCore.Utils.StandardDwfJobs) { Dock = DockStyle.Fill };
                        break;
                    case PublishModuleTypes.PublishingThumbnail:
                        this.BaseSpecificConfigControl = new ThumbnailSpecificSettingControl(this.VPCCore, this.Config.BaseSpecificConfig) { Dock = DockStyle.Fill };
                        break;
                    case PublishModuleTypes.PublishingVisualization:
                        this.BaseSpecificConfigControl = new VisualizationSpecificSettingControl(this.VPCCore, this.Config.BaseSpecificConfig) { Dock = DockStyle.Fill };
                        break;
                    case PublishModuleTypes.NA:
                        break;
                }

                // With no specific editor the tab would be empty, so it is removed from the tab
                // control rather than shown blank.
                if (this.BaseSpecificConfigControl != null)
                {
                    this.tpAdditionalSettings.Controls.Add(this.BaseSpecificConfigControl);
                    this.ConfigurationControls.Add(this.BaseSpecificConfigControl);
                }
                else
                {
                    this.tabControl.TabPages.Remove(this.tpAdditionalSettings);
                }
            }
            catch (Exception ex)
            {
                throw new Exception($"{this.GetType().Name}/{MethodBase.GetCurrentMethod().Name}: Error during set specific configuration control for module '{this.Config.PublishModuleType.GetDescription()}'.\r\n{ex.Message}");
            }
        }

        /// <summary>
        /// Sealed, so subclasses cannot replace how the saved values reach the header. A saved name
        /// that is null, empty or whitespace keeps the generated name. A missing Config leaves the
        /// header untouched.
        /// </summary>
        public sealed override void UpdateValuesBySaveConfig()
        {
            try
            {
                if (this.Config == null)
                {
                    return;
                }

                if (!String.IsNullOrWhiteSpace(this.Config.DisplayName))
                {
                    this.DisplayName = this.Config.DisplayName;
                    this.tbConfigName.Text = this.Config.DisplayName;
                }

                // Assigning Checked raises CheckedChanged only when the value differs from the
                // current state. In that case Enable and the enabled state of the controls are
                // updated at once.
                this.chbEnable.Checked = this.Config.Enable;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox($"{this.GetType().Name}/{MethodBase.GetCurrentMethod().Name}: Error during update values by save configuration for 'Publishing Settings'.\r\n{ex.Message}", String.Empty, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Returns true only when no collected result ranks above Success in the Results enum. Any
        /// exception is wrapped with the method and display name and thrown to the caller.
        /// </summary>
        public sealed override Boolean ValidateValues()
        {
            try
            {
                // Must run first. It copies every editor's current values into Config, and the
                // checks below read Config rather than the editors.
                this.GetValues();
                // Cleared so that results from an earlier validation do not carry over.
                this.ResultItems.Clear();

                // Only editors that report themselves invalid add their results. Results from
                // valid editors are not collected, even when they hold warnings.
                this.ConfigurationControls.ForEach(bc =>
                    {
                        if (!bc.IsValidate)
                        {
                            this.ResultItems.AddRange(bc.ResultItems);
                        }
                    });

                // Rule for Inventor modules: an enabled custom application needs Inventor as the
                // publishing application. Example: InventorPdf with one enabled custom application
                // while its specific settings choose another application adds an Error.
                if (this.VPCCore.PublishingEntityServices.IsInventorModule(this.Config.PublishModuleType))
                {
                    if (this.Config.CustomProcessesSettings.ApplicationProcess.CustomApplications.Exists(ca => ca.Enable) && !this.IsPublishingByInventorApplication)
                    {
                        this.ResultItems.Add(new ResultItem(
                            entityName: "Configuration Warning",
                            message: "If you want to run the application process, you need to set up the publication by Inventor Application",
                            result: Enums.Results.Error));
                    }
                }

                if (this.IsExistTheSameConfigName)
                {
                    this.ResultItems.Add(new ResultItem(
                        entityName: "Configuration Warning",
                        message: $"Configuration name '{this.DisplayName}' already exists. The configuration name must be unique.",
                        result: Enums.Results.Error));
                }

                // Second Inventor rule. It applies only when all three hold together: a file-name
                // part uses the Inventor drawing sheet, publishing is not done by Inventor, and
                // only the current sheet is published. Then an Error is added.
                if (this.VPCCore.PublishingEntityServices.IsInventorModule(this.Config.PublishModuleType))
                {
                    if (this.Config.PublishingFileNameSettings.Name.Exists(ca => ca.NamingType == NamingTypes.ByInventorDrawingSheet) 
                     && !this.IsPublishingByInventorApplication 
                     && this.Config.BaseSpecificConfig.OnlyCurrentSheet)
                    {
                        this.ResultItems.Add(new ResultItem(
                            entityName: "Configuration Warning",
                            message: "To use the Inventor Raster publishing, remove the \"Inventor Drawing sheet properties\" from the \"Publishing file name\" configuration, or set up the publication by \"Inventor Application\".",
                            result: Enums.Results.Error));
                    }
                }

                return !this.ResultItems.Exists(ri => ri.Result > Enums.Results.Success);
            }
            catch (Exception ex)
            {
                throw new Exception($"{this.GetType().Name}/{MethodBase.GetCurrentMethod().Name}: Unable validate values in the '{this.DisplayName}'.\r\n{ex.Message}");
            }
        }

        /// <summary>
        /// Checks the name now in the text box against every module configuration of every entity
        /// type, not only those of this entity. The loop does not stop at the first match. Example:
        /// while editing File/InventorPdf Id 2 named "Pdf export", a File/InventorDxf configuration
        /// Id 2 named "PDF EXPORT" counts as a duplicate because its module type differs.
        /// </summary>
        private Boolean IsExistTheSameConfigName
        {
            get
            {
                var isExistTheSameConfigName = false;
                foreach (EntityTypeConfiguration ettc in this.VPCCore.Config.EntityTypesConfigs)
                {
                    foreach (PublishingModuleConfiguration config in ettc.AllPublishingModuleConfigurations)
                    {
                        // Every configuration except the one being edited (same entity type,
                        // PublishModuleType and Id) counts as a duplicate. The comparison ignores case.
                        if (!(ettc.EntityClassId == this.EntityClassId && config.PublishModuleType == this.Config.PublishModuleType && config.Id == this.Config.Id) && config.DisplayName.Equals(this.DisplayName, StringComparison.InvariantCultureIgnoreCase))
                        {
                            isExistTheSameConfigName = true;
                        }
                    }
                }

                return isExistTheSameConfigName;
            }
        }

        /// <summary>
        /// Starts as true and stays true when there is no specific editor, or when the module type
        /// has no case below, such as Inventor3dPdf. It also stays true when the editor's values
        /// are not of the expected configuration type. For a listed Inventor type it asks the
        /// specific editor for its current values and compares the chosen application with
        /// Inventor.
        /// </summary>
        private Boolean IsPublishingByInventorApplication
        {
            get
            {
                Boolean isPbli = true;
                try
                {
                    if (this.BaseSpecificConfigControl == null)
                    {
                        return true;
                    }

                    switch (this.Config.PublishModuleType)
                    {
                        case PublishModuleTypes.InventorPdf:
                            if (
                            this.BaseSpecificConfigControl.GetValues() is InventorPdfSpecificConfiguration config)
                            {
                                isPbli = config.InventorPublishingApplication == InventorPublishingApplications.Inventor;
                            }

                            break;
                        case PublishModuleTypes.InventorDxf:
                            if (this.BaseSpecificConfigControl.GetValues() is InventorDxfSpecificConfiguration config2)
                            {
                                isPbli = config2.InventorPublishingApplication == InventorPublishingApplications.Inventor;
                            }

                            break;
                        case PublishModuleTypes.InventorStep:
                            if (this.BaseSpecificConfigControl.GetValues() is InventorStepSpecificConfiguration config3)
                            {
                                isPbli = config3.InventorPublishingApplication == InventorPublishingApplications.Inventor;
                            }

                            break;
                        case PublishModuleTypes.InventorStl:
                            if (this.BaseSpecificConfigControl.GetValues() is InventorStlSpecificConfiguration config4)
                            {
                                isPbli = config4.InventorPublishingApplication == InventorPublishingApplications.Inventor;
                            }

                            break;
                        case PublishModuleTypes.InventorJt:
                            if (this.BaseSpecificConfigControl.GetValues() is InventorJtSpecificConfiguration config5)
                            {
                                isPbli = config5.InventorPublishingApplication == InventorPublishingApplications.Inventor;
                            }

                            break;
                        case PublishModuleTypes.InventorBom:
                            if (this.BaseSpecificConfigControl.GetValues() is InventorBomSpecificConfiguration config6)
                            {
                                isPbli = config6.InventorPublishingApplication == InventorPublishingApplications.Inventor;
                            }

                            break;
                        case PublishModuleTypes.InventorSat:
                            if (this.BaseSpecificConfigControl.GetValues() is InventorSatSpecificConfiguration config7)
                            {
                                isPbli = config7.InventorPublishingApplication == InventorPublishingApplications.Inventor;
                            }

                            break;
                        case PublishModuleTypes.InventorDrawingToAutoCad:
                            if (this.BaseSpecificConfigControl.GetValues() is InventorDrawingToAutoCadSpecificConfiguration config8)
                            {
                                isPbli = config8.InventorPublishingApplication == InventorPublishingApplications.Inventor;
                            }

                            break;
                        case PublishModuleTypes.InventorRaster:
                            if (this.BaseSpecificConfigControl.GetValues() is InventorRasterSpecificConfiguration config9)
                            {
                                isPbli = config9.InventorPublishingApplication == InventorPublishingApplications.Inventor;
                            }

                            break;
                        case PublishModuleTypes.InventorGeo:
                            if (this.BaseSpecificConfigControl.GetValues() is InventorGeoSpecificConfiguration config12)
                            {
                                isPbli = config12.InventorPublishingApplication == InventorPublishingApplications.Inventor;
                            }

                            break;
                        case PublishModuleTypes.NA:
                        case PublishModuleTypes.AutoCadDwg:
                        case PublishModuleTypes.AutoCadPdf:
                        case PublishModuleTypes.AutoCadRaster:
                        default:
                            break;
                    }

                    return isPbli;
                }
                catch (Exception ex)
                {
                    throw new Exception($"{this.GetType().Name}/{MethodBase.GetCurrentMethod().Name}: Error during geting values from specific configuration cotrol for module '{this.Config.PublishModuleType}'.\r\n{ex.Message}");
                }
            }
        }

        /// <summary>
        /// Sealed. It overwrites the display name, enable flag and each part of Config from the
        /// header and the child editors, then returns the same Config instance. A child returning
        /// another type becomes null through the "as" casts. On failure only the message of the
        /// original exception is passed on.
        /// </summary>
        public sealed override Object GetValues()
        {
            try
            {
                this.Config.DisplayName = this.DisplayName;
                this.Config.Enable = this.Enable;

                this.Config.TargetPublicationConfig = this.PublishingTargetsControl.GetValues() as ITargetPublicationConfiguration;
                this.Config.PublishingFileNameSettings = this.PublishingFileNameControl.GetValues() as Namings;
                this.Config.CategoryRulesSettings = this.CategoryRulesControl.GetValues() as List<CategoryItemSettingConfiguration>;
                this.Config.ConditionRulesSettings = this.ConditionRulesControl.GetValues() as List<ConditionItemSettingConfiguration>;
                this.Config.CustomProcessesSettings = this.CustomProcessesControl.GetValues() as CustomProcessSettingConfiguration;
                // Comes last so the specific part is read after the common parts. See
                // GetSpecificConfigurationValues for what is stored when no specific editor
                // exists.
                this.Config.BaseSpecificConfig = this.GetSpecificConfigurationValues();

                return this.Config;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Without a specific editor this returns a fresh BaseSpecificConfiguration for the module
        /// type, which also happens for Eplan on File entities. NA and types with no case below
        /// return that fallback too. Otherwise the fallback is replaced by the editor's values cast
        /// to the type for the module. If those values are of another type, the result is null, not
        /// the fallback.
        /// </summary>
        private BaseSpecificConfiguration GetSpecificConfigurationValues()
        {
            var specificConfiguration = new BaseSpecificConfiguration(this.Config.PublishModuleType);
            try
            {
                if (this.BaseSpecificConfigControl == null)
                {
                    return specificConfiguration;
                }

                switch (this.Config.PublishModuleType)
                {
                    case PublishModuleTypes.AutoCadDwg:
                        specificConfiguration = this.BaseSpecificConfigControl.GetValues() as AutoCadDwgSpecificConfiguration;
                        break;
                    case PublishModuleTypes.AutoCadPdf:
                        specificConfiguration = this.BaseSpecificConfigControl.GetValues() as AutoCadPdfSpecificConfiguration;
                        break;
                    case PublishModuleTypes.InventorPdf:
                        specificConfiguration = this.BaseSpecificConfigControl.GetValues() as InventorPdfSpecificConfiguration;
                        break;
                    case PublishModuleTypes.InventorDxf:
                        specificConfiguration = this.BaseSpecificConfigControl.GetValues() as InventorDxfSpecificConfiguration;
                        break;
                    case PublishModuleTypes.InventorStep:
                        specificConfiguration = this.BaseSpecificConfigControl.GetValues() as InventorStepSpecificConfiguration;
                        break;
                    case PublishModuleTypes.InventorSat:
                        specificConfiguration = this.BaseSpecificConfigControl.GetValues() as InventorSatSpecificConfiguration;
                        break;
                    case PublishModuleTypes.InventorDrawingToAutoCad:
                        specificConfiguration = this.BaseSpecificConfigControl.GetValues() as InventorDrawingToAutoCadSpecificConfiguration;
                        break;
                    case PublishModuleTypes.InventorRaster:
                        specificConfiguration = this.BaseSpecificConfigControl.GetValues() as InventorRasterSpecificConfiguration;
                        break;
                    case PublishModuleTypes.InventorGeo:
                        specificConfiguration = this.BaseSpecificConfigControl.GetValues() as InventorGeoSpecificConfiguration;
                        break;
                    case PublishModuleTypes.InventorStl:
                        specificConfiguration = this.BaseSpecificConfigControl.GetValues() as InventorStlSpecificConfiguration;
                        break;
                    case PublishModuleTypes.InventorJt:
                        specificConfiguration = this.BaseSpecificConfigControl.GetValues() as InventorJtSpecificConfiguration;
                        break;
                    case PublishModuleTypes.InventorBom:
                        specificConfiguration = this.BaseSpecificConfigControl.GetValues() as InventorBomSpecificConfiguration;
                        break;
                    case PublishModuleTypes.Inventor3dPdf:
                        specificConfiguration = this.BaseSpecificConfigControl.GetValues() as Inventor3dPdfSpecificConfiguration;
                        break;
                    case PublishModuleTypes.OfficePdf:
                        specificConfiguration = this.BaseSpecificConfigControl.GetValues() as OfficePdfSpecificConfiguration;
                        break;
                    case PublishModuleTypes.Eplan:
                        specificConfiguration = this.BaseSpecificConfigControl.GetValues() as EplanSpecificConfiguration;
                        break;
                    case PublishModuleTypes.UpdateVisualization:
                        specificConfiguration = this.BaseSpecificConfigControl.GetValues() as UpdateVisualizationSpecificConfiguration;
                        break;
                    case PublishModuleTypes.PublishingThumbnail:
                        specificConfiguration = this.BaseSpecificConfigControl.GetValues() as ThumbnailSpecificConfiguration;
                        break;
                    case PublishModuleTypes.PublishingVisualization:
                        specificConfiguration = this.BaseSpecificConfigControl.GetValues() as VisualizationSpecificConfiguration;
                        break;
                    case PublishModuleTypes.NA:
                        break;
                }

                return specificConfiguration;
            }
            catch (Exception ex)
            {
                throw new Exception($"{this.GetType().Name}/{MethodBase.GetCurrentMethod().Name}: Error during geting values from specific configuration cotrol for module '{this.Config.PublishModuleType}'.\r\n{ex.Message}");
            }
        }

        /// <summary>
        /// Load handler. SetSizeAndPosition restores the stored size, and DisableControls then
        /// applies the enable state and hides the parts the flags switch off.
        /// </summary>
        private void LoadForm(Object sender, EventArgs e)
        {
            this.SetTextInControl();
            this.SetSizeAndPosition();
            this.DisableControls();
        }

        /// <summary>
        /// Keeps DisplayName in step with every edit of the text box. The duplicate-name check and
        /// GetValues both read DisplayName, not the text box.
        /// </summary>
        private void TextBoxConfigName_TextChanged(Object sender, EventArgs e)
        {
            try
            {
                this.DisplayName = this.tbConfigName.Text;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox($"{this.GetType().Name}/{MethodBase.GetCurrentMethod().Name}: Error during update '{this.tbConfigName.Name}' value.\r\n{ex.Message}", String.Empty, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Updates Enable first, because SetDisplayControlsByEnableConfiguration reads it to enable
        /// or disable the header and tabs.
        /// </summary>
        private void CheckBoxEnable_CheckedChanged(Object sender, EventArgs e)
        {
            try
            {
                this.Enable = this.chbEnable.Checked;
                this.SetDisplayControlsByEnableConfiguration();
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox($"{this.GetType().Name}/{MethodBase.GetCurrentMethod().Name}: Error during update '{this.lbConfigName.Name}' value.\r\n{ex.Message}", String.Empty, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// When the user switches to the file-name tab, its project-name group is enabled only
        /// while the parameter target file name option on the targets tab is unchecked. The page is
        /// matched by its Name string, so renaming that tab page stops this from running. The
        /// selection is never cancelled.
        /// </summary>
        private void tabControl_Selecting(object sender, TabControlCancelEventArgs e)
        {
            var currTabPage = e.TabPage;
            if (currTabPage != null && currTabPage.Name == "tpPublishingFileName")
            {
                this.PublishingFileNameControl.gbProjectName.Enabled = !this.PublishingTargetsControl.chbUseParameterTargetFileName.Checked;
            }
        }

        /// <summary>
        /// A width of 0 means no size is stored. Upgrade is then called on the application
        /// settings, which uses Settings' Upgrade to take values from an earlier version's user
        /// settings. The stored size is applied only when width and height are both non-zero, so a
        /// stored 0 x 600 leaves the designer size unchanged.
        /// </summary>
        private void SetSizeAndPosition()
        {
            if (Settings.Default.SettingFormSize.Width == 0)
            {
                Settings.Default.Upgrade();
            }

            if (Settings.Default.SettingFormSize.Width != 0)
            {
                if (Settings.Default.SettingFormSize.Height != 0)
                {
                    this.Size = Settings.Default.SettingFormSize;
                }
            }
        }

        private void SetTextInControl()
        { }

        /// <summary>
        /// Applies the enable state first. When the saved flag is false, CheckedChanged may never
        /// have fired, so the header and tabs would otherwise stay enabled. Failures are wrapped
        /// and thrown to the Load handler.
        /// </summary>
        private void DisableControls()
        {
            try
            {
                this.SetDisplayControlsByEnableConfiguration();

                if (this.DisableViewConfigNameControl)
                {
                    this.tlpMain.Controls.Remove(this.gbConfigName);
                }

                // The publishing file name, custom processes, category rules, condition rules and
                // additional settings pages each have their own flag. The header group box is
                // removed from the layout instead of being disabled.
                if (this.DisableViewPublishingFileNameTab)
                {
                    this.tabControl.TabPages.Remove(this.tpPublishingFileName);
                }

                if (this.DisableViewCustomProcessesTab)
                {
                    this.tabControl.TabPages.Remove(this.tpCustomProcesses);
                }

                if (this.DisableViewCategoryRulesTab)
                {
                    this.tabControl.TabPages.Remove(this.tpCategoryRules);
                }

                if (this.DisableViewConditionRulesTab)
                {
                    this.tabControl.TabPages.Remove(this.tpConditionRules);
                }

                if (this.DisableViewAdditionalSettingsTab)
                {
                    this.tabControl.TabPages.Remove(this.tpAdditionalSettings);
                }
            }
            catch (Exception ex)
            {
                throw new Exception($"{this.GetType().Name}/{MethodBase.GetCurrentMethod().Name}: Error disabling control.\r\n{ex.Message}");
            }
        }

        /// <summary>
        /// Disables the name label, name box and the whole tab control when the configuration is
        /// off. The check box itself stays enabled so the user can switch the configuration back
        /// on.
        /// </summary>
        private void SetDisplayControlsByEnableConfiguration()
        {
            this.lbConfigName.Enabled = this.Enable;
            this.tbConfigName.Enabled = this.Enable;

            this.tabControl.Enabled = this.Enable;
        }

        /// <summary>
        /// The width is always 800. The height is 750 for File entities and 970 for any other
        /// entity class, so an Item configuration gets 800 x 970.
        /// </summary>
        public sealed override Size GetControlSize()
        {
            var heigtPanel = this.EntityClassId == EntityClassIds.File ? 750 : 970;

            return new Size(800, heigtPanel);
        }
    }
}
