using System.Windows.Forms;
using EVBERA.VaultPublisherConfiguration.Enums;

namespace EVBERA.VaultPublisherConfiguration.PropertiesSelector
{
    /// <summary>
    ///Vlastní třída pro propojení objektů typu InventorPropertyInfoCollection mezi sebou
    /// </summary>
    public interface IInventorPropertyInfoCollectionsProvider
    {
        /// <summary>
        /// This exposes an array of collections through a getter only. Callers cannot replace the
        /// array through this interface.
        /// </summary>
        InventorPropertyInfoCollection[] InventorPropertySyncCollections { get; }
    }
}
