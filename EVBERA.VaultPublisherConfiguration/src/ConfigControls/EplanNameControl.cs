using System.Windows.Forms;
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.Enums;
using EVBERA.VaultPublisherConfiguration.Interfaces;
using EVBERA.VaultPublisherConfiguration.Properties;

namespace EVBERA.VaultPublisherConfiguration.ConfigControls
{
    /// <summary>
    /// Naming by Eplan data: the revision taken from the Eplan PDF or ZW1 file.
    /// </summary>
    public class EplanNameControl : UserControl, INamingExtension
    {
        private EnumComboBox2<EplanNamingTypes> cbEplanNamingType;

        public EplanNameControl(PublisherConfigurationCore vpcCore)
        {
            AutoSize = true;
            cbEplanNamingType = ConfigLayout.Row(ConfigLayout.Table(this), Resources.Eplan, ConfigLayout.EnumCombo<EplanNamingTypes>(v => v.GetDescription(), EplanNamingTypes.RevisionByPdfFile));
        }

        /// <summary>
        /// A new naming item of the chosen type.
        /// </summary>
        public object GetValues => new EplanNamingItem { EplanNamingType = cbEplanNamingType.SelectedEnumValue };
    }
}
