namespace EVBERA.VaultPublisherConfiguration.ConfigControls
{
    partial class SettingsControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsControl));
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tpPublishingTarget = new System.Windows.Forms.TabPage();
            this.tpPublishingFileName = new System.Windows.Forms.TabPage();
            this.tpCategoryRules = new System.Windows.Forms.TabPage();
            this.tpConditionRules = new System.Windows.Forms.TabPage();
            this.tpCustomProcesses = new System.Windows.Forms.TabPage();
            this.tpAdditionalSettings = new System.Windows.Forms.TabPage();
            this.gbConfigName = new System.Windows.Forms.GroupBox();
            this.tbConfigName = new System.Windows.Forms.TextBox();
            this.chbEnable = new System.Windows.Forms.CheckBox();
            this.lbConfigName = new System.Windows.Forms.Label();
            this.tlpMain.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.gbConfigName.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            resources.ApplyResources(this.tlpMain, "tlpMain");
            this.tlpMain.Controls.Add(this.tabControl, 0, 1);
            this.tlpMain.Controls.Add(this.gbConfigName, 0, 0);
            this.tlpMain.Name = "tlpMain";
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tpPublishingTarget);
            this.tabControl.Controls.Add(this.tpPublishingFileName);
            this.tabControl.Controls.Add(this.tpCategoryRules);
            this.tabControl.Controls.Add(this.tpConditionRules);
            this.tabControl.Controls.Add(this.tpCustomProcesses);
            this.tabControl.Controls.Add(this.tpAdditionalSettings);
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControl_Selecting);
            // 
            // tpPublishingTarget
            // 
            resources.ApplyResources(this.tpPublishingTarget, "tpPublishingTarget");
            this.tpPublishingTarget.Name = "tpPublishingTarget";
            this.tpPublishingTarget.UseVisualStyleBackColor = true;
            // 
            // tpPublishingFileName
            // 
            resources.ApplyResources(this.tpPublishingFileName, "tpPublishingFileName");
            this.tpPublishingFileName.Name = "tpPublishingFileName";
            this.tpPublishingFileName.UseVisualStyleBackColor = true;
            // 
            // tpCategoryRules
            // 
            resources.ApplyResources(this.tpCategoryRules, "tpCategoryRules");
            this.tpCategoryRules.Name = "tpCategoryRules";
            this.tpCategoryRules.UseVisualStyleBackColor = true;
            // 
            // tpConditionRules
            // 
            resources.ApplyResources(this.tpConditionRules, "tpConditionRules");
            this.tpConditionRules.Name = "tpConditionRules";
            this.tpConditionRules.UseVisualStyleBackColor = true;
            // 
            // tpCustomProcesses
            // 
            resources.ApplyResources(this.tpCustomProcesses, "tpCustomProcesses");
            this.tpCustomProcesses.Name = "tpCustomProcesses";
            this.tpCustomProcesses.UseVisualStyleBackColor = true;
            // 
            // tpAdditionalSettings
            // 
            resources.ApplyResources(this.tpAdditionalSettings, "tpAdditionalSettings");
            this.tpAdditionalSettings.Name = "tpAdditionalSettings";
            this.tpAdditionalSettings.UseVisualStyleBackColor = true;
            // 
            // gbConfigName
            // 
            resources.ApplyResources(this.gbConfigName, "gbConfigName");
            this.gbConfigName.Controls.Add(this.tbConfigName);
            this.gbConfigName.Controls.Add(this.chbEnable);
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
            // chbEnable
            // 
            resources.ApplyResources(this.chbEnable, "chbEnable");
            this.chbEnable.Name = "chbEnable";
            this.chbEnable.UseVisualStyleBackColor = true;
            this.chbEnable.CheckedChanged += new System.EventHandler(this.CheckBoxEnable_CheckedChanged);
            // 
            // lbConfigName
            // 
            resources.ApplyResources(this.lbConfigName, "lbConfigName");
            this.lbConfigName.Name = "lbConfigName";
            // 
            // SettingsControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.tlpMain);
            this.Name = "SettingsControl";
            this.Load += new System.EventHandler(this.LoadForm);
            this.tlpMain.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.gbConfigName.ResumeLayout(false);
            this.gbConfigName.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tpPublishingFileName;
        private System.Windows.Forms.TabPage tpConditionRules;
        private System.Windows.Forms.TabPage tpCategoryRules;
        private System.Windows.Forms.GroupBox gbConfigName;
        private System.Windows.Forms.TextBox tbConfigName;
        private System.Windows.Forms.Label lbConfigName;
        private System.Windows.Forms.TabPage tpAdditionalSettings;
        private System.Windows.Forms.TabPage tpCustomProcesses;
        private System.Windows.Forms.CheckBox chbEnable;
        private System.Windows.Forms.TabPage tpPublishingTarget;
    }
}
