/*
 * Offers two ways to name a property, a sorted drop-down of predefined properties and a free-text
 * box for a user property, and hands each choice to subscribers through one of two events instead
 * of storing it. The configuration constructor keeps the passed configuration, builds a clone of
 * it and fills the drop-down. The parameterless constructor only builds the designer controls, so
 * the drop-down stays empty. Both Add handlers report failures in a message box rather than
 * throwing to the caller.
 */
namespace EVBERA.VaultPublisherConfiguration.ConfigControls;

using System;
using System.Collections.Generic;
using System.Windows.Forms;

using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.PropertiesSelector;

/// <summary>
///  Class for vault iProperties
/// </summary>
public partial class InventorPropertiesControl : BaseConfigControl
{
    #region Events

    /// <summary>
    /// ValueChanged Event
    /// </summary>
    public event EventHandler<InventorPropertyInfo> ValueChangedInventorProperty;

    /// <summary>
    /// ValueChanged Event user iProperty
    /// </summary>
    public event EventHandler<InventorPropertyInfo> ValueChangedInventorUserProperty;
    #endregion

    #region Properties
    private InventorCommonSpecificConfigurationControl CommonSpecificConfigurationCtrl { get; set; }
    private InventorPropertyInfo InventorPropertyInfo { get; set; }
    private List<InventorPropertyInfo> InventorPropertyInfoList { get; set; }
    /// <summary>
    /// Holds the result of Config.Clone() made during initialization, not Config itself.
    /// </summary>
    public InventorBomSpecificConfiguration TempSpecificConfig { get; private set; }
    public InventorBomSpecificConfiguration Config { get; private set; }
    #endregion
    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="InventorPropertiesControl"/> class.
    /// </summary>
    /// <param name="configuration"> Inventor Bom determine specific configuration </param>
    public InventorPropertiesControl(InventorBomSpecificConfiguration configuration)
    {
        // Set control values
        this.Config = configuration;

        // Initialize control
        this.InitializeConmponents();

        // Update control values by saved config
        this.UpdateValuesBySaveConfig();
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="InventorPropertiesControl"/> class.
    /// </summary>
    public InventorPropertiesControl()
    {
        // Leaves Config and TempSpecificConfig null and the drop-down empty, so pressing the
        // inventor Add button here passes null to subscribers.
        this.InitializeComponent();
    }
    #endregion

    #region Methods
    /// <summary>
    /// Initializes the components.
    /// </summary>
    private void InitializeConmponents()
    {
        // Try initialize data values
        try
        {
            // Initialize invisible components
            this.InitializeComponent();

            // Create config if does not exist
            this.Config ??= new InventorBomSpecificConfiguration();

            // Set value
            this.TempSpecificConfig = this.Config != null ? this.Config.Clone() as InventorBomSpecificConfiguration : new InventorBomSpecificConfiguration();

            // Runs after InitializeComponent because it fills the designer's combo box; anything
            // it throws lands in the catch below and is shown instead of escaping the constructor.
            this.InitializeIventorProperties();
        }
        catch (Exception ex)
        {
            // Show error message
            Messages.ShowErrorMessageBox(string.Format(Properties.Resources.CommonControls_InitializeComponents, this.DisplayName, ex.Message), string.Empty, MessageBoxButtons.OK);
        }
    }

    private void InitializeIventorProperties()
    {
        // The drop-down lists every entry in PropertySyncs of each collection in
        // PropertySyncCollections that this provider exposes for these seven names.
        InventorDefaultPropertyInfoCollectionsProvider inventorDefaultPropertyInfoCollections = new ("Summary", "Project", "Status", "User defined", "Bom", "Physical", "Vault");
        // Try
        try
        {
            if (inventorDefaultPropertyInfoCollections == null)
            {
                return;
            }

            // Clearing first keeps a repeated call from listing entries twice.
            this.cbInventorProperties.Items.Clear();
            foreach (InventorPropertyInfoCollection propertyCollection in inventorDefaultPropertyInfoCollections.PropertySyncCollections)
            {
                for (int i = 0; i < propertyCollection.PropertySyncs.Length; i++)
                {
                    this.cbInventorProperties.Items.Add(propertyCollection.PropertySyncs[i]);
                }
            }

            // Sorting is switched on once the list is full, and DisplayMember then makes each
            // entry show its PropertyDisplayName.
            this.cbInventorProperties.Sorted = true;
            this.cbInventorProperties.DisplayMember = "PropertyDisplayName";
            if (this.cbInventorProperties.Items.Count > 0)
            {
                // Preselecting the first entry gives the Add button a non-null SelectedItem
                // whenever the list has any entries.
                this.cbInventorProperties.SelectedIndex = 0;
            }
        }
        catch (Exception ex)
        {
            // Sign error
            throw new Exception(string.Format(Properties.Resources.CommonControls_UnableSetValueInCombobox, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "Inventor Properties Selection", ex.Message));
        }
    }

    /// <summary>
    /// Updates the values by save configuration.
    /// </summary>
    public sealed override void UpdateValuesBySaveConfig()
    {
    }

    private void cbInventorProperties_SelectedIndexChanged(object sender, EventArgs e)
    {
    }

    private void lsbBomColumns_SelectedIndexChanged(object sender, EventArgs e)
    {
    }

    private void lsbBomColumns_DataSourceChanged(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Changes no state of its own; it only passes the selected entry to
    /// ValueChangedInventorProperty, and with no subscribers the null-conditional call does
    /// nothing.
    /// </summary>
    private void btnAddInventorProperty_Click(object sender, EventArgs e)
    {
        try
        {
            // The as cast yields null rather than throwing when nothing is selected or the item is
            // of another type.
            InventorPropertyInfo inventorProperty = this.cbInventorProperties.SelectedItem as InventorPropertyInfo;
            this.ValueChangedInventorProperty?.Invoke(this, inventorProperty);
        }
        catch (Exception ex)
        {
            Messages.ShowErrorMessageBox(string.Format("{0}.\r\n{1}", Properties.Resources.CommonControls_ErrorDuringChangeValueFor, "Inventor iProperties control", ex.Message), string.Empty, MessageBoxButtons.OK);
        }
    }

    private void txbUserInventorProperty_TextChanged(object sender, EventArgs e)
    {
    }

    private void btnAddUserProperty_Click(object sender, EventArgs e)
    {
        try
        {
            // The typed text, passed as is and even when empty, becomes both display name and
            // property name, paired with a fixed property set GUID.
            InventorPropertyInfo userProperty = new ()
            {
                PropertyDisplayName = this.txbUserInventorProperty.Text,
                PropertyName = this.txbUserInventorProperty.Text,
                PropertySetGuid = "{D5CDD505-2E9C-101B-9397-08002B2CF9AE}",
            };

            this.ValueChangedInventorUserProperty?.Invoke(this, userProperty);
            // The box is cleared only after every subscriber returns; if one throws, the catch
            // shows the error and the typed text stays.
            this.txbUserInventorProperty.Text = string.Empty;
        }
        catch (Exception ex)
        {
            Messages.ShowErrorMessageBox(string.Format("{0}.\r\n{1}", Properties.Resources.CommonControls_ErrorDuringChangeValueFor, "Inventor iProperties control", ex.Message), string.Empty, MessageBoxButtons.OK);
        }
    }

    #endregion
}
