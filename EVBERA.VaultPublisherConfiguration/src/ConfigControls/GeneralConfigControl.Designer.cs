using EVBERA.VaultPublisherConfiguration.Properties;

namespace EVBERA.VaultPublisherConfiguration.ConfigControls
{
    partial class GeneralConfigControl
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeneralConfigControl));
            this.gbLogging = new System.Windows.Forms.GroupBox();
            this.btnOpenFolder = new System.Windows.Forms.Button();
            this.tbLoggingPath = new System.Windows.Forms.TextBox();
            this.lbLoggingFileName = new System.Windows.Forms.Label();
            this.cbLoggingLevel = new System.Windows.Forms.ComboBox();
            this.lbLoggingLevel = new System.Windows.Forms.Label();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.gbGlobalConfiguration = new System.Windows.Forms.GroupBox();
            this.btnSwitchToSingleSite = new System.Windows.Forms.Button();
            this.btnSwitchToMultiSite = new System.Windows.Forms.Button();
            this.cbConfigurationtType = new System.Windows.Forms.ComboBox();
            this.lbConfigurationType = new System.Windows.Forms.Label();
            this.gbLanguage = new System.Windows.Forms.GroupBox();
            this.chbForceLanguage = new System.Windows.Forms.CheckBox();
            this.cbLanguage = new System.Windows.Forms.ComboBox();
            this.lbLanguage = new System.Windows.Forms.Label();
            this.gbLogging.SuspendLayout();
            this.tlpMain.SuspendLayout();
            this.gbGlobalConfiguration.SuspendLayout();
            this.gbLanguage.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbLogging
            // 
            resources.ApplyResources(this.gbLogging, "gbLogging");
            this.gbLogging.Controls.Add(this.btnOpenFolder);
            this.gbLogging.Controls.Add(this.tbLoggingPath);
            this.gbLogging.Controls.Add(this.lbLoggingFileName);
            this.gbLogging.Controls.Add(this.cbLoggingLevel);
            this.gbLogging.Controls.Add(this.lbLoggingLevel);
            this.gbLogging.Name = "gbLogging";
            this.gbLogging.TabStop = false;
            // 
            // btnOpenFolder
            // 
            resources.ApplyResources(this.btnOpenFolder, "btnOpenFolder");
            this.btnOpenFolder.Name = "btnOpenFolder";
            this.btnOpenFolder.UseVisualStyleBackColor = true;
            this.btnOpenFolder.Click += new System.EventHandler(this.ButtonOpenFolder_Click);
            // 
            // tbLoggingPath
            // 
            resources.ApplyResources(this.tbLoggingPath, "tbLoggingPath");
            this.tbLoggingPath.Name = "tbLoggingPath";
            this.tbLoggingPath.TextChanged += new System.EventHandler(this.TextBoxLoggingFileName_TextChanged);
            // 
            // lbLoggingFileName
            // 
            resources.ApplyResources(this.lbLoggingFileName, "lbLoggingFileName");
            this.lbLoggingFileName.Name = "lbLoggingFileName";
            // 
            // cbLoggingLevel
            // 
            resources.ApplyResources(this.cbLoggingLevel, "cbLoggingLevel");
            this.cbLoggingLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLoggingLevel.FormattingEnabled = true;
            this.cbLoggingLevel.Name = "cbLoggingLevel";
            this.cbLoggingLevel.SelectedIndexChanged += new System.EventHandler(this.ComboBoxLoggingLevel_SelectedIndexChanged);
            // 
            // lbLoggingLevel
            // 
            resources.ApplyResources(this.lbLoggingLevel, "lbLoggingLevel");
            this.lbLoggingLevel.Name = "lbLoggingLevel";
            // 
            // tlpMain
            // 
            resources.ApplyResources(this.tlpMain, "tlpMain");
            this.tlpMain.Controls.Add(this.gbGlobalConfiguration, 0, 0);
            this.tlpMain.Controls.Add(this.gbLogging, 0, 1);
            this.tlpMain.Controls.Add(this.gbLanguage, 0, 2);
            this.tlpMain.Name = "tlpMain";
            // 
            // gbGlobalConfiguration
            // 
            resources.ApplyResources(this.gbGlobalConfiguration, "gbGlobalConfiguration");
            this.gbGlobalConfiguration.Controls.Add(this.btnSwitchToSingleSite);
            this.gbGlobalConfiguration.Controls.Add(this.btnSwitchToMultiSite);
            this.gbGlobalConfiguration.Controls.Add(this.cbConfigurationtType);
            this.gbGlobalConfiguration.Controls.Add(this.lbConfigurationType);
            this.gbGlobalConfiguration.Name = "gbGlobalConfiguration";
            this.gbGlobalConfiguration.TabStop = false;
            // 
            // btnSwitchToSingleSite
            // 
            resources.ApplyResources(this.btnSwitchToSingleSite, "btnSwitchToSingleSite");
            this.btnSwitchToSingleSite.Name = "btnSwitchToSingleSite";
            this.btnSwitchToSingleSite.UseVisualStyleBackColor = true;
            this.btnSwitchToSingleSite.Click += new System.EventHandler(this.ButtonSwitchToSingleSite_Click);
            // 
            // btnSwitchToMultiSite
            // 
            resources.ApplyResources(this.btnSwitchToMultiSite, "btnSwitchToMultiSite");
            this.btnSwitchToMultiSite.Name = "btnSwitchToMultiSite";
            this.btnSwitchToMultiSite.UseVisualStyleBackColor = true;
            this.btnSwitchToMultiSite.Click += new System.EventHandler(this.ButtonSwitchToMultiSite_Click);
            // 
            // cbConfigurationtType
            // 
            resources.ApplyResources(this.cbConfigurationtType, "cbConfigurationtType");
            this.cbConfigurationtType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbConfigurationtType.FormattingEnabled = true;
            this.cbConfigurationtType.Name = "cbConfigurationtType";
            // 
            // lbConfigurationType
            // 
            resources.ApplyResources(this.lbConfigurationType, "lbConfigurationType");
            this.lbConfigurationType.Name = "lbConfigurationType";
            // 
            // gbLanguage
            // 
            resources.ApplyResources(this.gbLanguage, "gbLanguage");
            this.gbLanguage.Controls.Add(this.chbForceLanguage);
            this.gbLanguage.Controls.Add(this.cbLanguage);
            this.gbLanguage.Controls.Add(this.lbLanguage);
            this.gbLanguage.Name = "gbLanguage";
            this.gbLanguage.TabStop = false;
            // 
            // chbForceLanguage
            // 
            resources.ApplyResources(this.chbForceLanguage, "chbForceLanguage");
            this.chbForceLanguage.Name = "chbForceLanguage";
            this.chbForceLanguage.UseVisualStyleBackColor = true;
            this.chbForceLanguage.CheckedChanged += new System.EventHandler(this.CheckBoxForceLanguage_CheckedChanged);
            // 
            // cbLanguage
            // 
            resources.ApplyResources(this.cbLanguage, "cbLanguage");
            this.cbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLanguage.FormattingEnabled = true;
            this.cbLanguage.Name = "cbLanguage";
            this.cbLanguage.SelectedIndexChanged += new System.EventHandler(this.ComboboxLanguage_SelectedIndexChanged);
            // 
            // lbLanguage
            // 
            resources.ApplyResources(this.lbLanguage, "lbLanguage");
            this.lbLanguage.Name = "lbLanguage";
            // 
            // GeneralConfigControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.tlpMain);
            this.Name = "GeneralConfigControl";
            this.Load += new System.EventHandler(this.LoadControl);
            this.gbLogging.ResumeLayout(false);
            this.gbLogging.PerformLayout();
            this.tlpMain.ResumeLayout(false);
            this.gbGlobalConfiguration.ResumeLayout(false);
            this.gbGlobalConfiguration.PerformLayout();
            this.gbLanguage.ResumeLayout(false);
            this.gbLanguage.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbLogging;
        private System.Windows.Forms.Button btnOpenFolder;
        private System.Windows.Forms.TextBox tbLoggingPath;
        private System.Windows.Forms.Label lbLoggingFileName;
        private System.Windows.Forms.ComboBox cbLoggingLevel;
        private System.Windows.Forms.Label lbLoggingLevel;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.GroupBox gbGlobalConfiguration;
        private System.Windows.Forms.Button btnSwitchToSingleSite;
        private System.Windows.Forms.Button btnSwitchToMultiSite;
        private System.Windows.Forms.ComboBox cbConfigurationtType;
        private System.Windows.Forms.Label lbConfigurationType;
        private System.Windows.Forms.GroupBox gbLanguage;
        private System.Windows.Forms.ComboBox cbLanguage;
        private System.Windows.Forms.Label lbLanguage;
        private System.Windows.Forms.CheckBox chbForceLanguage;
    }
}
