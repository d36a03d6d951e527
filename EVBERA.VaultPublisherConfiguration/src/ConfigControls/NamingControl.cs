/*
 * Edits the ordered list of naming items held in ConfigName.Name, which together build the name of
 * a published file. The combo box picks a naming method, and the matching INamingExtension editor
 * is docked into row 2 of tlpProjectName. Add and Replace build a NamingItem by cloning that
 * editor's values. Each grid row keeps its item in Tag, and the grid and ConfigName.Name are kept
 * in the same order, so Replace, Remove, Up and Down can use one row index for both. After each
 * change the example label is refreshed from ConfigName.ExampleName, and GetValues hands back the
 * same Namings instance that was edited.
 */
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.Enums;
using EVBERA.VaultPublisherConfiguration.Forms;
using EVBERA.VaultPublisherConfiguration.Interfaces;
using EVBERA.VaultPublisherConfiguration.Properties;
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace EVBERA.VaultPublisherConfiguration.ConfigControls
{
    public partial class NamingControl : BaseConfigControl
    {
        /// <summary>
        /// Control on which is the set method of naming of the project
        /// </summary>
        private INamingExtension SelectedProjectNameTypeControl { get; set; }

        /// <summary>
        /// Custom naming control.
        /// </summary>
        private INamingExtension CustomNameCtrl { get; set; }

        /// <summary>
        /// Numbering scheme control.
        /// </summary>
        private INamingExtension NumberingSchemeCtrl { get; set; }

        /// <summary>
        /// Vault properties control.
        /// </summary>
        private INamingExtension PropertiesCtrl { get; set; }

        /// <summary>
        /// Entity name control.
        /// </summary>
        private INamingExtension EntityNameCtrl { get; set; }

        /// <summary>
        /// Inventor raster name control.
        /// </summary>
        private INamingExtension InventorRasterCtrl { get; set; }

        /// <summary>
        /// Inventore drawing sheet name control.
        /// </summary>
        private INamingExtension InventorDrawingSheetCtrl { get; set; }

        /// <summary>
        /// Eplan name control.
        /// </summary>
        private INamingExtension EplanNameCtrl { get; set; }

        /// <summary>
        /// Called entity item.
        /// </summary>
        private EntityItem EntityItem { get; }

        /// <summary>
        /// Selected project naming type.
        /// </summary>
        private NamingTypes SelectedProjectNameType { get; set; }

        /// <summary>
        /// The configuration project name instance.
        /// </summary>
        internal Namings ConfigName { get; set; }

        /// <summary>
        /// Currently selected datagrid row index
        /// </summary>
        private int SelectedDataGridIndex { get; set; }

        /// <summary>
        /// Assigned publish module.
        /// </summary>
        private PublishModuleTypes PublishModule { get; }

        /// <summary>
        /// Standard constructor. Initializes a new instance of the <see cref="NamingControl"/> class.
        /// </summary>
        /// <param name="vpcCore">VPC core with the properties</param>
        /// <param name="configName">Configuration naming</param>
        /// <param name="entityClassId">Entity class Identifier</param>
        /// <param name="publishModule">Configured publish module type</param>
        /// <param name="entityItem">Entity item</param>
        public NamingControl(PublisherConfigurationCore vpcCore, Namings configName, EntityClassIds entityClassId = EntityClassIds.NA, PublishModuleTypes publishModule = PublishModuleTypes.NA, EntityItem entityItem = null)
            : base(vpcCore)
        {
            // These values are stored before InitializeComponents runs, because the editor
            // controls are built from EntityItem and EntityClassId, and the checkbox visibility
            // depends on PublishModule.
            ConfigName = configName;
            PublishModule = publishModule;
            EntityClassId = entityClassId;
            // EntityItem may stay null, since it is the constructor's default; it is passed on
            // unchanged to the property and entity name editors.
            EntityItem = entityItem;

            // If ConfigName was passed as null, this step replaces it with an empty Namings, so
            // later steps work on a non-null list unless initialization failed before that point.
            InitializeComponents();

            // Fills the grid from the saved items; this can only happen after InitializeComponent
            // has created the grid and its columns.
            UpdateValuesBySaveConfig();
            // Runs after the rows exist, because it walks dgv.Rows and reads each row's Tag to
            // decide which date format cells are bold.
            SetHeiglightDatagridCells();
        }

        /// <summary>
        /// SetDefaultComponents
        /// </summary>
        private void InitializeComponents()
        {
            // Any failure here is reported in a message box instead of being thrown, so the
            // constructor still finishes, even if the control is only partly set up.
            try
            {
                // Designer setup must come first, because every later step uses the combo box, the
                // grid, the buttons or the labels it creates.
                InitializeComponent();
                // --------------------------------------------------------------
                DisplayName = Resources.PublishingFilesNameSettings;
                // --------------------------------------------------------------
                BaseControl = this;
                // --------------------------------------------------------------
                if (ConfigName == null)
                    ConfigName = new Namings();
                // --------------------------------------------------------------
                // Create instances of controls for set method of naming project
                CustomNameCtrl = new CustomNameControl(null, false);
                // Every editor is created once and reused; switching methods in the combo box
                // shows the same instance again, with whatever values it last held.
                PropertiesCtrl = new PropertiesControl(VPCCore, EntityItem, EntityClassId);
                EntityNameCtrl = new EntityNameControl(VPCCore, EntityItem);
                InventorRasterCtrl = new InventorRasterNamingExtensionControl(VPCCore);
                InventorDrawingSheetCtrl = new InventorDrawingSheetNamingExtensionControl(VPCCore);
                // No editor is created for the numbering scheme here;
                // GetProjectNameControlByProjectNameMethod returns whatever NumberingSchemeCtrl
                // holds for that type.
                EplanNameCtrl = new EplanNameControl(VPCCore);
                // --------------------------------------------------------------
                SelectedDataGridIndex = -1;
                // Visibility depends only on the publish module given to the constructor; see
                // VisibleControlCheckboxRenamePublishFile.
                chbRenamePublishFile.Visible = VisibleControlCheckboxRenamePublishFile();
                // --------------------------------------------------------------
                // Set availables method of naming project
                SetNameMethodControls();
                // Is necessary for call of 'ComboBoxVaultEntitiesItems_SelectedIndexChanged' handler
                cbVaultEntitiesItems.SelectedIndex = 0;
                // --------------------------------------------------------------
                // Set texts for controls
                SetTextInForm();
                // Makes the preview text bold, so it stands apart from the plain caption in
                // lbExampleName1.
                lbExampleName2.Font = new Font(Font, FontStyle.Bold);
                // --------------------------------------------------------------
                SetControls(dgv.RowCount > 0);
                // The grid is still empty at this point, because saved rows are added later by the
                // constructor; the example label, however, already comes from ConfigName.
                SetExampleControl();
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Resources.DialogInitializationErrorForNamingaNewProject, GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        /// <summary>
        /// Check visibility of checkbox 'RenamePublishFile'
        /// </summary>
        /// <returns>True - must be available, else not</returns>
        private bool VisibleControlCheckboxRenamePublishFile()
        {
            // Returns true only for the module types listed below; NA, Eplan and any other value
            // fall to default and hide the checkbox. Example: InventorPdf gives true, while the
            // default NA gives false.
            switch (PublishModule)
            {
                // Common ------------------------------------
                case PublishModuleTypes.AutoCadDwg:
                // Grouped case labels fall through to the shared return true.
                case PublishModuleTypes.AutoCadPdf:
                case PublishModuleTypes.AutoCadRaster:
                // Inventor ----------------------------------
                case PublishModuleTypes.InventorDrawingToAutoCad:
                case PublishModuleTypes.InventorDxf:
                case PublishModuleTypes.InventorPdf:
                case PublishModuleTypes.InventorRaster:
                case PublishModuleTypes.InventorSat:
                case PublishModuleTypes.InventorStep:
                case PublishModuleTypes.InventorGeo:
                case PublishModuleTypes.Inventor3dPdf:
                // Vault Viewer ------------------------------
                case PublishModuleTypes.OfficePdf:
                case PublishModuleTypes.InventorStl:
                case PublishModuleTypes.InventorJt:
                case PublishModuleTypes.InventorBom:
                    // All the listed modules end up here and show the checkbox.
                    return true;
                default:
                    // This also covers PublishModuleTypes.NA, the constructor's default.
                    return false;
            }
        }

        /// <summary>
        ///  Update status of controls by selected method of naming project
        /// </summary>
        public sealed override void UpdateValuesBySaveConfig()
        {
            // Failures are shown in a message box and not rethrown, so the caller goes on with
            // whatever rows were added before the error.
            try
            {
                // With no configuration there is nothing to load; the grid and the checkbox are
                // left as they are.
                if (ConfigName == null) return;
                // -------------------------------------------------------------------
                ConfigName.Name.ForEach(AddRow);
                // -------------------------------------------------------------------
                SetControls(dgv.RowCount > 0);
                // Refreshes the preview for the items just loaded. Rows are appended to whatever
                // the grid already holds, because nothing clears it here.
                SetExampleControl();
                // -------------------------------------------------------------------
                chbRenamePublishFile.Checked = ConfigName.RenameBeforePublishing;
            }
            catch (Exception ex)
            {
                // The message includes the class and method names and the inner error text.
                Messages.ShowErrorMessageBox(string.Format(Resources.ErrorRetrievingValuesFromSavedConfiguration, GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        /// <summary>
        /// Fill COmbobox with availables methods of naming project
        /// </summary>
        private void SetNameMethodControls()
        {
            // Items are added as description strings, and the combo box handler turns them back
            // into NamingTypes. Custom naming is always added first, so setting SelectedIndex to 0
            // picks it.
            try
            {
                // Common
                cbVaultEntitiesItems.Items.Add(NamingTypes.ByCustomNaming.GetDescription());
                // Vault property naming is offered for every module. Example: for InventorRaster
                // the list reads custom, vault property, Inventor raster, Inventor drawing sheet.
                cbVaultEntitiesItems.Items.Add(NamingTypes.ByVaultProperty.GetDescription());
                // Inventor
                if (PublishModule.Equals(PublishModuleTypes.InventorRaster))
                    cbVaultEntitiesItems.Items.Add(NamingTypes.ByInventorRaster.GetDescription());

                // Drawing sheet naming is offered for two modules, while raster naming above is
                // offered only for InventorRaster.
                if (PublishModule.Equals(PublishModuleTypes.InventorDrawingToAutoCad) ||
                    PublishModule.Equals(PublishModuleTypes.InventorRaster))
                    cbVaultEntitiesItems.Items.Add(NamingTypes.ByInventorDrawingSheet.GetDescription());

                // Eplan naming is offered only when the module is Eplan.
                if (PublishModule.Equals(PublishModuleTypes.Eplan))
                    cbVaultEntitiesItems.Items.Add(NamingTypes.ByEplan.GetDescription());
            }
            catch (Exception ex)
            {
                // Rethrown with context, so the catch in InitializeComponents shows it to the
                // user.
                throw new Exception(string.Format(Resources.ErrorDuringChangeNamingMethod, GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        /// <summary>
        /// LoadControl EventHandler
        /// </summary>
        private void LoadControl(object sender, EventArgs e)
        {
            // Handles the control's Load event, which comes after the constructor has already
            // filled the grid.
            try
            {
                // Makes sure no row is selected when the control first appears, so Replace,
                // Remove, Up and Down start out disabled even when saved rows exist.
                dgv.ClearSelection();
                // Disabled explicitly, because clearing the selection alone may not reach the
                // selection handler if nothing was selected.
                SetControls(false);
            }
            catch (Exception ex)
            {
                // This message also includes DisplayName, so the user can tell which settings page
                // failed.
                Messages.ShowErrorMessageBox(string.Format(Resources.ErrorDuringLoadControl, GetType().Name, MethodBase.GetCurrentMethod().Name, DisplayName, ex.Message));
            }
        }

        /// <summary>
        /// Call set selected method naming project
        /// </summary>
        private void ComboBoxVaultEntitiesItems_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Swaps the editor shown in row 2 of tlpProjectName, so that it matches the naming
            // method chosen in the combo box.
            try
            {
                // SelectedIndex is -1 when nothing is chosen; in that case the current editor is
                // left in place.
                if (cbVaultEntitiesItems.SelectedIndex < 0) return;
                // ----------------------------------------------------------------------------
                // from ProjectName setting to biulder (axample 'CustomProject' or 'NumberingScheme')
                if (SelectedProjectNameTypeControl != null) tlpProjectName.Controls.Remove(SelectedProjectNameTypeControl as Control);
                // ----------------------------------------------------------------------------
                SelectedProjectNameType = cbVaultEntitiesItems.SelectedItem.ToString().ToNamingTypesEnum();
                // control on wich is a seted required method of naming project
                SelectedProjectNameTypeControl = GetProjectNameControlByProjectNameMethod(SelectedProjectNameType);
                // A type with no mapped editor leaves the cell empty. The previous editor has
                // already been removed, and SelectedProjectNameType is still updated.
                if (SelectedProjectNameTypeControl != null)
                {
                    // Every editor is also a Control; the cast is needed to dock it and to add it
                    // to the table.
                    Control ctrl = SelectedProjectNameTypeControl as Control;
                    // Fill makes the editor take the whole table cell it is placed in.
                    ctrl.Dock = DockStyle.Fill;
                    // add controle from project name setting control
                    tlpProjectName.Controls.Add(ctrl, 0, 2);
                }
            }
            catch (Exception ex)
            {
                // Errors go to a message box, which may leave no editor shown.
                Messages.ShowErrorMessageBox(string.Format(Resources.UnableToSetTheNamingMethod, GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        /// <summary>
        /// Add naming item to row
        /// </summary>
        private void ButtonAdd_Click(object sender, EventArgs e)
        {
            // The actual work happens in AddNameItemRow; this handler only turns its exceptions
            // into a message box.
            try
            {
                // Builds an item from the current editor, then appends it to both the list and the
                // grid.
                AddNameItemRow();
            }
            catch (Exception ex)
            {
                // The message box shows the wrapped error from the steps that failed.
                Messages.ShowErrorMessageBox(string.Format(Resources.UnableToAddANamingMethodDueToAnError, GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        /// <summary>
        /// Replace selected naming item row.
        /// </summary>
        private void ButtonReplace_Click(object sender, EventArgs e)
        {
            // Replaces the selected row's item with a new one built from the current editor.
            // Nothing happens when no row is selected, because both steps check
            // SelectedDataGridIndex.
            try
            {
                // This must run first: it puts the new item into the row's Tag, and the next step
                // copies that Tag into the list.
                ReplaceNamingItemRow();
                // Writes the row's new item into ConfigName.Name at the same index; this relies on
                // grid and list having the same order.
                ReplaceNamingItem();
                // for update example of preview path
                SetExampleControl();
            }
            catch (Exception ex)
            {
                // Errors from either replace step end up here.
                Messages.ShowErrorMessageBox(string.Format(Resources.CanNotReplaceNamingMethodDueToError, GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        /// <summary>
        /// Remove selected naming item row.
        /// </summary>
        private void ButtonRemove_Click(object sender, EventArgs e)
        {
            // Removes the selected item from both the configuration list and the grid.
            try
            {
                // Must run before the row is removed, because it finds the item to remove through
                // the row's Tag at SelectedDataGridIndex.
                RemoveProjecNameItem();
                // Removing the row can change the selection, so the selection handler may update
                // SelectedDataGridIndex and the button states.
                RemoveNameItemRow();
                // activate control for edit
                SetControls(dgv.RowCount > 0);
                // The preview is recalculated from the shortened list; it goes blank when the list
                // becomes empty.
                SetExampleControl();
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Resources.UnableToRemoveTheNamingMethodDueToAnError, GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        /// <summary>
        /// Move selected naming item row up.
        /// </summary>
        private void ButtonUp_Click(object sender, EventArgs e)
        {
            // Moves the selected row and its list item one place up, then refreshes the preview,
            // because the order of items changes the example name.
            try
            {
                // Raises a wrapped exception when no cell is selected; that exception is shown
                // below.
                DgvRowUp();
                SetExampleControl();
            }
            catch (Exception ex)
            {
                // Only the message text is shown, since DgvRowUp has already added the class and
                // method context.
                Messages.ShowErrorMessageBox(ex.Message);
            }
        }

        /// <summary>
        ///  Move selected naming item row down.
        /// </summary>
        private void ButtonDown_Click(object sender, EventArgs e)
        {
            // Same as ButtonUp_Click, but the row moves one place down.
            try
            {
                // Does nothing on the last row.
                DgvRowDown();
                SetExampleControl();
            }
            catch (Exception ex)
            {
                // Shows the message that DgvRowDown already wrapped with context.
                Messages.ShowErrorMessageBox(ex.Message);
            }
        }

        /// <summary>
        /// Set edit control on selected datagride naming item vlaue
        /// </summary>
        private void DataGridName_SelectionChanged(object sender, EventArgs e)
        {
            // Keeps SelectedDataGridIndex in step with the grid and enables the row editing
            // buttons only while a row is selected.
            try
            {
                // 'datgagrid index' on the NameComboBox setter - don't turn off
                bool enabled = false;
                // A negative result is treated as no selection.
                SelectedDataGridIndex = VPCCore.Utils.GetSelectRowIndex(dgv);
                // Index 0 is a valid first row, so the test is >= 0, not > 0.
                if (SelectedDataGridIndex >= 0)
                    enabled = true;
                // --------------------------------------------------------------
                SetControls(enabled);
            }
            catch (Exception ex)
            {
                // This message box also gets DisplayName as its caption.
                Messages.ShowErrorMessageBox(string.Format(Resources.ErrorDuringSelectRow, GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message), DisplayName);
            }
        }

        /// <summary>
        /// Open replace value form.
        /// </summary>
        private void DataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Opens a modal dialog to edit the replace rules of the clicked row, and writes them
            // back only when the dialog returns OK.
            try
            {
                // Replace cell
                if (e.ColumnIndex != dgvReplaceButton.Index) return;
                // --------------------------------------------------------------------
                NamingItem nameItem = dgv.Rows[e.RowIndex].Tag as NamingItem;
                // Rows whose Tag is not a NamingItem are ignored.
                if (nameItem == null) return;
                // --------------------------------------------------------------------
                var replaceCtrl = new ReplaceControl(VPCCore, nameItem.ReplaceItems);
                // STANDARD FORM
                var sf = new StandardForm(VPCCore, replaceCtrl, true);
                // --------------------------------------------------------------------
                sf.FormIcon = IconManager.Configuration;
                // --------------------------------------------------------------------
                using (sf)
                {
                    // The dialog edits the row's ReplaceItems list through ReplaceControl; nothing
                    // is copied back unless the result is OK.
                    var result = sf.ShowDialog();
                    // Cancel or close leaves the item's ReplaceItems as they were, and the using
                    // block still disposes the form.
                    if (result != DialogResult.OK) return;
                    // -----------------------------------------------------------------
                    // refresh data
                    nameItem.ReplaceItems = replaceCtrl.GetValues() as System.Collections.Generic.List<ReplaceItem>;
                    // save propertie value from task
                    dgv.Rows[e.RowIndex].Tag = nameItem;
                    // -----------------------------------------------------------------                    
                    SetHeiglightDatagridCell(nameItem, e.RowIndex, dgvDateFormatColumn.Index);
                }
            }
            catch (Exception ex)
            {
                // Errors from the dialog or from highlighting are shown here.
                Messages.ShowErrorMessageBox(string.Format(Resources.ReplacingError, GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        /// <summary>
        /// Unselect datagridviwe rows.
        /// </summary>
        private void DataGridView_MouseDown(object sender, MouseEventArgs e)
        {
            // A click anywhere in the grid that is not on a cell, such as a header or the empty
            // area, clears the selection, which then disables the row editing buttons through the
            // selection handler.
            try
            {
                // HitTest reports what lies under the mouse position given in grid coordinates.
                var hit = this.dgv.HitTest(e.X, e.Y);
                // ----------------------------------------------------------
                if (hit.Type != DataGridViewHitTestType.Cell)
                    dgv.ClearSelection();
            }
            catch (Exception ex)
            {
                // The error box uses DisplayName as its caption.
                Messages.ShowErrorMessageBox(string.Format(Resources.ErrorDuringUnselectRows, GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message), DisplayName);
            }
        }

        /// <summary>
        /// Checkchanged EventHandler
        /// </summary>
        private void chbRenamePublishFile_CheckedChanged(object sender, EventArgs e)
        {
            // Writes straight into the live ConfigName, so the setting takes effect without Add or
            // Replace.
            ConfigName.RenameBeforePublishing = chbRenamePublishFile.Checked;
        }

        /// <summary>
        /// Gets the project name control by project name method.
        /// </summary>
        /// <returns>INamingExtension control</returns>
        /// <param name="selectedProjectNameMethod">Selected project name method.</param>
        private INamingExtension GetProjectNameControlByProjectNameMethod(NamingTypes selectedProjectNameMethod)
        {
            // Maps a naming type to its cached editor; any type without a case returns null.
            INamingExtension result = null;
            try
            {
                // select control for create project name 
                switch (selectedProjectNameMethod)
                {
                    case NamingTypes.ByCustomNaming:
                        result = CustomNameCtrl;
                        break;
                    case NamingTypes.ByNumberingScheme:
                        result = NumberingSchemeCtrl;
                        break;
                    case NamingTypes.ByVaultProperty:
                        result = PropertiesCtrl;
                        break;
                    case NamingTypes.ByEntityPropInstance:
                        result = EntityNameCtrl;
                        break;
                    case NamingTypes.ByInventorRaster:
                        result = InventorRasterCtrl;
                        break;
                    case NamingTypes.ByInventorDrawingSheet:
                        result = InventorDrawingSheetCtrl;
                        break;
                    case NamingTypes.ByEplan:
                        result = EplanNameCtrl;
                        break;
                }
                // May return null, which the combo box handler treats as having no editor.
                return result;
            }
            catch (Exception ex)
            {
                // Rethrown with class and method context so the combo box handler can show it.
                throw new Exception(string.Format("{0}/{1}:\r\n{2}", GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        /// <summary>
        /// Overload Method for add set dataSource and add row in grid
        /// Add row in datagrid.
        /// </summary>
        private void AddNameItemRow()
        {
            // The item is a copy of the editor's values; see GetNewNameItemByControls.
            NamingItem item = GetNewNameItemByControls();
            // Appended at the end of the list and of the grid, so the row index and the list index
            // stay equal.
            ConfigName.Name.Add(item);
            // Throws a wrapped exception, which ButtonAdd_Click then shows.
            AddRow(item);
            // activate control for edit
            SetControls(dgv.RowCount > 0);
            // Refreshes the preview so that it includes the new item.
            SetExampleControl();
        }

        /// <summary>
        /// Add naming item row.
        /// </summary>
        /// <param name="pni">Naming item.</param>
        private void AddRow(NamingItem pni)
        {
            // Builds a grid row for one item and appends it. The item itself is kept in the row's
            // Tag, which later drives Replace, Remove, moves and highlighting.
            try
            {
                // Row height comes from a shared utility value rather than the grid's default.
                DataGridViewRow row = new DataGridViewRow { Height = VPCCore.Utils.DataGridRowHeight };
                // Five text cells, one for each text column; values are set below by each column's
                // Index, not by position.
                row.Cells.Add(new DataGridViewTextBoxCell());
                row.Cells.Add(new DataGridViewTextBoxCell());
                row.Cells.Add(new DataGridViewTextBoxCell());
                row.Cells.Add(new DataGridViewTextBoxCell());
                row.Cells.Add(new DataGridViewTextBoxCell());
                // save pni in tag
                row.Tag = pni;
                // --------------------------------------------------------------------------
                // select by Property Mapping type
                row.Cells[dgvTypeColumn.Index].Value = pni.NamingType.GetDescription();
                // depending on Property Mapping
                switch (pni.NamingType)
                {
                    // Custom naming shows only its value; the other three columns stay empty.
                    case NamingTypes.ByCustomNaming:
                        UpdateRow(ref row, pni.CustomProjectName.Value, "", "", "");
                        break;
                    // Shows the scheme as text together with the entity class it belongs to.
                    case NamingTypes.ByNumberingScheme:
                        UpdateRow(ref row, pni.NumberingScheme.GetNamingInString, pni.NumberingScheme.EntityClassId.GetDescription(), "", "");
                        break;
                    case NamingTypes.ByVaultProperty:
                        // The date format column is filled only when the property's data type is
                        // Date; for any other type it stays empty.
                        UpdateRow(ref row, pni.PropertyProjectName.Property.ToString(), pni.PropertyProjectName.EntityClassId.GetDescription(), pni.PropertyProjectName.Property.DataType.GetDescription(), pni.PropertyProjectName.Property.DataType == PropertyTypes.Date ? pni.PropertyProjectName.DateFormat.ToString() : "");
                        break;
                    case NamingTypes.ByEntityPropInstance:
                        // A null PropertyValue is shown as an empty string; the date format is
                        // filled only for Date properties.
                        UpdateRow(ref row, pni.EntityName.PropertyValue == null ? "" : pni.EntityName.PropertyValue.ToString(), pni.EntityName.EntityItem.EntityClassId.GetDescription(), pni.EntityName.Property.DataType.GetDescription(), pni.EntityName.Property.DataType == PropertyTypes.Date ? pni.EntityName.DateFormat.ToString() : "");
                        break;
                    case NamingTypes.ByInventorRaster:
                        // The Inventor and Eplan types show only their ToString text.
                        UpdateRow(ref row, pni.InventorRasterName.ToString(), "", "", "");
                        break;
                    case NamingTypes.ByInventorDrawingSheet:
                        UpdateRow(ref row, pni.InventorDrawingSheetName.ToString(), "", "", "");
                        break;
                    case NamingTypes.ByEplan:
                        UpdateRow(ref row, pni.EplanName.ToString(), "", "", "");
                        break;
                }
                // add row in grid
                dgv.Rows.Add(row);
            }
            catch (Exception ex)
            {
                // Rethrown with context; UpdateValuesBySaveConfig and ButtonAdd_Click catch it.
                throw new Exception(string.Format(Resources.ErrorDuringAddOfNewNamingRow, GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        /// <summary>
        /// Update row in datagridview.
        /// </summary>
        private void UpdateRow(ref DataGridViewRow row, string value, string forEntity, string propertyDataType, string dateFormat)
        {
            // Each cell is found by its column Index, so the order of columns in the designer does
            // not matter here.
            row.Cells[dgvValueColumn.Index].Value = value;
            row.Cells[dgvForEntityColumn.Index].Value = forEntity;
            row.Cells[dgvPropertyDataTypeColumn.Index].Value = propertyDataType;
            row.Cells[dgvDateFormatColumn.Index].Value = dateFormat;
        }

        /// <summary>
        /// Replace naming item NTO list. 
        /// </summary>
        private void ReplaceNamingItem()
        {
            // Copies the selected row's item into ConfigName.Name at the same index. Example: with
            // row 2 selected, ConfigName.Name[2] becomes the Tag of row 2.
            try
            {
                // A negative index means nothing is selected, so the list stays unchanged.
                if (SelectedDataGridIndex < 0) return;
                // ----------------------------------------------------------------
                NamingItem pni = dgv.Rows[SelectedDataGridIndex].Tag as NamingItem;
                // Assigning by index would throw if the list were shorter than the grid; grid and
                // list are kept the same length by the add and remove paths.
                ConfigName.Name[SelectedDataGridIndex] = pni;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.ErrorDuringReplaceTheNamingRowFromTheList, GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        /// <summary>
        /// Replace selected naming item row.
        /// </summary>
        private void ReplaceNamingItemRow()
        {
            // Replaces the selected row's Tag and cells with a new item; ConfigName.Name is
            // updated separately by ReplaceNamingItem.
            NamingItem item;
            try
            {
                // Without a selection, neither the row nor the list is touched.
                if (SelectedDataGridIndex < 0) return;
                // ----------------------------------------------------------------
                NamingItem newItem = GetNewNameItemByControls();
                // get proj name item
                item = dgv.Rows[SelectedDataGridIndex].Tag as NamingItem;
                // The Tag read just before is overwritten right away, so the old item is left as
                // it was and only the row points to the new one.
                item = newItem;
                // save new proj. name item in row
                dgv.Rows[SelectedDataGridIndex].Tag = item;
                // change propertnames in row            
                dgv.Rows[SelectedDataGridIndex].Cells[dgvTypeColumn.Index].Value = item.NamingType.GetDescription();
                // Cells are written directly here instead of through UpdateRow; each case sets all
                // four text columns.
                switch (item.NamingType)
                {
                    case NamingTypes.ByCustomNaming:
                        dgv.Rows[SelectedDataGridIndex].Cells[dgvValueColumn.Index].Value = item.CustomProjectName.Value;
                        dgv.Rows[SelectedDataGridIndex].Cells[dgvForEntityColumn.Index].Value = "";
                        dgv.Rows[SelectedDataGridIndex].Cells[dgvPropertyDataTypeColumn.Index].Value = "";
                        dgv.Rows[SelectedDataGridIndex].Cells[dgvDateFormatColumn.Index].Value = "";
                        break;
                    case NamingTypes.ByNumberingScheme:
                        dgv.Rows[SelectedDataGridIndex].Cells[dgvValueColumn.Index].Value = item.NumberingScheme.GetNamingInString;
                        dgv.Rows[SelectedDataGridIndex].Cells[dgvForEntityColumn.Index].Value = item.NumberingScheme.EntityClassId.GetDescription();
                        dgv.Rows[SelectedDataGridIndex].Cells[dgvPropertyDataTypeColumn.Index].Value = "";
                        dgv.Rows[SelectedDataGridIndex].Cells[dgvDateFormatColumn.Index].Value = "";
                        break;
                    case NamingTypes.ByVaultProperty:
                        dgv.Rows[SelectedDataGridIndex].Cells[dgvValueColumn.Index].Value = item.PropertyProjectName.Property.ToString();
                        dgv.Rows[SelectedDataGridIndex].Cells[dgvForEntityColumn.Index].Value = item.PropertyProjectName.EntityClassId.GetDescription();
                        dgv.Rows[SelectedDataGridIndex].Cells[dgvPropertyDataTypeColumn.Index].Value = item.PropertyProjectName.Property.DataType.GetDescription();
                        // Here the date format is written whatever the property's data type is.
                        dgv.Rows[SelectedDataGridIndex].Cells[dgvDateFormatColumn.Index].Value = item.PropertyProjectName.DateFormat.ToString();
                        break;
                    case NamingTypes.ByEntityPropInstance:
                        dgv.Rows[SelectedDataGridIndex].Cells[dgvValueColumn.Index].Value = item.EntityName.PropertyValue;
                        dgv.Rows[SelectedDataGridIndex].Cells[dgvForEntityColumn.Index].Value = item.EntityName.EntityItem.EntityClassId.GetDescription();
                        dgv.Rows[SelectedDataGridIndex].Cells[dgvPropertyDataTypeColumn.Index].Value = item.EntityName.Property.DataType.GetDescription();
                        dgv.Rows[SelectedDataGridIndex].Cells[dgvDateFormatColumn.Index].Value = item.EntityName.DateFormat.ToString();
                        break;
                    case NamingTypes.ByInventorRaster:
                        dgv.Rows[SelectedDataGridIndex].Cells[dgvValueColumn.Index].Value = item.InventorRasterName.ToString();
                        dgv.Rows[SelectedDataGridIndex].Cells[dgvForEntityColumn.Index].Value = "";
                        dgv.Rows[SelectedDataGridIndex].Cells[dgvPropertyDataTypeColumn.Index].Value = "";
                        dgv.Rows[SelectedDataGridIndex].Cells[dgvDateFormatColumn.Index].Value = "";
                        break;
                    case NamingTypes.ByInventorDrawingSheet:
                        dgv.Rows[SelectedDataGridIndex].Cells[dgvValueColumn.Index].Value = item.InventorDrawingSheetName.ToString();
                        dgv.Rows[SelectedDataGridIndex].Cells[dgvForEntityColumn.Index].Value = "";
                        dgv.Rows[SelectedDataGridIndex].Cells[dgvPropertyDataTypeColumn.Index].Value = "";
                        dgv.Rows[SelectedDataGridIndex].Cells[dgvDateFormatColumn.Index].Value = "";
                        break;
                    case NamingTypes.ByEplan:
                        dgv.Rows[SelectedDataGridIndex].Cells[dgvValueColumn.Index].Value = item.EplanName.ToString();
                        dgv.Rows[SelectedDataGridIndex].Cells[dgvForEntityColumn.Index].Value = "";
                        dgv.Rows[SelectedDataGridIndex].Cells[dgvPropertyDataTypeColumn.Index].Value = "";
                        dgv.Rows[SelectedDataGridIndex].Cells[dgvDateFormatColumn.Index].Value = "";
                        break;
                }

                // Redraws the grid so that the changed cells show at once.
                dgv.Refresh();
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.ErrorDuringReplaceTheNamingRow, GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        /// <summary>
        /// Remove naming item NTO list. 
        /// </summary>
        private void RemoveProjecNameItem()
        {
            // Removes the selected row's item from ConfigName.Name, while the grid row is still in
            // place.
            try
            {
                // No selection means nothing is removed.
                if (SelectedDataGridIndex < 0) return;
                NamingItem item = dgv.Rows[SelectedDataGridIndex].Tag as NamingItem;
                // List.Remove uses Equals and removes only the first match; a missing item leaves
                // the list unchanged.
                ConfigName.Name.Remove(item);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.ErrorDuringRemoveTheNamingRowFromTheList, GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        /// <summary>
        /// Remove selected naming item row.
        /// </summary>
        private void RemoveNameItemRow()
        {
            try
            {
                // Shares the selection guard with RemoveProjecNameItem, so both either act
                // together or do nothing.
                if (SelectedDataGridIndex < 0) return;
                // Must follow the list removal, because after this the index refers to the next
                // row.
                dgv.Rows.RemoveAt(SelectedDataGridIndex);
                dgv.Refresh();
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.ErrorDuringRemoveTheNamingRow, GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        /// <summary>
        /// Move one item up in dgv
        /// </summary>
        internal void DgvRowUp()
        {
            // Moves the selected row and its list item one place up together, then selects the
            // same column in the moved row.
            try
            {
                // Uses the first selected cell; with no selection this throws, and the throw is
                // wrapped below. The Up button is disabled while nothing is selected.
                int rIndex = dgv.SelectedCells[0].OwningRow.Index;
                // The top row cannot move up.
                if (rIndex == 0) return;
                // -----------------------------------------------------------
                int cIndex = dgv.SelectedCells[0].OwningColumn.Index;
                // The row is removed and reinserted as the same object, so its Tag and cell values
                // go with it.
                var rows = dgv.Rows;
                // row for move
                var row = rows[rIndex];
                // mapping item for move
                NamingItem itemEntityProp = row.Tag as NamingItem;
                // remove selected
                rows.Remove(row);
                // Removal is by value, which relies on the list holding the row's Tag.
                ConfigName.Name.Remove(itemEntityProp);
                // insert selected
                rows.Insert(rIndex - 1, row);
                // Example: with rIndex 3, the row and its item are removed and both are inserted
                // at 2, and the former index 2 becomes 3.
                ConfigName.Name.Insert(rIndex - 1, itemEntityProp);
                // select new position
                dgv.ClearSelection();
                // Reselects the moved row, so repeated clicks keep moving the same item.
                dgv.Rows[rIndex - 1].Cells[cIndex].Selected = true;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.UnableToMoveTheNamingMethodUpwardsDueToAnError, GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        /// <summary>
        /// Move one item down in dgv
        /// </summary>
        internal void DgvRowDown()
        {
            // Mirror of DgvRowUp: the row and its list item move one place down.
            try
            {
                // Needed to detect the last row.
                int rCount = dgv.Rows.Count;
                // This throws when no cell is selected; the Down button is normally disabled then.
                int rIndex = dgv.SelectedCells[0].OwningRow.Index;
                // Example: with 4 rows and rIndex 3 the row is already last, so nothing changes.
                if (rIndex == rCount - 1) return;
                // -----------------------------------------------------------
                int cIndex = dgv.SelectedCells[0].OwningColumn.Index;
                // The same row object is reinserted, so its Tag goes with it.
                var rows = dgv.Rows;
                // row for move
                var row = rows[rIndex];
                // mapping item for move
                NamingItem itemEntityProp = row.Tag as NamingItem;
                // remove selected
                rows.Remove(row);
                // After removal the list is one shorter, so inserting at rIndex + 1 puts the item
                // after its former next neighbour.
                ConfigName.Name.Remove(itemEntityProp);
                // insert selected
                rows.Insert(rIndex + 1, row);
                // Example: with rIndex 1 in 4 items, removal leaves 3, and inserting at 2 moves
                // the item past the one that was at index 2.
                ConfigName.Name.Insert(rIndex + 1, itemEntityProp);
                // select new position
                dgv.ClearSelection();
                // Selects the moved row in the same column.
                dgv.Rows[rIndex + 1].Cells[cIndex].Selected = true;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.UnableToMoveTheNamingMethodDownDueToAnError, GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        /// <summary>
        /// Set heiglight cells
        /// </summary>
        private void SetHeiglightDatagridCells()
        {
            // Bolds the date format cell of every row whose item has replace rules.
            try
            {
                // Walks every row and reads each row's Tag.
                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    NamingItem item = dgv.Rows[i].Tag as NamingItem;
                    // Always marks the date format column.
                    SetHeiglightDatagridCell(item, i, dgvDateFormatColumn.Index);
                }
            }
            catch (Exception ex)
            {
                // An error stops the loop and is shown; rows after the failing one keep their
                // current font.
                Messages.ShowErrorMessageBox(string.Format(Resources.ErrorDuringHighlightingsCells, GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        /// <summary>
        /// Method for heiglight cells
        /// </summary>
        /// <param name="mapEntityProp">Mapping entity property.</param>
        /// <param name="rowIndex">Index of the row.</param>
        /// <param name="columnIndex">Index of the column.</param>
        private void SetHeiglightDatagridCell(NamingItem mapEntityProp, int rowIndex, int columnIndex)
        {
            // Starts from the default control font, so a row whose rules were all removed goes
            // back to normal.
            Font fBold = DefaultFont;
            // A null item or a null ReplaceItems list throws here and is rethrown below with
            // context.
            try
            {
                // decorate cell
                if (mapEntityProp.ReplaceItems.Any())
                    fBold = new Font(Font.Name, Font.Size, FontStyle.Bold);
                // -------------------------------------------------------------------------
                dgv.Rows[rowIndex].Cells[columnIndex].Style.Font = fBold;
            }
            catch (Exception ex)
            {
                // Callers either show this message or pass it on.
                throw new Exception(string.Format(Resources.ErrorDuringFontChangeWhenCellIsHeightened, GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        /// <summary>
        /// Getting values.
        /// </summary>
        /// <returns>Output data.</returns>
        public sealed override object GetValues()
        {
            try
            {
                // Returns the live Namings instance, not a copy, so the caller sees every change
                // made so far.
                return ConfigName;
            }
            catch (Exception ex)
            {
                // The message includes DisplayName and the method context.
                throw new Exception(string.Format(Resources.CommonControls_UnableGetValues, DisplayName, GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        /// <summary>
        /// Update project name control with changes.
        /// </summary>
        private void UpdateProjectNameValue()
        {
        }

        /// <summary>
        /// Checks, if setup is valid.
        /// </summary>
        /// <returns>Bool value.</returns>
        public sealed override bool ValidateValues()
        {
            try
            {
                // Every setup passes validation, including an empty list of naming items.
                return true;
            }
            catch (Exception ex)
            {
                // The message includes DisplayName and the method context.
                throw new Exception(string.Format(Resources.CommonControls_UnableValidateValues, GetType().Name, MethodBase.GetCurrentMethod().Name, DisplayName, ex.Message));
            }
        }

        /// <summary>
        /// Gets the size of the UserControl.
        /// </summary>
        /// <returns>Size of UserControl.</returns>
        public sealed override Size GetControlSize()
        {
            // Fixed size in pixels, for whatever hosts this control.
            return new Size(600, 450);
        }

        /// <summary>
        /// Set the texts in the form.
        /// </summary>
        private void SetTextInForm()
        {
            try
            {
                // The tooltip is shared through VPCCore.
                VPCCore.ToolTips.SetToolTip(cbVaultEntitiesItems, Resources.ChooseTheNamingsMethod);
                // ------------------------------------------------------------
                // BUTTONs
                btnAdd.Image = Resources.AddNamingRowImage;
                // The same image assignment and centring pattern repeats for each row editing
                // button.
                btnAdd.ImageAlign = ContentAlignment.MiddleCenter;
                // Each button gets its own tooltip text.
                VPCCore.ToolTips.SetToolTip(btnAdd, Resources.AddANamingItem);
                // --
                btnReplace.Image = Resources.ReplaceNamingRowImage;
                btnReplace.ImageAlign = ContentAlignment.MiddleCenter;
                VPCCore.ToolTips.SetToolTip(btnReplace, Resources.ReplaceTheSelectedNamingItem);
                // --
                btnRemove.Image = Resources.RemoveNamingRowImage;
                btnRemove.ImageAlign = ContentAlignment.MiddleCenter;
                // Remove gets its tooltip here as well.
                VPCCore.ToolTips.SetToolTip(btnRemove, Resources.RemoveTheSelectedNamingItem);
                // -
                btnDown.Image = IconManager.ArrowDownImage;
                btnDown.ImageAlign = ContentAlignment.MiddleCenter;
                // The arrow images come from IconManager, not from Resources.
                VPCCore.ToolTips.SetToolTip(btnDown, Resources.MoveTheSelectedNamingItemDown);
                // -
                btnUp.Image = IconManager.ArrowUpImage;
                btnUp.ImageAlign = ContentAlignment.MiddleCenter;
                // Up gets its tooltip here as well.
                VPCCore.ToolTips.SetToolTip(btnUp, Resources.MoveTheSelectedNamingItemUp);
                // ------------------------------------------------------------
                lbExampleName1.Text = Resources.NamingExample;
                // Cleared here; SetExampleControl later fills it when there are items.
                lbExampleName2.Text = "";
            }
            catch (Exception ex)
            {
                // Rethrown, so InitializeComponents shows it.
                throw new Exception(string.Format(Resources.ErrorWhileSettingTextsInThe, GetType().Name, MethodBase.GetCurrentMethod().Name, DisplayName, ex.Message));
            }
        }

        /// <summary>
        /// Set off some of the controls that modify the Datagridview
        /// depending on whether or not there are rows
        /// if there are no rows, this part of the controls is off
        /// and vice versa if there are naming rows, they are turned on
        /// </summary>
        /// <param name="enable">If the control should be enabled.</param>
        private void SetControls(bool enable)
        {
            // Enables or disables the row editing buttons together; the Add button is never
            // changed here.
            try
            {
                // Callers pass whether rows exist, or whether a row is selected.
                btnReplace.Enabled = enable;
                btnRemove.Enabled = enable;
                btnUp.Enabled = enable;
                // Down follows the same rule as the other three.
                btnDown.Enabled = enable;
            }
            catch (Exception ex)
            {
                // Wrapped, so each caller's catch reports it.
                throw new Exception(string.Format(Resources.ErrorTurningOnOffControlsDependingOnNumberOfNamingItems, GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        /// <summary>
        /// Update visbility of the project name example control and Update Example Path Preview .
        /// </summary>
        private void SetExampleControl()
        {
            // Shows the example name only when there is at least one item; otherwise the caption
            // label is hidden too.
            try
            {
                // Cleared first, so an empty list leaves no stale example text.
                lbExampleName2.Text = string.Empty;
                // Checks for null before calling Any, so a missing configuration is treated like
                // an empty one.
                if ((ConfigName != null) && ConfigName.Name.Any())
                {
                    // The example text is produced by Namings itself, from its current items.
                    lbExampleName2.Text = ConfigName.ExampleName;
                }
                // -----------------------------------------------
                lbExampleName1.Visible = (!string.IsNullOrEmpty(lbExampleName2.Text)) ? true : false;
            }
            catch (Exception ex)
            {
                // Rethrown; each calling handler reports it.
                throw new Exception(string.Format(Resources.ErrorDuringUpdatingProjectNamingPreviewExample, GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        /// <summary>
        /// Gets the new name item by controls.
        /// </summary>
        /// <returns></returns>
        private NamingItem GetNewNameItemByControls()
        {
            // Builds a new NamingItem from the editor shown now; a naming type with no case below
            // yields an item with only NamingType set.
            NamingItem result = new NamingItem();
            try
            {
                // The type comes from the combo box selection, which also decided which editor is
                // shown.
                result.NamingType = SelectedProjectNameType;
                // Each case casts the editor's values to the type that matches and clones them, so
                // later edits in the editor do not change items already stored.
                switch (SelectedProjectNameType)
                {
                    case NamingTypes.ByCustomNaming:
                        // A null editor or a failed cast throws here, and the error is wrapped
                        // below.
                        CustomNamingItem cni = SelectedProjectNameTypeControl.GetValues as CustomNamingItem;
                        result.CustomProjectName = cni.Clone() as CustomNamingItem;
                        break;
                    case NamingTypes.ByNumberingScheme:
                        // The same cast-and-clone step as above, for a numbering scheme.
                        NumberingSchemeNamingItem ni = SelectedProjectNameTypeControl.GetValues as NumberingSchemeNamingItem;
                        result.NumberingScheme = ni.Clone() as NumberingSchemeNamingItem;
                        break;
                    case NamingTypes.ByVaultProperty:
                        // The cloned property item carries the entity class and date format that
                        // the grid later shows.
                        PropertyNamingItem pni = SelectedProjectNameTypeControl.GetValues as PropertyNamingItem;
                        result.PropertyProjectName = pni.Clone() as PropertyNamingItem;
                        break;
                    case NamingTypes.ByEntityPropInstance:
                        // An entity naming item is cloned in the same way.
                        EntityNamingItem eni = SelectedProjectNameTypeControl.GetValues as EntityNamingItem;
                        result.EntityName = eni.Clone() as EntityNamingItem;
                        break;
                    case NamingTypes.ByInventorRaster:
                        // The two Inventor item types follow the same pattern.
                        InventorRasterNamingItem irni = SelectedProjectNameTypeControl.GetValues as InventorRasterNamingItem;
                        result.InventorRasterName = irni.Clone() as InventorRasterNamingItem;
                        break;
                    case NamingTypes.ByInventorDrawingSheet:
                        InventorDrawingSheetNamingItem idsni = SelectedProjectNameTypeControl.GetValues as InventorDrawingSheetNamingItem;
                        result.InventorDrawingSheetName = idsni.Clone() as InventorDrawingSheetNamingItem;
                        break;
                    case NamingTypes.ByEplan:
                        // Eplan naming follows the same cast-and-clone pattern.
                        EplanNamingItem eeni = SelectedProjectNameTypeControl.GetValues as EplanNamingItem;
                        result.EplanName = eeni.Clone() as EplanNamingItem;
                        break;
                }
                // The caller stores this item in both the grid row's Tag and ConfigName.Name.
                return result;
            }
            catch (Exception ex)
            {
                // Wrapped with context for the Add or Replace handler that called it.
                throw new Exception(string.Format(Resources.CanNotGetTheValueOfTheDettingFromTheControl, GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }
    }
}
