namespace EVBERA.VaultPublisherConfiguration.ConfigControls
{
    partial class Inventor3dPdfSpecificSettingControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Inventor3dPdfSpecificSettingControl));
            this.gbSettings = new System.Windows.Forms.GroupBox();
            this.tbTemplateFileName = new System.Windows.Forms.TextBox();
            this.lbTemplateFileName = new System.Windows.Forms.Label();
            this.cbTemplateLocation = new System.Windows.Forms.ComboBox();
            this.lbTemplateLocation = new System.Windows.Forms.Label();
            this.btnTemplateFileName = new System.Windows.Forms.Button();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.gbSettings.SuspendLayout();
            this.tlpMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbSettings
            // 
            resources.ApplyResources(this.gbSettings, "gbSettings");
            this.gbSettings.Controls.Add(this.tbTemplateFileName);
            this.gbSettings.Controls.Add(this.lbTemplateFileName);
            this.gbSettings.Controls.Add(this.cbTemplateLocation);
            this.gbSettings.Controls.Add(this.lbTemplateLocation);
            this.gbSettings.Controls.Add(this.btnTemplateFileName);
            this.gbSettings.Name = "gbSettings";
            this.gbSettings.TabStop = false;
            // 
            // tbTemplateFileName
            // 
            resources.ApplyResources(this.tbTemplateFileName, "tbTemplateFileName");
            this.tbTemplateFileName.Name = "tbTemplateFileName";
            this.tbTemplateFileName.TextChanged += new System.EventHandler(this.TextBoxTemplateFileName_TextChanged);
            // 
            // lbTemplateFileName
            // 
            resources.ApplyResources(this.lbTemplateFileName, "lbTemplateFileName");
            this.lbTemplateFileName.Name = "lbTemplateFileName";
            // 
            // cbTemplateLocation
            // 
            resources.ApplyResources(this.cbTemplateLocation, "cbTemplateLocation");
            this.cbTemplateLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTemplateLocation.FormattingEnabled = true;
            this.cbTemplateLocation.Name = "cbTemplateLocation";
            this.cbTemplateLocation.SelectedIndexChanged += new System.EventHandler(this.ComboBoxTemplateLocation_SelectedIndexChanged);
            // 
            // lbTemplateLocation
            // 
            resources.ApplyResources(this.lbTemplateLocation, "lbTemplateLocation");
            this.lbTemplateLocation.Name = "lbTemplateLocation";
            // 
            // btnTemplateFileName
            // 
            resources.ApplyResources(this.btnTemplateFileName, "btnTemplateFileName");
            this.btnTemplateFileName.Name = "btnTemplateFileName";
            this.btnTemplateFileName.UseVisualStyleBackColor = true;
            this.btnTemplateFileName.Click += new System.EventHandler(this.ButtonTemplateFileName_Click);
            // 
            // tlpMain
            // 
            resources.ApplyResources(this.tlpMain, "tlpMain");
            this.tlpMain.Controls.Add(this.gbSettings, 0, 1);
            this.tlpMain.Name = "tlpMain";
            // 
            // Inventor3dPdfSpecificSettingControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.tlpMain);
            this.Name = "Inventor3dPdfSpecificSettingControl";
            this.gbSettings.ResumeLayout(false);
            this.gbSettings.PerformLayout();
            this.tlpMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox                   gbSettings;
        private System.Windows.Forms.TableLayoutPanel           tlpMain;
        private System.Windows.Forms.TextBox                    tbTemplateFileName;
        private System.Windows.Forms.Label                      lbTemplateFileName;
        private System.Windows.Forms.ComboBox                   cbTemplateLocation;
        private System.Windows.Forms.Label                      lbTemplateLocation;
        private System.Windows.Forms.Button                     btnTemplateFileName;
    }
}
