/*
 * Contract for a Vault detail tab that shares a settable PublisherConfigurationCore and exposes
 * its DetailPaneTab.
 */
using EVBERA.VaultPublisherConfiguration;
using Autodesk.Connectivity.Explorer.Extensibility;

namespace EVBERA.VaultPublisherConfiguration.Interfaces
{
    public interface IVaultPublisherTabView
    {
        PublisherConfigurationCore VPCCore { get; set; }
        /// <summary>
        /// The sender and event-args signature lets it subscribe directly to selection-changed
        /// events.
        /// </summary>
        void EntitySelectionChanged(object sender, SelectionChangedEventArgs e);
        DetailPaneTab GetTabView { get; }
    }
}
