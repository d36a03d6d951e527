/*
 * Embeds a shared Inventor settings control in a settings page and keeps a working copy of an
 * Inventor SAT configuration that the page's checkboxes edit. The constructor stores the saved
 * configuration, clones it into TempSpecificConfig, nests the common control in the top row of the
 * designer's layout table, and only then copies the saved flags into the checkboxes. Each
 * CheckedChanged handler writes one flag straight into TempSpecificConfig. GetValues copies two
 * Inventor fields from the nested control into that copy and returns it, so the saved Config
 * object is left as it was.
 */
using System;
using EVBERA.VaultPublisherConfiguration.CentralConfig;

namespace EVBERA.VaultPublisherConfiguration.ConfigControls
{
    public partial class InventorSatSpecificSettingControl : BaseConfigControl
    {
        # region Constructors

        public InventorSatSpecificSettingControl(PublisherConfigurationCore vpcCore, BaseSpecificConfiguration config) : base(vpcCore)
        {
            // Config has to be set before InitializeComponents, which clones it into the working
            // copy.
            Config = config;
            InitializeComponents();
            // This runs after InitializeComponents because setting Checked raises the
            // CheckedChanged handlers, and they write into TempSpecificConfig. If that copy were
            // still null, each handler would catch the NullReferenceException and show an error
            // box.
            UpdateValuesBySaveConfig();
        }

        #endregion


        #region Private routines

        /// <summary>
        /// Any exception here, including one from the designer's InitializeComponent, becomes an
        /// error message box, and construction continues.
        /// </summary>
        private void InitializeComponents()
        {
            try
            {
                InitializeComponent();
                DisplayName = Properties.Resources.InvSatSpecificSettingControl_DisplayName;
                BaseControl = this;
                // With no configuration passed in, a default InventorSatSpecificConfiguration
                // becomes Config, so UpdateValuesBySaveConfig reads its defaults.
                if (Config == null)
                    Config = new InventorSatSpecificConfiguration();
                var config = Config as InventorSatSpecificConfiguration;
                // If Config is some other BaseSpecificConfiguration subtype, the working copy
                // starts as a fresh default instead of a clone.
                TempSpecificConfig = config != null ? config.Clone() as InventorSatSpecificConfiguration : new InventorSatSpecificConfiguration();
                // The nested control fills its cell and takes only this control's top and bottom
                // padding, with zero left and right.
                CommonSpecificConfigurationCtrl = new InventorCommonSpecificConfigurationControl(VPCCore, TempSpecificConfig) { Dock = System.Windows.Forms.DockStyle.Fill, Padding = new System.Windows.Forms.Padding(0, Padding.Top, 0, Padding.Bottom) };
                // Row 0 of tlpMain is left free by the designer, which puts gbSettings in row 1
                // and gbPublishingCompoments in row 2.
                tlpMain.Controls.Add(CommonSpecificConfigurationCtrl.BaseControl, 0, 0);
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Properties.Resources.CommonControls_InitializeComponents, DisplayName, ex.Message), "", System.Windows.Forms.MessageBoxButtons.OK);
            }
        }

        private void SetTextInControl()
        {
        }

        #endregion


        #region Override routines


        public sealed override void UpdateValuesBySaveConfig()
        {
            try
            {
                if (Config != null)
                {
                    // When Config is not an InventorSatSpecificConfiguration, the checkboxes keep
                    // their designer state.
                    var c = Config as InventorSatSpecificConfiguration;
                    if (c != null)
                    {
                        chbIncludeSketches.Checked = c.IncludeSketches;
                        chbEnableStandardParts.Checked = c.EnableStandardParts;
                        chbEnableSheetMetalParts.Checked = c.EnableSheetMetalParts;
                        chbEnableStandardAssemblies.Checked = c.EnableStandardAssemblies;
                        chbEnableWeldmentAssemblies.Checked = c.EnableWeldmentAssemblies;
                    }
                }
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Properties.Resources.CommonControls_UpdateValuesBySaveConfig, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, DisplayName, ex.Message), "", System.Windows.Forms.MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Unlike the UI handlers, a failure here is rethrown as a new Exception with a formatted
        /// message, so the caller has to handle it.
        /// </summary>
        public sealed override object GetValues()
        {
            try
            {
                // The nested control's result is cast to BaseInventorSpecificConfiguration, and a
                // cast failure ends up in the catch below. GetValues is called once per copied
                // field.
                TempSpecificConfig.UpdateInventorDocumentType = ((BaseInventorSpecificConfiguration)CommonSpecificConfigurationCtrl.GetValues()).UpdateInventorDocumentType;
                TempSpecificConfig.InventorPublishingApplication = ((BaseInventorSpecificConfiguration)CommonSpecificConfigurationCtrl.GetValues()).InventorPublishingApplication;
                return TempSpecificConfig;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Properties.Resources.CommonControls_UnableGetValues, DisplayName, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        /// <summary>
        /// Every state of this control is accepted as valid.
        /// </summary>
        public sealed override bool ValidateValues()
        {
            try
            {
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Properties.Resources.CommonControls_UnableValidateValues, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, DisplayName, ex.Message));
            }
        }

        /// <summary>
        /// Wired to the control's Load event in the designer file.
        /// </summary>
        private void LoadControl(object sender, EventArgs e)
        {
            try
            {
                SetTextInControl();
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Properties.Resources.CategoryRulesSettingControl_LoadErrorControl, DisplayName, ex.Message), "", System.Windows.Forms.MessageBoxButtons.OK);
            }
        }

        #endregion


        #region Events

        /// <summary>
        /// Each checkbox handler copies its Checked state into the matching flag on the working
        /// copy, never on Config, so changes reach the caller only through GetValues.
        /// </summary>
        private void CheckBoxIncludeSketches_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                TempSpecificConfig.IncludeSketches = chbIncludeSketches.Checked;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format("{0}.\r\n{1}", Properties.Resources.CommonControls_ErrorDuringChangeValueFor, Properties.Resources.CommonControls_IncludeSketches, ex.Message), "", System.Windows.Forms.MessageBoxButtons.OK);
            }
        }

        private void CheckBoxEnableStandardParts_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                TempSpecificConfig.EnableStandardParts = chbEnableStandardParts.Checked;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format("{0}.\r\n{1}", Properties.Resources.CommonControls_EnablePublishingOfStandardParts, ex.Message), "", System.Windows.Forms.MessageBoxButtons.OK);
            }
        }

        private void CheckBoxEnableSheetMetalParts_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                TempSpecificConfig.EnableSheetMetalParts = chbEnableSheetMetalParts.Checked;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format("{0}.\r\n{1}", Properties.Resources.CommonControls_ErrorDuringChangeValueFor, Properties.Resources.CommonControls_EnablePublishingOfSheetMetalParts, ex.Message), "", System.Windows.Forms.MessageBoxButtons.OK);
            }
        }

        private void CheckBoxEnableStandardAssemblies_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                TempSpecificConfig.EnableStandardAssemblies = chbEnableStandardAssemblies.Checked;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format("{0}.\r\n{1}", Properties.Resources.CommonControls_ErrorDuringChangeValueFor, Properties.Resources.CommonControls_EnablePublishingOfStandardAssemblies, ex.Message), "", System.Windows.Forms.MessageBoxButtons.OK);
            }
        }

        private void CheckBoxEnableWeldmentAssemblies_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                TempSpecificConfig.EnableWeldmentAssemblies = chbEnableWeldmentAssemblies.Checked;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format("{0}.\r\n{1}", Properties.Resources.CommonControls_ErrorDuringChangeValueFor, Properties.Resources.CommonControls_EnablePublishingOfWeldmentAssemblies, ex.Message), "", System.Windows.Forms.MessageBoxButtons.OK);
            }
        }


        #endregion


        #region Properties

        /// <summary>
        /// Receives TempSpecificConfig in its constructor, and GetValues reads
        /// UpdateInventorDocumentType and InventorPublishingApplication back from it.
        /// </summary>
        private InventorCommonSpecificConfigurationControl CommonSpecificConfigurationCtrl { get; set; }
        /// <summary>
        /// The configuration passed to the constructor. This control only assigns it when it is
        /// null.
        /// </summary>
        private BaseSpecificConfiguration Config { get; set; }
        /// <summary>
        /// A working copy that the checkbox handlers and GetValues change. It is the object
        /// GetValues returns.
        /// </summary>
        private InventorSatSpecificConfiguration TempSpecificConfig { get; set; }

        #endregion
    }
}
