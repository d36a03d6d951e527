/*
 * Shows publisher jobs in a three-column grid (enabled checkbox, read-only job type, editable
 * priority) and turns the edited grid back into job items. The constructor stores the saved
 * configuration list and the available jobs list, fills the grid from the jobs, then copies saved
 * Enable and Priority values onto matching jobs and rebuilds the rows. GetValues and
 * ValidateValues both re-read the grid through GetJobsValues and replace Jobs with the result.
 * Errors while building the control are shown in message boxes, while errors while reading or
 * validating are rethrown, wrapped with the control's name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using static EVBERA.VaultPublisherConfiguration.Properties.Resources;

using PublisherJobItem = EVBERA.VaultPublisherConfiguration.CentralConfig.PublisherJobItem;

namespace EVBERA.VaultPublisherConfiguration.ConfigControls
{
    public class JobsSettingControl : BaseConfigControl
    {
        private System.ComponentModel.IContainer components = null;
        private GroupBox gbJobs;
        private DataGridView dgv;
        private DataGridViewCheckBoxColumn dgvJobRunningColumn;
        private DataGridViewTextBoxColumn dgvJobNameColumn;
        private DataGridViewTextBoxColumn dgvPriorityColumn;

        /// <summary>
        /// Config and Jobs are assigned before InitializeComponents because it adds rows from Jobs.
        /// InitializeComponents must then run before UpdateValuesBySaveConfig, which clears and
        /// refills the grid it creates.
        /// </summary>
        public JobsSettingControl(PublisherConfigurationCore vpcCore, List<PublisherJobItem> config, List<PublisherJobItem> jobs) : base(vpcCore)
        {
            Config = config;
            Jobs = jobs;
            InitializeComponents();
            UpdateValuesBySaveConfig();
        }

        private void InitializeComponents()
        {
            try
            {
                InitializeComponent();
                DisplayName = JobsSettingControl_DisplayName;
                BaseControl = this;
                AddRows(Jobs);
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(CommonControls_InitializeComponents,
                    DisplayName, ex.Message), "", MessageBoxButtons.OK);
            }
        }

        public sealed override void UpdateValuesBySaveConfig()
        {
            try
            {
                // The merge runs only when both lists have items; otherwise the rows added during
                // initialization stay as they are.
                if (Config != null && Config.Any() && Jobs != null && Jobs.Any())
                {
                    // Each job is compared with every saved entry, ignoring case, and the job item
                    // is changed in place. If several saved entries match, the last one wins; for
                    // example, job "Pdf" with a saved "PDF" entry that is enabled with priority 2
                    // becomes enabled with priority 2.
                    Jobs.ForEach(sji => Config.ForEach(cji =>
                    {
                        if (sji.JobType.Equals(cji.JobType, StringComparison.OrdinalIgnoreCase))
                        {
                            sji.Enable = cji.Enable;
                            sji.Priority = cji.Priority;
                        }
                    }));

                    // The grid already holds rows from InitializeComponents, so it is cleared
                    // first to avoid showing each job twice.
                    dgv.Rows.Clear();
                    AddRows(Jobs);
                }
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(CommonControls_UpdateValuesBySaveConfig,
                    GetType().Name, MethodBase.GetCurrentMethod().Name, DisplayName, ex.Message), "", MessageBoxButtons.OK);
            }
        }

        public sealed override object GetValues()
        {
            try
            {
                Jobs = GetJobsValues();
                // Config and Jobs now refer to the same newly built list, so later changes to one
                // show in the other.
                Config = Jobs;
                return Config;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(CommonControls_UnableGetValues,
                    DisplayName, GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        private List<PublisherJobItem> GetJobsValues()
        {
            var items = new List<PublisherJobItem>();
            try
            {
                if (dgv?.Rows?.Count > 0)
                {
                    for (int i = 0; i < dgv.Rows.Count; i++)
                    {
                        // The checkbox value is parsed from text; a missing value makes bool.Parse
                        // throw, which is wrapped below. AddRow always sets this cell, so rows it
                        // creates have a value.
                        var enable = bool.Parse(dgv.Rows[i].Cells[dgvJobRunningColumn.Index].Value.ToString());
                        var jobType = dgv.Rows[i].Cells[dgvJobNameColumn.Index].Value.ToString();

                        // A row with an empty priority is left out of the result without any
                        // message.
                        if (dgv.Rows[i].Cells[dgvPriorityColumn.Index].Value != null)
                        {
                            // A priority that is not a whole number adds an error result, and the
                            // row is left out of the returned list.
                            if (Int32.TryParse(dgv.Rows[i].Cells[dgvPriorityColumn.Index].Value.ToString(), out int priority))
                            {
                                items.Add(new PublisherJobItem(enable, jobType, priority));
                            }
                            else
                            {
                                ResultItems.Add(new ResultItem(string.Format(ConfigurationLabel, DisplayName),
                                    $"Priority of the job '{jobType}' is not a number.", Enums.Results.Error, null));
                            }
                        }
                    }
                }
                return items;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(UnableGettingJobInDataGrid,
                    GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        public sealed override bool ValidateValues()
        {
            try
            {
                // Results are cleared before the grid is read, so parse errors from GetJobsValues
                // and the negative-priority checks below make up the whole result set.
                ResultItems.Clear();
                Jobs = GetJobsValues();
                Jobs.ForEach(ji =>
                {
                    // Zero is accepted; only values below zero are reported, for example -1.
                    if (ji.Priority < 0)
                        ResultItems.Add(new ResultItem(string.Format(ConfigurationLabel, DisplayName),
                            string.Format(PriorityOfTheJobMustBePositive, ji.JobType), Enums.Results.Error, null));
                });

                // Validation fails if any collected result has a Result value greater than zero.
                return !(ResultItems.Exists(ri => ri.Result > 0));
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(CommonControls_UnableValidateValues,
                            GetType().Name, MethodBase.GetCurrentMethod().Name, DisplayName, ex.Message));
            }
        }

        private void LoadControl(object sender, EventArgs e)
        {
            try
            {
                SetTextInControl();
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(CategoryRulesSettingControl_LoadErrorControl,
                            DisplayName, ex.Message), "", MessageBoxButtons.OK);
            }
        }

        private void DataGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // A click on a header or on empty grid space, rather than on a cell, removes the
                // current row selection.
                if (dgv.HitTest(e.X, e.Y).Type != DataGridViewHitTestType.Cell)
                {
                    dgv.ClearSelection();
                }
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(ErrorDuringUnselectRows,
                            GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message), DisplayName, MessageBoxButtons.OK);
            }
        }

        private void AddRows(List<PublisherJobItem> jobs)
        {
            // A null list adds nothing. Each failing job is reported on its own, so the remaining
            // jobs are still added.
            if (jobs == null) return;
            foreach (var item in jobs)
            {
                try
                {
                    AddRow(item);
                }
                catch (Exception ex)
                {
                    Messages.ShowErrorMessageBox(string.Format(JobsSettingControl_UnableAddJob, item, ex.Message), "", MessageBoxButtons.OK);
                }
            }
        }

        private void AddRow(PublisherJobItem ji)
        {
            try
            {
                var row = new DataGridViewRow()
                {
                    Height = VPCCore.Utils.DataGridRowHeight,
                    Tag = ji,
                };
                // Cells are added in the same order as the columns in InitializeComponent, so the
                // column indices used below address the right cells.
                row.Cells.Add(new DataGridViewCheckBoxCell());
                row.Cells.Add(new DataGridViewTextBoxCell());
                row.Cells.Add(new DataGridViewTextBoxCell());

                // The row's Tag keeps the original item, but GetJobsValues builds new items from
                // the cell values rather than from the Tag.
                row.Cells[dgvJobRunningColumn.Index].Value = ji.Enable;
                row.Cells[dgvJobNameColumn.Index].Value = ji.JobType;
                row.Cells[dgvPriorityColumn.Index].Value = ji.Priority;

                dgv.Rows.Add(row);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(CommonControls_AddNewRowToDataGridError,
                            GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        private void SetTextInControl()
        {
            try
            {
                // The tooltip names the current machine, so it reflects where the configuration
                // tool is running.
                dgvJobRunningColumn.ToolTipText = string.Format(CheckedJobsWillBeProcessedOnTheJobProcessorOnThisMachine, Environment.MachineName);
                dgvJobNameColumn.ToolTipText = NamesOfVaultPublisherPublishingJobs;
                dgvPriorityColumn.ToolTipText = SetThePublicationJobPriority;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(ErrorWhileSettingTextsInThe, GetType().Name,
                            MethodBase.GetCurrentMethod().Name, DisplayName, ex.Message));
            }
        }
        
        /// <summary>
        /// Config holds the saved job settings passed to the constructor; after GetValues it is the
        /// list read back from the grid.
        /// </summary>
        private List<PublisherJobItem> Config { get; set; }
        private List<PublisherJobItem> Jobs { get; set; }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// In Fill mode the column FillWeights set relative widths, so the job type column gets
        /// about 107.5 parts against about 25.9 for the checkbox and 36.6 for the priority. Users
        /// cannot add, delete or resize rows, so the set of jobs shown comes only from AddRows.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JobsSettingControl));
            gbJobs = new GroupBox();
            dgv = new DataGridView();
            dgvJobRunningColumn = new DataGridViewCheckBoxColumn();
            dgvJobNameColumn = new DataGridViewTextBoxColumn();
            dgvPriorityColumn = new DataGridViewTextBoxColumn();
            gbJobs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgv).BeginInit();
            SuspendLayout();
            // 
            // gbJobs
            // 
            resources.ApplyResources(gbJobs, "gbJobs");
            gbJobs.Controls.Add(dgv);
            gbJobs.Name = "gbJobs";
            gbJobs.TabStop = false;
            // 
            // dgv
            // 
            resources.ApplyResources(dgv, "dgv");
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.AllowUserToResizeRows = false;
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgv.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgv.Columns.AddRange(new DataGridViewColumn[] { dgvJobRunningColumn, dgvJobNameColumn, dgvPriorityColumn });
            dgv.Name = "dgv";
            dgv.RowHeadersVisible = false;
            dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv.MouseDown += DataGridView_MouseDown;
            // 
            // dgvJobRunningColumn
            // 
            dgvJobRunningColumn.FillWeight = 25.88832F;
            resources.ApplyResources(dgvJobRunningColumn, "dgvJobRunningColumn");
            dgvJobRunningColumn.Name = "dgvJobRunningColumn";
            dgvJobRunningColumn.Resizable = DataGridViewTriState.True;
            dgvJobRunningColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            // 
            // dgvJobNameColumn
            // 
            dgvJobNameColumn.FillWeight = 107.5351F;
            resources.ApplyResources(dgvJobNameColumn, "dgvJobNameColumn");
            dgvJobNameColumn.Name = "dgvJobNameColumn";
            dgvJobNameColumn.ReadOnly = true;
            // 
            // dgvPriorityColumn
            // 
            dgvPriorityColumn.FillWeight = 36.57656F;
            resources.ApplyResources(dgvPriorityColumn, "dgvPriorityColumn");
            dgvPriorityColumn.Name = "dgvPriorityColumn";
            // 
            // JobsSettingControl
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Dpi;
            Controls.Add(gbJobs);
            Name = "JobsSettingControl";
            Load += LoadControl;
            gbJobs.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgv).EndInit();
            ResumeLayout(false);

        }
    }
}
