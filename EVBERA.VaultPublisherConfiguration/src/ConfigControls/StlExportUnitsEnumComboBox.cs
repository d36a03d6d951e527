/*
 * Closes EnumComboBox2 over StlExportUnits in the same way, adding nothing beyond a parameterless
 * constructor that calls the base.
 */
using System.Windows.Forms;
using EVBERA.VaultPublisherConfiguration.Enums;


namespace EVBERA.VaultPublisherConfiguration.ConfigControls
{
    public class StlExportUnitsEnumComboBox : EnumComboBox2<StlExportUnits>
    {
        public StlExportUnitsEnumComboBox() : base() { }
    }
}
