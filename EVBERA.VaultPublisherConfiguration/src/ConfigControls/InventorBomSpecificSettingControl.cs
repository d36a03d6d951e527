/*
 * Lets the user edit the Inventor BOM export settings: view, structured level, item delimiter,
 * output file type, virtual components, and an ordered list of BOM columns. The constructor stores
 * the saved Config and builds the UI. It clones Config into TempSpecificConfig, fills the combo
 * boxes and then pushes the saved values back into the controls. Every control handler writes its
 * change into TempSpecificConfig. The Inventor, Vault and common child controls receive that same
 * instance, and property picks from the child controls arrive as events that append to BomColumns
 * and rebind the grid. GetValues copies two fields from the common control and returns
 * TempSpecificConfig itself.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.Enums;
using EVBERA.VaultPublisherConfiguration.Properties;
using EVBERA.VaultPublisherConfiguration.PropertiesSelector;
using MessageBox = System.Windows.Forms.MessageBox;

namespace EVBERA.VaultPublisherConfiguration.ConfigControls
{
    public partial class InventorBomSpecificSettingControl : BaseConfigControl
    {
        /// <summary>
        /// Order matters: Config is assigned before InitializeComponents because that method clones
        /// it. UpdateValuesBySaveConfig runs last because filling the combo boxes selects their
        /// first items, and those selections overwrite the clone's values through the change
        /// handlers.
        /// </summary>
        public InventorBomSpecificSettingControl(PublisherConfigurationCore vpcCore, BaseSpecificConfiguration config) : base(vpcCore)
        {
            // May be null; InitializeComponents replaces a null Config with a default
            // InventorBomSpecificConfiguration.
            Config = config;
            InitializeComponents();
            UpdateValuesBySaveConfig();
        }

        /// <summary>
        /// The common configuration control.
        /// </summary>
        private InventorCommonSpecificConfigurationControl CommonSpecificConfigurationCtrl { get; set; }

        /// <summary>
        /// The configuration that was save in our settings file.
        /// </summary>
        /// <value>
        /// The configuration.
        /// </value>
        // ReSharper disable once MemberCanBePrivate.Global
        public BaseSpecificConfiguration Config { get; set; }

        /// <summary>
        /// The temporary configuration. This configuration get updated when any changes occur in controls.
        /// </summary>
        /// <value>
        /// The temporary specific configuration.
        /// </value>
        private InventorBomSpecificConfiguration TempSpecificConfig { get; set; }

        #region InventorProperties
        /// <summary>
        /// Shares cell (0, 3) of tlpBomSetting with VaultPropertiesCtrl; cbPropertyType decides
        /// which of the two is visible.
        /// </summary>
        private InventorPropertiesControl InventorPropertiesCtrl { get; set; }
        #endregion

        #region VaultProperties
        /// <summary>
        /// Starts hidden, because cbPropertyType begins on index 0, which shows the Inventor
        /// control instead.
        /// </summary>
        private VaultPropertiesControl VaultPropertiesCtrl { get; set; }
        #endregion

        /// <summary>
        /// Initializes all components in the control.
        /// </summary>
        private void InitializeComponents()
        {
            try
            {
                // Creates the designer controls and wires their event handlers, so it must run
                // before any step below touches a control.
                InitializeComponent();
                // Also used as the control name inside the error messages shown below.
                DisplayName = "Inventor BOM (BETA)";
                // The common control is placed on screen through this same property (see its
                // BaseControl use further down), so this control exposes itself the same way.
                BaseControl = this;

                if (Config == null)
                {
                    Config = new InventorBomSpecificConfiguration();
                }

                // The clone is what every handler edits, so Config stays untouched until a caller
                // takes GetValues. A Config of any other configuration type yields a fresh default
                // instead of a copy.
                TempSpecificConfig = Config is InventorBomSpecificConfiguration bomConfig
                    ? bomConfig.Clone() as InventorBomSpecificConfiguration
                    : new InventorBomSpecificConfiguration();


                #region Initialize combo boxes and grid
                // TempSpecificConfig must already exist here: each initializer selects index 0,
                // which raises the combo's SelectedIndexChanged handler, and that handler writes
                // into TempSpecificConfig.
                InitializeViewToExport();
                InitializeOutputFileType();
                InitializeStructuredViewLevel();
                InitializeItemDelimiter();
                InitializePropertyType();
                InitializeDataGridView();
                #endregion

                // The child controls receive the same TempSpecificConfig instance as this control,
                // so their edits and ours land in one object.
                InventorPropertiesCtrl = new InventorPropertiesControl(TempSpecificConfig)
                {
                    //Control basic settings
                    Dock = DockStyle.Fill,
                };

                // The property type selection made in InitializePropertyType ran while this
                // control was still null, so its starting visibility is set here instead.
                VaultPropertiesCtrl = new VaultPropertiesControl(TempSpecificConfig, VPCCore)
                {
                    //Control basic settings
                    Dock = DockStyle.Fill,
                    Visible = false
                };

                // Keeps this control's top and bottom padding but drops the left and right
                // padding, so the common control lines up with the BOM group box below it.
                CommonSpecificConfigurationCtrl = new InventorCommonSpecificConfigurationControl(VPCCore, TempSpecificConfig)
                {
                    //Control basic settings
                    Dock = DockStyle.Fill,
                    Padding = new Padding(0, Padding.Top, 0, Padding.Bottom)
                };

                // Row 0 of tlpMain sits above the BOM group box, which the designer put in row 1.
                tlpMain.Controls.Add(CommonSpecificConfigurationCtrl.BaseControl, 0, 0);
                // Row 3 of tlpBomSetting is auto-sized and lies between the property type row (2)
                // and the columns grid row (4).
                tlpBomSetting.Controls.Add(InventorPropertiesCtrl, 0, 3);
                // Added to the same cell as the Inventor control; only one of the two is visible
                // at a time.
                tlpBomSetting.Controls.Add(VaultPropertiesCtrl, 0, 3);

                // Register events
                InventorPropertiesCtrl.ValueChangedInventorProperty += InventorPropertiesCtrl_ValueChangedInventorProperty;
                // All three property events end the same way: the picked property is appended to
                // BomColumns and the grid is rebound.
                InventorPropertiesCtrl.ValueChangedInventorUserProperty += InventorPropertiesCtrl_ValueChangedInventorUserProperty;
                VaultPropertiesCtrl.ValueChangedVaultProperty += VaultPropertiesCtrl_ValueChangedVaultProperty;
            }
            catch (Exception exception)
            {
                // Errors from any step above, including the exceptions wrapped and rethrown by the
                // initializers, end here as a message box. The constructor then still goes on to
                // UpdateValuesBySaveConfig.
                Messages.ShowErrorMessageBox(string.Format(Properties.Resources.CommonControls_InitializeComponents,
                    DisplayName, exception.Message), "", MessageBoxButtons.OK);
            }
        }
        
        /// <summary>
        /// Initialize the BOM DataGridView for showing the properties that are used
        /// </summary>
        private void InitializeDataGridView() {
            // Settings here repeat or override the designer's. Column header resizing is changed
            // from AutoSize to DisableResizing.
            try
            {
                // With no new-row placeholder, Rows.Count equals the list count. MoveRow and
                // DeleteRow rely on this because they use a row index directly as a list index.
                dgvBomColumns.AllowUserToAddRows = false;
                dgvBomColumns.AllowUserToResizeRows = false;
                dgvBomColumns.RowHeadersVisible = false;
                dgvBomColumns.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                dgvBomColumns.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                dgvBomColumns.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;

                // A null or empty BomColumns list leaves the grid unbound; it is bound on the
                // first property added.
                if ((TempSpecificConfig.BomColumns?.Count > 0))
                {
                    BindData(dgvBomColumns);
                }

                // Attach events
                dgvBomColumns.DataError += DataGridView_DataError;
            }
            catch (Exception exception)
            {
                // Wrapped and rethrown, so the caller InitializeComponents reports it.
                throw new Exception(string.Format(Properties.Resources.CommonControls_Configuration, GetType().Name, MethodBase.GetCurrentMethod().Name, "Can not initialize BOM DataGridView", exception.Message));
            }
        }
        
        /// <summary>
        /// Handles the error that ocure during query if the datagridview contains a datagridviewRow or datagridviewCell.
        /// </summary>
        private void DataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Reports binding or formatting errors raised by the grid, naming the row and column
            // indexes.
            MessageBox.Show(
                $"DataError occurred at row {e.RowIndex}, column {e.ColumnIndex}.\nError: {e.Exception.Message}",
                "Data Error",
                MessageBoxButtons.OK,
                MessageBoxIcon.Error);

            // Stops the grid from rethrowing the error after the message has been shown.
            e.ThrowException = false;
        }

        /// <summary>
        /// Bind data in the BOM DataGridView for showing the properties that are used.
        /// </summary>
        /// <param name="dgv"></param>
        private void BindData(DataGridView dgv)
        {
            try
            {
                // List<T> raises no change notifications, and assigning the same list again would
                // not refresh the grid, so the source is cleared first to force a full rebind.
                dgv.DataSource = null;
                // The grid shows the live list, so a row index is also a BomColumns index.
                dgv.DataSource = TempSpecificConfig.BomColumns;

                if (dgv.Columns.Count > 0)
                {
                    dgv.Columns["PropertyDisplayName"].Visible = true;
                    dgv.Columns["BomPropertyType"].Visible = true;
                    dgv.Columns["PropertyName"].Visible = false;
                    dgv.Columns["PropertySetGuid"].Visible = false;
                    dgv.Columns["PropertyDisplayName"].DisplayIndex = 0;
                    dgv.Columns["BomPropertyType"].DisplayIndex = 1;
                    dgv.Columns["PropertyDisplayName"].HeaderText = "Property Display Name";
                    dgv.Columns["BomPropertyType"].HeaderText = "Property Type";

                    // Sorting is turned off so the displayed order always matches the list order
                    // that MoveRow and DeleteRow edit by index.
                    foreach (DataGridViewColumn column in dgv.Columns)
                    {
                        column.SortMode = DataGridViewColumnSortMode.NotSortable;
                        column.ReadOnly = true;
                    }
                }
            }
            catch (Exception exception)
            {
                // Wrapped and rethrown; callers such as MoveRow and the property event handlers
                // either show it or pass it on.
                throw new Exception(string.Format(Properties.Resources.CommonControls_Configuration, GetType().Name, MethodBase.GetCurrentMethod().Name, "Bind BOM DataGridView", exception.Message));
            }
        }

        #region Initialize components

        /// <summary>
        /// Does nothing when VPCCore is null, leaving the combo empty; the same guard is in each
        /// initializer below.
        /// </summary>
        private void InitializeViewToExport()
        {
            try
            {
                if (VPCCore == null)
                {
                    return;
                }

                cbBomViewToExportEnum.SetItemsWithDisplayNames(
                    new Dictionary<BomViewToExport, string>
                    {
                        { BomViewToExport.STRUCTURED, "Structured" },
                        { BomViewToExport.PARTS_ONLY, "Parts Only" }
                    }
                );

                if (cbBomViewToExportEnum.Items.Count > 0)
                {
                    // Selecting the first item raises cbBomViewToExportEnum_SelectedIndexChanged.
                    // That stores the view in TempSpecificConfig and sets which dependent combos
                    // are enabled.
                    cbBomViewToExportEnum.SelectedIndex = 0;
                }
            }
            catch (Exception exception)
            {
                // Wrapped and rethrown so InitializeComponents shows one message for the whole
                // control.
                throw new Exception(string.Format(Properties.Resources.CommonControls_UnableSetValueInCombobox, GetType().Name, MethodBase.GetCurrentMethod().Name, "View to Export", exception.Message));
            }
        }

        private void InitializeOutputFileType()
        {
            try
            {
                if (VPCCore == null)
                {
                    return;
                }

                // The display names double as the file extension: the change handler stores the
                // combo's text in GetBomExtension.
                cbBomOutputFileType.SetItemsWithDisplayNames(
                    new Dictionary<BomOutputFileType, string>
                    {
                        { BomOutputFileType.CSV, "csv" },
                        { BomOutputFileType.XML, "xml" }
                    }
                );

                if (cbBomOutputFileType.Items.Count > 0)
                {
                    // Raises the output type handler, which writes both OutputFileType and
                    // GetBomExtension into TempSpecificConfig.
                    cbBomOutputFileType.SelectedIndex = 0;
                }
            }
            catch (Exception exception)
            {
                throw new Exception(string.Format(Properties.Resources.CommonControls_UnableSetValueInCombobox, GetType().Name, MethodBase.GetCurrentMethod().Name, "Output File Type", exception.Message));
            }
        }

        private void InitializeStructuredViewLevel()
        {
            try
            {
                if (VPCCore == null)
                {
                    return;
                }

                // Only meaningful for the structured view; the combo stays disabled unless the
                // view handler enables it.
                cbBomStructuredViewLevelEnum.SetItemsWithDisplayNames(
                    new Dictionary<BomStructuredViewLevel, string>
                    {
                        { BomStructuredViewLevel.StructuredViewFirstLevelOnly, "First Level Only" },
                        { BomStructuredViewLevel.StructuredViewAllLevels, "All Levels" }
                    }
                );

                if (cbBomStructuredViewLevelEnum.Items.Count > 0)
                {
                    // Raises the level handler, which also decides whether the delimiter combo is
                    // enabled.
                    cbBomStructuredViewLevelEnum.SelectedIndex = 0;
                }
            }
            catch (Exception exception)
            {
                throw new Exception(string.Format(Properties.Resources.CommonControls_UnableSetValueInCombobox, GetType().Name, MethodBase.GetCurrentMethod().Name, "Structured View Level", exception.Message));
            }
        }

        /// <summary>
        /// The delimiter combo is a plain string list; the selected string itself is stored as
        /// ItemDelimiter.
        /// </summary>
        private void InitializeItemDelimiter()
        {
            try
            {
                if (VPCCore == null)
                {
                    return;
                }

                // Six candidates; "\\" in C# source is a single backslash character.
                List<string> list = new List<string>
                {
                    ".",
                    ",",
                    ":",
                    "-",
                    "\\",
                    "/"
                };

                // AddRange appends, so this method must run only once, or every entry would be
                // listed twice.
                cbBomDelimiter.Items.AddRange(list.ToArray());

                if (cbBomDelimiter.Items.Count > 0)
                {
                    // Makes "." the starting delimiter through
                    // cbBomDelimiter_SelectedIndexChanged, until UpdateValuesBySaveConfig selects
                    // the saved one.
                    cbBomDelimiter.SelectedIndex = 0;
                }
            }
            catch (Exception exception)
            {
                throw new Exception(string.Format(Properties.Resources.CommonControls_UnableSetValueInCombobox, GetType().Name, MethodBase.GetCurrentMethod().Name, "Item Delimiter", exception.Message));
            }
        }
        /// <summary>
        /// Index order is significant: cbPropertyType_SelectedIndexChanged treats index 0 as
        /// "Inventor" and any other index as "Vault".
        /// </summary>
        private void InitializePropertyType()
        {
            try
            {
                if (VPCCore == null)
                {
                    return;
                }

                List<string> list = new List<string>
                {
                    "Inventor",
                    "Vault"
                };

                cbPropertyType.Items.AddRange(list.ToArray());

                if (cbPropertyType.Items.Count > 0)
                {
                    // Raises cbPropertyType_SelectedIndexChanged while both property controls are
                    // still null, which is why that handler checks them for null.
                    cbPropertyType.SelectedIndex = 0;
                }
            }
            catch (Exception exception)
            {
                throw new Exception(string.Format(Properties.Resources.CommonControls_UnableSetValueInCombobox, GetType().Name, MethodBase.GetCurrentMethod().Name, "Property Type", exception.Message));
            }
        }

        /// <summary>
        /// Updates the values by save configuration.
        /// </summary>
        public override sealed void UpdateValuesBySaveConfig()
        {
            // Copies the saved values into the controls. Where a selection actually changes, the
            // designer-wired handler copies it back into TempSpecificConfig, replacing the
            // first-item defaults set during initialization.
            try
            {
                // A Config of another type changes nothing, so TempSpecificConfig keeps the
                // defaults picked by the initializers.
                if (Config != null)
                {
                    if (Config is InventorBomSpecificConfiguration config)
                    {
                        cbBomViewToExportEnum.SelectedEnumValue = config.ViewToExport;
                        cbBomOutputFileType.SelectedEnumValue = config.OutputFileType;
                        chbBomExportVirtualComp.Checked = config.ExportVirtualComponents;
                        cbBomStructuredViewLevelEnum.SelectedEnumValue = config.StructuredViewLevel;
                        cbBomDelimiter.SelectedItem = config.ItemDelimiter;
                        // These lines only ever enable; both combos start disabled from the
                        // designer and are disabled again by the change handlers.
                        if (config.ViewToExport.Equals(BomViewToExport.STRUCTURED)) cbBomStructuredViewLevelEnum.Enabled = true;
                        if (config.StructuredViewLevel.Equals(BomStructuredViewLevel
                                .StructuredViewAllLevels)) cbBomDelimiter.Enabled = true;

                        // BomColumns is copied from the saved Config rather than kept from the
                        // clone.
                        TempSpecificConfig.BomColumns = config.BomColumns != null
                            ? new List<InventorPropertyInfo>(config.BomColumns)
                            : null;
                        // The saved columns are placed in a new list so that moving and removing
                        // rows in TempSpecificConfig leave Config.BomColumns as it was. A null or
                        // empty saved list skips binding.
                        if ((TempSpecificConfig.BomColumns?.Count > 0))
                        {
                            BindData(dgvBomColumns);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Shown instead of thrown, so a bad saved configuration does not stop the control
                // from being built.
                Messages.ShowErrorMessageBox(
                    string.Format(Properties.Resources.CommonControls_UpdateValuesBySaveConfig,
                        GetType().Name, MethodBase.GetCurrentMethod().Name, DisplayName, e.Message), "", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Gets the values. Returns a BomConfig object. This used to determine what settings should be used.
        /// </summary>
        /// <returns></returns>
        public override sealed object GetValues()
        {
            try
            {
                // Only these two fields are taken from the common control. GetValues is called
                // once for each, so the common control builds its values twice.
                TempSpecificConfig.UpdateInventorDocumentType = ((BaseInventorSpecificConfiguration)CommonSpecificConfigurationCtrl.GetValues()).UpdateInventorDocumentType;
                TempSpecificConfig.InventorPublishingApplication = ((BaseInventorSpecificConfiguration)CommonSpecificConfigurationCtrl.GetValues()).InventorPublishingApplication;

                // Returns the working instance itself, so later edits in this control stay visible
                // through the returned object.
                return TempSpecificConfig;
            }
            catch (Exception exception)
            {
                // Wrapped with the display name and method name and rethrown to the caller.
                throw new Exception(string.Format(Properties.Resources.CommonControls_UnableGetValues, DisplayName, GetType().Name, MethodBase.GetCurrentMethod().Name, exception.Message));
            }
        }

        /// <summary>
        /// Validates the values.
        /// </summary>
        /// <returns></returns>
        public override sealed bool ValidateValues()
        {
            try
            {
                return true;
            }
            catch (Exception exception)
            {
                throw new Exception(string.Format(Properties.Resources.CommonControls_UnableValidateValues, GetType().Name, MethodBase.GetCurrentMethod().Name, DisplayName, exception.Message));
            }
        }
        #endregion

        /// <summary>
        /// Loads the control.
        /// </summary>
        private void LoadControl(object sender, EventArgs e)
        {
        }

        #region Events
        /// <summary>
        /// Both dependent combos are disabled first and then re-enabled from the current state. For
        /// example, choosing PARTS_ONLY disables both; choosing STRUCTURED while the level is
        /// StructuredViewAllLevels enables both again.
        /// </summary>
        private void cbBomViewToExportEnum_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The selection can be null while items are being replaced; nothing is written
                // then.
                if (cbBomViewToExportEnum.SelectedItem == null) return;

                TempSpecificConfig.ViewToExport = cbBomViewToExportEnum.SelectedEnumValue;

                cbBomStructuredViewLevelEnum.Enabled = false;
                cbBomDelimiter.Enabled = false;

                if (cbBomViewToExportEnum.SelectedEnumValue.Equals(BomViewToExport.STRUCTURED))
                {
                    cbBomStructuredViewLevelEnum.Enabled = true;
                    if (cbBomStructuredViewLevelEnum.SelectedEnumValue.Equals(BomStructuredViewLevel.StructuredViewAllLevels))
                    {
                        cbBomDelimiter.Enabled = true;
                    }
                }
            }
            catch (Exception exception)
            {
                Messages.ShowErrorMessageBox($"{Properties.Resources.CommonControls_ErrorDuringChangeValueFor} {"BOM View to Export"}.\r\n{exception.Message}", "", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Keeps the enum value and the visible text ("csv" or "xml") in step inside
        /// TempSpecificConfig.
        /// </summary>
        private void cbBomOutputFileType_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            try
            {
                if (cbBomOutputFileType.SelectedItem == null) return;

                TempSpecificConfig.OutputFileType = cbBomOutputFileType.SelectedEnumValue;
                TempSpecificConfig.GetBomExtension = cbBomOutputFileType.Text;
            }
            catch (Exception exception)
            {
                Messages.ShowErrorMessageBox($"{Properties.Resources.CommonControls_ErrorDuringChangeValueFor} {"BOM Output File Type"}.\r\n{exception.Message}", "", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// The delimiter combo is enabled only for StructuredViewAllLevels; it is disabled first so
        /// that switching to first level only turns it off.
        /// </summary>
        private void cbBomStructuredViewLevelEnum_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbBomStructuredViewLevelEnum.SelectedItem == null) return;

                TempSpecificConfig.StructuredViewLevel = cbBomStructuredViewLevelEnum.SelectedEnumValue;

                cbBomDelimiter.Enabled = false;
                if (cbBomStructuredViewLevelEnum.SelectedEnumValue.Equals(BomStructuredViewLevel.StructuredViewAllLevels))
                {
                    cbBomDelimiter.Enabled = true;
                }
            }
            catch (Exception exception)
            {
                Messages.ShowErrorMessageBox($"{Properties.Resources.CommonControls_ErrorDuringChangeValueFor} {"BOM Structured View Level"}.\r\n{exception.Message}", "", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// In a DropDownList combo the text is the selected string, so ItemDelimiter gets one of
        /// the six listed values.
        /// </summary>
        private void cbBomDelimiter_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbBomDelimiter.SelectedItem == null) return;

                TempSpecificConfig.ItemDelimiter = cbBomDelimiter.Text;
            }
            catch (Exception exception)
            {
                Messages.ShowErrorMessageBox($"{Properties.Resources.CommonControls_ErrorDuringChangeValueFor} {"BOM Item Delimiter"}.\r\n{exception.Message}", "", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Runs for user clicks and for the Checked assignment in UpdateValuesBySaveConfig when
        /// that assignment changes the state.
        /// </summary>
        private void chbBomExportVirtualComp_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                TempSpecificConfig.ExportVirtualComponents = chbBomExportVirtualComp.Checked;
            }
            catch (Exception exception)
            {
                Messages.ShowErrorMessageBox($"{Properties.Resources.CommonControls_ErrorDuringChangeValueFor} {"BOM Export Virtual Components"}.\r\n{exception.Message}", "", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Direction -1 moves the selected column one place toward the top of the list.
        /// </summary>
        private void btnMoveUpProperty_Click(object sender, EventArgs e)
        {
            try
            {
                MoveRow(-1, dgvBomColumns, TempSpecificConfig.BomColumns);
            }
            catch (Exception exception)
            {
                Messages.ShowErrorMessageBox($"{Properties.Resources.CommonControls_ErrorDuringChangeValueFor} {"Inventor iProperties control"}.\r\n{exception.Message}", "", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Direction 1 moves the selected column one place toward the end of the list.
        /// </summary>
        private void btnMoveDownProperty_Click(object sender, EventArgs e)
        {
            try
            {
                MoveRow(1, dgvBomColumns, TempSpecificConfig.BomColumns);
            }
            catch (Exception exception)
            {
                Messages.ShowErrorMessageBox($"{Properties.Resources.CommonControls_ErrorDuringChangeValueFor} {"Inventor iProperties control"}.\r\n{exception.Message}", "", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Removes the first selected column from TempSpecificConfig.BomColumns and rebinds the
        /// grid.
        /// </summary>
        private void btnRemoveProperty_Click(object sender, EventArgs e)
        {
            try
            {
                DeleteRow(dgvBomColumns, TempSpecificConfig.BomColumns);
            }
            catch (Exception exception)
            {
                Messages.ShowErrorMessageBox($"{Properties.Resources.CommonControls_ErrorDuringChangeValueFor} {"Inventor iProperties control"}.\r\n{exception.Message}", "", MessageBoxButtons.OK);
            }
        }

        private void lsbBomColumns_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Both property controls share one layout cell, so toggling Visible swaps which one is
        /// shown. Enabled follows Visible so the hidden control takes no input.
        /// </summary>
        private void cbPropertyType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (VaultPropertiesCtrl != null)
                {
                    // Index 0 is "Inventor", so any other index shows the Vault control.
                    VaultPropertiesCtrl.Visible = cbPropertyType.SelectedIndex != 0;
                    VaultPropertiesCtrl.Enabled = VaultPropertiesCtrl.Visible;
                }
                if (InventorPropertiesCtrl != null)
                {
                    InventorPropertiesCtrl.Visible = cbPropertyType.SelectedIndex == 0;
                    InventorPropertiesCtrl.Enabled = InventorPropertiesCtrl.Visible;
                }

            }
            catch (Exception exception)
            {
                Messages.ShowErrorMessageBox($"{Properties.Resources.CommonControls_ErrorDuringChangeValueFor} {"Inventor iProperties control"}.\r\n{exception.Message}", "", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// No duplicate check is made here, so picking the same property again adds a second column
        /// for it.
        /// </summary>
        private void VaultPropertiesCtrl_ValueChangedVaultProperty(object sender, InventorPropertyInfo value)
        {
            TempSpecificConfig.BomColumns.Add(value);
            // A full rebind is needed because the grid does not see items added to a List<T>.
            BindData(dgvBomColumns);
        }

        private void InventorPropertiesCtrl_ValueChangedInventorUserProperty(object sender, InventorPropertyInfo value)
        {
            TempSpecificConfig.BomColumns.Add(value);
            BindData(dgvBomColumns);
        }

        private void InventorPropertiesCtrl_ValueChangedInventorProperty(object sender, InventorPropertyInfo value)
        {
            TempSpecificConfig.BomColumns.Add(value);
            BindData(dgvBomColumns);
        }

        private void dgvBomColumns_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // Returns early when the grid is empty or has no selected row, as happens right
                // after rebinding.
                if (dgvBomColumns.SelectedRows.Count == 0 || dgvBomColumns.CurrentRow == null)
                {
                    return;
                }

                _ = dgvBomColumns.CurrentRow.DataBoundItem as InventorPropertyInfo;
            }
            catch (Exception exception)
            {
                Messages.ShowErrorMessageBox($"{Properties.Resources.CommonControls_ErrorDuringChangeValueFor} {"Selection of Row in the BOM DataGridView"}.\r\n{exception.Message}", "", MessageBoxButtons.OK);
            }
        }
        #endregion 

        #region DataGridView Methods
        /// <summary>
        /// Moves one column by swapping its list position and rebinding. For example, with [A, B,
        /// C] and row 1 (B) selected, direction -1 gives nextRowIndex 0: B is removed, leaving [A,
        /// C], then inserted at 0, giving [B, A, C].
        /// </summary>
        private void MoveRow(int direction, DataGridView dataGridView, List<InventorPropertyInfo> list)
        {
            try
            {
                // Acts only when exactly one row is selected; with none or several selected,
                // nothing moves.
                if (dataGridView.SelectedRows.Count == 1)
                {
                    int currentRowIndex = dataGridView.SelectedRows[0].Index;
                    int nextRowIndex = currentRowIndex + direction;

                    // Moving the first row up or the last row down falls outside 0..Rows.Count-1
                    // and is ignored. Rows.Count can serve as the list bound because new-row
                    // placeholders are turned off.
                    if (nextRowIndex >= 0 && nextRowIndex < dataGridView.Rows.Count)
                    {
                        // Update the property info list
                        InventorPropertyInfo propInfo = list[currentRowIndex];
                        list.RemoveAt(currentRowIndex);
                        list.Insert(nextRowIndex, propInfo);

                        // Re-bind the DataGridView to reflect changes
                        BindData(dataGridView);
                        //Select the next/previous row
                        dataGridView.ClearSelection();
                        // Rebinding drops the selection, so the moved item is selected again at
                        // its new index; repeated clicks then keep moving the same column.
                        dataGridView.Rows[nextRowIndex].Selected = true;
                    }
                }
            }
            catch (Exception exception)
            {
                Messages.ShowErrorMessageBox($"{Properties.Resources.CommonControls_ErrorDuringChangeValueFor} {"Move Row in the BOM DataGridView"}.\r\n{exception.Message}", "", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Removes only the first selected row, even if several are selected, then reselects a row
        /// at or before the same position.
        /// </summary>
        private void DeleteRow(DataGridView dataGridView, List<InventorPropertyInfo> list)
        {
            try
            {
                if (dataGridView.SelectedRows.Count > 0)
                {
                    int currentRowIndex = dataGridView.SelectedRows[0].Index;

                    // Guards against a row index that is out of range for the list, in which case
                    // nothing is removed but the grid is still rebound.
                    if (currentRowIndex >= 0 && currentRowIndex < list.Count)
                    {
                        list.RemoveAt(currentRowIndex);
                    }

                    // Re-bind the DataGridView to reflect changes
                    BindData(dataGridView);

                    if (dataGridView.Rows.Count > 0)
                    {
                        // Keeps the selection at the same position, or at the new last row. For
                        // example, deleting index 2 of three rows leaves two, and Math.Min(2, 1)
                        // selects row 1.
                        int rowIndexToSelect = Math.Min(currentRowIndex, dataGridView.Rows.Count - 1);
                        dataGridView.Rows[rowIndexToSelect].Selected = true;
                    }
                    else
                    {
                        dataGridView.ClearSelection();
                    }
                }
                else
                {
                    // Deleting with no selected row only warns; the list is not changed.
                    MessageBox.Show("Select the row you want to delete.", "No Selection", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception exception)
            {
                Messages.ShowErrorMessageBox($"{Properties.Resources.CommonControls_ErrorDuringChangeValueFor} {"Delete Row in the BOM DataGridView"}.\r\n{exception.Message}", "", MessageBoxButtons.OK);
            }
        }
        #endregion
    }
}
