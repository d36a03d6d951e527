/*
 * Closes EnumComboBox2 over StlExportFileStructure as a concrete, non-generic type whose
 * parameterless constructor only defers to the base.
 */
using EVBERA.VaultPublisherConfiguration.Enums;


namespace EVBERA.VaultPublisherConfiguration.ConfigControls
{
    public class StlExportFileStructureComboBox : EnumComboBox2<StlExportFileStructure>
    {
        public StlExportFileStructureComboBox() : base() { }
    }
}
