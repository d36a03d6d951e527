namespace EVBERA.PackAndGo.ConfigControls
{
    partial class PackAndGoPublishingControl
    {
        /// <summary> Required designer variable. </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> Clean up any resources being used. </summary>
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

        /// <summary> Required method for Designer support. </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PackAndGoPublishingControl));
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.gbPathAndName = new System.Windows.Forms.GroupBox();
            this.btnNameSettings = new System.Windows.Forms.Button();
            this.btnRootPath = new System.Windows.Forms.Button();
            this.lbRoot = new System.Windows.Forms.Label();
            this.tbRoot = new System.Windows.Forms.TextBox();
            this.lbPathSetting = new System.Windows.Forms.Label();
            this.lbNameSettings = new System.Windows.Forms.Label();
            this.cbPathModeSetting = new System.Windows.Forms.ComboBox();
            this.gbPackageSettings = new System.Windows.Forms.GroupBox();
            this.chbIncludeOriginalFiles = new System.Windows.Forms.CheckBox();
            this.cbTypeOfPackage = new System.Windows.Forms.ComboBox();
            this.lbTypeOfPackage = new System.Windows.Forms.Label();
            this.gbPublishingEntities = new System.Windows.Forms.GroupBox();
            this.dgv = new System.Windows.Forms.DataGridView();
            this.dgvIconColumn = new System.Windows.Forms.DataGridViewImageColumn();
            this.dgvEntityNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvSourceCategoryNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvAssociationsColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvPublishedFilesColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvTargetPublishingFilesColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gbPackAndGoRules = new System.Windows.Forms.GroupBox();
            this.lbPackAndGoRules = new System.Windows.Forms.Label();
            this.cbPackAndGoRules = new System.Windows.Forms.ComboBox();
            this.tlpMain.SuspendLayout();
            this.gbPathAndName.SuspendLayout();
            this.gbPackageSettings.SuspendLayout();
            this.gbPublishingEntities.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.gbPackAndGoRules.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            resources.ApplyResources(this.tlpMain, "tlpMain");
            this.tlpMain.Controls.Add(this.gbPathAndName, 0, 1);
            this.tlpMain.Controls.Add(this.gbPackageSettings, 0, 2);
            this.tlpMain.Controls.Add(this.gbPublishingEntities, 0, 3);
            this.tlpMain.Controls.Add(this.gbPackAndGoRules, 0, 0);
            this.tlpMain.Name = "tlpMain";
            // 
            // gbPathAndName
            // 
            resources.ApplyResources(this.gbPathAndName, "gbPathAndName");
            this.gbPathAndName.Controls.Add(this.btnNameSettings);
            this.gbPathAndName.Controls.Add(this.btnRootPath);
            this.gbPathAndName.Controls.Add(this.lbRoot);
            this.gbPathAndName.Controls.Add(this.tbRoot);
            this.gbPathAndName.Controls.Add(this.lbPathSetting);
            this.gbPathAndName.Controls.Add(this.lbNameSettings);
            this.gbPathAndName.Controls.Add(this.cbPathModeSetting);
            this.gbPathAndName.Name = "gbPathAndName";
            this.gbPathAndName.TabStop = false;
            // 
            // btnNameSettings
            // 
            this.btnNameSettings.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.btnNameSettings, "btnNameSettings");
            this.btnNameSettings.Name = "btnNameSettings";
            this.btnNameSettings.UseVisualStyleBackColor = true;
            this.btnNameSettings.Click += new System.EventHandler(this.ButtonNameSettings_Click);
            // 
            // btnRootPath
            // 
            resources.ApplyResources(this.btnRootPath, "btnRootPath");
            this.btnRootPath.Name = "btnRootPath";
            this.btnRootPath.UseVisualStyleBackColor = true;
            this.btnRootPath.Click += new System.EventHandler(this.ButtonRootPath_Click);
            // 
            // lbRoot
            // 
            resources.ApplyResources(this.lbRoot, "lbRoot");
            this.lbRoot.Name = "lbRoot";
            // 
            // tbRoot
            // 
            resources.ApplyResources(this.tbRoot, "tbRoot");
            this.tbRoot.Name = "tbRoot";
            this.tbRoot.TextChanged += new System.EventHandler(this.TextBoxRoot_TextChanged);
            this.tbRoot.Leave += new System.EventHandler(this.TextBoxRoot_Leave);
            // 
            // lbPathSetting
            // 
            resources.ApplyResources(this.lbPathSetting, "lbPathSetting");
            this.lbPathSetting.Name = "lbPathSetting";
            // 
            // lbNameSettings
            // 
            resources.ApplyResources(this.lbNameSettings, "lbNameSettings");
            this.lbNameSettings.Name = "lbNameSettings";
            // 
            // cbPathModeSetting
            // 
            resources.ApplyResources(this.cbPathModeSetting, "cbPathModeSetting");
            this.cbPathModeSetting.BackColor = System.Drawing.Color.White;
            this.cbPathModeSetting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPathModeSetting.FormattingEnabled = true;
            this.cbPathModeSetting.Name = "cbPathModeSetting";
            this.cbPathModeSetting.SelectedIndexChanged += new System.EventHandler(this.ComboBoxPathModeSetting_SelectedIndexChanged);
            // 
            // gbPackageSettings
            // 
            resources.ApplyResources(this.gbPackageSettings, "gbPackageSettings");
            this.gbPackageSettings.Controls.Add(this.chbIncludeOriginalFiles);
            this.gbPackageSettings.Controls.Add(this.cbTypeOfPackage);
            this.gbPackageSettings.Controls.Add(this.lbTypeOfPackage);
            this.gbPackageSettings.Name = "gbPackageSettings";
            this.gbPackageSettings.TabStop = false;
            // 
            // chbIncludeOriginalFiles
            // 
            resources.ApplyResources(this.chbIncludeOriginalFiles, "chbIncludeOriginalFiles");
            this.chbIncludeOriginalFiles.Name = "chbIncludeOriginalFiles";
            this.chbIncludeOriginalFiles.UseVisualStyleBackColor = true;
            this.chbIncludeOriginalFiles.CheckedChanged += new System.EventHandler(this.CheckBoxIncludeOriginalFiles_CheckedChanged);
            // 
            // cbTypeOfPackage
            // 
            resources.ApplyResources(this.cbTypeOfPackage, "cbTypeOfPackage");
            this.cbTypeOfPackage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTypeOfPackage.FormattingEnabled = true;
            this.cbTypeOfPackage.Name = "cbTypeOfPackage";
            this.cbTypeOfPackage.SelectedIndexChanged += new System.EventHandler(this.ComboBoxTypeOfPackage_SelectedIndexChanged);
            // 
            // lbTypeOfPackage
            // 
            resources.ApplyResources(this.lbTypeOfPackage, "lbTypeOfPackage");
            this.lbTypeOfPackage.Name = "lbTypeOfPackage";
            // 
            // gbPublishingEntities
            // 
            resources.ApplyResources(this.gbPublishingEntities, "gbPublishingEntities");
            this.gbPublishingEntities.Controls.Add(this.dgv);
            this.gbPublishingEntities.Name = "gbPublishingEntities";
            this.gbPublishingEntities.TabStop = false;
            // 
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            this.dgv.AllowUserToDeleteRows = false;
            this.dgv.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dgv, "dgv");
            this.dgv.BackgroundColor = System.Drawing.Color.White;
            this.dgv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvIconColumn,
            this.dgvEntityNameColumn,
            this.dgvSourceCategoryNameColumn,
            this.dgvAssociationsColumn,
            this.dgvPublishedFilesColumn,
            this.dgvTargetPublishingFilesColumn});
            this.dgv.MultiSelect = false;
            this.dgv.Name = "dgv";
            this.dgv.RowHeadersVisible = false;
            this.dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DataGridView_MouseDown);
            // 
            // dgvIconColumn
            // 
            this.dgvIconColumn.FillWeight = 10F;
            resources.ApplyResources(this.dgvIconColumn, "dgvIconColumn");
            this.dgvIconColumn.Name = "dgvIconColumn";
            this.dgvIconColumn.ReadOnly = true;
            this.dgvIconColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // dgvEntityNameColumn
            // 
            this.dgvEntityNameColumn.FillWeight = 50F;
            this.dgvEntityNameColumn.HeaderText = global::EVBERA.PackAndGo.Properties.Resources.EntityName;
            this.dgvEntityNameColumn.Name = "dgvEntityNameColumn";
            this.dgvEntityNameColumn.ReadOnly = true;
            resources.ApplyResources(this.dgvEntityNameColumn, "dgvEntityNameColumn");
            // 
            // dgvSourceCategoryNameColumn
            // 
            resources.ApplyResources(this.dgvSourceCategoryNameColumn, "dgvSourceCategoryNameColumn");
            this.dgvSourceCategoryNameColumn.Name = "dgvSourceCategoryNameColumn";
            this.dgvSourceCategoryNameColumn.ReadOnly = true;
            // 
            // dgvAssociationsColumn
            // 
            resources.ApplyResources(this.dgvAssociationsColumn, "dgvAssociationsColumn");
            this.dgvAssociationsColumn.Name = "dgvAssociationsColumn";
            this.dgvAssociationsColumn.ReadOnly = true;
            // 
            // dgvPublishedFilesColumn
            // 
            this.dgvPublishedFilesColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dgvPublishedFilesColumn.FillWeight = 80F;
            resources.ApplyResources(this.dgvPublishedFilesColumn, "dgvPublishedFilesColumn");
            this.dgvPublishedFilesColumn.Name = "dgvPublishedFilesColumn";
            this.dgvPublishedFilesColumn.ReadOnly = true;
            // 
            // dgvTargetPublishingFilesColumn
            // 
            this.dgvTargetPublishingFilesColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dgvTargetPublishingFilesColumn.FillWeight = 80F;
            resources.ApplyResources(this.dgvTargetPublishingFilesColumn, "dgvTargetPublishingFilesColumn");
            this.dgvTargetPublishingFilesColumn.Name = "dgvTargetPublishingFilesColumn";
            this.dgvTargetPublishingFilesColumn.ReadOnly = true;
            // 
            // gbPackAndGoRules
            // 
            resources.ApplyResources(this.gbPackAndGoRules, "gbPackAndGoRules");
            this.gbPackAndGoRules.Controls.Add(this.lbPackAndGoRules);
            this.gbPackAndGoRules.Controls.Add(this.cbPackAndGoRules);
            this.gbPackAndGoRules.Name = "gbPackAndGoRules";
            this.gbPackAndGoRules.TabStop = false;
            // 
            // lbPackAndGoRules
            // 
            resources.ApplyResources(this.lbPackAndGoRules, "lbPackAndGoRules");
            this.lbPackAndGoRules.Name = "lbPackAndGoRules";
            // 
            // cbPackAndGoRules
            // 
            resources.ApplyResources(this.cbPackAndGoRules, "cbPackAndGoRules");
            this.cbPackAndGoRules.BackColor = System.Drawing.Color.White;
            this.cbPackAndGoRules.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPackAndGoRules.FormattingEnabled = true;
            this.cbPackAndGoRules.Name = "cbPackAndGoRules";
            this.cbPackAndGoRules.SelectedIndexChanged += new System.EventHandler(this.ComboBoxPackAndGoRules_SelectedIndexChanged);
            // 
            // PackAndGoPublishingControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.tlpMain);
            this.Name = "PackAndGoPublishingControl";
            this.Load += new System.EventHandler(this.LoadControl);
            this.tlpMain.ResumeLayout(false);
            this.gbPathAndName.ResumeLayout(false);
            this.gbPathAndName.PerformLayout();
            this.gbPackageSettings.ResumeLayout(false);
            this.gbPackageSettings.PerformLayout();
            this.gbPublishingEntities.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.gbPackAndGoRules.ResumeLayout(false);
            this.gbPackAndGoRules.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.GroupBox gbPackageSettings;
        private System.Windows.Forms.ComboBox cbTypeOfPackage;
        private System.Windows.Forms.Label lbTypeOfPackage;
        private System.Windows.Forms.CheckBox chbIncludeOriginalFiles;
        private System.Windows.Forms.DataGridView dgv;
        private System.Windows.Forms.Button btnNameSettings;
        private System.Windows.Forms.GroupBox gbPathAndName;
        private System.Windows.Forms.Button btnRootPath;
        private System.Windows.Forms.Label lbRoot;
        private System.Windows.Forms.TextBox tbRoot;
        private System.Windows.Forms.Label lbPathSetting;
        private System.Windows.Forms.ComboBox cbPathModeSetting;
        private System.Windows.Forms.GroupBox gbPublishingEntities;
        private System.Windows.Forms.Label lbNameSettings;
        private System.Windows.Forms.GroupBox gbPackAndGoRules;
        private System.Windows.Forms.Label lbPackAndGoRules;
        private System.Windows.Forms.ComboBox cbPackAndGoRules;
        private System.Windows.Forms.DataGridViewImageColumn dgvIconColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvEntityNameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvSourceCategoryNameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvAssociationsColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvPublishedFilesColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvTargetPublishingFilesColumn;
    }
}
