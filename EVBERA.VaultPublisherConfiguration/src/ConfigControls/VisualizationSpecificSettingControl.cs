/*
 * Edits the DWF visualization publishing settings through eight check boxes, with one publish flag
 * and one 'only system' flag for each of assemblies, parts, drawings and presentations. The
 * constructor stores the configuration, builds the controls and clones the configuration into
 * TempSpecificConfig, then copies the saved values into the check boxes. Every CheckedChanged
 * handler writes its box's state into TempSpecificConfig only, so Config itself is not edited
 * here, and GetValues hands back that working copy. Each publish box also enables or disables its
 * matching 'only system' box.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.Properties;

namespace EVBERA.VaultPublisherConfiguration.ConfigControls
{
    public partial class VisualizationSpecificSettingControl : BaseConfigControl
    {
        /// <summary>
        /// The configuration as passed in, or a new VisualizationSpecificConfiguration when null;
        /// the check box handlers read from it but never write to it.
        /// </summary>
        private BaseSpecificConfiguration Config { get; set; }

        /// <summary>
        /// Working copy that collects the user's edits; it must exist before any CheckedChanged
        /// handler runs.
        /// </summary>
        private VisualizationSpecificConfiguration TempSpecificConfig { get; set; }

        public VisualizationSpecificSettingControl(PublisherConfigurationCore vpcCore, BaseSpecificConfiguration config) : base(vpcCore)
        {
            Config = config;
            // Order matters: InitializeComponents creates TempSpecificConfig, and
            // UpdateValuesBySaveConfig then sets Checked values whose CheckedChanged handlers
            // write into it.
            InitializeComponents();
            UpdateValuesBySaveConfig();
        }

        /// <summary>
        /// Инициализация контрола.
        /// </summary>
        private void InitializeComponents()
        {
            try
            {
                InitializeComponent();
                // DisplayName is set early so error messages from the remaining steps can name the
                // control.
                DisplayName = Resources.VisualizationSpecificSettingControl_DisplayName;
                BaseControl = this;
                if (Config == null)
                {
                    // A null argument gets default settings, so the later steps always have a
                    // configuration to read.
                    Config = new VisualizationSpecificConfiguration();
                }
                // If Config is some other BaseSpecificConfiguration, the as cast gives null and
                // the working copy starts from defaults instead.
                TempSpecificConfig = ((Config as VisualizationSpecificConfiguration)?.Clone() as VisualizationSpecificConfiguration) ?? new VisualizationSpecificConfiguration();
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Resources.CommonControls_InitializeComponents, DisplayName, ex.Message));
            }
        }

        /// <summary>
        /// Обновление свойств (обновление проверяем параметры по this.Config, отображаем в интерфейс). Itransfer
        /// </summary>
        public sealed override void UpdateValuesBySaveConfig()
        {
            try
            {
                if (Config != null)
                {
                    var config = Config as VisualizationSpecificConfiguration;
                    // A configuration of another type leaves the check boxes as
                    // InitializeComponent made them.
                    if (config != null)
                    {
                        // Each assignment that changes a box's state raises that box's
                        // CheckedChanged handler, which copies the same value into
                        // TempSpecificConfig. For example, if chbParts starts unchecked and
                        // EnablePublishPartsDwf is true, CheckBoxParts_CheckedChanged also sets
                        // TempSpecificConfig.EnablePublishPartsDwf and enables
                        // chbOnlySystemPartsDwf.
                        chbAssemblies.Checked = config.EnablePublishAssembliesDwf;
                        chbParts.Checked = config.EnablePublishPartsDwf;
                        chbDrawings.Checked = config.EnablePublishDrawingsDwf;
                        chbPresentations.Checked = config.EnablePublishPresentationsDwf;
                        chbOnlySystemAssembliesDwf.Checked = config.EnableOnlySystemDwfAssemblies;
                        chbOnlySystemPartsDwf.Checked = config.EnableOnlySystemDwfParts;
                        chbOnlySystemDrawingsDwf.Checked = config.EnableOnlySystemDwfDrawings;
                        chbOnlySystemPresentationsDwf.Checked = config.EnableOnlySystemDwfPresentations;
                        // These lines are still needed because CheckedChanged fires only on a
                        // change: a publish flag that stays false would otherwise leave its 'only
                        // system' box in whatever enabled state it already had.
                        chbOnlySystemAssembliesDwf.Enabled = chbAssemblies.Checked;
                        chbOnlySystemPartsDwf.Enabled = chbParts.Checked;
                        chbOnlySystemDrawingsDwf.Enabled = chbDrawings.Checked;
                        chbOnlySystemPresentationsDwf.Enabled = chbPresentations.Checked;
                    }
                }
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Resources.CommonControls_UpdateValuesBySaveConfig, this.GetType().Name, MethodBase.GetCurrentMethod().Name, DisplayName, ex.Message));
            }
        }

        /// <summary>
        /// Получение результата работы контрола.
        /// </summary>
        /// <returns>Результат работы контрола</returns>
        public sealed override object GetValues()
        {
            try
            {
                // Returns the working copy itself, not a copy, so later check box changes show up
                // in the object the caller holds.
                return TempSpecificConfig;
            }
            catch(Exception ex)
            {
                throw new Exception(string.Format(Resources.CommonControls_UnableGetValues, DisplayName, this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        /// <summary>
        /// Проверка результатов заполнения.
        /// </summary>
        public sealed override bool ValidateValues()
        {
            try
            {
                // Clears the results of any earlier validation; no setting is checked, so every
                // combination of flags is accepted.
                ResultItems.Clear();
                
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.CommonControls_UnableValidateValues, this.GetType().Name, MethodBase.GetCurrentMethod().Name, DisplayName, ex.Message));
            }
        }

        /// <summary>
        /// Загрузка контрола
        /// </summary>
        private void LoadControl(object sender, EventArgs e)
        {
            try
            {
                // Runs on the control's Load event, after the constructor has already applied the
                // saved values.
                SetTextInControl();
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Resources.CategoryRulesSettingControl_LoadErrorControl, DisplayName, ex.Message));
            }
        }

        private void CheckBoxAssemblies_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                TempSpecificConfig.EnablePublishAssembliesDwf = chbAssemblies.Checked;
                // Disabling the 'only system' box keeps its Checked state and its flag in
                // TempSpecificConfig, so unchecking and then rechecking the publish box brings it
                // back unchanged.
                chbOnlySystemAssembliesDwf.Enabled = chbAssemblies.Checked;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Resources.VisualizationSpecificSettingControl_ErrorDuringChangeValueFor, Resources.CommonControls_Assemblies, ex.Message));
            }
        }

        private void CheckBoxParts_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                TempSpecificConfig.EnablePublishPartsDwf = chbParts.Checked;
                // Same pairing as for assemblies: the parts publish flag gates the parts 'only
                // system' box.
                chbOnlySystemPartsDwf.Enabled = chbParts.Checked;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Resources.VisualizationSpecificSettingControl_ErrorDuringChangeValueFor, Resources.CommonControls_Parts, ex.Message));
            }
        }

        private void CheckBoxDrawings_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                TempSpecificConfig.EnablePublishDrawingsDwf = chbDrawings.Checked;
                // Same pairing, here for drawings.
                chbOnlySystemDrawingsDwf.Enabled = chbDrawings.Checked;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Resources.VisualizationSpecificSettingControl_ErrorDuringChangeValueFor, Resources.CommonControls_Drawings, ex.Message));
            }
        }

        private void CheckBoxPresentations_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                TempSpecificConfig.EnablePublishPresentationsDwf = chbPresentations.Checked;
                // Same pairing, here for presentations.
                chbOnlySystemPresentationsDwf.Enabled = chbPresentations.Checked;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Resources.VisualizationSpecificSettingControl_ErrorDuringChangeValueFor, Resources.CommonControls_Presentations, ex.Message));
            }
        }

        private void CheckBoxOnlySystemAssembliesDwf_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // This flag is stored independently of EnablePublishAssembliesDwf; turning
                // publishing off does not clear it.
                TempSpecificConfig.EnableOnlySystemDwfAssemblies = chbOnlySystemAssembliesDwf.Checked;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Resources.VisualizationSpecificSettingControl_ErrorDuringChangeValueForOnlySystemDwfFromAssemblies, ex.Message));
            }
        }

        private void CheckBoxOnlySystemPartsDwf_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                TempSpecificConfig.EnableOnlySystemDwfParts = chbOnlySystemPartsDwf.Checked;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Resources.VisualizationSpecificSettingControl_ErrorDuringChangeValueForOnlySystemDwfFromParts, ex.Message));
            }
        }

        private void CheckBoxOnlySystemDrawingsDwf_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                TempSpecificConfig.EnableOnlySystemDwfDrawings = chbOnlySystemDrawingsDwf.Checked;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Resources.VisualizationSpecificSettingControl_ErrorDuringChangeValueForOnlySystemDwfFromDrawings, ex.Message));
            }
        }

        private void CheckBoxOnlySystemPresentationsDwf_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                TempSpecificConfig.EnableOnlySystemDwfPresentations = chbOnlySystemPresentationsDwf.Checked;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Resources.VisualizationSpecificSettingControl_ErrorDuringChangeValueForOnlySystemDwfFromPresentations, ex.Message));
            }
        }

        private void SetTextInControl()
        {
        }
    }
}
