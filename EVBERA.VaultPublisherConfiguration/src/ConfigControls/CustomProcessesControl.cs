/*
 * Shows four tabs for one entity class. The pre process, application process and post process tabs
 * each hold a grid of applications, and the fourth tab hosts a separate watermark control. The pre
 * and post tabs also hold a read-only grid of jobs that are edited through a dialog. Every grid
 * row keeps the object it came from in its Tag. GetValues builds a new setting from the grids,
 * cloning application objects and renumbering Ids, and validation is left to the watermark control
 * alone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.Enums;
using EVBERA.VaultPublisherConfiguration.Forms;
using EVBERA.VaultPublisherConfiguration.Properties;

namespace EVBERA.VaultPublisherConfiguration.ConfigControls
{
    /// <summary>
    /// What runs around a module's publishing: applications and jobs before it, applications in
    /// the publishing application, applications and jobs after it, and the watermarks.
    /// </summary>
    public class CustomProcessesControl : BaseConfigControl
    {
        private TabControl tabControl;
        private TabPage tpApplicationProcess;
        private TabPage tpWatermarks;
        private DataGridView dgvPreApplications;
        private DataGridView dgvApplications;
        private DataGridView dgvPostApplications;
        private DataGridView dgvPreJobs;
        private DataGridView dgvPostJobs;
        private WatermarkSettingControl WatermarkSettingCtrl { get; set; }

        private CustomProcessSettingConfiguration Config { get; }

        /// <summary>
        /// These flags are read on Load, so they are set before the control is shown.
        /// </summary>
        internal bool DisableApplicationProcessesTab { get; set; }
        internal bool DisableWatermarksTab { get; set; }

        public CustomProcessesControl(PublisherConfigurationCore vpcCore, CustomProcessSettingConfiguration config, EntityClassIds entityClassId) : base(vpcCore)
        {
            // Config is read both when the grids are filled and when the watermarks are handed to
            // their control below.
            Config = config ?? new CustomProcessSettingConfiguration();
            EntityClassId = entityClassId;
            InitializeComponents();
            UpdateValuesBySaveConfig();
        }

        private void InitializeComponents()
        {
            try
            {
                DisplayName = Resources.CustomApplicationSettings;
                BaseControl = this;
                tabControl = new TabControl { Dock = DockStyle.Fill };
                Controls.Add(tabControl);
                // ProcessTab returns the tab and hands back its grids through out parameters. The
                // application process tab has no jobs, so its jobs grid is discarded.
                tabControl.TabPages.Add(ProcessTab(Resources.CustomProcessesControl_PreProcess, Resources.CustomProcessesControl_InfoTextPreProcess, false, true, out dgvPreApplications, out dgvPreJobs));
                tabControl.TabPages.Add(tpApplicationProcess = ProcessTab(Resources.CustomProcessesControl_ApplicationProcess, Resources.CustomProcessesControl_InfoTextApplicationProcess, false, false, out dgvApplications, out _));
                tabControl.TabPages.Add(ProcessTab(Resources.CustomProcessesControl_PostProcess, Resources.CustomProcessesControl_InfoTextPostProcess, true, true, out dgvPostApplications, out dgvPostJobs));
                // The watermark control gets the stored watermarks directly; ValidateValues and
                // GetValues below delegate to it.
                WatermarkSettingCtrl = new WatermarkSettingControl(VPCCore, EntityClassId, Config.Watermarks) { Dock = DockStyle.Fill };
                tabControl.TabPages.Add(tpWatermarks = new TabPage(Resources.WatermarkSettings));
                tpWatermarks.Controls.Add(WatermarkSettingCtrl);
                // A removed tab's controls still exist, so GetValues still reads the grids on it.
                Load += (s, e) =>
                {
                    if (DisableApplicationProcessesTab) tabControl.TabPages.Remove(tpApplicationProcess);
                    if (DisableWatermarksTab) tabControl.TabPages.Remove(tpWatermarks);
                };
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format("{0}.\r\n{1}", Resources.CustomProcessesControl_ErrorDuringInicialization, ex.Message), "", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// A tab with its info text and the grid of applications (path, parameters, for the post
        /// process also when they run); the pre and post processes also get the list of jobs.
        /// </summary>
        private TabPage ProcessTab(string text, string info, bool postProcess, bool withJobs, out DataGridView applications, out DataGridView jobs)
        {
            TabPage tp = new TabPage(text);
            TableLayoutPanel tlp = ConfigLayout.Table(tp);
            ConfigLayout.Row(tlp, null, new Label { Text = info, AutoSize = true });
            ConfigLayout.Row(tlp, null, new Label { Text = Resources.CustomApplicationSettings, AutoSize = true });
            // Application grids are edited in place, with the empty new-row line used for adding.
            applications = ConfigLayout.Row(tlp, null, NewGrid(false), true);
            applications.Columns.Add(new DataGridViewCheckBoxColumn { HeaderText = Resources.CommonControls_Enable, FillWeight = 15 });
            applications.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = Resources.CommonControls_Application });
            applications.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = Resources.CommonControls_Parameters });
            if (postProcess)
            {
                // Only the post-process grid gets this fourth column, which SetApplicationRows and
                // GetApplications detect by ColumnCount > 3. Its items are the descriptions of the
                // two event types, so the cell holds a description string, not an enum value.
                DataGridViewComboBoxColumn events = new DataGridViewComboBoxColumn { HeaderText = "Run" };
                events.Items.AddRange(CustomProcessEventTypes.AfterPublishing.GetDescription(), CustomProcessEventTypes.AfterCopiedToTargetFolder.GetDescription());
                applications.Columns.Add(events);
            }
            jobs = null;
            // On a tab without jobs, the jobs out parameter stays null.
            if (!withJobs)
                return tp;

            // The job grid is read-only and has no new-row line. Its rows are added only by
            // EditJob and UpdateValuesBySaveConfig, which always set the Tag that GetJobs casts.
            DataGridView jobGrid = NewGrid(true);
            Button btnAdd = new Button { Text = Resources.CommonControls_Add }, btnEdit = new Button { Text = Resources.CommonControls_Edit }, btnRemove = new Button { Text = Resources.CommonControls_Remove };
            ConfigLayout.Row(tlp, null, new Label { Text = Resources.CustomJobs, AutoSize = true });
            ConfigLayout.Row(tlp, null, ConfigLayout.Buttons(btnAdd, btnEdit, btnRemove));
            jobs = ConfigLayout.Row(tlp, null, jobGrid, true);
            jobGrid.Columns.Add(new DataGridViewCheckBoxColumn { HeaderText = Resources.CommonControls_Enable, FillWeight = 15 });
            jobGrid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = Resources.CommonControls_JobName });
            jobGrid.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = Resources.CommonControls_Priority, FillWeight = 25 });
            btnAdd.Click += (s, e) => EditJob(jobGrid, null);
            // Edit and Remove act on the current row and do nothing when there is none.
            btnEdit.Click += (s, e) => { if (jobGrid.CurrentRow != null) EditJob(jobGrid, jobGrid.CurrentRow); };
            // RowIndex is -1 for a double-click on the header, and that case is ignored.
            jobGrid.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) EditJob(jobGrid, jobGrid.Rows[e.RowIndex]); };
            btnRemove.Click += (s, e) => { if (jobGrid.CurrentRow != null) jobGrid.Rows.Remove(jobGrid.CurrentRow); };
            return tp;
        }

        private static DataGridView NewGrid(bool readOnly)
        {
            return new DataGridView { AllowUserToAddRows = !readOnly, ReadOnly = readOnly, RowHeadersVisible = false, MultiSelect = false, SelectionMode = readOnly ? DataGridViewSelectionMode.FullRowSelect : DataGridViewSelectionMode.CellSelect, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill, BackgroundColor = System.Drawing.Color.White };
        }

        /// <summary>
        /// Opens a job (a new one when the row is null) in the custom job dialog and puts the
        /// confirmed job into the grid.
        /// </summary>
        private void EditJob(DataGridView jobGrid, DataGridViewRow row)
        {
            try
            {
                // For a new job the dialog's control gets null, and so does a row whose Tag is not
                // a TrainJobItem.
                TrainJobControl ctrl = new TrainJobControl(VPCCore, row?.Tag as TrainJobItem, EntityClassId) { Dock = DockStyle.Fill };
                using (StandardForm form = new StandardForm(VPCCore, ctrl, true) { FormIcon = IconManager.Configuration })
                {
                    // A new row is added only after OK, so a cancelled Add leaves no empty row and
                    // a cancelled Edit leaves the row as it was.
                    if (form.ShowDialog() != DialogResult.OK)
                        return;
                    // The job from the dialog replaces both the row's Tag and its cell values.
                    SetJobRow(jobGrid, row ?? jobGrid.Rows[jobGrid.Rows.Add()], (TrainJobItem)ctrl.GetValues());
                }
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format("{0}.\r\n{1}", row == null ? Resources.AddingCustomJobError : Resources.EditingCustomJobError, ex.Message), "", MessageBoxButtons.OK);
            }
        }

        private static void SetJobRow(DataGridView jobGrid, DataGridViewRow row, TrainJobItem job)
        {
            row.Tag = job;
            // SetValues fills the cells in column order: enable, name, priority.
            row.SetValues(job.Enable, job.Name, job.Priority);
        }

        private static void SetApplicationRows(DataGridView grid, List<CustomApplicationConfiguration> applications)
        {
            // A null list leaves the grid as it is.
            applications?.ForEach(ca =>
            {
                DataGridViewRow row = grid.Rows[grid.Rows.Add()];
                row.Tag = ca;
                row.SetValues(ca.Enable, ca.ApplicationPath, ca.Parameters);
                // The enum is stored as its description, to match the items of the combo column.
                if (grid.ColumnCount > 3)
                    row.Cells[3].Value = ca.CustomProcessEventType.GetDescription();
            });
        }

        /// <summary>
        /// The applications of a grid, numbered in order; rows without a path are left out, and a
        /// post-process application without a time runs after the copy to the target folder.
        /// </summary>
        private static List<CustomApplicationConfiguration> GetApplications(DataGridView grid, CustomProcessTypes processType)
        {
            grid.EndEdit();
            List<CustomApplicationConfiguration> retval = new List<CustomApplicationConfiguration>();
            foreach (DataGridViewRow row in grid.Rows)
            {
                // Skips the new-row placeholder and rows whose path is blank, so clearing a path
                // is how a row drops out.
                if (row.IsNewRow || string.IsNullOrWhiteSpace(row.Cells[1].Value?.ToString()))
                    continue;
                // Cloning the row's original object keeps the fields the grid does not show; rows
                // typed in by hand start from a new object.
                CustomApplicationConfiguration ca = (row.Tag as CustomApplicationConfiguration)?.Clone() as CustomApplicationConfiguration ?? new CustomApplicationConfiguration();
                // Ids count only the rows that are kept: rows A, blank, B get Ids 1 and 2.
                ca.Id = retval.Count + 1;
                ca.ProcessType = processType;
                // An unset check cell is null and counts as disabled.
                ca.Enable = true.Equals(row.Cells[0].Value);
                ca.ApplicationPath = row.Cells[1].Value.ToString().Trim();
                ca.Parameters = row.Cells[2].Value?.ToString().Trim() ?? string.Empty;
                if (grid.ColumnCount > 3 && row.Cells[3].Value != null)
                    ca.CustomProcessEventType = row.Cells[3].Value.ToString().ToCustomProcessEventTypes();
                retval.Add(ca);
            }
            return retval;
        }

        private static List<TrainJobItem> GetJobs(DataGridView grid)
        {
            // Ids are written onto the Tag objects themselves. For rows that were loaded and not
            // edited, these are the stored setting's own job items, not copies.
            List<TrainJobItem> retval = grid.Rows.Cast<DataGridViewRow>().Select(r => (TrainJobItem)r.Tag).ToList();
            for (int i = 0; i < retval.Count; i++)
                retval[i].Id = i + 1;
            return retval;
        }

        public sealed override void UpdateValuesBySaveConfig()
        {
            try
            {
                // A missing process or list leaves its grid empty, because of the null-conditional
                // reads.
                SetApplicationRows(dgvPreApplications, Config.PreProcess?.CustomApplications);
                SetApplicationRows(dgvApplications, Config.ApplicationProcess?.CustomApplications);
                SetApplicationRows(dgvPostApplications, Config.PostProcess?.CustomApplications);
                // Jobs go in without cloning, unlike applications, which are cloned when read
                // back.
                Config.PreProcess?.CustomJobs?.ForEach(j => SetJobRow(dgvPreJobs, dgvPreJobs.Rows[dgvPreJobs.Rows.Add()], j));
                Config.PostProcess?.CustomJobs?.ForEach(j => SetJobRow(dgvPostJobs, dgvPostJobs.Rows[dgvPostJobs.Rows.Add()], j));
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Resources.CommonControls_UpdateValuesBySaveConfig, GetType().Name, MethodBase.GetCurrentMethod().Name, DisplayName, ex.Message), "", MessageBoxButtons.OK);
            }
        }

        public sealed override bool ValidateValues()
        {
            // Cleared first so results from an earlier check do not remain.
            ResultItems.Clear();
            if (!WatermarkSettingCtrl.ValidateValues())
                ResultItems.AddRange(WatermarkSettingCtrl.ResultItems);
            // Only the watermark control adds results. Any result ranked above Success marks the
            // panel invalid, and an empty list makes it valid.
            return !ResultItems.Exists(ri => ri.Result > Enums.Results.Success);
        }

        /// <summary>
        /// A new setting of the three processes and the watermarks as the tabs show them.
        /// </summary>
        public sealed override object GetValues()
        {
            try
            {
                // Built new rather than cloned, so values of the stored setting outside these
                // lists do not carry over. The three process objects are used as the new setting
                // creates them.
                CustomProcessSettingConfiguration retval = new CustomProcessSettingConfiguration();
                retval.PreProcess.CustomApplications = GetApplications(dgvPreApplications, CustomProcessTypes.PreProcessApplication);
                retval.PreProcess.CustomJobs = GetJobs(dgvPreJobs);
                retval.ApplicationProcess.CustomApplications = GetApplications(dgvApplications, CustomProcessTypes.ApplicationProcess);
                retval.PostProcess.CustomApplications = GetApplications(dgvPostApplications, CustomProcessTypes.PostProcessApplication);
                retval.PostProcess.CustomJobs = GetJobs(dgvPostJobs);
                retval.Watermarks = WatermarkSettingCtrl.GetValues() as WatermarkConfiguration;
                return retval;
            }
            catch (Exception ex)
            {
                // The failure is rethrown with the panel name, class and method in the text.
                throw new Exception(string.Format(Resources.CommonControls_UnableGetValues, DisplayName, GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }
    }
}
