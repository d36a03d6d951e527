namespace EVBERA.VaultPublisherConfiguration.ConfigControls
{
    partial class InventorRasterSpecificSettingControl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InventorRasterSpecificSettingControl));
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.gbRasterPublicationMethod = new System.Windows.Forms.GroupBox();
            this.cbRasterPublicationMethod = new System.Windows.Forms.ComboBox();
            this.lbRasterPublicationMethod = new System.Windows.Forms.Label();
            this.gbRasterSettings = new System.Windows.Forms.GroupBox();
            this.tlpRasterSettings = new System.Windows.Forms.TableLayoutPanel();
            this.chbRemoveThickness = new System.Windows.Forms.CheckBox();
            this.nudCompresion = new System.Windows.Forms.NumericUpDown();
            this.chbConvertToBlackAndWhite = new System.Windows.Forms.CheckBox();
            this.cbResolution = new System.Windows.Forms.ComboBox();
            this.cbRasterFormat = new System.Windows.Forms.ComboBox();
            this.nudOffset = new System.Windows.Forms.NumericUpDown();
            this.lbResolution = new System.Windows.Forms.Label();
            this.lbRasterFormat = new System.Windows.Forms.Label();
            this.lbCompresion = new System.Windows.Forms.Label();
            this.lbOffset = new System.Windows.Forms.Label();
            this.lbSourceDocument = new System.Windows.Forms.Label();
            this.cbSourceDocument = new System.Windows.Forms.ComboBox();
            this.tlpPublishingRange = new System.Windows.Forms.TableLayoutPanel();
            this.flpMain = new System.Windows.Forms.FlowLayoutPanel();
            this.lbPublishFrom = new System.Windows.Forms.Label();
            this.nudPublishFrom = new System.Windows.Forms.NumericUpDown();
            this.lbPublishTo = new System.Windows.Forms.Label();
            this.nudPublishTo = new System.Windows.Forms.NumericUpDown();
            this.cbPublishingRanges = new System.Windows.Forms.ComboBox();
            this.lbPublishingRange = new System.Windows.Forms.Label();
            this.tlpNameOfViews = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlNameOfViews = new System.Windows.Forms.Panel();
            this.chbUseDefaultLod = new System.Windows.Forms.CheckBox();
            this.tbNameOfLods = new System.Windows.Forms.TextBox();
            this.lbNameOfLod = new System.Windows.Forms.Label();
            this.chbIsoView = new System.Windows.Forms.CheckBox();
            this.tbNameOfViews = new System.Windows.Forms.TextBox();
            this.lbNameOfViews = new System.Windows.Forms.Label();
            this.tlpMain.SuspendLayout();
            this.gbRasterPublicationMethod.SuspendLayout();
            this.gbRasterSettings.SuspendLayout();
            this.tlpRasterSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCompresion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudOffset)).BeginInit();
            this.tlpPublishingRange.SuspendLayout();
            this.flpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPublishFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPublishTo)).BeginInit();
            this.tlpNameOfViews.SuspendLayout();
            this.pnlNameOfViews.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            resources.ApplyResources(this.tlpMain, "tlpMain");
            this.tlpMain.Controls.Add(this.gbRasterPublicationMethod, 0, 0);
            this.tlpMain.Controls.Add(this.gbRasterSettings, 0, 2);
            this.tlpMain.Name = "tlpMain";
            // 
            // gbRasterPublicationMethod
            // 
            resources.ApplyResources(this.gbRasterPublicationMethod, "gbRasterPublicationMethod");
            this.gbRasterPublicationMethod.Controls.Add(this.cbRasterPublicationMethod);
            this.gbRasterPublicationMethod.Controls.Add(this.lbRasterPublicationMethod);
            this.gbRasterPublicationMethod.Name = "gbRasterPublicationMethod";
            this.gbRasterPublicationMethod.TabStop = false;
            // 
            // cbRasterPublicationMethod
            // 
            resources.ApplyResources(this.cbRasterPublicationMethod, "cbRasterPublicationMethod");
            this.cbRasterPublicationMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRasterPublicationMethod.FormattingEnabled = true;
            this.cbRasterPublicationMethod.Name = "cbRasterPublicationMethod";
            this.cbRasterPublicationMethod.SelectedIndexChanged += new System.EventHandler(this.ComboBoxRasterPublicationMethod_SelectedIndexChanged);
            // 
            // lbRasterPublicationMethod
            // 
            resources.ApplyResources(this.lbRasterPublicationMethod, "lbRasterPublicationMethod");
            this.lbRasterPublicationMethod.Name = "lbRasterPublicationMethod";
            // 
            // gbRasterSettings
            // 
            resources.ApplyResources(this.gbRasterSettings, "gbRasterSettings");
            this.gbRasterSettings.Controls.Add(this.tlpRasterSettings);
            this.gbRasterSettings.Name = "gbRasterSettings";
            this.gbRasterSettings.TabStop = false;
            // 
            // tlpRasterSettings
            // 
            resources.ApplyResources(this.tlpRasterSettings, "tlpRasterSettings");
            this.tlpRasterSettings.Controls.Add(this.chbRemoveThickness, 0, 13);
            this.tlpRasterSettings.Controls.Add(this.nudCompresion, 0, 9);
            this.tlpRasterSettings.Controls.Add(this.chbConvertToBlackAndWhite, 0, 12);
            this.tlpRasterSettings.Controls.Add(this.cbResolution, 0, 3);
            this.tlpRasterSettings.Controls.Add(this.cbRasterFormat, 0, 7);
            this.tlpRasterSettings.Controls.Add(this.nudOffset, 0, 11);
            this.tlpRasterSettings.Controls.Add(this.lbResolution, 0, 2);
            this.tlpRasterSettings.Controls.Add(this.lbRasterFormat, 0, 6);
            this.tlpRasterSettings.Controls.Add(this.lbCompresion, 0, 8);
            this.tlpRasterSettings.Controls.Add(this.lbOffset, 0, 10);
            this.tlpRasterSettings.Controls.Add(this.lbSourceDocument, 0, 0);
            this.tlpRasterSettings.Controls.Add(this.cbSourceDocument, 0, 1);
            this.tlpRasterSettings.Controls.Add(this.tlpPublishingRange, 0, 4);
            this.tlpRasterSettings.Controls.Add(this.tlpNameOfViews, 0, 5);
            this.tlpRasterSettings.Name = "tlpRasterSettings";
            // 
            // chbRemoveThickness
            // 
            resources.ApplyResources(this.chbRemoveThickness, "chbRemoveThickness");
            this.chbRemoveThickness.Name = "chbRemoveThickness";
            this.chbRemoveThickness.UseVisualStyleBackColor = true;
            this.chbRemoveThickness.CheckedChanged += new System.EventHandler(this.CheckBoxRemoveThickness_CheckedChanged);
            // 
            // nudCompresion
            // 
            resources.ApplyResources(this.nudCompresion, "nudCompresion");
            this.nudCompresion.Name = "nudCompresion";
            this.nudCompresion.Value = new decimal(new int[] { 99, 0, 0, 0 });
            this.nudCompresion.ValueChanged += new System.EventHandler(this.NumericUpAndDownCompresion_ValueChanged);
            // 
            // chbConvertToBlackAndWhite
            // 
            resources.ApplyResources(this.chbConvertToBlackAndWhite, "chbConvertToBlackAndWhite");
            this.chbConvertToBlackAndWhite.Name = "chbConvertToBlackAndWhite";
            this.chbConvertToBlackAndWhite.UseVisualStyleBackColor = true;
            this.chbConvertToBlackAndWhite.CheckedChanged += new System.EventHandler(this.CheckBoxConvertToBlackAndWhite_CheckedChanged);
            // 
            // cbResolution
            // 
            resources.ApplyResources(this.cbResolution, "cbResolution");
            this.cbResolution.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbResolution.FormattingEnabled = true;
            this.cbResolution.Name = "cbResolution";
            this.cbResolution.SelectedIndexChanged += new System.EventHandler(this.ComboBoxResolution_SelectedIndexChanged);
            // 
            // cbRasterFormat
            // 
            resources.ApplyResources(this.cbRasterFormat, "cbRasterFormat");
            this.cbRasterFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRasterFormat.FormattingEnabled = true;
            this.cbRasterFormat.Name = "cbRasterFormat";
            this.cbRasterFormat.SelectedIndexChanged += new System.EventHandler(this.ComboBoxRasterFormat_SelectedIndexChanged);
            // 
            // nudOffset
            // 
            resources.ApplyResources(this.nudOffset, "nudOffset");
            this.nudOffset.Name = "nudOffset";
            this.nudOffset.ValueChanged += new System.EventHandler(this.NumericUpAndDownOffset_ValueChanged);
            // 
            // lbResolution
            // 
            resources.ApplyResources(this.lbResolution, "lbResolution");
            this.lbResolution.Name = "lbResolution";
            // 
            // lbRasterFormat
            // 
            resources.ApplyResources(this.lbRasterFormat, "lbRasterFormat");
            this.lbRasterFormat.Name = "lbRasterFormat";
            // 
            // lbCompresion
            // 
            resources.ApplyResources(this.lbCompresion, "lbCompresion");
            this.lbCompresion.Name = "lbCompresion";
            // 
            // lbOffset
            // 
            resources.ApplyResources(this.lbOffset, "lbOffset");
            this.lbOffset.Name = "lbOffset";
            // 
            // lbSourceDocument
            // 
            resources.ApplyResources(this.lbSourceDocument, "lbSourceDocument");
            this.lbSourceDocument.Name = "lbSourceDocument";
            // 
            // cbSourceDocument
            // 
            resources.ApplyResources(this.cbSourceDocument, "cbSourceDocument");
            this.cbSourceDocument.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSourceDocument.FormattingEnabled = true;
            this.cbSourceDocument.Name = "cbSourceDocument";
            this.cbSourceDocument.SelectedIndexChanged += new System.EventHandler(this.ComboBoxSourceDocument_SelectedIndexChanged);
            // 
            // tlpPublishingRange
            // 
            resources.ApplyResources(this.tlpPublishingRange, "tlpPublishingRange");
            this.tlpPublishingRange.Controls.Add(this.flpMain, 0, 2);
            this.tlpPublishingRange.Controls.Add(this.cbPublishingRanges, 0, 1);
            this.tlpPublishingRange.Controls.Add(this.lbPublishingRange, 0, 0);
            this.tlpPublishingRange.Name = "tlpPublishingRange";
            // 
            // flpMain
            // 
            resources.ApplyResources(this.flpMain, "flpMain");
            this.flpMain.Controls.Add(this.lbPublishFrom);
            this.flpMain.Controls.Add(this.nudPublishFrom);
            this.flpMain.Controls.Add(this.lbPublishTo);
            this.flpMain.Controls.Add(this.nudPublishTo);
            this.flpMain.Name = "flpMain";
            // 
            // lbPublishFrom
            // 
            resources.ApplyResources(this.lbPublishFrom, "lbPublishFrom");
            this.lbPublishFrom.Name = "lbPublishFrom";
            // 
            // nudPublishFrom
            // 
            resources.ApplyResources(this.nudPublishFrom, "nudPublishFrom");
            this.nudPublishFrom.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudPublishFrom.Name = "nudPublishFrom";
            this.nudPublishFrom.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudPublishFrom.ValueChanged += new System.EventHandler(this.NumericUpAndDownPublishFrom_ValueChanged);
            // 
            // lbPublishTo
            // 
            resources.ApplyResources(this.lbPublishTo, "lbPublishTo");
            this.lbPublishTo.Name = "lbPublishTo";
            // 
            // nudPublishTo
            // 
            resources.ApplyResources(this.nudPublishTo, "nudPublishTo");
            this.nudPublishTo.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudPublishTo.Name = "nudPublishTo";
            this.nudPublishTo.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudPublishTo.ValueChanged += new System.EventHandler(this.NumericUpAndDownPublishTo_ValueChanged);
            // 
            // cbPublishingRanges
            // 
            resources.ApplyResources(this.cbPublishingRanges, "cbPublishingRanges");
            this.cbPublishingRanges.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPublishingRanges.FormattingEnabled = true;
            this.cbPublishingRanges.Name = "cbPublishingRanges";
            this.cbPublishingRanges.SelectedIndexChanged += new System.EventHandler(this.ComboBoxPublishingRanges_SelectedIndexChanged);
            // 
            // lbPublishingRange
            // 
            resources.ApplyResources(this.lbPublishingRange, "lbPublishingRange");
            this.lbPublishingRange.Name = "lbPublishingRange";
            // 
            // tlpNameOfViews
            // 
            resources.ApplyResources(this.tlpNameOfViews, "tlpNameOfViews");
            this.tlpNameOfViews.Controls.Add(this.label1, 0, 0);
            this.tlpNameOfViews.Controls.Add(this.pnlNameOfViews, 0, 1);
            this.tlpNameOfViews.Name = "tlpNameOfViews";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.label1.UseCompatibleTextRendering = true;
            // 
            // pnlNameOfViews
            // 
            resources.ApplyResources(this.pnlNameOfViews, "pnlNameOfViews");
            this.pnlNameOfViews.Controls.Add(this.chbUseDefaultLod);
            this.pnlNameOfViews.Controls.Add(this.tbNameOfLods);
            this.pnlNameOfViews.Controls.Add(this.lbNameOfLod);
            this.pnlNameOfViews.Controls.Add(this.chbIsoView);
            this.pnlNameOfViews.Controls.Add(this.tbNameOfViews);
            this.pnlNameOfViews.Controls.Add(this.lbNameOfViews);
            this.pnlNameOfViews.Name = "pnlNameOfViews";
            // 
            // chbUseDefaultLod
            // 
            resources.ApplyResources(this.chbUseDefaultLod, "chbUseDefaultLod");
            this.chbUseDefaultLod.Name = "chbUseDefaultLod";
            this.chbUseDefaultLod.UseVisualStyleBackColor = true;
            this.chbUseDefaultLod.CheckedChanged += new System.EventHandler(this.CheckBoxUseDefaultLod_CheckedChanged);
            // 
            // tbNameOfLods
            // 
            resources.ApplyResources(this.tbNameOfLods, "tbNameOfLods");
            this.tbNameOfLods.Name = "tbNameOfLods";
            this.tbNameOfLods.TextChanged += new System.EventHandler(this.TextBoxNameOfLods_TextChanged);
            // 
            // lbNameOfLod
            // 
            resources.ApplyResources(this.lbNameOfLod, "lbNameOfLod");
            this.lbNameOfLod.Name = "lbNameOfLod";
            this.lbNameOfLod.UseCompatibleTextRendering = true;
            // 
            // chbIsoView
            // 
            resources.ApplyResources(this.chbIsoView, "chbIsoView");
            this.chbIsoView.Name = "chbIsoView";
            this.chbIsoView.UseVisualStyleBackColor = true;
            this.chbIsoView.CheckedChanged += new System.EventHandler(this.CheckBoxIsoView_CheckedChanged);
            // 
            // tbNameOfViews
            // 
            resources.ApplyResources(this.tbNameOfViews, "tbNameOfViews");
            this.tbNameOfViews.Name = "tbNameOfViews";
            this.tbNameOfViews.TextChanged += new System.EventHandler(this.TextBoxNameOfViews_TextChanged);
            // 
            // lbNameOfViews
            // 
            resources.ApplyResources(this.lbNameOfViews, "lbNameOfViews");
            this.lbNameOfViews.Name = "lbNameOfViews";
            this.lbNameOfViews.UseCompatibleTextRendering = true;
            // 
            // InventorRasterSpecificSettingControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.tlpMain);
            this.Name = "InventorRasterSpecificSettingControl";
            this.Load += new System.EventHandler(this.LoadControl);
            this.tlpMain.ResumeLayout(false);
            this.gbRasterPublicationMethod.ResumeLayout(false);
            this.gbRasterPublicationMethod.PerformLayout();
            this.gbRasterSettings.ResumeLayout(false);
            this.tlpRasterSettings.ResumeLayout(false);
            this.tlpRasterSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCompresion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudOffset)).EndInit();
            this.tlpPublishingRange.ResumeLayout(false);
            this.tlpPublishingRange.PerformLayout();
            this.flpMain.ResumeLayout(false);
            this.flpMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPublishFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPublishTo)).EndInit();
            this.tlpNameOfViews.ResumeLayout(false);
            this.tlpNameOfViews.PerformLayout();
            this.pnlNameOfViews.ResumeLayout(false);
            this.pnlNameOfViews.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.GroupBox gbRasterPublicationMethod;
        private System.Windows.Forms.ComboBox cbRasterPublicationMethod;
        private System.Windows.Forms.Label lbRasterPublicationMethod;
        private System.Windows.Forms.GroupBox gbRasterSettings;
        private System.Windows.Forms.TableLayoutPanel tlpRasterSettings;
        private System.Windows.Forms.Label lbResolution;
        private System.Windows.Forms.Label lbRasterFormat;
        private System.Windows.Forms.ComboBox cbPublishingRanges;
        private System.Windows.Forms.Label lbCompresion;
        private System.Windows.Forms.NumericUpDown nudCompresion;
        private System.Windows.Forms.Label lbOffset;
        private System.Windows.Forms.ComboBox cbResolution;
        private System.Windows.Forms.ComboBox cbRasterFormat;
        private System.Windows.Forms.NumericUpDown nudOffset;
        private System.Windows.Forms.Label lbPublishingRange;
        private System.Windows.Forms.CheckBox chbConvertToBlackAndWhite;
        private System.Windows.Forms.CheckBox chbRemoveThickness;
        private System.Windows.Forms.Label lbSourceDocument;
        private System.Windows.Forms.ComboBox cbSourceDocument;
        private System.Windows.Forms.FlowLayoutPanel flpMain;
        private System.Windows.Forms.Label lbPublishFrom;
        private System.Windows.Forms.NumericUpDown nudPublishFrom;
        private System.Windows.Forms.Label lbPublishTo;
        private System.Windows.Forms.NumericUpDown nudPublishTo;
        private System.Windows.Forms.TableLayoutPanel tlpPublishingRange;
        private System.Windows.Forms.TableLayoutPanel tlpNameOfViews;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnlNameOfViews;
        private System.Windows.Forms.Label lbNameOfViews;
        private System.Windows.Forms.TextBox tbNameOfViews;
        private System.Windows.Forms.CheckBox chbIsoView;
        private System.Windows.Forms.CheckBox chbUseDefaultLod;
        private System.Windows.Forms.TextBox tbNameOfLods;
        private System.Windows.Forms.Label lbNameOfLod;
    }
}
