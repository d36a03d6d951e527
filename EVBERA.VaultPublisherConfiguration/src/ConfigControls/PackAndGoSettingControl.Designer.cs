namespace EVBERA.VaultPublisherConfiguration.ConfigControls
{
    partial class PackAndGoSettingControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView dgv;
        private System.Windows.Forms.GroupBox gbPackAndGoRules;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dgvEnableColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvPackAndGoRuleColumn;
        private System.Windows.Forms.Button btnCopy;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PackAndGoSettingControl));
            this.dgv = new System.Windows.Forms.DataGridView();
            this.dgvEnableColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dgvPackAndGoRuleColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gbPackAndGoRules = new System.Windows.Forms.GroupBox();
            this.btnCopy = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.gbPackAndGoRules.SuspendLayout();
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
            this.dgvPackAndGoRuleColumn});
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
            // dgvPackAndGoRuleColumn
            // 
            resources.ApplyResources(this.dgvPackAndGoRuleColumn, "dgvPackAndGoRuleColumn");
            this.dgvPackAndGoRuleColumn.Name = "dgvPackAndGoRuleColumn";
            this.dgvPackAndGoRuleColumn.ReadOnly = true;
            // 
            // gbPackAndGoRules
            // 
            resources.ApplyResources(this.gbPackAndGoRules, "gbPackAndGoRules");
            this.gbPackAndGoRules.Controls.Add(this.btnCopy);
            this.gbPackAndGoRules.Controls.Add(this.btnRemove);
            this.gbPackAndGoRules.Controls.Add(this.btnEdit);
            this.gbPackAndGoRules.Controls.Add(this.btnAdd);
            this.gbPackAndGoRules.Controls.Add(this.dgv);
            this.gbPackAndGoRules.Name = "gbPackAndGoRules";
            this.gbPackAndGoRules.TabStop = false;
            // 
            // btnCopy
            // 
            resources.ApplyResources(this.btnCopy, "btnCopy");
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.Click += new System.EventHandler(this.ButtonCopy_Click);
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
            // PackAndGoSettingControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.gbPackAndGoRules);
            this.Name = "PackAndGoSettingControl";
            this.Load += new System.EventHandler(this.LoadControl);
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.gbPackAndGoRules.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
