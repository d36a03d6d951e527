/*
 * Edits a list of old-value/new-value replacement pairs in a two-column grid. The constructor
 * loads each saved ReplaceItem as a row. GetValues reads the grid back into a new list, so the
 * list passed in is only read. Grid events keep each added row at the configured row height and
 * clear the selection when the user clicks outside a cell.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.Properties;

namespace EVBERA.VaultPublisherConfiguration.ConfigControls
{
    public class ReplaceControl : BaseConfigControl
    {
        private System.ComponentModel.IContainer components = null;
        private DataGridView dgv;
        private TableLayoutPanel tlpMain;
        private ToolTip toolTip;
        private DataGridViewTextBoxColumn dgvOldValueColumn;
        private DataGridViewTextBoxColumn dgvNewValueColumn;

        /// <summary>
        /// Saved pairs from the constructor. The value may be null, in which case
        /// UpdateValuesBySaveConfig adds no rows and the grid starts empty.
        /// </summary>
        private List<ReplaceItem> Config { get; }

        //INIT
        public ReplaceControl(PublisherConfigurationCore vpcCore, List<ReplaceItem> config) : base(vpcCore)
        {
            Config = config;
            InitializeComponents();
            UpdateValuesBySaveConfig();
        }

        private void InitializeComponents()
        {
            try
            {
                InitializeComponent();
                DisplayName = Resources.ReplaceSettings;
                BaseControl = this;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Properties.Resources.CommonControls_InitializeComponents, DisplayName, ex.Message));            }
        }

        /// <summary>
        /// Prepare values according to config
        /// </summary>
        public sealed override void UpdateValuesBySaveConfig()
        {
            try
            {
                if (Config == null)
                {
                    return;
                }

                foreach (var ri in Config)
                {
                    AddRow(ri);
                }
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Properties.Resources.CommonControls_UpdateValuesBySaveConfig, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, DisplayName, ex.Message));            }
        }

        private void AddRow(ReplaceItem ri)
        {
            try
            {
                // The row keeps its source item in Tag, but GetReplaces reads only the cell
                // values, not Tag.
                var row = new DataGridViewRow
                {
                    Height = VPCCore.Utils.DataGridRowHeight,
                    Tag = ri
                };

                // Two cells are added in the same order as the columns, old value then new value,
                // so indexing by each column's Index reaches the right cell.
                row.Cells.Add(new DataGridViewTextBoxCell());
                row.Cells.Add(new DataGridViewTextBoxCell());
                row.Cells[dgvOldValueColumn.Index].Value = ri.OldValue;
                row.Cells[dgvNewValueColumn.Index].Value = ri.NewValue;
                dgv.Rows.Add(row);
                // Clears the selection so no cell appears selected after loading.
                dgv.ClearSelection();
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Properties.Resources.CannotAddReplaceDefinitionRows, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message));            }
        }

        private void RowsAdded_dgvReplace(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                // Applies the configured height to the row at e.RowIndex. This covers rows the
                // grid adds itself, not only those added through AddRow.
                dgv.Rows[e.RowIndex].Height = VPCCore.Utils.DataGridRowHeight;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format("{0}/{1}: {2}", GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        private void DataGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // A click that does not hit a cell, such as on a header or on the empty
                // background, clears the selection.
                var hit = dgv.HitTest(e.X, e.Y);

                if (hit.Type != DataGridViewHitTestType.Cell)
                {
                    dgv.ClearSelection();
                }
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Properties.Resources.ErrorDuringUnselectRows, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message), DisplayName, MessageBoxButtons.OK);
            }
        }

        public sealed override bool ValidateValues()
        {
            try
            {
                // There are no rules to check, so validation passes.
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Properties.Resources.ErrorEuringValidationValues, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, DisplayName, ex.Message));            }
        }

        /// <summary>
        /// Get expected control dimanesions.
        /// </summary>
        /// <returns></returns>
        public sealed override Size GetControlSize()
        {
            // Reports a fixed size of 400 by 300, whatever the number of rows.
            return new Size(400,300);
        }

        /// <summary>
        /// Get values form control
        /// </summary>
        /// <returns></returns>
        public sealed override object GetValues()
        {
            try
            {
                return GetReplaces();
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Properties.Resources.UnableGettingValuesFrom, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, DisplayName, ex.Message));            }
        }

        private List<ReplaceItem> GetReplaces()
        {
            
            var newReplaceItems = new List<ReplaceItem>();

            try
            {
                // Rows where either cell has no value are skipped. For example, rows ("a", "b")
                // and ("c", nothing entered) give one item, replacing a with b.
                for (var i = 0; i < dgv.Rows.Count; i++)
                {
                    if (dgv.Rows[i].Cells[dgvOldValueColumn.Index].Value != null && dgv.Rows[i].Cells[dgvNewValueColumn.Index].Value != null)
                    {
                        // The empty constructor arguments are replaced at once by the cell texts.
                        // Each call builds new ReplaceItem objects rather than changing the items
                        // in Config.
                        var ri = new ReplaceItem("", "")
                        {
                            OldValue = dgv.Rows[i].Cells[dgvOldValueColumn.Index].Value.ToString(),
                            NewValue = dgv.Rows[i].Cells[dgvNewValueColumn.Index].Value.ToString()
                        };
                        newReplaceItems.Add(ri);
                    }
                }

                return newReplaceItems;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Properties.Resources.CannotGetReplaceItem, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message));            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets up a single grid filling tlpMain, with fill-sized old-value and new-value columns,
        /// no row headers and cell selection. User resizing of rows and columns is turned off.
        /// RowsAdded and MouseDown are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(ReplaceControl));
            dgv = new DataGridView();
            dgvOldValueColumn = new DataGridViewTextBoxColumn();
            dgvNewValueColumn = new DataGridViewTextBoxColumn();
            tlpMain = new TableLayoutPanel();
            toolTip = new ToolTip(components);
            ((System.ComponentModel.ISupportInitialize)dgv).BeginInit();
            tlpMain.SuspendLayout();
            SuspendLayout();
            resources.ApplyResources(dgv, "dgv");
            dgv.AllowUserToResizeColumns = false;
            dgv.AllowUserToResizeRows = false;
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgv.BackgroundColor = Color.White;
            dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgv.Columns.AddRange(new DataGridViewColumn[] { dgvOldValueColumn, dgvNewValueColumn });
            dgv.Name = "dgv";
            dgv.RowHeadersVisible = false;
            dgv.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dgv.SelectionMode = DataGridViewSelectionMode.CellSelect;
            toolTip.SetToolTip(dgv, resources.GetString("dgv.ToolTip"));
            dgv.RowsAdded += RowsAdded_dgvReplace;
            dgv.MouseDown += DataGridView_MouseDown;
            resources.ApplyResources(dgvOldValueColumn, "dgvOldValueColumn");
            dgvOldValueColumn.Name = "dgvOldValueColumn";
            resources.ApplyResources(dgvNewValueColumn, "dgvNewValueColumn");
            dgvNewValueColumn.Name = "dgvNewValueColumn";
            resources.ApplyResources(tlpMain, "tlpMain");
            tlpMain.Controls.Add(dgv, 0, 0);
            tlpMain.Name = "tlpMain";
            toolTip.SetToolTip(tlpMain, resources.GetString("tlpMain.ToolTip"));
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Dpi;
            Controls.Add(tlpMain);
            Name = "ReplaceControl";
            toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            ((System.ComponentModel.ISupportInitialize)dgv).EndInit();
            tlpMain.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
