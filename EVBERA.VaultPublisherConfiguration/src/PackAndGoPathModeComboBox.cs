/*
 * Specializes EnumComboBox2 for the TargetStructure enum; its empty constructor adds nothing
 * beyond the base class.
 */
using EVBERA.FilePathBuilder;
using EVBERA.VaultPublisherConfiguration;
using EVBERA.VaultPublisherConfiguration.ConfigControls;

namespace EVBERA.VaultPublisherConfiguration.ConfigControls;

public class PackAndGoPathModeComboBox : EnumComboBox2<TargetStructure>
{
    public PackAndGoPathModeComboBox()
    {
    }

}
