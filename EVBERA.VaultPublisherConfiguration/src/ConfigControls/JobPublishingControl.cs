/*
 * Sets up the user control's designer layout, an entity grid with add and remove buttons beside a
 * publishers panel, and wires no handlers.
 */
using EVBERA.VaultPublisherConfiguration.Enums;
using System.Windows.Forms;

namespace EVBERA.VaultPublisherConfiguration.ConfigControls
{
    public partial class JobPublishingControl : UserControl
    {
        public JobPublishingControl()
        {
            InitializeComponent();
        }
    }
}
