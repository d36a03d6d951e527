namespace EVBERA.PackAndGo.ConfigControls
{
    partial class PublishingModuleControl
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PublishingModuleControl));
            this.tlpEnablingModule = new System.Windows.Forms.TableLayoutPanel();
            this.cbPreferSourceData = new System.Windows.Forms.ComboBox();
            this.chbEnablePublishingModule = new System.Windows.Forms.CheckBox();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.tlpConfigs = new System.Windows.Forms.TableLayoutPanel();
            this.gbPublishingModule = new System.Windows.Forms.GroupBox();
            this.tlpEnablingModule.SuspendLayout();
            this.tlpMain.SuspendLayout();
            this.gbPublishingModule.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpEnablingModule
            // 
            resources.ApplyResources(this.tlpEnablingModule, "tlpEnablingModule");
            this.tlpEnablingModule.Controls.Add(this.cbPreferSourceData, 0, 1);
            this.tlpEnablingModule.Controls.Add(this.chbEnablePublishingModule, 0, 0);
            this.tlpEnablingModule.Name = "tlpEnablingModule";
            // 
            // cbPreferSourceData
            // 
            resources.ApplyResources(this.cbPreferSourceData, "cbPreferSourceData");
            this.cbPreferSourceData.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPreferSourceData.FormattingEnabled = true;
            this.cbPreferSourceData.Name = "cbPreferSourceData";
            this.cbPreferSourceData.SelectedIndexChanged += new System.EventHandler(this.ComboBoxPreferSourceData_SelectedIndexChanged);
            // 
            // chbEnablePublishingModule
            // 
            resources.ApplyResources(this.chbEnablePublishingModule, "chbEnablePublishingModule");
            this.chbEnablePublishingModule.Name = "chbEnablePublishingModule";
            this.chbEnablePublishingModule.UseVisualStyleBackColor = true;
            this.chbEnablePublishingModule.CheckedChanged += new System.EventHandler(this.CheckBoxEnablePublishingModule_CheckedChanged);
            // 
            // tlpMain
            // 
            resources.ApplyResources(this.tlpMain, "tlpMain");
            this.tlpMain.Controls.Add(this.tlpEnablingModule, 0, 0);
            this.tlpMain.Controls.Add(this.tlpConfigs, 0, 1);
            this.tlpMain.Name = "tlpMain";
            // 
            // tlpConfigs
            // 
            resources.ApplyResources(this.tlpConfigs, "tlpConfigs");
            this.tlpConfigs.Name = "tlpConfigs";
            // 
            // gbPublishingModule
            // 
            resources.ApplyResources(this.gbPublishingModule, "gbPublishingModule");
            this.gbPublishingModule.Controls.Add(this.tlpMain);
            this.gbPublishingModule.Name = "gbPublishingModule";
            this.gbPublishingModule.TabStop = false;
            // 
            // PublishingModuleControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.gbPublishingModule);
            this.Name = "PublishingModuleControl";
            this.tlpEnablingModule.ResumeLayout(false);
            this.tlpEnablingModule.PerformLayout();
            this.tlpMain.ResumeLayout(false);
            this.gbPublishingModule.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpEnablingModule;
        private System.Windows.Forms.CheckBox chbEnablePublishingModule;
        private System.Windows.Forms.ComboBox cbPreferSourceData;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.TableLayoutPanel tlpConfigs;
        private System.Windows.Forms.GroupBox gbPublishingModule;
    }
}
