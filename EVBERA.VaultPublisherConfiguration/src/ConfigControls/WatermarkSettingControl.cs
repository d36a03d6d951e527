/*
 * Shows the watermark definitions of one WatermarkConfiguration in a five-column grid and lets the
 * user add, edit, remove or enable them. The constructor copies the stored entries into
 * WatermarkConfigs and into grid rows. Add and Edit open a WatermarksDefinitionControl in a modal
 * StandardForm and, on OK, change both the list and the grid. The Enable check box writes straight
 * into the tagged configuration object. GetValues puts the working list back onto Config. Grid
 * events for rows added, rows removed and selection changed drive the Enabled state of the Edit
 * and Remove buttons.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.Enums;
using EVBERA.VaultPublisherConfiguration.Forms;
using EVBERA.VaultPublisherConfiguration.Interfaces;
using EVBERA.VaultPublisherConfiguration.Properties;

namespace EVBERA.VaultPublisherConfiguration.ConfigControls
{
    /// <summary>
    /// Settings panel listing watermark definitions in a grid. Each row's Tag holds the same
    /// configuration object that is stored in WatermarkConfigs, and edit, toggle and remove read
    /// the object back from the Tag.
    /// </summary>
    public class WatermarkSettingControl : BaseConfigControl
    {
        private System.ComponentModel.IContainer components;
        private DataGridView dgv;
        private GroupBox gbCustomApplications;
        private Button btnRemove;
        private Button btnEdit;
        private Button btnAdd;
        private DataGridViewCheckBoxColumn dgvEnableColumn;
        private DataGridViewTextBoxColumn dgvWatermarkTypeColumn;
        private DataGridViewTextBoxColumn dgvWatermarkValueColumn;
        private DataGridViewTextBoxColumn dgvWatermarkLocationColumn;
        private DataGridViewTextBoxColumn dgvPaperFormatColumn;

        #region Propeties

        /// <summary>
        /// Set once in the constructor and never replaced. UpdateValuesBySaveConfig reads its
        /// entries, each definition dialog receives it, and GetValues writes the working list onto
        /// it.
        /// </summary>
        private WatermarkConfiguration Config { get; }
        internal string GroupBoxText { get; set; }

        /// <summary>
        /// Working list handed back by GetValues. It must stay in step with the grid rows: every
        /// add, replace and remove touches both.
        /// </summary>
        private List<BaseWatermarkConfiguration> WatermarkConfigs { get; set; }

        #endregion

        /// <summary>
        /// Config and EntityClassId are assigned before anything else, because
        /// UpdateValuesBySaveConfig reads Config at the end of the constructor.
        /// </summary>
        public WatermarkSettingControl(PublisherConfigurationCore vpcCore, Enums.EntityClassIds entityClassId, WatermarkConfiguration config) : base(vpcCore)
        {
            Config = config;
            EntityClassId = entityClassId;
            InitializeComponents();
            // Runs after InitializeComponents so the grid and the list exist. It appends without
            // clearing, so calling it again would duplicate every row.
            UpdateValuesBySaveConfig();
        }

        /// <summary>
        /// Wraps the designer's InitializeComponent so that a failure shows a message box instead
        /// of throwing, and construction continues. If the designer code throws, DisplayName has
        /// not been assigned yet, so the message shows whatever value the base control holds.
        /// </summary>
        private void InitializeComponents()
        {
            try
            {
                InitializeComponent();
                DisplayName = Resources.WatermarkSettings;
                BaseControl = this;
                // Created only after InitializeComponent succeeds. If the designer code throws,
                // the list stays null and later uses of it fail inside their own error handlers.
                WatermarkConfigs = new List<BaseWatermarkConfiguration>();
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Resources.CommonControls_InitializeComponents, DisplayName, ex.Message));
            }
        }

        /// <summary>
        /// Each entry is added to the list before its row is built. If AddDataGridRow throws for an
        /// entry, ForEach stops there: that entry is in the list without a row, later entries are
        /// skipped, and the error is shown instead of thrown.
        /// </summary>
        public sealed override void UpdateValuesBySaveConfig()
        {
            try
            {
                // A null Config or a null list simply leaves the grid empty.
                Config?.WatermarkConfigurations?.ForEach(wc =>
                {
                    WatermarkConfigs.Add(wc);
                    AddDataGridRow(wc);
                });

            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Resources.CommonControls_UpdateValuesBySaveConfig, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, DisplayName, ex.Message));
            }
        }

        /// <summary>
        /// A null Config makes the assignment throw. The error is wrapped and rethrown, not shown,
        /// so the caller has to handle it.
        /// </summary>
        public sealed override object GetValues()
        {
            try
            {
                // Replaces the list on the same Config object passed to the constructor, so the
                // caller's object is changed as well as returned.
                Config.WatermarkConfigurations = WatermarkConfigs;
                return Config;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.CommonControls_UnableGetValues, DisplayName, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        public sealed override bool ValidateValues()
        {
            try
            {
                // Cleared first so results from an earlier validation run do not count.
                ResultItems.Clear();

                WatermarkConfigs.ForEach(a =>
                {
                });

                // Valid only when no result item has a Result above zero.
                return !ResultItems.Exists(ri => ri.Result > 0);
            }
            catch (Exception ex)
            {
                // Validation errors are rethrown to the caller, unlike load errors, which are only
                // displayed.
                throw new Exception(string.Format(Resources.CommonControls_UnableValidateValues, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, DisplayName, ex.Message));
            }
        }

        /// <summary>
        /// Wired to the Load event, so it runs after the constructor has already filled the rows.
        /// RowsAdded will have enabled Edit and Remove while those rows were added, and this resets
        /// them until the user picks a row.
        /// </summary>
        private void LoadControl(object sender, EventArgs e)
        {
            try
            {
                SetTextInControl();
                // No row starts selected, so Edit and Remove begin disabled.
                dgv.ClearSelection();
                SetControls(false);
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Resources.LoadErrorOfControl, DisplayName, ex.Message), DisplayName);
            }
        }

        private void ButtonAdd_Click(object sender, EventArgs e)
        {
            try
            {
                AddWatermarkConfig();
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(ex.Message);
            }
        }

        private void ButtonEdit_Click(object sender, EventArgs e)
        {
            try
            {
                EditWatermarkConfig();
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(ex.Message);
            }
        }

        /// <summary>
        /// RemoveWatermarkConfig rethrows its own errors, and they are displayed here.
        /// </summary>
        private void ButtonRemove_Click(object sender, EventArgs e)
        {
            try
            {
                RemoveWatermarkConfig();
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(ex.Message);
            }
        }

        /// <summary>
        /// Wired to CellDoubleClick. The event arguments are ignored: EditWatermarkConfig works on
        /// the row found by GetSelectRowIndex, not on the clicked cell. Afterwards the buttons are
        /// enabled whenever the grid has any rows, even if nothing is selected.
        /// </summary>
        private void DataGridView_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                EditWatermarkConfig();
                SetControls(dgv.RowCount > 0);
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(ex.Message);
            }
        }

        /// <summary>
        /// Enables Edit and Remove as soon as at least one row exists, whether or not one is
        /// selected. SelectionChanged can override this later.
        /// </summary>
        private void DataGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                SetControls(dgv.RowCount > 0);
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(ex.Message);
            }
        }

        /// <summary>
        /// Removing the last row leaves RowCount at 0, which disables Edit and Remove.
        /// </summary>
        private void DataGridView_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            try
            {
                SetControls(dgv.RowCount > 0);
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(ex.Message);
            }
        }

        /// <summary>
        /// This event fires as soon as the checkbox is clicked. The edit is committed at once, so
        /// the next click raises this event again, and the state is written to Value and to the
        /// configuration right away.
        /// </summary>
        private void DataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Stays false unless the committed cell value is exactly true.
            var check = false;

            try
            {
                var curCell = dgv.CurrentCell;

                // Only the Enable column matters here. Every other column is read-only.
                if (curCell.ColumnIndex != dgvEnableColumn.Index)
                    return;

                if (dgv.IsCurrentCellDirty)
                    dgv.CommitEdit(DataGridViewDataErrorContexts.Commit);

                // A null or non-true pending value counts as unchecked.
                if (dgv.Rows[curCell.RowIndex].Cells[curCell.ColumnIndex].EditedFormattedValue != null && dgv.Rows[curCell.RowIndex].Cells[curCell.ColumnIndex].EditedFormattedValue.Equals(true))
                    check = true;

                // Rows whose Tag is not a watermark configuration are left unchanged after the
                // commit.
                if (!(dgv.Rows[curCell.RowIndex].Tag is BaseWatermarkConfiguration wc)) return;

                if (curCell.ColumnIndex == dgvEnableColumn.Index)
                    wc.Enable = check;

                // The cell value is written back explicitly, so the grid and wc.Enable agree even
                // when the pending value was null.
                dgv.Rows[curCell.RowIndex].Cells[curCell.ColumnIndex].Value = check;
                // Enabled rows use the highlight colour, and disabled rows blend with the grid
                // background.
                dgv.Rows[curCell.RowIndex].DefaultCellStyle.BackColor = wc.Enable ? VPCCore.Utils.SelectedDataGridViewRow : dgv.BackgroundColor;
                SetControls(dgv.RowCount > 0);
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Resources.CustomApplicationProcessesSettingControl_ErrorDuringModifyCheckedValueForPublishingConfiguration, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        private void DataGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // A click on headers or on empty grid space clears the selection. SelectionChanged
                // then disables Edit and Remove.
                if (dgv.HitTest(e.X, e.Y).Type != DataGridViewHitTestType.Cell)
                    dgv.ClearSelection();
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Resources.ErrorDuringUnselectRows, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message), DisplayName);
            }
        }

        private void DataGridView_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // A negative index means no row is selected.
                var rowSelected = VPCCore.Utils.GetSelectRowIndex(dgv) >= 0;
                SetControls(rowSelected);
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Resources.ErrorDuringSelectRow, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message), DisplayName);
            }
        }

        /// <summary>
        /// Uses the same dialog flow as editing, but without an existing configuration. The new
        /// entry always gets a fresh id and goes to the end of both the list and the grid.
        /// </summary>
        private void AddWatermarkConfig()
        {
            try
            {
                // A null configuration opens the definition dialog for a new watermark.
                var control = new WatermarksDefinitionControl(VPCCore,  Config, EntityClassId, null);

                // The using declaration disposes the form when the method returns, whichever path
                // it takes.
                using var frm = new StandardForm(VPCCore, control, true){ FormIcon = IconManager.Configuration };

                // Cancel, or any other result than OK, leaves the list and the grid untouched.
                if (frm.ShowDialog() != DialogResult.OK) return;
                
                // If the dialog yields nothing usable, neither the list nor the grid changes.
                if (!(control.GetValues() is BaseWatermarkConfiguration wc)) return;

                // The id is one above the current maximum. With ids {0, 3, 5} the next is 6. After
                // removing 5 the next is 4, so the top id can be reused.
                wc.Id = GetNewConfigId();
                // The list is updated before the grid. If AddDataGridRow then throws, the entry
                // stays in the list without a visible row, and the catch below shows the error.
                WatermarkConfigs.Add(wc);
                AddDataGridRow(wc);
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Resources.CustomApplicationProcessesSettingControl_AddingCustomApplicationError, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        /// <summary>
        /// Builds the row in full before adding it, so RowsAdded fires once with a finished row.
        /// Errors are wrapped and rethrown, and each caller either shows them or lets them
        /// propagate.
        /// </summary>
        private void AddDataGridRow(BaseWatermarkConfiguration wc)
        {
            try
            {
                // The configuration goes into the Tag at creation, which is why every row added
                // here can be found again by the toggle, edit and remove code.
                var row = new DataGridViewRow { Height = VPCCore.Utils.DataGridRowHeight, Tag = wc };
                // Five cells in the same order as the grid's columns. UpdateRow fills them by
                // column index.
                row.Cells.Add(new DataGridViewCheckBoxCell());
                row.Cells.Add(new DataGridViewTextBoxCell());
                row.Cells.Add(new DataGridViewTextBoxCell());
                row.Cells.Add(new DataGridViewTextBoxCell());
                row.Cells.Add(new DataGridViewTextBoxCell());
                // The value cell depends on WatermarkType. A text watermark shows the ExampleName
                // of its text settings, and a picture watermark shows its file name. In both cases
                // the paper-format cell shows the format only when EnableSpecificFormatSettings is
                // true, and the fixed text otherwise. The switch has no default branch, so any
                // value not listed also leaves the cells empty.
                switch (wc.WatermarkType)
                {
                    case WatermarkTypes.Text:
                        // The cast relies on Text-type entries being WatermarkTextConfiguration
                        // instances. A mismatch throws and is rethrown with the row-add message.
                        UpdateRow(ref row, wc.Enable, wc.WatermarkType.GetDescription(), ((WatermarkTextConfiguration)wc).WatermarkTextSettings.ExampleName, wc.LocationType.GetDescription(), wc.EnableSpecificFormatSettings ? wc.Format.ToString() : "Specific format is disabled");
                        break;
                    case WatermarkTypes.Picture:
                        UpdateRow(ref row, wc.Enable, wc.WatermarkType.GetDescription(), ((WatermarkPictureConfiguration)wc).PictureFileName, wc.LocationType.GetDescription(), wc.EnableSpecificFormatSettings ? wc.Format.ToString() : "Specific format is disabled");
                        break;
                    // NA entries still get a row, but its cells are left empty.
                    case WatermarkTypes.NA:
                        break;
                }

                // Uses the same colour rule as the check-box toggle and UpdateDataGridRow, so a
                // row's colour always reflects its Enable flag.
                row.DefaultCellStyle.BackColor = wc.Enable ? VPCCore.Utils.SelectedDataGridViewRow : dgv.BackgroundColor;
                dgv.Rows.Add(row);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.CommonControls_AddNewRowToDataGridError, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        /// <summary>
        /// Each value goes into the cell of its column by index, so the argument order decides what
        /// appears in each column. Enable is a bool for the check-box cell, and the other four are
        /// display strings.
        /// </summary>
        private void UpdateRow(ref DataGridViewRow row, bool enable, string watermarkType, string value, string location, string paperFormat)
        {
            row.Cells[dgvEnableColumn.Index].Value = enable;
            row.Cells[dgvWatermarkTypeColumn.Index].Value = watermarkType;
            row.Cells[dgvWatermarkValueColumn.Index].Value = value;
            row.Cells[dgvWatermarkLocationColumn.Index].Value = location;
            row.Cells[dgvPaperFormatColumn.Index].Value = paperFormat;
        }

        /// <summary>
        /// Replaces the selected entry with the object that the dialog returns, instead of changing
        /// the old one in place. The grid row and the list entry are both switched to the new
        /// object.
        /// </summary>
        private void EditWatermarkConfig()
        {
            try
            {
                var selIndex = VPCCore.Utils.GetSelectRowIndex(dgv);

                // Does nothing when no row is selected or the selected row's Tag holds no
                // watermark configuration.
                if (selIndex < 0 || !(dgv.Rows[selIndex].Tag is BaseWatermarkConfiguration wc)) return;
                // The selected configuration is handed to the dialog, unlike Add, which passes
                // null.
                var control = new WatermarksDefinitionControl(VPCCore, Config, EntityClassId, wc);

                using var frm = new StandardForm(VPCCore, control, true) { FormIcon = IconManager.Configuration };

                if (frm.ShowDialog() != DialogResult.OK) return;

                // When the dialog returns OK but no watermark configuration, the old entry stays
                // as it is.
                if (!(control.GetValues() is BaseWatermarkConfiguration newWc)) return;

                // The original id is kept so UpdateListOfCustomApplications can find the entry
                // being replaced.
                newWc.Id = wc.Id;
                // The grid is updated before the list. If the list lookup then fails, the row
                // already shows the new object while the list still holds the old one, and the
                // error is displayed.
                UpdateDataGridRow(newWc, selIndex);
                UpdateListOfCustomApplications(newWc);
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Resources.CustomApplicationProcessesSettingControl_EditingCustomApplictionError, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }


        /// <summary>
        /// Takes the interface, but the value, location and paper-format cells are only rewritten
        /// for BaseWatermarkConfiguration objects. Any other implementation keeps the old text in
        /// those three cells. Errors carry the row index in the rethrown message.
        /// </summary>
        private void UpdateDataGridRow(IWatermarkConfiguration wc, int index)
        {
            try
            {
                // The Tag is swapped to the new object so later toggles and removals act on the
                // edited configuration.
                dgv.Rows[index].Tag = wc;
                dgv.Rows[index].Cells[dgvEnableColumn.Index].Value = wc.Enable;
                dgv.Rows[index].Cells[dgvWatermarkTypeColumn.Index].Value = wc.WatermarkType.GetDescription();
                if (wc is BaseWatermarkConfiguration bwc)
                {
                    // Chosen by runtime type rather than by WatermarkType. A
                    // WatermarkPictureConfiguration shows PictureFileName, and an object of
                    // neither type gives null, which leaves the cell blank.
                    dgv.Rows[index].Cells[dgvWatermarkValueColumn.Index].Value = bwc is WatermarkTextConfiguration tc ? tc.WatermarkTextSettings.ExampleName : (bwc as WatermarkPictureConfiguration)?.PictureFileName;
                    dgv.Rows[index].Cells[dgvWatermarkLocationColumn.Index].Value = bwc.LocationType.GetDescription();
                    dgv.Rows[index].Cells[dgvPaperFormatColumn.Index].Value = bwc.EnableSpecificFormatSettings ? bwc.Format.ToString() : "Specific format is disabled";
                }
                dgv.Rows[index].DefaultCellStyle.BackColor = wc.Enable ? VPCCore.Utils.SelectedDataGridViewRow : dgv.BackgroundColor;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.CustomApplicationProcessesSettingControl_UnableUpdateDataGridRow, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, index, ex.Message));
            }
        }

        private void UpdateListOfCustomApplications(BaseWatermarkConfiguration wc)
        {
            try
            {
                // An id with no match gives -1, and the indexer then throws. The first matching
                // entry is the one replaced.
                var index = WatermarkConfigs.FindIndex(a => a.Id.Equals(wc.Id));
                WatermarkConfigs[index] = wc;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.CustomApplicationProcessesSettingControl_UnableUpdateListOfCustomApplications, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, DisplayName, ex.Message));
            }
        }

        private void RemoveWatermarkConfig()
        {
            try
            {
                // With FullRowSelect and MultiSelect off, the selected cells belong to a single
                // row.
                foreach (DataGridViewCell cell in dgv.SelectedCells)
                {
                    // Skips cells with no row, for example header cells, and cells that are no
                    // longer selected.
                    if (cell.RowIndex < 0 || !cell.Selected) continue;
                    if (!(dgv.Rows[cell.RowIndex].Tag is BaseWatermarkConfiguration wc)) continue;
                    // Removing the row raises RowsRemoved, which disables Edit and Remove when the
                    // grid becomes empty.
                    dgv.Rows.RemoveAt(cell.RowIndex);
                    // Removal is by reference. The Tag and the list hold the same instance because
                    // they are always added or replaced together.
                    WatermarkConfigs.Remove(wc);
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.CustomApplicationProcessesSettingControl_UnableRemoveCustomApplicationConfiguration, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        /// <summary>
        /// Scans every entry, including those loaded from the saved configuration. For example,
        /// loaded ids {2, 7} give 8 for the next added watermark.
        /// </summary>
        private int GetNewConfigId()
        {
            // Starting at -1 makes the first id 0 when the list is empty.
            var retval = -1;

            WatermarkConfigs.ForEach(w =>
            {
                if (w.Id > retval)
                    retval = w.Id;
            });

            // The prefix increment returns the maximum plus one.
            return ++retval;
        }

        /// <summary>
        /// Only Edit and Remove follow the selection. Add is always available.
        /// </summary>
        private void SetControls(bool enable)
        {
            try
            {
                btnRemove.Enabled = enable;
                btnEdit.Enabled = enable;
            }
            catch (Exception ex)
            {
                // Callers inside event handlers catch this and show it. LoadControl shows it under
                // the load error message.
                throw new Exception(string.Format(Resources.ErrorWhenEnablingOrDisablingControls, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        /// <summary>
        /// Sets only tooltips. The button captions and column headers come from the resource file
        /// in InitializeComponent. Called from LoadControl, so it runs once when the control loads.
        /// </summary>
        private void SetTextInControl()
        {
            try
            {
                VPCCore.ToolTips.SetToolTip(btnAdd, Resources.AddWatermarkSetting);
                VPCCore.ToolTips.SetToolTip(btnEdit, Resources.EditSelectedWatermarkSetting);
                VPCCore.ToolTips.SetToolTip(btnRemove, Resources.RemoveSelectedWatermarkSetting);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.ErrorWhileSettingTextsInThe, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, DisplayName, ex.Message));
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when called through Dispose(), not from a
            // finalizer. The base call then releases the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the grid with its five columns in the order that AddDataGridRow builds its
        /// cells. Only the Enable column can be edited. Users cannot add, delete or resize rows
        /// directly. FullRowSelect with MultiSelect off allows one selected row at a time. Layout
        /// and captions come from the resource file. The handler named for content double-clicks is
        /// attached to CellDoubleClick, and LoadControl is attached to the Load event.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WatermarkSettingControl));
            this.dgv = new System.Windows.Forms.DataGridView();
            this.dgvEnableColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dgvWatermarkTypeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvWatermarkValueColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvWatermarkLocationColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvPaperFormatColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gbCustomApplications = new System.Windows.Forms.GroupBox();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.gbCustomApplications.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgv
            // 
            resources.ApplyResources(this.dgv, "dgv");
            this.dgv.AllowUserToAddRows = false;
            this.dgv.AllowUserToDeleteRows = false;
            this.dgv.AllowUserToResizeRows = false;
            this.dgv.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvEnableColumn,
            this.dgvWatermarkTypeColumn,
            this.dgvWatermarkValueColumn,
            this.dgvWatermarkLocationColumn,
            this.dgvPaperFormatColumn});
            this.dgv.MultiSelect = false;
            this.dgv.Name = "dgv";
            this.dgv.RowHeadersVisible = false;
            this.dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView_CellContentDoubleClick);
            this.dgv.CurrentCellDirtyStateChanged += new System.EventHandler(this.DataGridView_CurrentCellDirtyStateChanged);
            this.dgv.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.DataGridView_RowsAdded);
            this.dgv.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.DataGridView_RowsRemoved);
            this.dgv.SelectionChanged += new System.EventHandler(this.DataGridView_SelectionChanged);
            this.dgv.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DataGridView_MouseDown);
            // 
            // dgvEnableColumn
            // 
            this.dgvEnableColumn.FillWeight = 20F;
            resources.ApplyResources(this.dgvEnableColumn, "dgvEnableColumn");
            this.dgvEnableColumn.Name = "dgvEnableColumn";
            // 
            // dgvWatermarkTypeColumn
            // 
            resources.ApplyResources(this.dgvWatermarkTypeColumn, "dgvWatermarkTypeColumn");
            this.dgvWatermarkTypeColumn.Name = "dgvWatermarkTypeColumn";
            this.dgvWatermarkTypeColumn.ReadOnly = true;
            // 
            // dgvWatermarkValueColumn
            // 
            resources.ApplyResources(this.dgvWatermarkValueColumn, "dgvWatermarkValueColumn");
            this.dgvWatermarkValueColumn.Name = "dgvWatermarkValueColumn";
            this.dgvWatermarkValueColumn.ReadOnly = true;
            // 
            // dgvWatermarkLocationColumn
            // 
            resources.ApplyResources(this.dgvWatermarkLocationColumn, "dgvWatermarkLocationColumn");
            this.dgvWatermarkLocationColumn.Name = "dgvWatermarkLocationColumn";
            this.dgvWatermarkLocationColumn.ReadOnly = true;
            // 
            // dgvPaperFormatColumn
            // 
            resources.ApplyResources(this.dgvPaperFormatColumn, "dgvPaperFormatColumn");
            this.dgvPaperFormatColumn.Name = "dgvPaperFormatColumn";
            this.dgvPaperFormatColumn.ReadOnly = true;
            // 
            // gbCustomApplications
            // 
            resources.ApplyResources(this.gbCustomApplications, "gbCustomApplications");
            this.gbCustomApplications.Controls.Add(this.btnRemove);
            this.gbCustomApplications.Controls.Add(this.btnEdit);
            this.gbCustomApplications.Controls.Add(this.btnAdd);
            this.gbCustomApplications.Controls.Add(this.dgv);
            this.gbCustomApplications.Name = "gbCustomApplications";
            this.gbCustomApplications.TabStop = false;
            // 
            // btnRemove
            // 
            resources.ApplyResources(this.btnRemove, "btnRemove");
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.ButtonRemove_Click);
            // 
            // btnEdit
            // 
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.ButtonEdit_Click);
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.ButtonAdd_Click);
            // 
            // WatermarkSettingControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.gbCustomApplications);
            this.Name = "WatermarkSettingControl";
            this.Load += new System.EventHandler(this.LoadControl);
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.gbCustomApplications.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
