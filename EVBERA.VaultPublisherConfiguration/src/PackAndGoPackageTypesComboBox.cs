/*
 * Specializes the generic EnumComboBox2 base for PackAndGoPackageTypes; the empty constructor adds
 * nothing, so all behavior comes from the base.
 */
using EVBERA.VaultPublisherConfiguration.ConfigControls;
using EVBERA.VaultPublisherConfiguration.Enums;
using EVBERA.VaultPublisherConfiguration.Properties;

namespace EVBERA.VaultPublisherConfiguration.ConfigControls;

public class PackAndGoPackageTypesComboBox : EnumComboBox2<PackAndGoPackageTypes>
{
    public PackAndGoPackageTypesComboBox()
    {
    }
    
}
