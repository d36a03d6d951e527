namespace EVBERA.VaultPublisherConfiguration.ConfigControls;

using System;
using System.Windows.Forms;

using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.Enums;
using EVBERA.VaultPublisherConfiguration.Interfaces;

/// <summary>
/// Class for raster naming
/// </summary>
public partial class InventorRasterNamingExtensionControl : UserControl, INamingExtension
{
    #region Properties

    /// <summary>
    /// Gets or sets the publisher configuration core.
    /// </summary>
    /// <value>
    /// The publisher configuration core value.
    /// </value>
    private PublisherConfigurationCore VPCCore { get; set; }

    /// <summary>
    /// Gets or sets the inventor raster naming.
    /// </summary>
    /// <value>
    /// The inventor raster naming.
    /// </value>
    private InventorRasterNamingItem InventorRasterNaming { get; set; }

    /// <summary>
    /// Gets or sets the type of the selected inventor raster naming.
    /// </summary>
    /// <value>
    /// The type of the selected inventor raster naming.
    /// </value>
    private InventorRasterNamingTypes SelectedInventorRasterNamingType { get; set; }

    #endregion

    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="InventorRasterNamingExtensionControl"/> class.
    /// </summary>
    /// <param name="vpcCore">The VPC core.</param>
    public InventorRasterNamingExtensionControl(PublisherConfigurationCore vpcCore)
    {
        // Check value
        this.VPCCore = vpcCore;

        // Initialize control
        this.InitializeComponents();
    }
    #endregion

    #region Explicit Interface Methods

    /// <summary>
    /// Gets the values.
    /// </summary>
    /// <value>
    /// The values.
    /// </value>
    public object GetValues
    {
        // Reading the value first copies the current combo selection into the naming item, so
        // callers always get the latest choice.
        get
        {
            this.UpdateEntityNameValue();
            return this.InventorRasterNaming;
        }
    }
    #endregion

    #region Methods

    /// <summary>
    /// Initializes the components.
    /// </summary>
    private void InitializeComponents()
    {
        // Any failure in these steps ends in a message box instead of an exception, so the control
        // can be left partly filled.
        try
        {
            // Initialize component
            this.InitializeComponent();

            // Set inventor raster naming types
            this.SetInventorRasterCombobox();

            // Set texts in form
            this.SetTextInForm();
        }
        catch (Exception ex)
        {
            // Show error message
            Messages.ShowErrorMessageBox(string.Format(Properties.Resources.ErrorDuringInitializationOfControl, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Properties.Resources.InventorRaster, ex.Message), string.Empty, MessageBoxButtons.OK);
        }
    }

    /// <summary>
    /// Sets the Inventor raster combobox.
    /// </summary>
    /// <exception cref="System.Exception"></exception>
    private void SetInventorRasterCombobox()
    {
        try
        {
            // Only ByResolution is offered. The combo stores its description string, and the
            // change handler parses it back, so the description must convert through
            // ToInventorRasterNamingTypes.
            this.cbRasterNameType.Items.Add(InventorRasterNamingTypes.ByResolution.GetDescription());
            // Setting the index fires SelectedIndexChanged, because the handler was wired in
            // InitializeComponent. That sets SelectedInventorRasterNamingType before GetValues is
            // ever read.
            this.cbRasterNameType.SelectedIndex = 0;
        }
        catch (Exception ex)
        {
            throw new Exception(string.Format(Properties.Resources.InitializeErrorIn, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Properties.Resources.InventorRaster, ex.Message));
        }
    }

    /// <summary>
    /// Handles the SelectedIndexChanged event of the ComboBoxRasterNameType control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
    private void ComboBoxRasterNameType_SelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            // Set item
            this.SelectedInventorRasterNamingType = InventorRasterNamingTypes.NA;
            // The type was reset to NA first, so a cleared selection stores NA rather than the
            // previous type.
            if (this.cbRasterNameType.SelectedItem != null)
            {
                this.SelectedInventorRasterNamingType = this.cbRasterNameType.SelectedItem.ToString().ToInventorRasterNamingTypes();
            }
        }
        catch (Exception ex)
        {
            // Show error message
            Messages.ShowErrorMessageBox(string.Format(Properties.Resources.UnableSetValuesTo, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Properties.Resources.InventorRaster, ex.Message), string.Empty, MessageBoxButtons.OK);
        }
    }

    /// <summary>
    /// Updates the name of the entity.
    /// </summary>
    /// <exception cref="System.Exception"></exception>
    private void UpdateEntityNameValue()
    {
        try
        {
            // Created on first read, so GetValues returns an item even if nothing was stored
            // before.
            if (this.InventorRasterNaming == null)
            {
                this.InventorRasterNaming = new InventorRasterNamingItem();
            }

            this.InventorRasterNaming.InventorRasterNamingType = this.SelectedInventorRasterNamingType;
        }
        catch (Exception ex)
        {
            throw new Exception(string.Format(Properties.Resources.UnableGettingValuesFrom, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Properties.Resources.InventorRaster, ex.Message));
        }
    }

    /// <summary>
    /// Sets the texts in form.
    /// </summary>
    /// <exception cref="System.Exception"></exception>
    private void SetTextInForm()
    {
        try
        {
            this.lbRaster.Text = Properties.Resources.RasterProperty;
            // Needs VPCCore and its ToolTips. A null core throws here, and InitializeComponents
            // turns that into an error message.
            this.VPCCore.ToolTips.SetToolTip(this.cbRasterNameType, Properties.Resources.RasterDataSource);
        }
        catch (Exception ex)
        {
            throw new Exception(string.Format(Properties.Resources.ErrorWhileSettingTextsInThe, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Properties.Resources.InventorRaster, ex.Message));
        }
    }

    #endregion
}
