using EVBERA.VaultPublisherConfiguration.Properties;
using System.Windows.Forms;

namespace EVBERA.VaultPublisherConfiguration.ConfigControls
{
    partial class InventorDxfSpecificSettingControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InventorDxfSpecificSettingControl));
            this.gbDxfOption = new System.Windows.Forms.GroupBox();
            this.btnSetDefaultSettings = new System.Windows.Forms.Button();
            this.rtbDxfOption = new System.Windows.Forms.RichTextBox();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.gbCreateFlatPattern = new System.Windows.Forms.GroupBox();
            this.chbCreateFlatPattenAutomatically = new System.Windows.Forms.CheckBox();
            this.gbDxfOption.SuspendLayout();
            this.tlpMain.SuspendLayout();
            this.gbCreateFlatPattern.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbDxfOption
            // 
            resources.ApplyResources(this.gbDxfOption, "gbDxfOption");
            this.gbDxfOption.Controls.Add(this.btnSetDefaultSettings);
            this.gbDxfOption.Controls.Add(this.rtbDxfOption);
            this.gbDxfOption.Name = "gbDxfOption";
            this.gbDxfOption.TabStop = false;
            // 
            // btnSetDefaultSettings
            // 
            resources.ApplyResources(this.btnSetDefaultSettings, "btnSetDefaultSettings");
            this.btnSetDefaultSettings.Name = "btnSetDefaultSettings";
            this.btnSetDefaultSettings.UseVisualStyleBackColor = true;
            this.btnSetDefaultSettings.Click += new System.EventHandler(this.ButtonSetDefaultSettings_Click);
            // 
            // rtbDxfOption
            // 
            resources.ApplyResources(this.rtbDxfOption, "rtbDxfOption");
            this.rtbDxfOption.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.rtbDxfOption.Name = "rtbDxfOption";
            this.rtbDxfOption.MouseClick += new System.Windows.Forms.MouseEventHandler(this.RichTextBoxDxfOption_MouseClick);
            this.rtbDxfOption.TextChanged += new System.EventHandler(this.RichTextBoxDxfOption_TextChanged);
            // 
            // tlpMain
            // 
            resources.ApplyResources(this.tlpMain, "tlpMain");
            this.tlpMain.Controls.Add(this.gbDxfOption, 0, 2);
            this.tlpMain.Controls.Add(this.gbCreateFlatPattern, 0, 1);
            this.tlpMain.Name = "tlpMain";
            // 
            // gbCreateFlatPattern
            // 
            resources.ApplyResources(this.gbCreateFlatPattern, "gbCreateFlatPattern");
            this.gbCreateFlatPattern.Controls.Add(this.chbCreateFlatPattenAutomatically);
            this.gbCreateFlatPattern.Name = "gbCreateFlatPattern";
            this.gbCreateFlatPattern.TabStop = false;
            // 
            // chbCreateFlatPattenAutomatically
            // 
            resources.ApplyResources(this.chbCreateFlatPattenAutomatically, "chbCreateFlatPattenAutomatically");
            this.chbCreateFlatPattenAutomatically.Name = "chbCreateFlatPattenAutomatically";
            this.chbCreateFlatPattenAutomatically.UseVisualStyleBackColor = true;
            this.chbCreateFlatPattenAutomatically.CheckedChanged += new System.EventHandler(this.CheckBoxCreateFlatPattenAutomatically_CheckedChanged);
            // 
            // InventorDxfSpecificSettingControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.tlpMain);
            this.Name = "InventorDxfSpecificSettingControl";
            this.gbDxfOption.ResumeLayout(false);
            this.tlpMain.ResumeLayout(false);
            this.gbCreateFlatPattern.ResumeLayout(false);
            this.gbCreateFlatPattern.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbDxfOption;
        private System.Windows.Forms.RichTextBox rtbDxfOption;
        private TableLayoutPanel tlpMain;
        private Button btnSetDefaultSettings;
        private GroupBox gbCreateFlatPattern;
        private CheckBox chbCreateFlatPattenAutomatically;
    }
}
