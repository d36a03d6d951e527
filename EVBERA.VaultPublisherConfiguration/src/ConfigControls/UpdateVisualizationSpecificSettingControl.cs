/*
 * Shows the visualization jobs in a grid with an editable priority column, plus a checkbox for
 * always updating the visualization. The constructor keeps the configuration and the job list,
 * uses the result of Clone() as TempSpecificConfig, and fills the grid with one row per job.
 * UpdateValuesBySaveConfig then copies saved priorities onto jobs with the same type, ignoring
 * case, and rebuilds the rows. GetValues and ValidateValues both read the grid back into a new job
 * list held in VisualizationJobs, recording a ResultItem for each priority that is not a number.
 * ValidateValues also rejects negative priorities.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.Enums;
using EVBERA.VaultPublisherConfiguration.Properties;

namespace EVBERA.VaultPublisherConfiguration.ConfigControls
{
    #region UpdateVisualizationSpecificSettingControl Kontrol

    /// <summary>
    /// Nastavení priorit jobů a aktualizace vizualizace
    /// </summary>
    public class UpdateVisualizationSpecificSettingControl : BaseConfigControl
    {
        #region  Components Designer

        /// <summary>
        /// Container for designer components; Dispose releases it when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox gbJobs;
        private DataGridView dgv;
        /// <summary>
        /// Read-only column with the job type; it is also the name used when rows are read back
        /// into jobs.
        /// </summary>
        private DataGridViewTextBoxColumn dgvJobNameColumn;
        /// <summary>
        /// The only editable column; its text is parsed back into an integer priority.
        /// </summary>
        private DataGridViewTextBoxColumn dgvPriorityColumn;
        private CheckBox chkAlwaysUpdate;

        #endregion

        #region Konstruktor a inicializace

        /// <summary>
        /// Inicializuje novou instanci třídy <see cref="UpdateVisualizationSpecificSettingControl"/>.
        /// </summary>
        /// <param name="vpcCore">Core nástroje, vyžadován některými kontroly</param>
        /// <param name="config">Konfigurace, avšak pouze specifická</param>
        /// <param name="jobs">Seznam jobů z kterého se poskládá obrazovka</param>
        public UpdateVisualizationSpecificSettingControl(PublisherConfigurationCore vpcCore, BaseSpecificConfiguration config, List<PublisherJobItem> jobs)
            : base(vpcCore)
        {
            // Config and the job list must be stored before InitializeComponents, which clones the
            // one and builds rows from the other.
            Config = config;
            VisualizationJobs = jobs;
            InitializeComponents();
            // When the configuration type matches, this clears the rows just added and rebuilds
            // them with the saved priorities.
            UpdateValuesBySaveConfig();
        }

        /// <summary>
        /// Inicializuje novou instanci třídy <see cref="UpdateVisualizationSpecificSettingControl"/>.
        /// </summary>
        private void InitializeComponents()
        {
            // Any setup exception is shown in a message box instead of being thrown out of the
            // constructor.
            try
            {
                InitializeComponent();
                this.DisplayName = Resources.UpdateVisualizationSpecificSettingControl_DisplayName;
                this.BaseControl = this;

                // Vytvoři dočasníé konfigurace
                if (Config == null)
                    Config = new UpdateVisualizationSpecificConfiguration();

                // A configuration of another type gives null here, so a default
                // UpdateVisualizationSpecificConfiguration is used as the temporary copy.
                var conf = Config as UpdateVisualizationSpecificConfiguration;
                TempSpecificConfig = conf != null ? conf.Clone() as UpdateVisualizationSpecificConfiguration :
                    new UpdateVisualizationSpecificConfiguration();

                AddRows(this.VisualizationJobs);
            }
            catch (Exception e)
            {
                Messages.ShowErrorMessageBox(String.Format(Resources.CommonControls_InitializeComponents,
                    this.DisplayName, e.Message), String.Empty, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Přidání podle všech jobů, co vždy musí projit vizualizace
        /// </summary>
        /// <param name="jobs">Seznam jobů vizualizace</param>
        private void AddRows(List<PublisherJobItem> jobs)
        {
            // A null list adds no rows; a failure on one job is shown in a message box and the
            // following jobs are still added.
            jobs?.ForEach(ji =>
            {
                try
                {
                    AddRow(ji);
                }
                catch (Exception e)
                {
                    Messages.ShowErrorMessageBox(e.Message, String.Empty, MessageBoxButtons.OK);
                }
            });
        }

        /// <summary>
        /// Přidání jednoho řádku pro jednu úlohu (Job) vizualizace
        /// </summary>
        /// <param name="ji">Konkrétní job vizualizace</param>
        private void AddRow(PublisherJobItem ji)
        {
            try
            {
                // The row keeps its job in Tag, and its height comes from VPCCore.Utils.
                DataGridViewRow row = new DataGridViewRow() { Tag = ji, Height = VPCCore.Utils.DataGridRowHeight };
                // One cell per grid column, created in column order, so the lookups by column
                // Index below land on the right cell.
                row.Cells.Add(new DataGridViewTextBoxCell());
                row.Cells.Add(new DataGridViewTextBoxCell());  // Priority

                // Doplníme hodnoty
                row.Cells[this.dgvJobNameColumn.Index].Value = ji.JobType;
                // Stored as an int; after the user edits the cell it is read back through its
                // string form.
                row.Cells[this.dgvPriorityColumn.Index].Value = ji.Priority;

                this.dgv.Rows.Add(row);
            }
            catch (Exception e)
            {
                // ji?.JobType keeps the message readable when the failure came from a null job.
                throw new Exception(String.Format(Resources.UpdateVisualizationSpecificSettingControl_UnableAddRowToDataGridForJobType,
                    this.GetType().Name, MethodBase.GetCurrentMethod().Name, ji?.JobType, e.Message));
            }
        }

        #endregion

        #region Validace a získání hodnot

        /// <summary>
        /// Aktualizace hodnot kontrol podle uložené konfigurace
        /// </summary>
        public sealed override void UpdateValuesBySaveConfig()
        {
            try
            {
                // Needs both the saved configuration and the job list; when the configuration is
                // of another type, the grid keeps the rows built during setup.
                if (Config != null && VisualizationJobs != null)
                {
                    var conf = Config as UpdateVisualizationSpecificConfiguration;
                    if (conf != null)
                    {
                        this.chkAlwaysUpdate.Checked = conf.AlwaysUpdateVisualization;

                        // For each displayed job, all saved jobs are scanned, and a type match
                        // ignoring case copies the priority, so "a" takes the priority saved for
                        // "A"; with duplicate saved types, the last one wins. The job objects from
                        // the constructor's list are changed in place.
                        this.VisualizationJobs.ForEach(sji =>
                        {
                            conf.VisualizationJobs?.ForEach(cji =>
                            {
                                if (sji.JobType.Equals(cji.JobType, StringComparison.OrdinalIgnoreCase))
                                    sji.Priority = cji.Priority;
                            });
                        });

                        // Clearing first keeps the grid from showing each job twice after the rows
                        // from setup.
                        this.dgv.Rows.Clear();
                        this.AddRows(this.VisualizationJobs);
                    }
                }
            }
            catch (Exception e)
            {
                Messages.ShowErrorMessageBox(String.Format(Resources.CommonControls_UpdateValuesBySaveConfig,
                    this.GetType().Name, MethodBase.GetCurrentMethod().Name, this.DisplayName, e.Message),
                    String.Empty, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Získá hodnoty v této kontrole
        /// </summary>
        /// <returns>Hodnoty v této kontrole</returns>
        public sealed override object GetValues()
        {
            try
            {
                // Replaces VisualizationJobs with a fresh list built from the grid, so rows with a
                // missing or non-numeric priority drop out of the returned configuration.
                this.VisualizationJobs = GetJobsValues();
                this.TempSpecificConfig.VisualizationJobs = this.VisualizationJobs;

                return this.TempSpecificConfig;
            }
            catch (Exception e)
            {
                throw new Exception(String.Format(Resources.CommonControls_UnableGetValues, this.DisplayName,
                    this.GetType().Name, MethodBase.GetCurrentMethod().Name, e.Message));
            }
        }

        /// <summary>
        /// Získání jobů z aktuální kontroly
        /// </summary>
        /// <returns>Seznam jobů z datové mřížky</returns>
        private List<PublisherJobItem> GetJobsValues()
        {
            // New list on every call; a row is left out when its priority cell is empty or does
            // not parse.
            List<PublisherJobItem> jobs = new List<PublisherJobItem>();

            try
            {
                // This method only adds to ResultItems and never clears it; ValidateValues clears
                // it before reading.
                if (dgv?.Rows != null && dgv.Rows.Count > 0)
                {
                    for (int i = 0; i < this.dgv.Rows.Count; i++)
                    {
                        // A null job name cell makes ToString throw; the catch below rethrows it
                        // wrapped.
                        var jobName = this.dgv.Rows[i].Cells[this.dgvJobNameColumn.Index].Value.ToString();
                        if (this.dgv.Rows[i].Cells[this.dgvPriorityColumn.Index].Value != null)
                        {
                            int p;
                            // Cell text such as "7" adds a job with priority 7; "x" records an
                            // Error result and omits the row; "-3" is kept here and rejected later
                            // by ValidateValues.
                            if (Int32.TryParse(this.dgv.Rows[i].Cells[this.dgvPriorityColumn.Index].Value.ToString(), out p))
                                jobs.Add(new PublisherJobItem(jobName, p));
                            else
                            {
                                ResultItems.Add(new ResultItem(String.Format(Resources.ConfigurationLabel, DisplayName),
                                    String.Format(Resources.PriorityOfTheVisualizationJobIsNotANumber, jobName),
                                    Enums.Results.Error));
                            }
                        }
                    }
                }

                return jobs;
            }
            catch (Exception e)
            {
                throw new Exception(String.Format(Resources.UpdateVisualizationSpecificSettingControl_UnableGettingJobInDataGrid,
                    this.GetType().Name, MethodBase.GetCurrentMethod().Name, e.Message));
            }
        }

        #endregion

        #region Control events

        /// <summary>
        /// Při načtení kontroly
        /// </summary>
        private void LoadControl(object sender, EventArgs e)
        {
            try
            {
                SetTextInControl();
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(String.Format(Resources.CategoryRulesSettingControl_LoadErrorControl,
                    this.DisplayName, ex.Message), String.Empty, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Odznačí všechny vybrané řádky
        /// </summary>
        private void DataGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // A click on anything but a cell, such as a header or the empty area, clears the
                // row selection.
                if (this.dgv.HitTest(e.X, e.Y).Type != DataGridViewHitTestType.Cell)
                    this.dgv.ClearSelection();
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(String.Format(Resources.ErrorDuringUnselectRows,
                    this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message),
                    this.DisplayName, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Změna stavu checkboxu přemodelováni vizualizace
        /// </summary>
        private void chkAlwaysUpdate_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Mirrors the checkbox into the temporary configuration, including the change made
                // while saved values are loaded.
                TempSpecificConfig.AlwaysUpdateVisualization = this.chkAlwaysUpdate.Checked;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(String.Format(Resources.ErrorChangingValueForVisualizationUpdate,
                    ex.Message), String.Empty, MessageBoxButtons.OK);
            }
        }

        #endregion

        #region Ostatní metody

        /// <summary>
        /// Validuje hodnoty kontrol
        /// </summary>
        /// <returns>Pokud proběhla validace v pořádku tj. true, false není-li něco v pořádku.</returns>
        public sealed override bool ValidateValues()
        {
            try
            {
                // Clears earlier results first, because GetJobsValues below adds its non-numeric
                // priority errors to the same list.
                ResultItems.Clear();

                this.VisualizationJobs = GetJobsValues();
                this.VisualizationJobs.ForEach(ji =>
                {
                    // Zero is accepted and only values below zero are errors; priorities 0 and -1
                    // give one error, so validation returns false.
                    if (ji.Priority < 0)
                    {
                        ResultItems.Add(new ResultItem(String.Format(Resources.ConfigurationLabel, DisplayName),
                            string.Format(Resources.PriorityOfTheJobMustBePositive, ji.JobType), Enums.Results.Error));
                    }
                });

                // Fails when any recorded result compares greater than Results.Success, which
                // covers both the parse errors and the negative priority errors.
                return !ResultItems.Exists(ri => ri.Result > Enums.Results.Success);
            }
            catch (Exception e)
            {
                throw new Exception(String.Format(Resources.CommonControls_UnableValidateValues,
                    this.GetType().Name, MethodBase.GetCurrentMethod().Name, this.DisplayName, e.Message));
            }
        }

        /// <summary>
        /// Called from LoadControl; it has an empty body.
        /// </summary>
        private void SetTextInControl()
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// (Pouze pro výměnu dat s jinými kontrolami) Konfigurační data
        /// </summary>
        private BaseSpecificConfiguration Config { get; set; }

        /// <summary>
        /// Dočasná konfigurace této kontroly
        /// </summary>
        private UpdateVisualizationSpecificConfiguration TempSpecificConfig { get; set; }

        /// <summary>
        /// Jobu vizualizace / Aktuální hodnota v datové mřížce v této kontrole
        /// </summary>
        private List<PublisherJobItem> VisualizationJobs { get; set; }

        #endregion

        #region Used Designer Code

        /// <summary>
        /// Uvolněte všechny používané prostředky.
        /// </summary>
        /// <param name="disposing">Hodnota true, když by se měly spravované prostředky odstranit; jinak za hodnotu false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container exists only when the designer created one, hence the null
            // check before disposing it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Vyžadovaná metoda pro podporu Návrháře
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpdateVisualizationSpecificSettingControl));
            this.gbJobs = new System.Windows.Forms.GroupBox();
            this.dgv = new System.Windows.Forms.DataGridView();
            this.dgvJobNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvPriorityColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chkAlwaysUpdate = new System.Windows.Forms.CheckBox();
            this.gbJobs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.SuspendLayout();
            // 
            // gbJobs
            // 
            resources.ApplyResources(this.gbJobs, "gbJobs");
            this.gbJobs.Controls.Add(this.dgv);
            this.gbJobs.Name = "gbJobs";
            this.gbJobs.TabStop = false;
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
            this.dgvJobNameColumn,
            this.dgvPriorityColumn});
            this.dgv.Name = "dgv";
            this.dgv.RowHeadersVisible = false;
            this.dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DataGridView_MouseDown);
            // 
            // dgvJobNameColumn
            // 
            this.dgvJobNameColumn.FillWeight = 89.54315F;
            resources.ApplyResources(this.dgvJobNameColumn, "dgvJobNameColumn");
            this.dgvJobNameColumn.Name = "dgvJobNameColumn";
            this.dgvJobNameColumn.ReadOnly = true;
            // 
            // dgvPriorityColumn
            // 
            this.dgvPriorityColumn.FillWeight = 30.45685F;
            resources.ApplyResources(this.dgvPriorityColumn, "dgvPriorityColumn");
            this.dgvPriorityColumn.Name = "dgvPriorityColumn";
            // 
            // chkAlwaysUpdate
            // 
            resources.ApplyResources(this.chkAlwaysUpdate, "chkAlwaysUpdate");
            this.chkAlwaysUpdate.Name = "chkAlwaysUpdate";
            this.chkAlwaysUpdate.UseVisualStyleBackColor = true;
            this.chkAlwaysUpdate.CheckedChanged += new System.EventHandler(this.chkAlwaysUpdate_CheckedChanged);
            // 
            // UpdateVisualizationSpecificSettingControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.chkAlwaysUpdate);
            this.Controls.Add(this.gbJobs);
            this.Name = "UpdateVisualizationSpecificSettingControl";
            this.Load += new System.EventHandler(this.LoadControl);
            this.gbJobs.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }

    #endregion
}
