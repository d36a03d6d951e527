/*
 * Edits the AutoCAD DWG module's publishing application and target DWG version through two
 * drop-down rows, working on a private copy of the configuration. The constructor copies the
 * configuration, builds the rows, then loads them from the copy, so the combos exist before
 * anything is selected. GetValues writes the selections back into that same copy and returns it,
 * so the caller's object changes only if it adopts the result. An error while building is shown to
 * the user, and an error while reading is rethrown with context.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.Enums;
using EVBERA.VaultPublisherConfiguration.Properties;

namespace EVBERA.VaultPublisherConfiguration.ConfigControls
{
    /// <summary>
    /// Additional settings of the AutoCAD DWG module: the application that publishes and the DWG
    /// version written.
    /// </summary>
    public class AutoCadDwgSpecificSettingControl : BaseConfigControl
    {
        private EnumComboBox2<AutoCadPublishingApplications> cbPublishingApplication;
        private EnumComboBox2<AutoCadDwgSupportVersions> cbVersion;

        /// <summary>
        /// A copy of the configuration passed in (a new one when it is of another type); GetValues
        /// returns it.
        /// </summary>
        private AutoCadDwgSpecificConfiguration TempConfig { get; }

        public AutoCadDwgSpecificSettingControl(PublisherConfigurationCore vpcCore, BaseSpecificConfiguration config) : base(vpcCore)
        {
            // A null config or one of another type fails the type pattern, so the defaults of a
            // new configuration are used.
            TempConfig = config is AutoCadDwgSpecificConfiguration c ? c.Clone() as AutoCadDwgSpecificConfiguration : new AutoCadDwgSpecificConfiguration();
            InitializeComponents();
            UpdateValuesBySaveConfig();
        }

        private void InitializeComponents()
        {
            try
            {
                DisplayName = Resources.AutoCadDwgSpecificSettingControl_DisplayName;
                BaseControl = this;
                TableLayoutPanel tlp = ConfigLayout.Table(this);
                // EnumCombo is called without withNA, so any member named NA is not offered in
                // either list.
                cbPublishingApplication = ConfigLayout.Row(tlp, Resources.CommonControls_SelectAPublishingApplication, ConfigLayout.EnumCombo<AutoCadPublishingApplications>(v => v.GetDescription(), TempConfig.PublishingApplication));
                cbVersion = ConfigLayout.Row(tlp, DwgDxfPublicationConfigurationMethods.AutoCadDwgSupportVersion.GetDescription(), ConfigLayout.EnumCombo<AutoCadDwgSupportVersions>(v => v.GetDescription(), TempConfig.TargetAutoCadDwgVersion));
            }
            catch (Exception ex)
            {
                // The error is shown and not rethrown, so the constructor goes on to
                // UpdateValuesBySaveConfig.
                Messages.ShowErrorMessageBox(string.Format(Resources.CommonControls_InitializeComponents, DisplayName, ex.Message), "", MessageBoxButtons.OK);
            }
        }

        public sealed override void UpdateValuesBySaveConfig()
        {
            cbPublishingApplication.SelectedEnumValue = TempConfig.PublishingApplication;
            cbVersion.SelectedEnumValue = TempConfig.TargetAutoCadDwgVersion;
        }

        /// <summary>
        /// Each call mutates and returns the same TempConfig instance, so repeated calls all hand
        /// back one object.
        /// </summary>
        public sealed override object GetValues()
        {
            try
            {
                TempConfig.PublishingApplication = cbPublishingApplication.SelectedEnumValue;
                TempConfig.TargetAutoCadDwgVersion = cbVersion.SelectedEnumValue;
                return TempConfig;
            }
            catch (Exception ex)
            {
                // Only the inner message is carried into the new exception, together with the
                // display name, class name and method name.
                throw new Exception(string.Format(Resources.CommonControls_UnableGetValues, DisplayName, GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }
    }
}
