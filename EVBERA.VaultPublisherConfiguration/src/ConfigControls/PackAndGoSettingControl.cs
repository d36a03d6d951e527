/*
 * Shows pack-and-go rules in a two-column grid, an enable checkbox and a display name, and lets
 * the user add, edit, copy and remove them. Rules from the saved configuration are put into a
 * working list, and each grid row keeps its rule object in Tag, so every change updates both the
 * row and the working list. Add and Edit open a modal form around a PackAndGoConfigControl and
 * apply its result only when the dialog returns OK. GetValues returns the working list itself,
 * while the Edit, Remove and Copy buttons follow the row count and the selection.
 */
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.Enums;
using EVBERA.VaultPublisherConfiguration.Forms;
using EVBERA.VaultPublisherConfiguration.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace EVBERA.VaultPublisherConfiguration.ConfigControls
{
    public partial class PackAndGoSettingControl : BaseConfigControl
    {
        /// <summary>
        /// Rules passed in by the caller; this control only reads the list itself, once, in
        /// UpdateValuesBySaveConfig.
        /// </summary>
        private List<PackAndGoConfiguration> Config { get; }
        /// <summary>
        /// Working list that add, edit, copy, remove and the checkbox handler keep in step with the
        /// grid. GetValues returns it, new Ids are computed from it, and edits find their entry in
        /// it by Id.
        /// </summary>
        private List<PackAndGoConfiguration> PackAndGoConfigurations { get; set; }

        /// <summary>
        /// The order matters: InitializeComponents creates the grid and the working list,
        /// UpdateValuesBySaveConfig then fills both, and only after that does the row count tell
        /// whether the buttons start enabled.
        /// </summary>
        public PackAndGoSettingControl(PublisherConfigurationCore vpcCore, List<PackAndGoConfiguration> config, EntityClassIds entityClassId) : base(vpcCore)
        {
            Config = config;
            EntityClassId = entityClassId;

            InitializeComponents();
            UpdateValuesBySaveConfig();
            SetControls(dgv.RowCount > 0);
        }

        private void InitializeComponents()
        {
            try
            {
                InitializeComponent();

                DisplayName = ConfigControlType.PackAndGo.GetDescription();
                SystemName = ConfigControlType.PackAndGo.ToString();
                CfgControlType = ConfigControlType.PackAndGo;
                BaseControl = this;

                // Created empty here; the saved rules are appended to it afterwards by
                // UpdateValuesBySaveConfig.
                PackAndGoConfigurations = new List<PackAndGoConfiguration>();
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Properties.Resources.CommonControls_InitializeComponents, DisplayName, ex.Message));
            }
        }

        public sealed override void UpdateValuesBySaveConfig()
        {
            try
            {
                // With no saved rules, the grid and working list stay empty. Rules are appended
                // without clearing either one first.
                if (Config == null) { return; }

                Config.ForEach(pagc =>
                {
                    PackAndGoConfigurations.Add(pagc);
                    AddPackAndGoSettingRow(pagc);
                });
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Properties.Resources.CommonControls_UpdateValuesBySaveConfig,
                GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, DisplayName, ex.Message));
            }
        }

        public sealed override object GetValues()
        {
            try
            {
                // The live list is returned, not a copy, so later changes made in this control
                // also show in what the caller already holds.
                return PackAndGoConfigurations;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Properties.Resources.CommonControls_UnableGetValues,
                    DisplayName, GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex.Message));
            }
        }

        public sealed override bool ValidateValues()
        {
            try
            {
                // Always returns true; this control adds no checks of its own.
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Properties.Resources.CommonControls_UnableValidateValues,
                    GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, DisplayName, ex.Message));
            }
        }

        /// <summary>
        /// Sets all texts in control
        /// </summary>
        private void LoadControl(object sender, EventArgs e)
        {
            try
            {
                SetTextInControl();
                dgv.ClearSelection();
                // Runs after the constructor's SetControls, so the control first shows with no row
                // selected and Edit, Remove and Copy disabled, even when rules exist.
                SetControls(false);
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Properties.Resources.LoadErrorOfControl, DisplayName, ex.Message), DisplayName);
            }
        }

        private void ButtonAdd_Click(object sender, EventArgs e)
        {
            try
            {
                AddPackAndGoRule();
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
                EditPackAndGoRule();
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(ex.Message);
            }
        }

        private void ButtonRemove_Click(object sender, EventArgs e)
        {
            try
            {
                RemovePackAndGoRule();
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(ex.Message);
            }
        }

        private void ButtonCopy_Click(object sender, EventArgs e)
        {
            try
            {
                CopyPackAndGoRule();
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(ex.Message);
            }
        }

        private void DataGridView_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                EditPackAndGoRule();
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(ex.Message);
            }
        }

        private void DataGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                // Any row in the grid enables the buttons here, whether or not one is selected;
                // SelectionChanged sets them again from the actual selection.
                SetControls(dgv.RowCount > 0);
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(ex.Message);
            }
        }

        private void DataGridView_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            try
            {
                // When the last row goes, the count drops to 0 and the buttons are disabled.
                SetControls(dgv.RowCount > 0);
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(ex.Message);
            }
        }

        private void DataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            bool isTrueValue = false;

            try
            {
                var dataGridViewCell = dgv.CurrentCell;
                // Returns early for a negative row or column index and for any column index above
                // 2.
                if (dataGridViewCell.ColumnIndex < 0 || dataGridViewCell.ColumnIndex > 2 || dataGridViewCell.RowIndex < 0) { return; }
                // The edit is committed at once, so a second click raises this event again.
                // Anything other than a boxed true counts as unchecked.
                if (dgv.IsCurrentCellDirty)
                    dgv.CommitEdit(DataGridViewDataErrorContexts.Commit);
                if (dgv.Rows[dataGridViewCell.RowIndex].Cells[dataGridViewCell.ColumnIndex].EditedFormattedValue != null &&
                    dgv.Rows[dataGridViewCell.RowIndex].Cells[dataGridViewCell.ColumnIndex].EditedFormattedValue.Equals(true))
                { isTrueValue = true; }

                // Rows without a rule in Tag are left unchanged.
                if (!(dgv.Rows[dataGridViewCell.RowIndex].Tag is PackAndGoConfiguration pagConfig)) { return; }
                // Only the enable column writes back to the rule. For any other column the rule is
                // untouched, but the cell value below is still set.
                if (dataGridViewCell.ColumnIndex == dgvEnableColumn.Index) { pagConfig.Enable = isTrueValue; }

                dgv.Rows[dataGridViewCell.RowIndex].Cells[dataGridViewCell.ColumnIndex].Value = isTrueValue;
                // The colour follows the rule's Enable flag: the highlight colour for enabled
                // rules and the grid background for disabled ones, the same as in
                // AddPackAndGoSettingRow and UpdateDataGridRow.
                dgv.Rows[dataGridViewCell.RowIndex].DefaultCellStyle.BackColor =
                                pagConfig.Enable ? VPCCore.Utils.SelectedDataGridViewRow : dgv.BackgroundColor;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Properties.Resources.ErrorEuringModifyCheckedValueForPackAndGoRule,
                    GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex.Message));
            }
        }

        private void DataGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // A click on a header or on empty grid area clears the selection, and
                // SelectionChanged then disables Edit, Remove and Copy.
                if (dgv.HitTest(e.X, e.Y).Type != DataGridViewHitTestType.Cell) { dgv.ClearSelection(); }
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Properties.Resources.ErrorDuringUnselectRows,
                    GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex.Message), DisplayName);
            }
        }

        private void DataGridView_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // A negative index from GetSelectRowIndex means no selected row and disables the
                // buttons.
                bool enable = VPCCore.Utils.GetSelectRowIndex(dgv) >= 0;
                SetControls(enable);
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Properties.Resources.ErrorDuringSelectRow,
                    GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex.Message), DisplayName);
            }
        }

        private void AddPackAndGoRule()
        {
            try
            {
                // The new rule's Id is computed from the working list before the dialog opens.
                var pac = new PackAndGoConfiguration() { Id = VPCCore.Utils.GetPackAndGoConfigId(PackAndGoConfigurations) };
                var pagConfigControl = new PackAndGoConfigControl(VPCCore, pac, EntityClassId);
                var configForm = new StandardForm(VPCCore, pagConfigControl, false)
                {
                    FormIcon = IconManager.PackAndGoIconLightUI
                };

                using (configForm)
                {
                    // Cancel or close leaves the list and grid as they were; only OK adds a rule.
                    if (configForm.ShowDialog() != DialogResult.OK) { return; }

                    // What is stored is the object returned by the dialog's control. It is marked
                    // as central configuration and then appended to both the list and a new row.
                    if (pagConfigControl.GetValues() is PackAndGoConfiguration pagConfig)
                    {
                        pagConfig.ConfigurationType = ConfigurationTypes.CentralConfiguration;
                        PackAndGoConfigurations.Add(pagConfig);
                        AddPackAndGoSettingRow(pagConfig);
                    }
                }
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Properties.Resources.AddingPackAndGoRuleError,
                    GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex.Message));
            }
        }

        private void AddPackAndGoSettingRow(PackAndGoConfiguration pagConfig)
        {
            try
            {
                // The row keeps the rule in Tag. The edit, copy, remove and checkbox code all
                // reach the rule through Tag, not through its position in the working list.
                DataGridViewRow row = new DataGridViewRow()
                {
                    Height = VPCCore.Utils.DataGridRowHeight,
                    Tag = pagConfig
                };
                // Cells are added in column order, checkbox first and then text, to match the
                // grid's two columns before values are set by column index.
                row.Cells.Add(new DataGridViewCheckBoxCell());
                row.Cells.Add(new DataGridViewTextBoxCell());

                row.Cells[dgvEnableColumn.Index].Value = pagConfig.Enable;
                row.Cells[dgvPackAndGoRuleColumn.Index].Value = pagConfig.DisplayName;
                row.DefaultCellStyle.BackColor = pagConfig.Enable ? VPCCore.Utils.SelectedDataGridViewRow : dgv.BackgroundColor;

                dgv.Rows.Add(row);
            }
            catch (Exception ex)
            {
                // Failures are wrapped and passed up; UpdateValuesBySaveConfig and
                // AddPackAndGoRule catch them and show the message, and copy errors reach
                // ButtonCopy_Click.
                throw new Exception(string.Format(Properties.Resources.CommonControls_AddNewRowToDataGridError, GetType().Name,
                    System.Reflection.MethodInfo.GetCurrentMethod().Name, ex.Message));
            }
        }

        private void EditPackAndGoRule()
        {
            try
            {
                // Both the Edit button and a double-click on any cell end up here; without a
                // selected row or a rule in its Tag, nothing happens.
                int rowIndex = VPCCore.Utils.GetSelectRowIndex(dgv);
                if (rowIndex < 0) { return; }
                if (!(dgv.Rows[rowIndex].Tag is PackAndGoConfiguration pagConfig)) { return; }

                // The dialog opens on the existing rule object; its result is written to the row
                // and the list only on OK.
                var pagConfigControl = new PackAndGoConfigControl(VPCCore, pagConfig, EntityClassId);
                var configForm = new StandardForm(VPCCore, pagConfigControl, false)
                {
                    FormIcon = IconManager.PackAndGoIconLightUI
                };

                using (configForm)
                {
                    if (configForm.ShowDialog() != DialogResult.OK) { return; }

                    if (pagConfigControl.GetValues() is PackAndGoConfiguration pagConfigNew)
                    {
                        // The returned rule takes over the original Id, which
                        // UpdateListOfPackAndGoRules uses to find the entry to replace.
                        pagConfigNew.Id = pagConfig.Id;
                        pagConfigNew.ConfigurationType = ConfigurationTypes.CentralConfiguration;
                        // Row and list are updated one after the other, so both end up holding the
                        // same new rule object that the Tag lookups and GetValues rely on.
                        UpdateDataGridRow(dgv, pagConfigNew, rowIndex);
                        UpdateListOfPackAndGoRules(pagConfigNew);
                    }
                }
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Properties.Resources.UnableEditPackAndGoRule,
                    GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex.Message));
            }
        }

        private void UpdateDataGridRow(DataGridView dgv, PackAndGoConfiguration pagConfig, int index)
        {
            try
            {
                // Replacing Tag makes later edits, copies and removals act on the new rule object.
                dgv.Rows[index].Tag = pagConfig;
                dgv.Rows[index].Cells[dgvEnableColumn.Index].Value = pagConfig.Enable;
                dgv.Rows[index].Cells[dgvPackAndGoRuleColumn.Index].Value = pagConfig.DisplayName;
                dgv.Rows[index].DefaultCellStyle.BackColor = pagConfig.Enable ? VPCCore.Utils.SelectedDataGridViewRow :
                                                             this.dgv.BackgroundColor;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Properties.Resources.UnableUpdatePackAndGoRuleOnTheRow,
                    GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, index, ex.Message));
            }
        }

        private void UpdateListOfPackAndGoRules(PackAndGoConfiguration pmcNew)
        {
            try
            {
                // Matches by Id and replaces the first rule with that Id. If none matches,
                // FindIndex gives -1, the indexer throws, and the error is wrapped and rethrown
                // below.
                int index = PackAndGoConfigurations.FindIndex(p => p.Id.Equals(pmcNew.Id));
                PackAndGoConfigurations[index] = pmcNew;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Properties.Resources.UnableUpdateListOfPackAndGoRules,
                    GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex.Message));
            }
        }

        private void RemovePackAndGoRule()
        {
            try
            {
                // With MultiSelect off and full-row selection, the selected cells belong to at
                // most one row. Each cell is checked for a rule in Tag before its row is removed.
                foreach (DataGridViewCell dataGridViewCell in dgv.SelectedCells)
                {
                    if (dataGridViewCell.RowIndex >= 0 && dataGridViewCell.Selected)
                    {
                        if (!(dgv.Rows[dataGridViewCell.RowIndex].Tag is PackAndGoConfiguration pagConfig)) { continue; }
                        dgv.Rows.RemoveAt(dataGridViewCell.RowIndex);
                        // The rule also leaves the working list, so GetValues no longer returns
                        // it.
                        PackAndGoConfigurations.Remove(pagConfig);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Properties.Resources.UnableRemovePackAndGoRule,
                    GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex.Message));
            }
        }

        private void CopyPackAndGoRule()
        {
            try
            {
                var rowIndex = VPCCore.Utils.GetSelectRowIndex(dgv);
                if (rowIndex >= 0)
                {
                    if (!(dgv.Rows[rowIndex].Tag is PackAndGoConfiguration pagConfigOrigin)) { return; }

                    // The copy is a clone of the selected rule. It gets a new Id from the working
                    // list and the original name run through the CopyOf resource format, then it
                    // is added like a new rule.
                    PackAndGoConfiguration pagConfig = (PackAndGoConfiguration)pagConfigOrigin.Clone();
                    pagConfig.Id = VPCCore.Utils.GetPackAndGoConfigId(PackAndGoConfigurations);
                    pagConfig.DisplayName = string.Format(Resources.CopyOf, pagConfigOrigin.DisplayName);

                    PackAndGoConfigurations.Add(pagConfig);
                    AddPackAndGoSettingRow(pagConfig);
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Properties.Resources.CopyPackAndGoruleError, GetType().Name,
                    System.Reflection.MethodInfo.GetCurrentMethod().Name, ex.Message));
            }
        }

        /// <summary>
        /// Enables or disables controls based on the parameters
        /// </summary>
        /// <param name="enable">Enable or disable controls</param>
        private void SetControls(bool enable)
        {
            try
            {
                // Edit, Remove and Copy always share one state; Add is not touched here and stays
                // available.
                btnEdit.Enabled = enable;
                btnRemove.Enabled = enable;
                btnCopy.Enabled = enable;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Properties.Resources.ErrorWhenEnablingOrDisablingControls,
                    GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, DisplayName, ex.Message));
            }
        }

        private void SetTextInControl() { }
    }
}
