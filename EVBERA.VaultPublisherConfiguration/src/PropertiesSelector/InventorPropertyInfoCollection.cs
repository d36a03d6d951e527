/*
 * Pairs a collection caption with the property descriptors shown under it.
 */
namespace EVBERA.VaultPublisherConfiguration.PropertiesSelector
{
    public class InventorPropertyInfoCollection
    {
        public string Name { get; set; }
        public InventorPropertyInfo[] PropertySyncs { get; set; }
    }
}
