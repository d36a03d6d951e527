namespace EVBERA.VaultPublisherConfiguration.ConfigControls
{
    partial class VisualizationSpecificSettingControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VisualizationSpecificSettingControl));
            this.gbSettings = new System.Windows.Forms.GroupBox();
            this.tlpSettings = new System.Windows.Forms.TableLayoutPanel();
            this.chbOnlySystemPartsDwf = new System.Windows.Forms.CheckBox();
            this.chbOnlySystemAssembliesDwf = new System.Windows.Forms.CheckBox();
            this.chbDrawings = new System.Windows.Forms.CheckBox();
            this.chbParts = new System.Windows.Forms.CheckBox();
            this.chbPresentations = new System.Windows.Forms.CheckBox();
            this.chbAssemblies = new System.Windows.Forms.CheckBox();
            this.chbOnlySystemDrawingsDwf = new System.Windows.Forms.CheckBox();
            this.chbOnlySystemPresentationsDwf = new System.Windows.Forms.CheckBox();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.gbSettings.SuspendLayout();
            this.tlpSettings.SuspendLayout();
            this.tlpMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbSettings
            // 
            resources.ApplyResources(this.gbSettings, "gbSettings");
            this.gbSettings.Controls.Add(this.tlpSettings);
            this.gbSettings.Name = "gbSettings";
            this.gbSettings.TabStop = false;
            // 
            // tlpSettings
            // 
            resources.ApplyResources(this.tlpSettings, "tlpSettings");
            this.tlpSettings.Controls.Add(this.chbOnlySystemPartsDwf, 1, 1);
            this.tlpSettings.Controls.Add(this.chbOnlySystemAssembliesDwf, 1, 0);
            this.tlpSettings.Controls.Add(this.chbDrawings, 0, 2);
            this.tlpSettings.Controls.Add(this.chbParts, 0, 1);
            this.tlpSettings.Controls.Add(this.chbPresentations, 0, 3);
            this.tlpSettings.Controls.Add(this.chbAssemblies, 0, 0);
            this.tlpSettings.Controls.Add(this.chbOnlySystemDrawingsDwf, 1, 2);
            this.tlpSettings.Controls.Add(this.chbOnlySystemPresentationsDwf, 1, 3);
            this.tlpSettings.Name = "tlpSettings";
            // 
            // chbOnlySystemPartsDwf
            // 
            resources.ApplyResources(this.chbOnlySystemPartsDwf, "chbOnlySystemPartsDwf");
            this.chbOnlySystemPartsDwf.Name = "chbOnlySystemPartsDwf";
            this.chbOnlySystemPartsDwf.UseVisualStyleBackColor = true;
            this.chbOnlySystemPartsDwf.CheckedChanged += new System.EventHandler(this.CheckBoxOnlySystemPartsDwf_CheckedChanged);
            // 
            // chbOnlySystemAssembliesDwf
            // 
            resources.ApplyResources(this.chbOnlySystemAssembliesDwf, "chbOnlySystemAssembliesDwf");
            this.chbOnlySystemAssembliesDwf.Name = "chbOnlySystemAssembliesDwf";
            this.chbOnlySystemAssembliesDwf.UseVisualStyleBackColor = true;
            this.chbOnlySystemAssembliesDwf.CheckedChanged += new System.EventHandler(this.CheckBoxOnlySystemAssembliesDwf_CheckedChanged);
            // 
            // chbDrawings
            // 
            resources.ApplyResources(this.chbDrawings, "chbDrawings");
            this.chbDrawings.Name = "chbDrawings";
            this.chbDrawings.UseVisualStyleBackColor = true;
            this.chbDrawings.CheckedChanged += new System.EventHandler(this.CheckBoxDrawings_CheckedChanged);
            // 
            // chbParts
            // 
            resources.ApplyResources(this.chbParts, "chbParts");
            this.chbParts.Name = "chbParts";
            this.chbParts.UseVisualStyleBackColor = true;
            this.chbParts.CheckedChanged += new System.EventHandler(this.CheckBoxParts_CheckedChanged);
            // 
            // chbPresentations
            // 
            resources.ApplyResources(this.chbPresentations, "chbPresentations");
            this.chbPresentations.Name = "chbPresentations";
            this.chbPresentations.UseVisualStyleBackColor = true;
            this.chbPresentations.CheckedChanged += new System.EventHandler(this.CheckBoxPresentations_CheckedChanged);
            // 
            // chbAssemblies
            // 
            resources.ApplyResources(this.chbAssemblies, "chbAssemblies");
            this.chbAssemblies.Name = "chbAssemblies";
            this.chbAssemblies.UseVisualStyleBackColor = true;
            this.chbAssemblies.CheckedChanged += new System.EventHandler(this.CheckBoxAssemblies_CheckedChanged);
            // 
            // chbOnlySystemDrawingsDwf
            // 
            resources.ApplyResources(this.chbOnlySystemDrawingsDwf, "chbOnlySystemDrawingsDwf");
            this.chbOnlySystemDrawingsDwf.Name = "chbOnlySystemDrawingsDwf";
            this.chbOnlySystemDrawingsDwf.UseVisualStyleBackColor = true;
            this.chbOnlySystemDrawingsDwf.CheckedChanged += new System.EventHandler(this.CheckBoxOnlySystemDrawingsDwf_CheckedChanged);
            // 
            // chbOnlySystemPresentationsDwf
            // 
            resources.ApplyResources(this.chbOnlySystemPresentationsDwf, "chbOnlySystemPresentationsDwf");
            this.chbOnlySystemPresentationsDwf.Name = "chbOnlySystemPresentationsDwf";
            this.chbOnlySystemPresentationsDwf.UseVisualStyleBackColor = true;
            this.chbOnlySystemPresentationsDwf.CheckedChanged += new System.EventHandler(this.CheckBoxOnlySystemPresentationsDwf_CheckedChanged);
            // 
            // tlpMain
            // 
            resources.ApplyResources(this.tlpMain, "tlpMain");
            this.tlpMain.Controls.Add(this.gbSettings, 0, 0);
            this.tlpMain.Name = "tlpMain";
            // 
            // VisualizationSpecificSettingControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.tlpMain);
            this.Name = "VisualizationSpecificSettingControl";
            this.Load += new System.EventHandler(this.LoadControl);
            this.gbSettings.ResumeLayout(false);
            this.tlpSettings.ResumeLayout(false);
            this.tlpSettings.PerformLayout();
            this.tlpMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbSettings;
        private System.Windows.Forms.CheckBox chbParts;
        private System.Windows.Forms.CheckBox chbAssemblies;
        private System.Windows.Forms.CheckBox chbDrawings;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.TableLayoutPanel tlpSettings;
        private System.Windows.Forms.CheckBox chbOnlySystemPartsDwf;
        private System.Windows.Forms.CheckBox chbOnlySystemAssembliesDwf;
        private System.Windows.Forms.CheckBox chbPresentations;
        private System.Windows.Forms.CheckBox chbOnlySystemDrawingsDwf;
        private System.Windows.Forms.CheckBox chbOnlySystemPresentationsDwf;
    }
}
