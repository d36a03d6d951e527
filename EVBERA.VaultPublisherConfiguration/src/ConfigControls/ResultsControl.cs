/*
 * Shows a list of result items as a read-only two-column grid of entity name and message, with
 * each row tinted by its result level and an optional info label above the grid. The constructor
 * stores the items and text, then builds the designer layout, inserts the label row if needed and
 * adds one grid row per item. Setup errors are reported in a message box instead of being thrown
 * to the caller. The page saves nothing, returns null from GetValues and asks for a fixed 500 by
 * 370 size.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EVBERA.VaultPublisherConfiguration.ConfigControls
{
    public partial class ResultsControl : BaseConfigControl
    {
        /// <summary>
        /// ResultItems and InfoText must be assigned before InitializeComponents runs, because it
        /// reads both.
        /// </summary>
        public ResultsControl(PublisherConfigurationCore vpcCore, System.Collections.Generic.List<ResultItem> resultItems, string infoText = "") : base(vpcCore)
        {
            ResultItems = resultItems;
            InfoText = infoText;
            InitializeComponents();
        }
        private void InitializeComponents()
        {
            {
                try
                {
                    InitializeComponent();

                    DisplayName = Properties.Resources.Results;
                    BaseControl = this;

                    // The label row is added only when InfoText holds non-whitespace text;
                    // otherwise the grid keeps row 0.
                    if (!String.IsNullOrWhiteSpace(InfoText))
                    {
                        Label label = new Label()
                        {
                            Text = InfoText,
                            Dock = DockStyle.Fill,
                        };

                        // A new fixed-height row style goes in at index 0, and every existing
                        // control moves down one row to free it. For example, the grid moves from
                        // row 0 to row 1 and the label takes row 0.
                        this.tlpMain.RowStyles.Insert(0, new RowStyle(SizeType.Absolute,  label.Height + 10));
                        foreach (Control existing in this.tlpMain.Controls)
                        {
                            this.tlpMain.SetRow(existing, this.tlpMain.GetRow(existing) + 1);
                        }
                        // RowCount grows by one to match the inserted row style, so the shifted
                        // grid still has a row.
                        this.tlpMain.RowCount++;
                        this.tlpMain.Controls.Add(label, 0, 0 );
                    }

                    // These are set before AddRows so that long messages wrap and rows grow to fit
                    // their cells.
                    this.dgv.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
                    this.dgv.RowsDefaultCellStyle.WrapMode = DataGridViewTriState.True;

                    AddRows();

                    SetTextAndIconsInControl();
                }
                catch(Exception ex)
                {
                    Messages.ShowErrorMessageBox(string.Format(Properties.Resources.CommonControls_InitializeComponents, DisplayName, ex.Message), "", MessageBoxButtons.OK); 
                }
                
            }
        }
        private void AddRows()
        {
            {
                try
                {
                    // A null list adds no rows. The first exception from AddRow stops the loop,
                    // keeps the rows already added and is shown in a message box.
                    ResultItems?.ForEach((ri) => { AddRow(ri); });                
                }
                catch (Exception ex)
                {
                    Messages.ShowErrorMessageBox(string.Format(Properties.Resources.ErrorDuringUpdateValuesBySaveSonfigurationInThe, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, DisplayName, ex.Message), DisplayName, MessageBoxButtons.OK);
                }
            }
        }
        private void AddRow(ResultItem ri)
        {
            {
                try
                {
                    // Null items are skipped without any message.
                    if (ri == null) return;

                    var row = new DataGridViewRow
                    {
                        Height = VPCCore.Utils.DataGridRowHeight,
                        Tag = ri,
                    };
                    // Two empty cells are created first, then filled by column Index, so this
                    // depends on the grid having exactly these two columns.
                    row.Cells.Add(new DataGridViewTextBoxCell());
                    row.Cells.Add(new DataGridViewTextBoxCell());
                    row.Cells[this.dgvNameColumn.Index].Value = ri.EntityName;
                    row.Cells[this.dgvResultColumn.Index].Value = ri.Message;
                    row.DefaultCellStyle.BackColor = GetBackGroundColor(ri.Result);

                    this.dgv.Rows.Add(row);
                }
                catch (Exception ex)
                {
                    // The exception is wrapped and rethrown, so AddRows reports it and stops
                    // adding rows.
                    throw new Exception(string.Format(Properties.Resources.AddNewRowError, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message));
                }
            }
        }
        private Color GetBackGroundColor(EVBERA.VaultPublisherConfiguration.Enums.Results riResult)
        {
            Color backColor;
            // Info, Warning and Error map to colors from Utils. Any other value uses the grid
            // background, which the designer sets to white.
            switch (riResult)
            {
                case Enums.Results.Info: backColor = VPCCore.Utils.DataGridViewRowInfo; break;
                case Enums.Results.Warning: backColor = VPCCore.Utils.DataGridViewRowWarning;break;
                case Enums.Results.Error: backColor = VPCCore.Utils.DataGridViewRowErrorBackgroundColor; break;
                default: backColor = this.dgv.BackgroundColor; break;
            }
            return backColor;
        }
        private void LoadControl(object sender, EventArgs e)
        {
            try
            {
                // Selection is cleared on load, so no row starts out highlighted.
                this.dgv.ClearSelection();
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Properties.Resources.LoadErrorOfControl, DisplayName, ex.Message), DisplayName, MessageBoxButtons.OK);
            }
        }
        /// <summary>
        /// The handler is empty, so double-clicking a cell has no effect.
        /// </summary>
        private void DataGridView_PublishingSettings_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {

        }
        private void DataGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                DataGridView.HitTestInfo hitTest = this.dgv.HitTest(e.X, e.Y);
                // A click on a header or on empty grid space clears the selection. A click on a
                // cell keeps the normal full-row selection.
                if (hitTest.Type != DataGridViewHitTestType.Cell) this.dgv.ClearSelection();
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Properties.Resources.ErrorDuringUnselectRows, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message), DisplayName, MessageBoxButtons.OK);
            }
        }
        public sealed override void UpdateValuesBySaveConfig()
        {
        }
        public sealed override object GetValues()
        {
            return null;
        }
        private void SetTextAndIconsInControl()
        {
        }
        public sealed override Size GetControlSize()
        {
            return new Size(500, 370);
        }

        /// <summary>
        /// InfoText is read only during construction, so changing it later does not change the
        /// label.
        /// </summary>
        public string InfoText { get; set; }
    }
}
