using System.Windows.Forms;
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.Interfaces;
using EVBERA.VaultPublisherConfiguration.Properties;

namespace EVBERA.VaultPublisherConfiguration.ConfigControls
{
    /// <summary>
    /// Naming by a free text, put into the name as it is.
    /// </summary>
    public class CustomNameControl : UserControl, INamingExtension
    {
        private TextBox tbValue;

        /// <summary>
        /// Shows the text of a naming item (empty for none), read-only when asked.
        /// </summary>
        public CustomNameControl(CustomNamingItem customNamingItem, bool readOnly)
        {
            AutoSize = true;
            tbValue = ConfigLayout.Row(ConfigLayout.Table(this), Resources.SetTheFreeNamingText, new TextBox { Text = customNamingItem?.Value ?? string.Empty, ReadOnly = readOnly });
        }

        /// <summary>
        /// A new naming item of the text.
        /// </summary>
        public object GetValues => new CustomNamingItem(tbValue.Text);
    }
}
