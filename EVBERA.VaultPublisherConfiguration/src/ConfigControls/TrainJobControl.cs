/*
 * Builds a WinForms settings panel for editing one TrainJobItem: an enable flag, a
 * continue-with-target-entity flag shown only for File entities, a job name, a priority from 1 to
 * 999 and a grid of name/value parameters. The constructor fills the grid with internal parameters
 * from PublishersKeyWords and then loads the saved Config into the controls and into a working
 * CustomJob. As the user edits, the change handlers copy each control's value into CustomJob.
 * ValidateValues checks the name and priority, and GetValues returns CustomJob with its parameter
 * list rebuilt from the grid, leaving out base-parameter rows.
 */
namespace EVBERA.VaultPublisherConfiguration.ConfigControls
{
    using EVBERA.VaultPublisherConfiguration.CentralConfig;
    using EVBERA.VaultPublisherConfiguration.Enums;
    using EVBERA.VaultPublisherConfiguration.Properties;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Reflection;
    using System.Windows.Forms;
    using static EVBERA.VaultPublisherConfiguration.ConfigurationUtils;

    /// <summary>
    /// One instance edits one job; BaseControl points at the instance itself, and DisplayName comes
    /// from the resource strings.
    /// </summary>
    public class TrainJobControl : BaseConfigControl
    {
        /// <summary>
        /// Holds designer components, which Dispose releases.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private GroupBox gbJobSettings;
        private TextBox tbJobName;
        private Label lbJobName;
        private GroupBox gbJobParameters;
        private DataGridView dgv;
        private NumericUpDown numUpDownPriority;
        private Label lbPriority;
        private TableLayoutPanel tlpMain;
        private GroupBox gbEnable;
        private CheckBox chbEnable;
        private DataGridViewTextBoxColumn dgvParamNameColumn;
        private DataGridViewTextBoxColumn dgvParamValueColumn;
        private CheckBox chkContinueWithTargetEntity;

        ///<summary> Item from config by which we will work with current control </summary>
        private TrainJobItem Config { get; }

        /// <summary>
        /// Working copy that the change handlers write into and GetValues returns; Config itself is
        /// only read.
        /// </summary>
        private TrainJobItem CustomJob { get; set; }

        ///<summary> Default create print pdf job params </summary>
        private List<ParameterItem> BasePostProcessJobParams { get; set; }

        ///<summary> Result with messages from current control's validation </summary>
        private string ResultMessage { get; set; }


        /// <summary>
        /// Creating instance of class
        /// </summary>
        /// <param name="vpcCore">Instance of Configuration core with common events</param>
        /// <param name="config">Item from config by which we will work with current control</param>
        /// <param name="entityClassId">Source Vault object type (File/Item/Change Order/Item BOM)</param>
        public TrainJobControl(PublisherConfigurationCore vpcCore, TrainJobItem config, EntityClassIds entityClassId) : base(vpcCore)
        {
            Config = config;
            EntityClassId = entityClassId;
            // EntityClassId has to be set before this call because it decides the continue
            // checkbox's visibility, and CustomJob is created inside it, so
            // UpdateValuesBySaveConfig must come second.
            InitializeComponents();
            UpdateValuesBySaveConfig();
        }

        ///<summary>Initializing components of DisplayName, BaseControl, CustomJob properties and default job parameters</summary>
        private void InitializeComponents()
        {
            try
            {
                InitializeComponent();

                DisplayName = Resources.CustomJobSettings;
                BaseControl = this;

                // Created after InitializeComponent has wired the change handlers, because from
                // then on those handlers write into this object.
                CustomJob = new TrainJobItem();

                numUpDownPriority.Minimum = 1;
                numUpDownPriority.Maximum = 999;
                numUpDownPriority.Value = 1;
                CustomJob.Priority = (int)numUpDownPriority.Value;

                // For any entity class other than File the checkbox is hidden and disabled, yet
                // UpdateValuesBySaveConfig still sets its Checked state from Config.
                chkContinueWithTargetEntity.Enabled = EntityClassId == EntityClassIds.File;
                chkContinueWithTargetEntity.Visible = EntityClassId == EntityClassIds.File;
                
                // Internal parameters only become grid rows; unlike the saved parameters they are
                // not added to CustomJob.Parameters.
                PublishersKeyWords.GetCustomJobInternalParameters().ForEach(AddCustomParameterJobRow);
            }
            catch (Exception ex)
            {
               Messages.ShowErrorMessageBox(ex.Message, "", MessageBoxButtons.OK);
            }
        }

        ///<summary>The method reinitialized properties and components by saved values 
        ///which will be stored for current control</summary>
        public sealed override void UpdateValuesBySaveConfig()
        {
            try
            {
                // With no saved item the controls keep the defaults from InitializeComponents:
                // priority 1, an empty name and only the internal parameter rows.
                if (Config == null) return;

                CustomJob.Id = Config.Id;
                CustomJob.Enable = Config.Enable;
                CustomJob.Priority = Config.Priority;

                // Setting Checked and Text fires the change handlers when the value differs, which
                // is how ContinueWithTargetEntity and Name reach CustomJob.
                chbEnable.Checked = Config.Enable;
                chkContinueWithTargetEntity.Checked = Config.ContinueWithTargetEntity;
                tbJobName.Text = Config.Name;
                // A saved priority outside 1–999 is brought into the control's range, so the
                // parameter rows are still added.
                numUpDownPriority.Value = Math.Max(numUpDownPriority.Minimum, Math.Min(numUpDownPriority.Maximum, Config.Priority));
                // A saved 0 becomes 1 and a saved 1500 becomes 999; this overrides the raw copy
                // made a few lines above.
                CustomJob.Priority = (int)numUpDownPriority.Value;

                // The rows are tagged with the same objects that go into CustomJob.Parameters,
                // which are also the items of Config.Parameters, so GetJobParams later writes
                // edits back into them.
                AddCustomJobParametersRows(Config.Parameters);
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Resources.CommonControls_UpdateValuesBySaveConfig, GetType().Name, 
                                                  MethodBase.GetCurrentMethod().Name, DisplayName, ex.Message), "", MessageBoxButtons.OK);
            }
        }

        ///<summary>Method loads control</summary>
        private void LoadControl(object sender, EventArgs e)
        {
            try
            {
                SetTextInControl();
            }
            catch (Exception ex)
            {               
               Messages.ShowErrorMessageBox(string.Format(Resources.LoadErrorOfControl, DisplayName, ex.Message), 
                                                                                               DisplayName, MessageBoxButtons.OK);
            }
        }

        ///<summary>Method changes value of Enable property depending on the selected checkbox</summary>
        private void CheckBoxEnable_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                CustomJob.Enable = chbEnable.Checked;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Resources.ErrorDuringChangeValue, GetType().Name, 
                                MethodBase.GetCurrentMethod().Name, chbEnable.Name, ex.Message), "", MessageBoxButtons.OK);
            }
        }
        private void CheckContinueWithTargetEntity_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                CustomJob.ContinueWithTargetEntity = chkContinueWithTargetEntity.Checked;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Resources.TrainJobControl_ContinueWithTargetEntityConfiguration, GetType().Name,
                                MethodBase.GetCurrentMethod().Name, ex.Message), "", MessageBoxButtons.OK);
            }
        }
        ///<summary>Method changes value of Name property depending on the entered value</summary>
        private void TextBoxJobName_TextChanged(object sender, EventArgs e)
        {
            try
            {
                CustomJob.Name = tbJobName.Text;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Resources.ErrorDuringChangeValue, GetType().Name, 
                                MethodBase.GetCurrentMethod().Name, lbJobName.Text, ex.Message), "", MessageBoxButtons.OK);
            }
        }

        ///<summary>Method changes value of Priority property depending on the entered value</summary>
        private void NumericUpDownPriority_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                CustomJob.Priority = (int)numUpDownPriority.Value;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Resources.ErrorDuringChangeValue, GetType().Name, 
                                MethodBase.GetCurrentMethod().Name, lbPriority.Text, ex.Message), "", MessageBoxButtons.OK);
            }
        }

        ///<summary>Method clear selection of DataGridRows</summary>
        private void DataGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // A click on a header or on empty grid space clears the selection; a click on a
                // cell keeps the normal selection behaviour.
                if (dgv.HitTest(e.X, e.Y).Type != DataGridViewHitTestType.Cell) dgv.ClearSelection();
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Resources.ErrorDuringUnselectRows, GetType().Name, 
                                                   MethodBase.GetCurrentMethod().Name, ex.Message), DisplayName, MessageBoxButtons.OK);
            }
        }

        ///<summary>Method adding parameters into DataGridView</summary>
        ///<param name="trainJobParams">Parameters of train job which we want to add</param>
        private void AddCustomJobParametersRows(List<TrainJobParam> trainJobParams)
        {
            // A null list adds nothing. Each item becomes a row and is also appended to
            // CustomJob.Parameters.
            trainJobParams?.ForEach(tp => { AddCustomParameterJobRow(tp); CustomJob.Parameters.Add(tp); });
        }

        ///<summary>The method allows to add a new parameter in the dataGridView</summary>
        ///<param name="tjp">Item of config which we want to add</param>
        private void AddCustomParameterJobRow(TrainJobParam tjp)
        {
            try
            {
                // The Tag links the row to its parameter object, and GetJobParams uses it to tell
                // loaded rows apart from rows the user typed in, which have no Tag.
                DataGridViewRow row = new DataGridViewRow { Height = VPCCore.Utils.DataGridRowHeight, Tag = tjp };

                row.Cells.Add(new DataGridViewTextBoxCell());
                row.Cells.Add(new DataGridViewTextBoxCell());

                row.Cells[dgvParamNameColumn.Index].Value = tjp.Name;
                row.Cells[dgvParamValueColumn.Index].Value = tjp.Value;

                // Base parameters are greyed out and read-only, and GetJobParams leaves them out
                // of the returned list.
                if (tjp.BaseParameter)
                {
                    row.DefaultCellStyle.BackColor = SystemColors.Control;
                    row.DefaultCellStyle.ForeColor = SystemColors.WindowText;
                    row.ReadOnly = true;
                }

                dgv.Rows.Add(row);
            }
            catch (Exception ex)
            {
                // The error is rethrown with context; the callers InitializeComponents and
                // UpdateValuesBySaveConfig catch it and show it in a message box.
                throw new Exception(string.Format(Resources.AddNewRowError, GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        ///<summary>Method validates values of entered controls</summary>
        ///<returns>If validation is successful => true, otherwise false</returns>
        public sealed override bool ValidateValues()
        {
            // Reset so that the message describes only this run.
            ResultMessage = string.Empty;
            
            try
            {
                // Only the first failing check is reported. A pink background stays until a run in
                // which both checks pass resets both colours.
                if (string.IsNullOrWhiteSpace(CustomJob.Name))
                {
                    ResultMessage = Resources.TheJobNameMustBeSpecified;
                    tbJobName.BackColor = Color.Pink;
                    return false;
                }

                // Values from 0 to 999 pass; for example, 1000 fails and its value is written into
                // the message.
                if (CustomJob.Priority < 0 || CustomJob.Priority > 999)
                {
                    ResultMessage += string.Format(Resources.PriorityMustBeBetween1And999NowPriorityIsSetToValue, CustomJob.Priority);
                    numUpDownPriority.BackColor = Color.Pink;
                    return false;
                }

                tbJobName.BackColor = SystemColors.Window;
                numUpDownPriority.BackColor = SystemColors.Window;

                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.ErrorEuringValidationValues, GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        ///<summary>Method gets values from controls</summary>
        ///<returns>List of Trainjob</returns>
        public sealed override object GetValues()
        {
            try
            {
                // Surrounding spaces are removed, so "  Job " is stored as "Job".
                CustomJob.Name = CustomJob.Name.Trim();
                // Replaces the list built while loading with the grid's current rows, so deleted
                // rows drop out and rows the user added are included.
                CustomJob.Parameters = GetJobParams();
                return CustomJob;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.UnableGettingValuesFrom, 
                                                      GetType().Name, MethodBase.GetCurrentMethod().Name, DisplayName, ex.Message));
            }
        }

        ///<summary>Method gets values from DataGridView</summary>
        ///<returns>List of ParameterItem</returns>
        private List<TrainJobParam> GetJobParams()
        {
            List<TrainJobParam> jobParams = new List<TrainJobParam>();

            try
            {
                foreach (DataGridViewRow row in dgv.Rows)
                {
                    // Rows with either cell null are skipped, which covers the grid's blank
                    // new-row line and a name entered without a value.
                    if (row.Cells[dgvParamNameColumn.Index].Value != null && row.Cells[dgvParamValueColumn.Index].Value != null)
                    {
                        TrainJobParam tjp = row.Tag as TrainJobParam;

                        if (tjp != null)
                        {
                            // Tagged base rows are dropped; other tagged rows get their trimmed
                            // cell text written into the same object, which is then kept.
                            if (!tjp.BaseParameter)
                            {
                                tjp.Name = row.Cells[dgvParamNameColumn.Index].Value.ToString().Trim();
                                tjp.Value = row.Cells[dgvParamValueColumn.Index].Value.ToString().Trim();
                                jobParams.Add(tjp);
                            }
                        }
                        else if (row.Tag == null)
                        {
                           // A row typed by the user becomes a new parameter with the fixed text
                           // "Custom parameter" and false as the last argument; its cell text is
                           // used without trimming.
                           TrainJobParam param = new TrainJobParam(row.Cells[dgvParamNameColumn.Index].Value.ToString(),
                                                                                                            "Custom parameter", 
                                                                                                            row.Cells[dgvParamValueColumn.Index].Value.ToString(), false);
                            jobParams.Add(param);
                        }
                    }
                }

                return jobParams;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.UnableGettingParametersValues, GetType().Name, 
                                                                               MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        void SetTextInControl()
        {
        }

        ///<summary>Method returns control size</summary>
        ///<returns>Current size of control</returns>
        public sealed override Size GetControlSize() => new Size(500, 460);

        /// <summary>
        /// Releases the designer components before the base class disposes the control itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: ApplyResources loads texts, sizes and positions from the resource file,
        /// and tlpMain stacks the enable, settings and parameter groups in rows 0 to 2.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TrainJobControl));
            gbJobSettings = new GroupBox();
            numUpDownPriority = new NumericUpDown();
            lbPriority = new Label();
            tbJobName = new TextBox();
            lbJobName = new Label();
            gbJobParameters = new GroupBox();
            dgv = new DataGridView();
            dgvParamNameColumn = new DataGridViewTextBoxColumn();
            dgvParamValueColumn = new DataGridViewTextBoxColumn();
            tlpMain = new TableLayoutPanel();
            gbEnable = new GroupBox();
            chkContinueWithTargetEntity = new CheckBox();
            chbEnable = new CheckBox();
            gbJobSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numUpDownPriority).BeginInit();
            gbJobParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgv).BeginInit();
            tlpMain.SuspendLayout();
            gbEnable.SuspendLayout();
            SuspendLayout();
            // 
            // gbJobSettings
            // 
            resources.ApplyResources(gbJobSettings, "gbJobSettings");
            gbJobSettings.Controls.Add(numUpDownPriority);
            gbJobSettings.Controls.Add(lbPriority);
            gbJobSettings.Controls.Add(tbJobName);
            gbJobSettings.Controls.Add(lbJobName);
            gbJobSettings.Name = "gbJobSettings";
            gbJobSettings.TabStop = false;
            // 
            // numUpDownPriority
            // 
            numUpDownPriority.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(numUpDownPriority, "numUpDownPriority");
            numUpDownPriority.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            numUpDownPriority.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numUpDownPriority.Name = "numUpDownPriority";
            numUpDownPriority.Value = new decimal(new int[] { 1, 0, 0, 0 });
            numUpDownPriority.ValueChanged += NumericUpDownPriority_ValueChanged;
            // 
            // lbPriority
            // 
            resources.ApplyResources(lbPriority, "lbPriority");
            lbPriority.Name = "lbPriority";
            // 
            // tbJobName
            // 
            resources.ApplyResources(tbJobName, "tbJobName");
            tbJobName.BorderStyle = BorderStyle.FixedSingle;
            tbJobName.Name = "tbJobName";
            tbJobName.TextChanged += TextBoxJobName_TextChanged;
            // 
            // lbJobName
            // 
            resources.ApplyResources(lbJobName, "lbJobName");
            lbJobName.Name = "lbJobName";
            // 
            // gbJobParameters
            // 
            gbJobParameters.Controls.Add(dgv);
            resources.ApplyResources(gbJobParameters, "gbJobParameters");
            gbJobParameters.Name = "gbJobParameters";
            gbJobParameters.TabStop = false;
            // 
            // dgv
            // 
            dgv.AllowUserToResizeRows = false;
            resources.ApplyResources(dgv, "dgv");
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgv.BackgroundColor = SystemColors.ButtonHighlight;
            dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgv.Columns.AddRange(new DataGridViewColumn[] { dgvParamNameColumn, dgvParamValueColumn });
            dgv.EditMode = DataGridViewEditMode.EditOnEnter;
            dgv.Name = "dgv";
            dgv.RowHeadersVisible = false;
            dgv.MouseDown += DataGridView_MouseDown;
            // 
            // dgvParamNameColumn
            // 
            resources.ApplyResources(dgvParamNameColumn, "dgvParamNameColumn");
            dgvParamNameColumn.Name = "dgvParamNameColumn";
            // 
            // dgvParamValueColumn
            // 
            resources.ApplyResources(dgvParamValueColumn, "dgvParamValueColumn");
            dgvParamValueColumn.Name = "dgvParamValueColumn";
            // 
            // tlpMain
            // 
            resources.ApplyResources(tlpMain, "tlpMain");
            tlpMain.Controls.Add(gbEnable, 0, 0);
            tlpMain.Controls.Add(gbJobSettings, 0, 1);
            tlpMain.Controls.Add(gbJobParameters, 0, 2);
            tlpMain.Name = "tlpMain";
            // 
            // gbEnable
            // 
            resources.ApplyResources(gbEnable, "gbEnable");
            gbEnable.Controls.Add(chkContinueWithTargetEntity);
            gbEnable.Controls.Add(chbEnable);
            gbEnable.Name = "gbEnable";
            gbEnable.TabStop = false;
            // 
            // chkContinueWithTargetEntity
            // 
            resources.ApplyResources(chkContinueWithTargetEntity, "chkContinueWithTargetEntity");
            chkContinueWithTargetEntity.Name = "chkContinueWithTargetEntity";
            chkContinueWithTargetEntity.UseVisualStyleBackColor = true;
            chkContinueWithTargetEntity.CheckedChanged += CheckContinueWithTargetEntity_CheckedChanged;
            // 
            // chbEnable
            // 
            resources.ApplyResources(chbEnable, "chbEnable");
            chbEnable.Name = "chbEnable";
            chbEnable.UseVisualStyleBackColor = true;
            chbEnable.CheckedChanged += CheckBoxEnable_CheckedChanged;
            // 
            // TrainJobControl
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Dpi;
            Controls.Add(tlpMain);
            Name = "TrainJobControl";
            gbJobSettings.ResumeLayout(false);
            gbJobSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numUpDownPriority).EndInit();
            gbJobParameters.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgv).EndInit();
            tlpMain.ResumeLayout(false);
            gbEnable.ResumeLayout(false);
            gbEnable.PerformLayout();
            ResumeLayout(false);
        }
    }
}
