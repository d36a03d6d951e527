/*
 * Edits one setting, the flag for securing the files of items, through a single checkbox. The
 * saved configuration is cloned into a working copy, or a new one is made when none is given, and
 * the checkbox writes only into that copy. GetValues returns the working copy, so the saved
 * configuration stays as it was passed in and the caller decides whether to keep the change.
 */
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.Properties;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace EVBERA.VaultPublisherConfiguration.ConfigControls
{
    public partial class SetItemPermissionsOnPublishedFileControl : BaseConfigControl
    {
        private SetItemPermissionsOnPublishedFileConfiguration Config { get; set; }
        /// <summary>
        /// Working copy that the checkbox edits and GetValues returns.
        /// </summary>
        private SetItemPermissionsOnPublishedFileConfiguration TempConfig { get; set; }

        public SetItemPermissionsOnPublishedFileControl(PublisherConfigurationCore vpcCore,
        SetItemPermissionsOnPublishedFileConfiguration config) : base(vpcCore)
        {
            Config = config;

            InitializeComponents();
            // Must run after InitializeComponents has created TempConfig, because setting the
            // checkbox raises CheckedChanged when the value changes, and that handler writes into
            // TempConfig.
            UpdateValuesBySaveConfig();
        }

        private void InitializeComponents()
        {
            try
            {
                InitializeComponent();

                DisplayName = "SetItem permissions on published file control";

                BaseControl = this;

                if (Config != null) { TempConfig = (SetItemPermissionsOnPublishedFileConfiguration)Config.Clone(); }
                else { TempConfig = new SetItemPermissionsOnPublishedFileConfiguration(); }
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Resources.CommonControls_InitializeComponents, DisplayName, ex.Message));
            }
        }

        /// <summary>
        /// Updates controls values by configuration
        /// </summary>
        public sealed override void UpdateValuesBySaveConfig()
        {
            try
            {
                if (Config != null)
                {
                    // With no saved configuration, the checkbox keeps its designer state while
                    // TempConfig holds a newly created configuration.
                    chbEnableSecurityFilesOfItems.Checked = Config.EnableSecurityFilesOfItems;
                }
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Resources.CommonControls_UpdateValuesBySaveConfig,
                    GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, DisplayName, ex.Message));
            }
        }

        public sealed override object GetValues()
        {
            try
            {
                return TempConfig;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.CommonControls_UnableGetValues,
                    DisplayName, GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex.Message));
            }
        }

        public sealed override bool ValidateValues()
        {
            try
            {
                // Always returns true; there is nothing to check.
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.CommonControls_UnableValidateValues,
                    GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, DisplayName, ex.Message));
            }
        }

        #region EventHandlers
        private void CheckBoxEnableSecurityFilesOfItems_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Only TempConfig changes here; Config is left as it was passed in.
                TempConfig.EnableSecurityFilesOfItems = chbEnableSecurityFilesOfItems.Checked;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Resources.
                    PublishToVaultSettingControl_ErrorDuringChangeValueForEnableTakeFilePermissionsFromItem, ex.Message));
            }
        }
        #endregion
    }
}
