namespace EVBERA.VaultPublisherConfiguration.ConfigControls
{
    partial class InventorStlSpecificSettingControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InventorStlSpecificSettingControl));
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.gbResolution = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tlpResolutionSet = new System.Windows.Forms.TableLayoutPanel();
            this.rbResolutionHigh = new System.Windows.Forms.RadioButton();
            this.rbResolutionLow = new System.Windows.Forms.RadioButton();
            this.rbResolutionCustom = new System.Windows.Forms.RadioButton();
            this.rbResolutionMedium = new System.Windows.Forms.RadioButton();
            this.rbResolutionBrep = new System.Windows.Forms.RadioButton();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.chbAllowToMoveInternalMesh = new System.Windows.Forms.CheckBox();
            this.chbExportColors = new System.Windows.Forms.CheckBox();
            this.tlpResolutionValues = new System.Windows.Forms.TableLayoutPanel();
            this.nsbAspectRatio = new NumericSliderBox();
            this.nsbMaxEdgeLength = new NumericSliderBox();
            this.nsbNormalDeviation = new NumericSliderBox();
            this.nsbSurfaceDeviation = new NumericSliderBox();
            this.gbFormat = new System.Windows.Forms.GroupBox();
            this.tlpFormat = new System.Windows.Forms.TableLayoutPanel();
            this.rbFormatBinary = new System.Windows.Forms.RadioButton();
            this.lblFormatUnits = new System.Windows.Forms.Label();
            this.rbFormatAscii = new System.Windows.Forms.RadioButton();
            this.lblFormatStructure = new System.Windows.Forms.Label();
            this.cbStlExportUnitsEnum = new StlExportUnitsEnumComboBox();
            this.cbStlExportFileStructure = new StlExportFileStructureComboBox();
            this.tlpMain.SuspendLayout();
            this.gbResolution.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tlpResolutionSet.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tlpResolutionValues.SuspendLayout();
            this.gbFormat.SuspendLayout();
            this.tlpFormat.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            resources.ApplyResources(this.tlpMain, "tlpMain");
            this.tlpMain.Controls.Add(this.gbResolution, 0, 1);
            this.tlpMain.Controls.Add(this.gbFormat, 0, 0);
            this.tlpMain.Name = "tlpMain";
            // 
            // gbResolution
            // 
            resources.ApplyResources(this.gbResolution, "gbResolution");
            this.gbResolution.Controls.Add(this.tableLayoutPanel1);
            this.gbResolution.Name = "gbResolution";
            this.gbResolution.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.tlpResolutionSet, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.tlpResolutionValues, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tlpResolutionSet
            // 
            resources.ApplyResources(this.tlpResolutionSet, "tlpResolutionSet");
            this.tlpResolutionSet.Controls.Add(this.rbResolutionHigh, 0, 0);
            this.tlpResolutionSet.Controls.Add(this.rbResolutionLow, 2, 0);
            this.tlpResolutionSet.Controls.Add(this.rbResolutionCustom, 0, 1);
            this.tlpResolutionSet.Controls.Add(this.rbResolutionMedium, 1, 0);
            this.tlpResolutionSet.Controls.Add(this.rbResolutionBrep, 1, 1);
            this.tlpResolutionSet.Name = "tlpResolutionSet";
            // 
            // rbResolutionHigh
            // 
            resources.ApplyResources(this.rbResolutionHigh, "rbResolutionHigh");
            this.rbResolutionHigh.Name = "rbResolutionHigh";
            this.rbResolutionHigh.UseVisualStyleBackColor = true;
            this.rbResolutionHigh.CheckedChanged += new System.EventHandler(this.RbResolutionHigh_CheckedChanged);
            // 
            // rbResolutionLow
            // 
            resources.ApplyResources(this.rbResolutionLow, "rbResolutionLow");
            this.rbResolutionLow.Name = "rbResolutionLow";
            this.rbResolutionLow.UseVisualStyleBackColor = true;
            this.rbResolutionLow.CheckedChanged += new System.EventHandler(this.RbResolutionLow_CheckedChanged);
            // 
            // rbResolutionCustom
            // 
            resources.ApplyResources(this.rbResolutionCustom, "rbResolutionCustom");
            this.rbResolutionCustom.Name = "rbResolutionCustom";
            this.rbResolutionCustom.UseVisualStyleBackColor = true;
            this.rbResolutionCustom.CheckedChanged += new System.EventHandler(this.RbResolutionCustom_CheckedChanged);
            // 
            // rbResolutionMedium
            // 
            resources.ApplyResources(this.rbResolutionMedium, "rbResolutionMedium");
            this.rbResolutionMedium.Name = "rbResolutionMedium";
            this.rbResolutionMedium.UseVisualStyleBackColor = true;
            this.rbResolutionMedium.CheckedChanged += new System.EventHandler(this.RbResolutionMedium_CheckedChanged);
            // 
            // rbResolutionBrep
            // 
            resources.ApplyResources(this.rbResolutionBrep, "rbResolutionBrep");
            this.rbResolutionBrep.Checked = true;
            this.rbResolutionBrep.Name = "rbResolutionBrep";
            this.rbResolutionBrep.TabStop = true;
            this.rbResolutionBrep.UseVisualStyleBackColor = true;
            this.rbResolutionBrep.CheckedChanged += new System.EventHandler(this.RbResolutionBrep_CheckedChanged);
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.chbAllowToMoveInternalMesh, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.chbExportColors, 2, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // chbAllowToMoveInternalMesh
            // 
            resources.ApplyResources(this.chbAllowToMoveInternalMesh, "chbAllowToMoveInternalMesh");
            this.chbAllowToMoveInternalMesh.Name = "chbAllowToMoveInternalMesh";
            this.chbAllowToMoveInternalMesh.UseVisualStyleBackColor = true;
            this.chbAllowToMoveInternalMesh.CheckedChanged += new System.EventHandler(this.ChbAllowToMoveInternalMesh_CheckedChanged);
            // 
            // chbExportColors
            // 
            resources.ApplyResources(this.chbExportColors, "chbExportColors");
            this.chbExportColors.Checked = true;
            this.chbExportColors.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbExportColors.Name = "chbExportColors";
            this.chbExportColors.UseVisualStyleBackColor = true;
            this.chbExportColors.CheckedChanged += new System.EventHandler(this.ChbExportColors_CheckedChanged);
            // 
            // tlpResolutionValues
            // 
            resources.ApplyResources(this.tlpResolutionValues, "tlpResolutionValues");
            this.tlpResolutionValues.Controls.Add(this.nsbAspectRatio, 0, 3);
            this.tlpResolutionValues.Controls.Add(this.nsbMaxEdgeLength, 0, 2);
            this.tlpResolutionValues.Controls.Add(this.nsbNormalDeviation, 0, 1);
            this.tlpResolutionValues.Controls.Add(this.nsbSurfaceDeviation, 0, 0);
            this.tlpResolutionValues.Name = "tlpResolutionValues";
            // 
            // nsbAspectRatio
            // 
            this.nsbAspectRatio.Description = "Aspect Ratio";
            resources.ApplyResources(this.nsbAspectRatio, "nsbAspectRatio");
            this.nsbAspectRatio.LargeChange = 0.005D;
            this.nsbAspectRatio.Maximum = 21.5D;
            this.nsbAspectRatio.Minimum = 0D;
            this.nsbAspectRatio.Name = "nsbAspectRatio";
            this.nsbAspectRatio.SmallChange = 0.001D;
            this.nsbAspectRatio.Units = "";
            this.nsbAspectRatio.Value = 0D;
            this.nsbAspectRatio.ValueChanged += new System.EventHandler(this.NsbAspectRatio_OnValueChanged);
            // 
            // nsbMaxEdgeLength
            // 
            this.nsbMaxEdgeLength.Description = "Max Edge Length";
            resources.ApplyResources(this.nsbMaxEdgeLength, "nsbMaxEdgeLength");
            this.nsbMaxEdgeLength.LargeChange = 0.005D;
            this.nsbMaxEdgeLength.Maximum = 100D;
            this.nsbMaxEdgeLength.Minimum = 0D;
            this.nsbMaxEdgeLength.Name = "nsbMaxEdgeLength";
            this.nsbMaxEdgeLength.SmallChange = 0.001D;
            this.nsbMaxEdgeLength.Units = "%";
            this.nsbMaxEdgeLength.Value = 0D;
            this.nsbMaxEdgeLength.ValueChanged += new System.EventHandler(this.NsbMaxEdgeLength_OnValueChanged);
            // 
            // nsbNormalDeviation
            // 
            this.nsbNormalDeviation.Description = "Normal Deviation";
            resources.ApplyResources(this.nsbNormalDeviation, "nsbNormalDeviation");
            this.nsbNormalDeviation.LargeChange = 0.005D;
            this.nsbNormalDeviation.Maximum = 41D;
            this.nsbNormalDeviation.Minimum = 0D;
            this.nsbNormalDeviation.Name = "nsbNormalDeviation";
            this.nsbNormalDeviation.SmallChange = 0.001D;
            this.nsbNormalDeviation.Units = "";
            this.nsbNormalDeviation.Value = 0D;
            this.nsbNormalDeviation.ValueChanged += new System.EventHandler(this.NsbNormalDeviation_OnValueChanged);
            // 
            // nsbSurfaceDeviation
            // 
            this.nsbSurfaceDeviation.Description = "Surface Deviation";
            resources.ApplyResources(this.nsbSurfaceDeviation, "nsbSurfaceDeviation");
            this.nsbSurfaceDeviation.LargeChange = 0.005D;
            this.nsbSurfaceDeviation.Maximum = 100D;
            this.nsbSurfaceDeviation.Minimum = 0D;
            this.nsbSurfaceDeviation.Name = "nsbSurfaceDeviation";
            this.nsbSurfaceDeviation.SmallChange = 0.001D;
            this.nsbSurfaceDeviation.Units = "%";
            this.nsbSurfaceDeviation.Value = 0D;
            this.nsbSurfaceDeviation.ValueChanged += new System.EventHandler(this.NsbSurfaceDeviation_OnValueChanged);
            // 
            // gbFormat
            // 
            resources.ApplyResources(this.gbFormat, "gbFormat");
            this.gbFormat.Controls.Add(this.tlpFormat);
            this.gbFormat.Name = "gbFormat";
            this.gbFormat.TabStop = false;
            // 
            // tlpFormat
            // 
            resources.ApplyResources(this.tlpFormat, "tlpFormat");
            this.tlpFormat.Controls.Add(this.rbFormatBinary, 0, 0);
            this.tlpFormat.Controls.Add(this.lblFormatUnits, 0, 1);
            this.tlpFormat.Controls.Add(this.rbFormatAscii, 2, 0);
            this.tlpFormat.Controls.Add(this.lblFormatStructure, 2, 1);
            this.tlpFormat.Controls.Add(this.cbStlExportUnitsEnum, 0, 2);
            this.tlpFormat.Controls.Add(this.cbStlExportFileStructure, 2, 2);
            this.tlpFormat.Name = "tlpFormat";
            // 
            // rbFormatBinary
            // 
            resources.ApplyResources(this.rbFormatBinary, "rbFormatBinary");
            this.rbFormatBinary.Checked = true;
            this.rbFormatBinary.Name = "rbFormatBinary";
            this.rbFormatBinary.TabStop = true;
            this.rbFormatBinary.UseVisualStyleBackColor = true;
            this.rbFormatBinary.CheckedChanged += new System.EventHandler(this.RbFormatBinary_CheckedChanged);
            // 
            // lblFormatUnits
            // 
            resources.ApplyResources(this.lblFormatUnits, "lblFormatUnits");
            this.lblFormatUnits.Name = "lblFormatUnits";
            // 
            // rbFormatAscii
            // 
            resources.ApplyResources(this.rbFormatAscii, "rbFormatAscii");
            this.rbFormatAscii.Name = "rbFormatAscii";
            this.rbFormatAscii.UseVisualStyleBackColor = true;
            this.rbFormatAscii.CheckedChanged += new System.EventHandler(this.RbFormatAscii_CheckedChanged);
            // 
            // lblFormatStructure
            // 
            resources.ApplyResources(this.lblFormatStructure, "lblFormatStructure");
            this.lblFormatStructure.Name = "lblFormatStructure";
            // 
            // cbStlExportUnitsEnum
            // 
            resources.ApplyResources(this.cbStlExportUnitsEnum, "cbStlExportUnitsEnum");
            this.cbStlExportUnitsEnum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStlExportUnitsEnum.FormattingEnabled = true;
            this.cbStlExportUnitsEnum.Name = "cbStlExportUnitsEnum";
            this.cbStlExportUnitsEnum.SelectedEnumValue = EVBERA.VaultPublisherConfiguration.Enums.StlExportUnits.SOURCE_UNIT;
            this.cbStlExportUnitsEnum.SelectedIndexChanged += new System.EventHandler(this.CbStlExportUnitsEnum_SelectedIndexChanged);
            // 
            // cbStlExportFileStructure
            // 
            resources.ApplyResources(this.cbStlExportFileStructure, "cbStlExportFileStructure");
            this.cbStlExportFileStructure.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStlExportFileStructure.FormattingEnabled = true;
            this.cbStlExportFileStructure.Name = "cbStlExportFileStructure";
            this.cbStlExportFileStructure.SelectedEnumValue = EVBERA.VaultPublisherConfiguration.Enums.StlExportFileStructure.ONE_FILE;
            this.cbStlExportFileStructure.SelectedIndexChanged += new System.EventHandler(this.CbStlExportFileStructure_SelectedIndexChanged);
            // 
            // InventorStlSpecificSettingControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.tlpMain);
            this.Name = "InventorStlSpecificSettingControl";
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.gbResolution.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tlpResolutionSet.ResumeLayout(false);
            this.tlpResolutionSet.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tlpResolutionValues.ResumeLayout(false);
            this.gbFormat.ResumeLayout(false);
            this.tlpFormat.ResumeLayout(false);
            this.tlpFormat.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.GroupBox gbFormat;
        private System.Windows.Forms.GroupBox gbResolution;
        private System.Windows.Forms.RadioButton rbFormatBinary;
        private System.Windows.Forms.RadioButton rbFormatAscii;
        private System.Windows.Forms.Label lblFormatStructure;
        private System.Windows.Forms.Label lblFormatUnits;
        private System.Windows.Forms.TableLayoutPanel tlpResolutionSet;
        private System.Windows.Forms.RadioButton rbResolutionLow;
        private System.Windows.Forms.RadioButton rbResolutionBrep;
        private System.Windows.Forms.RadioButton rbResolutionCustom;
        private System.Windows.Forms.RadioButton rbResolutionHigh;
        private System.Windows.Forms.TableLayoutPanel tlpFormat;
        private System.Windows.Forms.RadioButton rbResolutionMedium;
        private System.Windows.Forms.CheckBox chbAllowToMoveInternalMesh;
        private System.Windows.Forms.CheckBox chbExportColors;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tlpResolutionValues;
        private NumericSliderBox nsbAspectRatio;
        private NumericSliderBox nsbMaxEdgeLength;
        private NumericSliderBox nsbNormalDeviation;
        private NumericSliderBox nsbSurfaceDeviation;
        private StlExportUnitsEnumComboBox cbStlExportUnitsEnum;
        private StlExportFileStructureComboBox cbStlExportFileStructure;
    }
}
