namespace EVBERA.VaultPublisherConfiguration.ConfigControls
{
    partial class NamingControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NamingControl));
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.gbProjectName = new System.Windows.Forms.GroupBox();
            this.tlpProjectName = new System.Windows.Forms.TableLayoutPanel();
            this.cbVaultEntitiesItems = new System.Windows.Forms.ComboBox();
            this.tlpButtons = new System.Windows.Forms.TableLayoutPanel();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnReplace = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.pnlProjectNameSettings = new System.Windows.Forms.Panel();
            this.lbExampleName1 = new System.Windows.Forms.Label();
            this.lbExampleName2 = new System.Windows.Forms.Label();
            this.dgv = new System.Windows.Forms.DataGridView();
            this.dgvTypeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvValueColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvForEntityColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvPropertyDataTypeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvDateFormatColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvReplaceButton = new System.Windows.Forms.DataGridViewButtonColumn();
            this.lbNuberingSchemeFor = new System.Windows.Forms.Label();
            this.chbRenamePublishFile = new System.Windows.Forms.CheckBox();
            this.tlpMain.SuspendLayout();
            this.gbProjectName.SuspendLayout();
            this.tlpProjectName.SuspendLayout();
            this.tlpButtons.SuspendLayout();
            this.pnlProjectNameSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            resources.ApplyResources(this.tlpMain, "tlpMain");
            this.tlpMain.Controls.Add(this.gbProjectName, 0, 0);
            this.tlpMain.Controls.Add(this.chbRenamePublishFile, 0, 1);
            this.tlpMain.Name = "tlpMain";
            // 
            // gbProjectName
            // 
            resources.ApplyResources(this.gbProjectName, "gbProjectName");
            this.gbProjectName.Controls.Add(this.tlpProjectName);
            this.gbProjectName.Name = "gbProjectName";
            this.gbProjectName.TabStop = false;
            // 
            // tlpProjectName
            // 
            resources.ApplyResources(this.tlpProjectName, "tlpProjectName");
            this.tlpProjectName.Controls.Add(this.cbVaultEntitiesItems, 0, 1);
            this.tlpProjectName.Controls.Add(this.tlpButtons, 0, 3);
            this.tlpProjectName.Controls.Add(this.pnlProjectNameSettings, 0, 4);
            this.tlpProjectName.Controls.Add(this.lbNuberingSchemeFor, 0, 0);
            this.tlpProjectName.Name = "tlpProjectName";
            // 
            // cbVaultEntitiesItems
            // 
            resources.ApplyResources(this.cbVaultEntitiesItems, "cbVaultEntitiesItems");
            this.cbVaultEntitiesItems.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVaultEntitiesItems.FormattingEnabled = true;
            this.cbVaultEntitiesItems.Name = "cbVaultEntitiesItems";
            this.cbVaultEntitiesItems.SelectedIndexChanged += new System.EventHandler(this.ComboBoxVaultEntitiesItems_SelectedIndexChanged);
            // 
            // tlpButtons
            // 
            resources.ApplyResources(this.tlpButtons, "tlpButtons");
            this.tlpButtons.Controls.Add(this.btnDown, 4, 0);
            this.tlpButtons.Controls.Add(this.btnAdd, 1, 0);
            this.tlpButtons.Controls.Add(this.btnReplace, 2, 0);
            this.tlpButtons.Controls.Add(this.btnRemove, 3, 0);
            this.tlpButtons.Controls.Add(this.btnUp, 5, 0);
            this.tlpButtons.Name = "tlpButtons";
            // 
            // btnDown
            // 
            resources.ApplyResources(this.btnDown, "btnDown");
            this.btnDown.Name = "btnDown";
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.ButtonDown_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Image = global::EVBERA.VaultPublisherConfiguration.Properties.Resources.AddNamingRowImage;
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.ButtonAdd_Click);
            // 
            // btnReplace
            // 
            this.btnReplace.Image = global::EVBERA.VaultPublisherConfiguration.Properties.Resources.ReplaceNamingRowImage;
            resources.ApplyResources(this.btnReplace, "btnReplace");
            this.btnReplace.Name = "btnReplace";
            this.btnReplace.UseVisualStyleBackColor = true;
            this.btnReplace.Click += new System.EventHandler(this.ButtonReplace_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Image = global::EVBERA.VaultPublisherConfiguration.Properties.Resources.RemoveNamingRowImage;
            resources.ApplyResources(this.btnRemove, "btnRemove");
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.ButtonRemove_Click);
            // 
            // btnUp
            // 
            resources.ApplyResources(this.btnUp, "btnUp");
            this.btnUp.Name = "btnUp";
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.ButtonUp_Click);
            // 
            // pnlProjectNameSettings
            // 
            resources.ApplyResources(this.pnlProjectNameSettings, "pnlProjectNameSettings");
            this.pnlProjectNameSettings.Controls.Add(this.lbExampleName1);
            this.pnlProjectNameSettings.Controls.Add(this.lbExampleName2);
            this.pnlProjectNameSettings.Controls.Add(this.dgv);
            this.pnlProjectNameSettings.Name = "pnlProjectNameSettings";
            // 
            // lbExampleName1
            // 
            resources.ApplyResources(this.lbExampleName1, "lbExampleName1");
            this.lbExampleName1.Name = "lbExampleName1";
            // 
            // lbExampleName2
            // 
            resources.ApplyResources(this.lbExampleName2, "lbExampleName2");
            this.lbExampleName2.Name = "lbExampleName2";
            // 
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            this.dgv.AllowUserToDeleteRows = false;
            this.dgv.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dgv, "dgv");
            this.dgv.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv.BackgroundColor = System.Drawing.Color.White;
            this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvTypeColumn,
            this.dgvValueColumn,
            this.dgvForEntityColumn,
            this.dgvPropertyDataTypeColumn,
            this.dgvDateFormatColumn,
            this.dgvReplaceButton});
            this.dgv.MultiSelect = false;
            this.dgv.Name = "dgv";
            this.dgv.RowHeadersVisible = false;
            this.dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView_CellContentClick);
            this.dgv.SelectionChanged += new System.EventHandler(this.DataGridName_SelectionChanged);
            this.dgv.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DataGridView_MouseDown);
            // 
            // dgvTypeColumn
            // 
            this.dgvTypeColumn.FillWeight = 50F;
            resources.ApplyResources(this.dgvTypeColumn, "dgvTypeColumn");
            this.dgvTypeColumn.Name = "dgvTypeColumn";
            this.dgvTypeColumn.ReadOnly = true;
            // 
            // dgvValueColumn
            // 
            this.dgvValueColumn.FillWeight = 76.14214F;
            resources.ApplyResources(this.dgvValueColumn, "dgvValueColumn");
            this.dgvValueColumn.Name = "dgvValueColumn";
            this.dgvValueColumn.ReadOnly = true;
            // 
            // dgvForEntityColumn
            // 
            this.dgvForEntityColumn.FillWeight = 76.14214F;
            resources.ApplyResources(this.dgvForEntityColumn, "dgvForEntityColumn");
            this.dgvForEntityColumn.Name = "dgvForEntityColumn";
            this.dgvForEntityColumn.ReadOnly = true;
            // 
            // dgvPropertyDataTypeColumn
            // 
            resources.ApplyResources(this.dgvPropertyDataTypeColumn, "dgvPropertyDataTypeColumn");
            this.dgvPropertyDataTypeColumn.Name = "dgvPropertyDataTypeColumn";
            this.dgvPropertyDataTypeColumn.ReadOnly = true;
            // 
            // dgvDateFormatColumn
            // 
            this.dgvDateFormatColumn.FillWeight = 76.14214F;
            resources.ApplyResources(this.dgvDateFormatColumn, "dgvDateFormatColumn");
            this.dgvDateFormatColumn.Name = "dgvDateFormatColumn";
            this.dgvDateFormatColumn.ReadOnly = true;
            // 
            // dgvReplaceButton
            // 
            resources.ApplyResources(this.dgvReplaceButton, "dgvReplaceButton");
            this.dgvReplaceButton.Name = "dgvReplaceButton";
            this.dgvReplaceButton.Text = "Replace";
            this.dgvReplaceButton.UseColumnTextForButtonValue = true;
            // 
            // lbNuberingSchemeFor
            // 
            resources.ApplyResources(this.lbNuberingSchemeFor, "lbNuberingSchemeFor");
            this.lbNuberingSchemeFor.Name = "lbNuberingSchemeFor";
            // 
            // chbRenamePublishFile
            // 
            resources.ApplyResources(this.chbRenamePublishFile, "chbRenamePublishFile");
            this.chbRenamePublishFile.Name = "chbRenamePublishFile";
            this.chbRenamePublishFile.UseVisualStyleBackColor = true;
            this.chbRenamePublishFile.CheckedChanged += new System.EventHandler(this.chbRenamePublishFile_CheckedChanged);
            // 
            // NamingControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.tlpMain);
            this.Name = "NamingControl";
            this.Load += new System.EventHandler(this.LoadControl);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.gbProjectName.ResumeLayout(false);
            this.tlpProjectName.ResumeLayout(false);
            this.tlpProjectName.PerformLayout();
            this.tlpButtons.ResumeLayout(false);
            this.pnlProjectNameSettings.ResumeLayout(false);
            this.pnlProjectNameSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.TableLayoutPanel tlpProjectName;
        private System.Windows.Forms.Label lbNuberingSchemeFor;
        private System.Windows.Forms.ComboBox cbVaultEntitiesItems;
        private System.Windows.Forms.Panel pnlProjectNameSettings;
        private System.Windows.Forms.Label lbExampleName1;
        private System.Windows.Forms.Label lbExampleName2;
        private System.Windows.Forms.DataGridView dgv;
        private System.Windows.Forms.TableLayoutPanel tlpButtons;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.Button btnReplace;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.CheckBox chbRenamePublishFile;
        internal System.Windows.Forms.GroupBox gbProjectName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvTypeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvValueColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvForEntityColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvPropertyDataTypeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvDateFormatColumn;
        private System.Windows.Forms.DataGridViewButtonColumn dgvReplaceButton;
    }
}
