using System;
using System.Reflection;
using System.Windows.Forms;
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.Enums;
using EVBERA.VaultPublisherConfiguration.Properties;

namespace EVBERA.VaultPublisherConfiguration.ConfigControls
{
    /// <summary>
    /// The AutoCAD version that Inventor writes DWG and DXF files in.
    /// </summary>
    public class AutoCadDwgDxfVersionSelectControl : BaseConfigControl
    {
        private EnumComboBox2<AutoCadDwgSupportVersions> cbVersion;

        /// <summary>
        /// A copy of the configuration passed in; GetValues returns it.
        /// </summary>
        private AutoCadDwgDxfVersionConfiguration Config { get; }

        public AutoCadDwgDxfVersionSelectControl(PublisherConfigurationCore vpcCore, AutoCadDwgDxfVersionConfiguration config) : base(vpcCore)
        {
            Config = (config ?? new AutoCadDwgDxfVersionConfiguration()).Clone() as AutoCadDwgDxfVersionConfiguration;
            InitializeComponents();
            UpdateValuesBySaveConfig();
        }

        private void InitializeComponents()
        {
            try
            {
                DisplayName = DwgDxfPublicationConfigurationMethods.AutoCadDwgSupportVersion.GetDescription();
                BaseControl = this;
                cbVersion = ConfigLayout.Row(ConfigLayout.Table(this), DisplayName, ConfigLayout.EnumCombo<AutoCadDwgSupportVersions>(v => v.GetDescription(), Config.TargetAutoCadDwgVersion));
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Resources.CommonControls_InitializeComponents, DisplayName, ex.Message), "", MessageBoxButtons.OK);
            }
        }

        public sealed override void UpdateValuesBySaveConfig()
        {
            cbVersion.SelectedEnumValue = Config.TargetAutoCadDwgVersion;
        }

        public sealed override object GetValues()
        {
            try
            {
                Config.TargetAutoCadDwgVersion = cbVersion.SelectedEnumValue;
                return Config;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.CommonControls_UnableGetValues, DisplayName, GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }
    }
}
