using EVBERA.VaultPublisherConfiguration.Enums;

namespace EVBERA.VaultPublisherConfiguration.ConfigControls
{
    /// <summary>
    /// Defines BomViewToExportEnumComboBox object.
    /// </summary>
    public class BomViewToExportEnumComboBox : EnumComboBox2<BomViewToExport>
    {
    }

    /// <summary>
    /// Defines BomOutputFileTypeComboBox object.
    /// </summary>
    public class BomOutputFileTypeComboBox : EnumComboBox2<BomOutputFileType>
    {
    }

    /// <summary>
    /// Defines BomStructuredViewLevelComboBox object.
    /// </summary>
    public class BomStructuredViewLevelComboBox : EnumComboBox2<BomStructuredViewLevel>
    {
    }
}
