namespace EVBERA.VaultPublisherConfiguration.ConfigControls
{
    partial class PackAndGoConfigControl
    {
        #region components
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.GroupBox gbPackageSettings;
        private System.Windows.Forms.Label lbTypeOfPackage;
        private System.Windows.Forms.CheckBox chbIncludeOriginalFiles;
        private System.Windows.Forms.Button btnNameSettings;
        private System.Windows.Forms.GroupBox gbPathAndName;
        private System.Windows.Forms.Button btnRootPath;
        private System.Windows.Forms.Label lbRoot;
        private System.Windows.Forms.TextBox tbRoot;
        private System.Windows.Forms.Label lbPathSetting;
        private System.Windows.Forms.GroupBox gbConfigName;
        private System.Windows.Forms.TextBox tbConfigName;
        private System.Windows.Forms.Label lbConfigName;
        private System.Windows.Forms.Label lbNameSettings;
        private PackAndGoPathModeComboBox cbPathModeEnum;
        private PackAndGoPackageTypesComboBox cbTypeOfPackageEnum;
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
        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PackAndGoConfigControl));
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.gbPathAndName = new System.Windows.Forms.GroupBox();
            this.cbPathModeEnum = new EVBERA.VaultPublisherConfiguration.ConfigControls.PackAndGoPathModeComboBox();
            this.btnNameSettings = new System.Windows.Forms.Button();
            this.btnRootPath = new System.Windows.Forms.Button();
            this.lbRoot = new System.Windows.Forms.Label();
            this.tbRoot = new System.Windows.Forms.TextBox();
            this.lbNameSettings = new System.Windows.Forms.Label();
            this.lbPathSetting = new System.Windows.Forms.Label();
            this.gbPackageSettings = new System.Windows.Forms.GroupBox();
            this.cbTypeOfPackageEnum = new EVBERA.VaultPublisherConfiguration.ConfigControls.PackAndGoPackageTypesComboBox();
            this.chbIncludeOriginalFiles = new System.Windows.Forms.CheckBox();
            this.lbTypeOfPackage = new System.Windows.Forms.Label();
            this.gbConfigName = new System.Windows.Forms.GroupBox();
            this.tbConfigName = new System.Windows.Forms.TextBox();
            this.lbConfigName = new System.Windows.Forms.Label();
            this.tlpMain.SuspendLayout();
            this.gbPathAndName.SuspendLayout();
            this.gbPackageSettings.SuspendLayout();
            this.gbConfigName.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            resources.ApplyResources(this.tlpMain, "tlpMain");
            this.tlpMain.Controls.Add(this.gbPathAndName, 0, 1);
            this.tlpMain.Controls.Add(this.gbPackageSettings, 0, 2);
            this.tlpMain.Controls.Add(this.gbConfigName, 0, 0);
            this.tlpMain.Name = "tlpMain";
            // 
            // gbPathAndName
            // 
            resources.ApplyResources(this.gbPathAndName, "gbPathAndName");
            this.gbPathAndName.Controls.Add(this.cbPathModeEnum);
            this.gbPathAndName.Controls.Add(this.btnNameSettings);
            this.gbPathAndName.Controls.Add(this.btnRootPath);
            this.gbPathAndName.Controls.Add(this.lbRoot);
            this.gbPathAndName.Controls.Add(this.tbRoot);
            this.gbPathAndName.Controls.Add(this.lbNameSettings);
            this.gbPathAndName.Controls.Add(this.lbPathSetting);
            this.gbPathAndName.Name = "gbPathAndName";
            this.gbPathAndName.TabStop = false;
            // 
            // cbPathModeEnum
            // 
            resources.ApplyResources(this.cbPathModeEnum, "cbPathModeEnum");
            this.cbPathModeEnum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPathModeEnum.FormattingEnabled = true;
            this.cbPathModeEnum.Name = "cbPathModeEnum";
            this.cbPathModeEnum.SelectedEnumValue = EVBERA.FilePathBuilder.TargetStructure.FlatList;
            this.cbPathModeEnum.SelectedIndexChanged += new System.EventHandler(this.CbPathModeEnum_SelectedIndexChanged);
            // 
            // btnNameSettings
            // 
            resources.ApplyResources(this.btnNameSettings, "btnNameSettings");
            this.btnNameSettings.Cursor = System.Windows.Forms.Cursors.Default;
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
            // lbNameSettings
            // 
            resources.ApplyResources(this.lbNameSettings, "lbNameSettings");
            this.lbNameSettings.Name = "lbNameSettings";
            // 
            // lbPathSetting
            // 
            resources.ApplyResources(this.lbPathSetting, "lbPathSetting");
            this.lbPathSetting.Name = "lbPathSetting";
            // 
            // gbPackageSettings
            // 
            resources.ApplyResources(this.gbPackageSettings, "gbPackageSettings");
            this.gbPackageSettings.Controls.Add(this.cbTypeOfPackageEnum);
            this.gbPackageSettings.Controls.Add(this.chbIncludeOriginalFiles);
            this.gbPackageSettings.Controls.Add(this.lbTypeOfPackage);
            this.gbPackageSettings.Name = "gbPackageSettings";
            this.gbPackageSettings.TabStop = false;
            // 
            // cbTypeOfPackageEnum
            // 
            resources.ApplyResources(this.cbTypeOfPackageEnum, "cbTypeOfPackageEnum");
            this.cbTypeOfPackageEnum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTypeOfPackageEnum.FormattingEnabled = true;
            this.cbTypeOfPackageEnum.Name = "cbTypeOfPackageEnum";
            this.cbTypeOfPackageEnum.SelectedEnumValue = EVBERA.VaultPublisherConfiguration.Enums.PackAndGoPackageTypes.UncompressedPackage;
            this.cbTypeOfPackageEnum.SelectedIndexChanged += new System.EventHandler(this.CbTypeOfPackageEnum_SelectedIndexChanged);
            // 
            // chbIncludeOriginalFiles
            // 
            resources.ApplyResources(this.chbIncludeOriginalFiles, "chbIncludeOriginalFiles");
            this.chbIncludeOriginalFiles.Name = "chbIncludeOriginalFiles";
            this.chbIncludeOriginalFiles.UseVisualStyleBackColor = true;
            this.chbIncludeOriginalFiles.CheckedChanged += new System.EventHandler(this.CheckBoxIncludeOriginalFiles_CheckedChanged);
            // 
            // lbTypeOfPackage
            // 
            resources.ApplyResources(this.lbTypeOfPackage, "lbTypeOfPackage");
            this.lbTypeOfPackage.Name = "lbTypeOfPackage";
            // 
            // gbConfigName
            // 
            resources.ApplyResources(this.gbConfigName, "gbConfigName");
            this.gbConfigName.Controls.Add(this.tbConfigName);
            this.gbConfigName.Controls.Add(this.lbConfigName);
            this.gbConfigName.Name = "gbConfigName";
            this.gbConfigName.TabStop = false;
            // 
            // tbConfigName
            // 
            resources.ApplyResources(this.tbConfigName, "tbConfigName");
            this.tbConfigName.Name = "tbConfigName";
            this.tbConfigName.TextChanged += new System.EventHandler(this.TextBoxConfigName_TextChanged);
            // 
            // lbConfigName
            // 
            resources.ApplyResources(this.lbConfigName, "lbConfigName");
            this.lbConfigName.Name = "lbConfigName";
            // 
            // PackAndGoConfigControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.tlpMain);
            this.Name = "PackAndGoConfigControl";
            this.Load += new System.EventHandler(this.LoadControl);
            this.tlpMain.ResumeLayout(false);
            this.gbPathAndName.ResumeLayout(false);
            this.gbPathAndName.PerformLayout();
            this.gbPackageSettings.ResumeLayout(false);
            this.gbPackageSettings.PerformLayout();
            this.gbConfigName.ResumeLayout(false);
            this.gbConfigName.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
