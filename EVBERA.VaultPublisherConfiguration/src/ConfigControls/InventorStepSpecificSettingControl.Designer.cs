namespace EVBERA.VaultPublisherConfiguration.ConfigControls
{
    partial class InventorStepSpecificSettingControl
    {
        /// <summary> 
        /// Variable nÚcessaria do designer.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// MÚtodo necessÃrio para suporte do Designer - nÒo modifique 
        /// o conte£do deste mÚtodo com o editor de cÚdigo.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InventorStepSpecificSettingControl));
            this.gbSettings = new System.Windows.Forms.GroupBox();
            this.lbIncludeSketches = new System.Windows.Forms.Label();
            this.lbTolerance = new System.Windows.Forms.Label();
            this.lbApplicationProtocol = new System.Windows.Forms.Label();
            this.nudTolerance = new System.Windows.Forms.NumericUpDown();
            this.chbIncludeSketches = new System.Windows.Forms.CheckBox();
            this.cbApplicationProtocol = new System.Windows.Forms.ComboBox();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.gbPublishingCompoments = new System.Windows.Forms.GroupBox();
            this.chbEnableWeldmentAssemblies = new System.Windows.Forms.CheckBox();
            this.chbEnableStandardAssemblies = new System.Windows.Forms.CheckBox();
            this.chbEnableSheetMetalParts = new System.Windows.Forms.CheckBox();
            this.chbEnableStandardParts = new System.Windows.Forms.CheckBox();
            this.gbStepInformation = new System.Windows.Forms.GroupBox();
            this.lbOrganization = new System.Windows.Forms.Label();
            this.lbDescription = new System.Windows.Forms.Label();
            this.lbAuthorization = new System.Windows.Forms.Label();
            this.lbAuthor = new System.Windows.Forms.Label();
            this.tbDescription = new System.Windows.Forms.TextBox();
            this.tbAuthorization = new System.Windows.Forms.TextBox();
            this.tbOrganization = new System.Windows.Forms.TextBox();
            this.tbAuthor = new System.Windows.Forms.TextBox();
            this.gbSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTolerance)).BeginInit();
            this.tlpMain.SuspendLayout();
            this.gbPublishingCompoments.SuspendLayout();
            this.gbStepInformation.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbSettings
            // 
            resources.ApplyResources(this.gbSettings, "gbSettings");
            this.gbSettings.Controls.Add(this.lbIncludeSketches);
            this.gbSettings.Controls.Add(this.lbTolerance);
            this.gbSettings.Controls.Add(this.lbApplicationProtocol);
            this.gbSettings.Controls.Add(this.nudTolerance);
            this.gbSettings.Controls.Add(this.chbIncludeSketches);
            this.gbSettings.Controls.Add(this.cbApplicationProtocol);
            this.gbSettings.Name = "gbSettings";
            this.gbSettings.TabStop = false;
            // 
            // lbIncludeSketches
            // 
            resources.ApplyResources(this.lbIncludeSketches, "lbIncludeSketches");
            this.lbIncludeSketches.Name = "lbIncludeSketches";
            // 
            // lbTolerance
            // 
            resources.ApplyResources(this.lbTolerance, "lbTolerance");
            this.lbTolerance.Name = "lbTolerance";
            // 
            // lbApplicationProtocol
            // 
            resources.ApplyResources(this.lbApplicationProtocol, "lbApplicationProtocol");
            this.lbApplicationProtocol.Name = "lbApplicationProtocol";
            // 
            // nudTolerance
            // 
            resources.ApplyResources(this.nudTolerance, "nudTolerance");
            this.nudTolerance.DecimalPlaces = 2;
            this.nudTolerance.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.nudTolerance.Name = "nudTolerance";
            this.nudTolerance.ValueChanged += new System.EventHandler(this.NumberUpDownTolerance_ValueChanged);
            // 
            // chbIncludeSketches
            // 
            resources.ApplyResources(this.chbIncludeSketches, "chbIncludeSketches");
            this.chbIncludeSketches.Name = "chbIncludeSketches";
            this.chbIncludeSketches.UseVisualStyleBackColor = true;
            this.chbIncludeSketches.CheckedChanged += new System.EventHandler(this.CheckBoxIncludeSketches_CheckedChanged);
            // 
            // cbApplicationProtocol
            // 
            resources.ApplyResources(this.cbApplicationProtocol, "cbApplicationProtocol");
            this.cbApplicationProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbApplicationProtocol.FormattingEnabled = true;
            this.cbApplicationProtocol.Name = "cbApplicationProtocol";
            this.cbApplicationProtocol.SelectedIndexChanged += new System.EventHandler(this.ComboBoxApplicationProtocol_SelectedIndexChanged);
            // 
            // tlpMain
            // 
            resources.ApplyResources(this.tlpMain, "tlpMain");
            this.tlpMain.Controls.Add(this.gbSettings, 0, 1);
            this.tlpMain.Controls.Add(this.gbPublishingCompoments, 0, 2);
            this.tlpMain.Controls.Add(this.gbStepInformation, 0, 3);
            this.tlpMain.Name = "tlpMain";
            // 
            // gbPublishingCompoments
            // 
            resources.ApplyResources(this.gbPublishingCompoments, "gbPublishingCompoments");
            this.gbPublishingCompoments.Controls.Add(this.chbEnableWeldmentAssemblies);
            this.gbPublishingCompoments.Controls.Add(this.chbEnableStandardAssemblies);
            this.gbPublishingCompoments.Controls.Add(this.chbEnableSheetMetalParts);
            this.gbPublishingCompoments.Controls.Add(this.chbEnableStandardParts);
            this.gbPublishingCompoments.Name = "gbPublishingCompoments";
            this.gbPublishingCompoments.TabStop = false;
            // 
            // chbEnableWeldmentAssemblies
            // 
            resources.ApplyResources(this.chbEnableWeldmentAssemblies, "chbEnableWeldmentAssemblies");
            this.chbEnableWeldmentAssemblies.Name = "chbEnableWeldmentAssemblies";
            this.chbEnableWeldmentAssemblies.UseVisualStyleBackColor = true;
            this.chbEnableWeldmentAssemblies.CheckedChanged += new System.EventHandler(this.CheckBoxEnableWeldementAssemblies_CheckedChanged);
            // 
            // chbEnableStandardAssemblies
            // 
            resources.ApplyResources(this.chbEnableStandardAssemblies, "chbEnableStandardAssemblies");
            this.chbEnableStandardAssemblies.Name = "chbEnableStandardAssemblies";
            this.chbEnableStandardAssemblies.UseVisualStyleBackColor = true;
            this.chbEnableStandardAssemblies.CheckedChanged += new System.EventHandler(this.CheckBoxEnableStandardAssemblies_CheckedChanged);
            // 
            // chbEnableSheetMetalParts
            // 
            resources.ApplyResources(this.chbEnableSheetMetalParts, "chbEnableSheetMetalParts");
            this.chbEnableSheetMetalParts.Name = "chbEnableSheetMetalParts";
            this.chbEnableSheetMetalParts.UseVisualStyleBackColor = true;
            this.chbEnableSheetMetalParts.CheckedChanged += new System.EventHandler(this.CheckBoxEnableSheetMetalParts_CheckedChanged);
            // 
            // chbEnableStandardParts
            // 
            resources.ApplyResources(this.chbEnableStandardParts, "chbEnableStandardParts");
            this.chbEnableStandardParts.Name = "chbEnableStandardParts";
            this.chbEnableStandardParts.UseVisualStyleBackColor = true;
            this.chbEnableStandardParts.CheckedChanged += new System.EventHandler(this.CheckBoxEnableStandardParts_CheckedChanged);
            // 
            // gbStepInformation
            // 
            resources.ApplyResources(this.gbStepInformation, "gbStepInformation");
            this.gbStepInformation.Controls.Add(this.lbOrganization);
            this.gbStepInformation.Controls.Add(this.lbDescription);
            this.gbStepInformation.Controls.Add(this.lbAuthorization);
            this.gbStepInformation.Controls.Add(this.lbAuthor);
            this.gbStepInformation.Controls.Add(this.tbDescription);
            this.gbStepInformation.Controls.Add(this.tbAuthorization);
            this.gbStepInformation.Controls.Add(this.tbOrganization);
            this.gbStepInformation.Controls.Add(this.tbAuthor);
            this.gbStepInformation.Name = "gbStepInformation";
            this.gbStepInformation.TabStop = false;
            // 
            // lbOrganization
            // 
            resources.ApplyResources(this.lbOrganization, "lbOrganization");
            this.lbOrganization.Name = "lbOrganization";
            // 
            // lbDescription
            // 
            resources.ApplyResources(this.lbDescription, "lbDescription");
            this.lbDescription.Name = "lbDescription";
            // 
            // lbAuthorization
            // 
            resources.ApplyResources(this.lbAuthorization, "lbAuthorization");
            this.lbAuthorization.Name = "lbAuthorization";
            // 
            // lbAuthor
            // 
            resources.ApplyResources(this.lbAuthor, "lbAuthor");
            this.lbAuthor.Name = "lbAuthor";
            // 
            // tbDescription
            // 
            resources.ApplyResources(this.tbDescription, "tbDescription");
            this.tbDescription.Name = "tbDescription";
            this.tbDescription.TextChanged += new System.EventHandler(this.TextBoxDescription_TextChanged);
            // 
            // tbAuthorization
            // 
            resources.ApplyResources(this.tbAuthorization, "tbAuthorization");
            this.tbAuthorization.Name = "tbAuthorization";
            this.tbAuthorization.TextChanged += new System.EventHandler(this.TextBoxAuthorization_TextChanged);
            // 
            // tbOrganization
            // 
            resources.ApplyResources(this.tbOrganization, "tbOrganization");
            this.tbOrganization.Name = "tbOrganization";
            this.tbOrganization.TextChanged += new System.EventHandler(this.TextBoxOrganization_TextChanged);
            // 
            // tbAuthor
            // 
            resources.ApplyResources(this.tbAuthor, "tbAuthor");
            this.tbAuthor.Name = "tbAuthor";
            this.tbAuthor.TextChanged += new System.EventHandler(this.TextBoxAuthor_TextChanged);
            // 
            // InventorStepSpecificSettingControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.tlpMain);
            this.Name = "InventorStepSpecificSettingControl";
            this.Load += new System.EventHandler(this.LoadControl);
            this.gbSettings.ResumeLayout(false);
            this.gbSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTolerance)).EndInit();
            this.tlpMain.ResumeLayout(false);
            this.gbPublishingCompoments.ResumeLayout(false);
            this.gbPublishingCompoments.PerformLayout();
            this.gbStepInformation.ResumeLayout(false);
            this.gbStepInformation.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbSettings;
        private System.Windows.Forms.Label lbIncludeSketches;
        private System.Windows.Forms.Label lbTolerance;
        private System.Windows.Forms.Label lbApplicationProtocol;
        private System.Windows.Forms.NumericUpDown nudTolerance;
        private System.Windows.Forms.CheckBox chbIncludeSketches;
        private System.Windows.Forms.ComboBox cbApplicationProtocol;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.GroupBox gbPublishingCompoments;
        private System.Windows.Forms.CheckBox chbEnableWeldmentAssemblies;
        private System.Windows.Forms.CheckBox chbEnableStandardAssemblies;
        private System.Windows.Forms.CheckBox chbEnableSheetMetalParts;
        private System.Windows.Forms.CheckBox chbEnableStandardParts;
        private System.Windows.Forms.GroupBox gbStepInformation;
        private System.Windows.Forms.Label lbOrganization;
        private System.Windows.Forms.Label lbDescription;
        private System.Windows.Forms.Label lbAuthorization;
        private System.Windows.Forms.Label lbAuthor;
        private System.Windows.Forms.TextBox tbDescription;
        private System.Windows.Forms.TextBox tbAuthorization;
        private System.Windows.Forms.TextBox tbOrganization;
        private System.Windows.Forms.TextBox tbAuthor;
    }
}
