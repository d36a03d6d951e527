namespace EVBERA.VaultPublisherConfiguration.ConfigControls;

using System;
using System.Windows.Forms;

using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.Enums;
using EVBERA.VaultPublisherConfiguration.Properties;
using EVBERA.VaultPublisherConfiguration.Units;

/// <summary>
/// The inventor geo specific configuration control.
/// </summary>
public partial class InventorGeoSpecificSettingControl : BaseConfigControl
{
    #region Properties

    /// <summary>
    /// Gets or sets the common specific configuration control.
    /// </summary>
    /// <value>
    /// The common specific configuration control.
    /// </value>
    private InventorCommonSpecificConfigurationControl CommonSpecificConfigurationCtrl { get; set; }

    /// <summary>
    /// Gets or sets the configuration.
    /// </summary>
    /// <value>
    /// The configuration.
    /// </value>
    private BaseSpecificConfiguration Config { get; set; }

    /// <summary>
    /// Get or set selected inventor geo specific configuration
    /// </summary>
    private InventorGeoSpecificConfiguration TempSpecificConfig { get; set; }
    #endregion

    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="InventorGeoSpecificSettingControl"/> class with core element.
    /// </summary>
    /// <param name="vpcCore">The vpc core.</param>
    /// <param name="config">The configuration.</param>
    public InventorGeoSpecificSettingControl(PublisherConfigurationCore vpcCore, BaseSpecificConfiguration config)
        : base(vpcCore)
    {
        // Update values in form
        this.Config = config;

        // Initialize control
        this.InitializeComponents();

        // Update control values by saved config
        this.UpdateValuesBySaveConfig();
    }
    #endregion

    #region Methods

    /// <summary>
    /// Initializes the components.
    /// </summary>
    private void InitializeComponents()
    {
        // Try initialize data values
        try
        {
            // Initialize invisible components
            this.InitializeComponent();

            // Set display name
            this.DisplayName = Resources.InvGeoSpecificSettingControl_DisplayName;

            // Set base control
            this.BaseControl = this;

            // Create settining if not exist
            if (this.Config == null)
            {
                // A missing config gets a default geo config. The control then edits a clone in
                // TempSpecificConfig, which GetValues returns.
                this.Config = new InventorGeoSpecificConfiguration();
            }

            // Set value
            this.TempSpecificConfig = this.Config as InventorGeoSpecificConfiguration != null ? this.Config.Clone() as InventorGeoSpecificConfiguration : new InventorGeoSpecificConfiguration();

            // Create common specific configuration
            this.CommonSpecificConfigurationCtrl = new InventorCommonSpecificConfigurationControl(this.VPCCore, this.TempSpecificConfig)
            {
                Dock = DockStyle.Fill,
                Padding = new Padding(0, this.Padding.Top, 0, this.Padding.Bottom),
            };

            // Set common specific configuration control
            this.tlpMain.Controls.Add(this.CommonSpecificConfigurationCtrl.BaseControl, 0, 0);
            
            // Initialize geo settings combobox
            this.InitializeGeoSettingsCombobox();
        }
        catch (Exception ex)
        {
            // Show error message
            Messages.ShowErrorMessageBox(string.Format(Resources.CommonControls_InitializeComponents, this.DisplayName, ex.Message), string.Empty, MessageBoxButtons.OK);
        }
    }

    /// <summary>
    /// Initializes the Geo settings combobox.
    /// </summary>
    private void InitializeGeoSettingsCombobox()
    {
        // Check value
        if (this.VPCCore == null)
        {
            // Without a core the combo stays empty. The selection handler never runs, and
            // GeoPublishingType keeps the value cloned from the config.
            return;
        }

        // Add collection
        this.cbGeoPublishingType.Items.AddRange(this.VPCCore.Utils.InventorGeoSettings.ToArray());
        if (this.cbGeoPublishingType.Items.Count > 0)
        {
            // Selecting index 0 fires SelectedIndexChanged, which sets
            // TempSpecificConfig.GeoPublishingType to the first entry. UpdateValuesBySaveConfig
            // must run after this so it can reselect the saved type.
            this.cbGeoPublishingType.SelectedIndex = 0;
        }
    }

    /// <summary>
    /// Updates the values by save configuration.
    /// </summary>
    public sealed override void UpdateValuesBySaveConfig()
    {
        // Try
        try
        {
            if (this.Config != null)
            {
                // Check type
                if (this.Config is InventorGeoSpecificConfiguration inventorGeoSpecificConfiguration)
                {
                    // Set geo publishing type
                    if ((this.cbGeoPublishingType != null) && (this.cbGeoPublishingType.Items.Count > 0) && this.cbGeoPublishingType.Items.Contains(inventorGeoSpecificConfiguration.GeoPublishingType.GetDescription()))
                    {
                        // Items are description strings, so the saved enum is matched by its
                        // description. A saved type missing from the list keeps the first entry
                        // selected.
                        this.cbGeoPublishingType.SelectedItem = inventorGeoSpecificConfiguration.GeoPublishingType.GetDescription();
                    }

                    this.pgGeoSettings.SelectedObject = this.TempSpecificConfig;
                }
            }
        }
        catch (Exception ex)
        {
            // Show error message
            Messages.ShowErrorMessageBox(string.Format(Resources.CommonControls_UpdateValuesBySaveConfig, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, this.DisplayName, ex.Message), string.Empty, MessageBoxButtons.OK);
        }
    }

    /// <summary>
    /// Gets the values of control. return InventorGeoSpecificConfiguration
    /// </summary>
    /// <returns>Settings configuration</returns>
    public sealed override object GetValues()
    {
        // Try
        try
        {
            // Get values
            this.TempSpecificConfig.UpdateInventorDocumentType = ((BaseInventorSpecificConfiguration)this.CommonSpecificConfigurationCtrl.GetValues()).UpdateInventorDocumentType;
            // Only these two fields come from the common control. The publishing type and the rest
            // come from the clone.
            this.TempSpecificConfig.InventorPublishingApplication = ((BaseInventorSpecificConfiguration)this.CommonSpecificConfigurationCtrl.GetValues()).InventorPublishingApplication;
            
            // Return value
            return this.TempSpecificConfig;
        }
        catch (Exception ex)
        {
            // Sign error
            throw new Exception(string.Format(Resources.CommonControls_UnableGetValues, this.DisplayName, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message));
        }
    }

    /// <summary>
    /// Validates the values.
    /// </summary>
    /// <returns>Success values</returns>
    public sealed override bool ValidateValues()
    {
        try
        {
            // Return value
            return true;
        }
        catch (Exception ex)
        {
            // Sign error
            throw new Exception(string.Format(Resources.CommonControls_UnableValidateValues, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, this.DisplayName, ex.Message));
        }
    }

    /// <summary>
    /// Load control event
    /// </summary>
    /// <param name="sender">Sender object</param>
    /// <param name="e">Event argument</param>
    private void LoadControl(object sender, EventArgs e)
    {
        try
        {
            // Set values
            this.SetPropertyGridEnabling();
            // Load fires after the constructor, so grid visibility follows the type already chosen
            // by the combo.
            this.SetTextInControl();
        }
        catch (Exception ex)
        {
            // Show error message
            Messages.ShowErrorMessageBox(string.Format(Resources.CategoryRulesSettingControl_LoadErrorControl, this.DisplayName, ex.Message), string.Empty, MessageBoxButtons.OK);
        }
    }

    /// <summary>
    /// Handles the SelectedIndexChanged event of the ComboBoxGeoPublishingType control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
    private void ComboBoxGeoPublishingType_SelectedIndexChanged(object sender, EventArgs e)
    {
        try
        {
            // Check value
            if (this.cbGeoPublishingType.SelectedItem == null)
            {
                // A null selection keeps the previously stored type.
                return;
            }

            // Set GEO publishing type
            this.TempSpecificConfig.GeoPublishingType = this.cbGeoPublishingType.SelectedItem.ToString().ToGeoPublishSettingsTypes();

            // Set property grid enabling
            this.SetPropertyGridEnabling();
        }
        catch (Exception ex)
        {
            // Show error message
            Messages.ShowErrorMessageBox(string.Format(Resources.CommonControls_ErrorDuringChangeValueInInventorPublishingApplication, ex.Message), string.Empty, MessageBoxButtons.OK);
        }
    }

    /// <summary>
    /// Sets the property grid enabling.
    /// </summary>
    private void SetPropertyGridEnabling()
    {
        // Only the Configuration type shows the grid. Every other type hides it and the label
        // points to an iLogic rule instead.
        var propertyGridVisibility = this.TempSpecificConfig.GeoPublishingType == GeoPublishSettingsTypes.Configuration;
        this.pgGeoSettings.Visible = propertyGridVisibility;
        if (propertyGridVisibility)
        {
            this.lbGeoPublishingTypeInfo.Text = Resources.SettingsGeoFile;
            // With the grid shown, the group box takes the control height less 120 pixels; for
            // example, a 500-pixel-high control gives a 380-pixel box. Otherwise it shrinks to a
            // fixed 100 pixels.
            this.gbGeoSettings.Size = new System.Drawing.Size(this.gbGeoSettings.Width, this.Size.Height - 120);
        }
        else
        {
            this.lbGeoPublishingTypeInfo.Text = Resources.SetTheILogicRuleInCustomProcessesApplicationProcessOfThisConfiguration;
            this.gbGeoSettings.Size = new System.Drawing.Size(this.gbGeoSettings.Width, 100);
        }
    }

    /// <summary>
    /// Sets the text in control.
    /// </summary>
    private void SetTextInControl()
    {
    }
    #endregion

}
