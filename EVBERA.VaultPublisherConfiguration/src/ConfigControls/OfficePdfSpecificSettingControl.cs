/*
 * Edits two Office-to-PDF options through two check boxes: publish only active sheets, and write
 * each sheet to its own file. The constructor stores the saved configuration and builds a working
 * object from it. It then copies the saved values into the check boxes. Each check box change is
 * written into the working object, and GetValues returns that object. This control never writes to
 * Config, so edits stay in TempSpecificConfig.
 */
namespace EVBERA.VaultPublisherConfiguration.ConfigControls
{
    using System;
    using CentralConfig;
    using Properties;

    public partial class OfficePdfSpecificSettingControl : BaseConfigControl
    {
        public OfficePdfSpecificSettingControl(PublisherConfigurationCore vpcCore, BaseSpecificConfiguration config)
            : base(vpcCore)
        {
            // Config must be set before InitializeComponents, which reads it to build
            // TempSpecificConfig. UpdateValuesBySaveConfig comes last because setting Checked
            // raises CheckedChanged, and those handlers write into TempSpecificConfig.
            this.Config = config;
            this.InitializeComponents();
            this.UpdateValuesBySaveConfig();
        }

        private void InitializeComponents()
        {
            try
            {
                this.InitializeComponent();

                this.DisplayName = Resources.OfficePdfSpecificSettingControl_DisplayName;
                this.BaseControl = this;

                // With no saved configuration, a default OfficePdfSpecificConfiguration stands in,
                // so the later steps always have an object to read.
                if (this.Config == null)
                {
                    this.Config = new OfficePdfSpecificConfiguration();
                }

                // A saved configuration of any other type gets a fresh default working object
                // instead of the result of Clone().
                var configBase = this.Config as OfficePdfSpecificConfiguration;
                this.TempSpecificConfig = configBase != null ? configBase.Clone() as OfficePdfSpecificConfiguration : new OfficePdfSpecificConfiguration();
            }
            catch (Exception ex)
            {
                // Errors are shown in a message box instead of being thrown, so the constructor
                // still goes on to call UpdateValuesBySaveConfig.
                Messages.ShowErrorMessageBox(string.Format(Resources.CommonControls_InitializeComponents, this.DisplayName, ex.Message), string.Empty, System.Windows.Forms.MessageBoxButtons.OK);
            }
        }

        public sealed override void UpdateValuesBySaveConfig()
        {
            try
            {
                if (this.Config != null)
                {
                    // Only an OfficePdfSpecificConfiguration carries these two flags, so any other
                    // type leaves the check boxes as they are.
                    if (this.Config is OfficePdfSpecificConfiguration)
                    {
                        this.chbOnlyActiveSheets.Checked = ((OfficePdfSpecificConfiguration)this.Config).OnlyActiveSheets;
                        this.chbPageAsSeparateFile.Checked = ((OfficePdfSpecificConfiguration)this.Config).SheetAsSeparateFile;
                    }
                }
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Resources.CommonControls_UpdateValuesBySaveConfig, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, this.DisplayName, ex.Message), string.Empty, System.Windows.Forms.MessageBoxButtons.OK);
            }
        }

        public sealed override object GetValues()
        {
            try
            {
                // Returns the working object edited by the check box handlers, not Config.
                return this.TempSpecificConfig;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.CommonControls_UnableGetValues, this.DisplayName, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        public sealed override bool ValidateValues()
        {
            try
            {
                // Both options are plain booleans, so every combination passes.
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.CommonControls_UnableValidateValues, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, this.DisplayName, ex.Message));
            }
        }

        /// <summary>
        /// Runs on the Load event wired in InitializeComponent, and any exception from
        /// SetTextInControl is reported in a message box.
        /// </summary>
        private void LoadControl(object sender, EventArgs e)
        {
            try
            {
                this.SetTextInControl();
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Resources.CategoryRulesSettingControl_LoadErrorControl, this.DisplayName, ex.Message), string.Empty, System.Windows.Forms.MessageBoxButtons.OK);
            }
        }

        private BaseSpecificConfiguration Config { get; set; }

        private OfficePdfSpecificConfiguration TempSpecificConfig { get; set; }

        #region Events

        private void CheckBoxOnlyActiveSheets_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Setting Checked from code also reaches this handler, so UpdateValuesBySaveConfig
                // writes the saved value back into TempSpecificConfig as well.
                this.TempSpecificConfig.OnlyActiveSheets = this.chbOnlyActiveSheets.Checked;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format("{0}.\r\n{1}", Resources.CommonControls_PublishOnlyActiveWorksheet, ex.Message), string.Empty, System.Windows.Forms.MessageBoxButtons.OK);
            }
        }

        private void chbPageAsSeparateFile_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The check box named for pages drives the SheetAsSeparateFile flag.
                this.TempSpecificConfig.SheetAsSeparateFile = this.chbPageAsSeparateFile.Checked;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format("{0}.\r\n{1}", Resources.PageAsSeparateFile, ex.Message), string.Empty, System.Windows.Forms.MessageBoxButtons.OK);
            }
        }

        #endregion

        private void SetTextInControl()
        {
        }
    }
}
