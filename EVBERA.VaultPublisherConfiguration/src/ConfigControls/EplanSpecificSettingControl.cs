using System;
using System.Reflection;
using System.Windows.Forms;
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.Enums;
using EVBERA.VaultPublisherConfiguration.Properties;

namespace EVBERA.VaultPublisherConfiguration.ConfigControls
{
    /// <summary>
    /// Additional settings of the Eplan module for items: how the published file is linked to the
    /// item, and the character that separates the parts of Eplan file names.
    /// </summary>
    public class EplanSpecificSettingControl : BaseConfigControl
    {
        private EnumComboBox2<ItemFileLinks> cbFileLinkToItem;
        private TextBox tbSeparator;

        /// <summary>
        /// A copy of the configuration passed in (a new one when it is of another type); GetValues
        /// returns it.
        /// </summary>
        private EplanSpecificConfiguration TempConfig { get; }

        public EplanSpecificSettingControl(PublisherConfigurationCore vpcCore, BaseSpecificConfiguration config, EntityClassIds entityClassId) : base(vpcCore)
        {
            EntityClassId = entityClassId;
            TempConfig = config is EplanSpecificConfiguration c ? c.Clone() as EplanSpecificConfiguration : new EplanSpecificConfiguration();
            InitializeComponents();
            UpdateValuesBySaveConfig();
        }

        private void InitializeComponents()
        {
            try
            {
                DisplayName = Resources.EplanSpecificSettingControl_DisplayName;
                BaseControl = this;
                TableLayoutPanel tlp = ConfigLayout.Table(this);
                cbFileLinkToItem = ConfigLayout.Row(tlp, Resources.CommonControls_SelectHowToAttachPublishedFile, ConfigLayout.EnumCombo<ItemFileLinks>(v => v.GetDescription(), TempConfig.FileLinkToItem, true));
                tbSeparator = ConfigLayout.Row(tlp, "Separator", new TextBox { MaxLength = 1 });
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Resources.CommonControls_InitializeComponents, DisplayName, ex.Message), "", MessageBoxButtons.OK);
            }
        }

        public sealed override void UpdateValuesBySaveConfig()
        {
            cbFileLinkToItem.SelectedEnumValue = TempConfig.FileLinkToItem;
            tbSeparator.Text = TempConfig.Separator.ToString();
        }

        public sealed override object GetValues()
        {
            try
            {
                TempConfig.FileLinkToItem = cbFileLinkToItem.SelectedEnumValue;
                // An empty field keeps the separator as it was.
                if (tbSeparator.Text.Length == 1)
                    TempConfig.Separator = tbSeparator.Text[0];
                return TempConfig;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.CommonControls_UnableGetValues, DisplayName, GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }
    }
}
