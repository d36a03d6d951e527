namespace EVBERA.VaultPublisherConfiguration.ConfigControls
{
    partial class InventorJtSpecificSettingControl
    {
        #region Controls
        private System.Windows.Forms.TableLayoutPanel tlpJtMain;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label lblStructure;
        private JtVersionEnumComboBox cbJtVersion;
        private JtJtFileStructureEnumComboBox cbJtFileStructure;
        private System.Windows.Forms.GroupBox gbJtOutput;
        private System.Windows.Forms.TableLayoutPanel tlpJtOutput;
        private System.Windows.Forms.TableLayoutPanel tplOutput2;
        private System.Windows.Forms.RadioButton rbBrepAndFacets;
        private System.Windows.Forms.RadioButton rbBrepOnly;
        private System.Windows.Forms.GroupBox gbBrepType;
        private System.Windows.Forms.TableLayoutPanel tplBrepType;
        private System.Windows.Forms.RadioButton rbXtBrep;
        private System.Windows.Forms.RadioButton rbJtBrep;
        private System.Windows.Forms.GroupBox gbJtObjectTypesToExport;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.CheckBox chbWorkPlanes;
        private System.Windows.Forms.CheckBox chbWorkAxes;
        private System.Windows.Forms.CheckBox chbProductMfgInfo;
        private System.Windows.Forms.CheckBox chbWorkPoints;
        private System.Windows.Forms.CheckBox chbSketches;
        private System.Windows.Forms.RadioButton rbFacetsOnly;
        #endregion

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlpJtMain = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblStructure = new System.Windows.Forms.Label();
            this.cbJtVersion = new JtVersionEnumComboBox();
            this.cbJtFileStructure = new JtJtFileStructureEnumComboBox();
            this.gbJtOutput = new System.Windows.Forms.GroupBox();
            this.tlpJtOutput = new System.Windows.Forms.TableLayoutPanel();
            this.tplOutput2 = new System.Windows.Forms.TableLayoutPanel();
            this.rbBrepAndFacets = new System.Windows.Forms.RadioButton();
            this.rbBrepOnly = new System.Windows.Forms.RadioButton();
            this.rbFacetsOnly = new System.Windows.Forms.RadioButton();
            this.gbBrepType = new System.Windows.Forms.GroupBox();
            this.tplBrepType = new System.Windows.Forms.TableLayoutPanel();
            this.rbXtBrep = new System.Windows.Forms.RadioButton();
            this.rbJtBrep = new System.Windows.Forms.RadioButton();
            this.gbJtObjectTypesToExport = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.chbWorkPlanes = new System.Windows.Forms.CheckBox();
            this.chbWorkAxes = new System.Windows.Forms.CheckBox();
            this.chbProductMfgInfo = new System.Windows.Forms.CheckBox();
            this.chbWorkPoints = new System.Windows.Forms.CheckBox();
            this.chbSketches = new System.Windows.Forms.CheckBox();
            this.tlpJtMain.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.gbJtOutput.SuspendLayout();
            this.tlpJtOutput.SuspendLayout();
            this.tplOutput2.SuspendLayout();
            this.gbBrepType.SuspendLayout();
            this.tplBrepType.SuspendLayout();
            this.gbJtObjectTypesToExport.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpJtMain
            // 
            this.tlpJtMain.AutoScroll = true;
            this.tlpJtMain.ColumnCount = 1;
            this.tlpJtMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpJtMain.Controls.Add(this.tableLayoutPanel3, 0, 3);
            this.tlpJtMain.Controls.Add(this.gbJtOutput, 0, 2);
            this.tlpJtMain.Controls.Add(this.gbJtObjectTypesToExport, 0, 1);
            this.tlpJtMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpJtMain.Location = new System.Drawing.Point(4, 4);
            this.tlpJtMain.Margin = new System.Windows.Forms.Padding(2);
            this.tlpJtMain.Name = "tlpJtMain";
            this.tlpJtMain.RowCount = 5;
            this.tlpJtMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpJtMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpJtMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpJtMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpJtMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpJtMain.Size = new System.Drawing.Size(511, 314);
            this.tlpJtMain.TabIndex = 2;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 49.90253F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.09747F));
            this.tableLayoutPanel3.Controls.Add(this.lblVersion, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.lblStructure, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.cbJtVersion, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.cbJtFileStructure, 1, 1);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 229);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 3;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(505, 41);
            this.tableLayoutPanel3.TabIndex = 1;
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblVersion.Location = new System.Drawing.Point(3, 0);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(246, 13);
            this.lblVersion.TabIndex = 0;
            this.lblVersion.Text = "Version:";
            // 
            // lblStructure
            // 
            this.lblStructure.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblStructure.Location = new System.Drawing.Point(255, 0);
            this.lblStructure.Name = "lblStructure";
            this.lblStructure.Size = new System.Drawing.Size(247, 13);
            this.lblStructure.TabIndex = 0;
            this.lblStructure.Text = "Structure:";
            // 
            // cbJtVersion
            // 
            this.cbJtVersion.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbJtVersion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbJtVersion.FormattingEnabled = true;
            this.cbJtVersion.Location = new System.Drawing.Point(3, 16);
            this.cbJtVersion.Name = "cbJtVersion";
            this.cbJtVersion.SelectedEnumValue = EVBERA.VaultPublisherConfiguration.Enums.JtVersion.V_90;
            this.cbJtVersion.Size = new System.Drawing.Size(246, 21);
            this.cbJtVersion.TabIndex = 1;
            this.cbJtVersion.SelectedIndexChanged += new System.EventHandler(this.CbJtVersion_SelectedIndexChanged);
            // 
            // cbJtFileStructure
            // 
            this.cbJtFileStructure.Cursor = System.Windows.Forms.Cursors.No;
            this.cbJtFileStructure.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbJtFileStructure.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbJtFileStructure.FormattingEnabled = true;
            this.cbJtFileStructure.Location = new System.Drawing.Point(255, 16);
            this.cbJtFileStructure.Name = "cbJtFileStructure";
            this.cbJtFileStructure.SelectedEnumValue = EVBERA.VaultPublisherConfiguration.Enums.JtFileStructure.MONOLITHIC;
            this.cbJtFileStructure.Size = new System.Drawing.Size(247, 21);
            this.cbJtFileStructure.TabIndex = 2;
            this.cbJtFileStructure.SelectedIndexChanged += new System.EventHandler(this.CbJtFileStructure_SelectedIndexChanged);
            // 
            // gbJtOutput
            // 
            this.gbJtOutput.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbJtOutput.Controls.Add(this.tlpJtOutput);
            this.gbJtOutput.Location = new System.Drawing.Point(3, 100);
            this.gbJtOutput.Name = "gbJtOutput";
            this.gbJtOutput.Size = new System.Drawing.Size(505, 123);
            this.gbJtOutput.TabIndex = 0;
            this.gbJtOutput.TabStop = false;
            this.gbJtOutput.Text = "Output";
            // 
            // tlpJtOutput
            // 
            this.tlpJtOutput.ColumnCount = 2;
            this.tlpJtOutput.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpJtOutput.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpJtOutput.Controls.Add(this.tplOutput2, 0, 0);
            this.tlpJtOutput.Controls.Add(this.gbBrepType, 1, 0);
            this.tlpJtOutput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpJtOutput.Location = new System.Drawing.Point(3, 16);
            this.tlpJtOutput.Name = "tlpJtOutput";
            this.tlpJtOutput.RowCount = 1;
            this.tlpJtOutput.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpJtOutput.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 104F));
            this.tlpJtOutput.Size = new System.Drawing.Size(499, 104);
            this.tlpJtOutput.TabIndex = 0;
            // 
            // tplOutput2
            // 
            this.tplOutput2.ColumnCount = 1;
            this.tplOutput2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tplOutput2.Controls.Add(this.rbBrepAndFacets, 0, 0);
            this.tplOutput2.Controls.Add(this.rbBrepOnly, 0, 1);
            this.tplOutput2.Controls.Add(this.rbFacetsOnly, 0, 2);
            this.tplOutput2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tplOutput2.Location = new System.Drawing.Point(3, 3);
            this.tplOutput2.Name = "tplOutput2";
            this.tplOutput2.RowCount = 4;
            this.tplOutput2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tplOutput2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tplOutput2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tplOutput2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tplOutput2.Size = new System.Drawing.Size(243, 98);
            this.tplOutput2.TabIndex = 0;
            // 
            // rbBrepAndFacets
            // 
            this.rbBrepAndFacets.AutoSize = true;
            this.rbBrepAndFacets.Checked = true;
            this.rbBrepAndFacets.Dock = System.Windows.Forms.DockStyle.Left;
            this.rbBrepAndFacets.Location = new System.Drawing.Point(3, 3);
            this.rbBrepAndFacets.Name = "rbBrepAndFacets";
            this.rbBrepAndFacets.Size = new System.Drawing.Size(103, 17);
            this.rbBrepAndFacets.TabIndex = 0;
            this.rbBrepAndFacets.TabStop = true;
            this.rbBrepAndFacets.Text = "Brep and Facets";
            this.rbBrepAndFacets.UseVisualStyleBackColor = true;
            this.rbBrepAndFacets.CheckedChanged += new System.EventHandler(this.RbBrepAndFacets_CheckedChanged);
            // 
            // rbBrepOnly
            // 
            this.rbBrepOnly.AutoSize = true;
            this.rbBrepOnly.Dock = System.Windows.Forms.DockStyle.Left;
            this.rbBrepOnly.Location = new System.Drawing.Point(3, 26);
            this.rbBrepOnly.Name = "rbBrepOnly";
            this.rbBrepOnly.Size = new System.Drawing.Size(71, 17);
            this.rbBrepOnly.TabIndex = 0;
            this.rbBrepOnly.Text = "Brep Only";
            this.rbBrepOnly.UseVisualStyleBackColor = true;
            this.rbBrepOnly.CheckedChanged += new System.EventHandler(this.RbBrepOnly_CheckedChanged);
            // 
            // rbFacetsOnly
            // 
            this.rbFacetsOnly.AutoSize = true;
            this.rbFacetsOnly.Dock = System.Windows.Forms.DockStyle.Left;
            this.rbFacetsOnly.Location = new System.Drawing.Point(3, 49);
            this.rbFacetsOnly.Name = "rbFacetsOnly";
            this.rbFacetsOnly.Size = new System.Drawing.Size(81, 17);
            this.rbFacetsOnly.TabIndex = 0;
            this.rbFacetsOnly.Text = "Facets Only";
            this.rbFacetsOnly.UseVisualStyleBackColor = true;
            this.rbFacetsOnly.CheckedChanged += new System.EventHandler(this.RbFacetsOnly_CheckedChanged);
            // 
            // gbBrepType
            // 
            this.gbBrepType.Controls.Add(this.tplBrepType);
            this.gbBrepType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbBrepType.Location = new System.Drawing.Point(252, 3);
            this.gbBrepType.Name = "gbBrepType";
            this.gbBrepType.Size = new System.Drawing.Size(244, 98);
            this.gbBrepType.TabIndex = 1;
            this.gbBrepType.TabStop = false;
            this.gbBrepType.Text = "Brep type";
            // 
            // tplBrepType
            // 
            this.tplBrepType.ColumnCount = 1;
            this.tplBrepType.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tplBrepType.Controls.Add(this.rbXtBrep, 0, 0);
            this.tplBrepType.Controls.Add(this.rbJtBrep, 0, 1);
            this.tplBrepType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tplBrepType.Location = new System.Drawing.Point(3, 16);
            this.tplBrepType.Name = "tplBrepType";
            this.tplBrepType.RowCount = 3;
            this.tplBrepType.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tplBrepType.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tplBrepType.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tplBrepType.Size = new System.Drawing.Size(238, 79);
            this.tplBrepType.TabIndex = 0;
            // 
            // rbXtBrep
            // 
            this.rbXtBrep.AutoSize = true;
            this.rbXtBrep.Checked = true;
            this.rbXtBrep.Dock = System.Windows.Forms.DockStyle.Left;
            this.rbXtBrep.Location = new System.Drawing.Point(3, 3);
            this.rbXtBrep.Name = "rbXtBrep";
            this.rbXtBrep.Size = new System.Drawing.Size(64, 17);
            this.rbXtBrep.TabIndex = 0;
            this.rbXtBrep.TabStop = true;
            this.rbXtBrep.Text = "XT Brep";
            this.rbXtBrep.UseVisualStyleBackColor = true;
            this.rbXtBrep.CheckedChanged += new System.EventHandler(this.RbXtBrep_CheckedChanged);
            // 
            // rbJtBrep
            // 
            this.rbJtBrep.AutoSize = true;
            this.rbJtBrep.Dock = System.Windows.Forms.DockStyle.Left;
            this.rbJtBrep.Location = new System.Drawing.Point(3, 26);
            this.rbJtBrep.Name = "rbJtBrep";
            this.rbJtBrep.Size = new System.Drawing.Size(62, 17);
            this.rbJtBrep.TabIndex = 0;
            this.rbJtBrep.TabStop = true;
            this.rbJtBrep.Text = "JT Brep";
            this.rbJtBrep.UseVisualStyleBackColor = true;
            this.rbJtBrep.CheckedChanged += new System.EventHandler(this.RbJtBrep_CheckedChanged);
            // 
            // gbJtObjectTypesToExport
            // 
            this.gbJtObjectTypesToExport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbJtObjectTypesToExport.Controls.Add(this.tableLayoutPanel2);
            this.gbJtObjectTypesToExport.Location = new System.Drawing.Point(3, 3);
            this.gbJtObjectTypesToExport.Name = "gbJtObjectTypesToExport";
            this.gbJtObjectTypesToExport.Size = new System.Drawing.Size(505, 91);
            this.gbJtObjectTypesToExport.TabIndex = 0;
            this.gbJtObjectTypesToExport.TabStop = false;
            this.gbJtObjectTypesToExport.Text = "Object Types to Export";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.chbWorkPlanes, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.chbWorkAxes, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.chbProductMfgInfo, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.chbWorkPoints, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.chbSketches, 1, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(499, 72);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // chbWorkPlanes
            // 
            this.chbWorkPlanes.AutoSize = true;
            this.chbWorkPlanes.Checked = true;
            this.chbWorkPlanes.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbWorkPlanes.Dock = System.Windows.Forms.DockStyle.Left;
            this.chbWorkPlanes.Location = new System.Drawing.Point(3, 3);
            this.chbWorkPlanes.Name = "chbWorkPlanes";
            this.chbWorkPlanes.Size = new System.Drawing.Size(87, 17);
            this.chbWorkPlanes.TabIndex = 0;
            this.chbWorkPlanes.Text = "Work Planes";
            this.chbWorkPlanes.UseVisualStyleBackColor = true;
            this.chbWorkPlanes.CheckedChanged += new System.EventHandler(this.ChbWorkPlanes_CheckedChanged);
            // 
            // chbWorkAxes
            // 
            this.chbWorkAxes.AutoSize = true;
            this.chbWorkAxes.Checked = true;
            this.chbWorkAxes.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbWorkAxes.Dock = System.Windows.Forms.DockStyle.Left;
            this.chbWorkAxes.Location = new System.Drawing.Point(3, 26);
            this.chbWorkAxes.Name = "chbWorkAxes";
            this.chbWorkAxes.Size = new System.Drawing.Size(78, 17);
            this.chbWorkAxes.TabIndex = 0;
            this.chbWorkAxes.Text = "Work Axes";
            this.chbWorkAxes.UseVisualStyleBackColor = true;
            this.chbWorkAxes.CheckedChanged += new System.EventHandler(this.ChbWorkAxes_CheckedChanged);
            // 
            // chbProductMfgInfo
            // 
            this.chbProductMfgInfo.AutoSize = true;
            this.chbProductMfgInfo.Checked = true;
            this.chbProductMfgInfo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbProductMfgInfo.Dock = System.Windows.Forms.DockStyle.Left;
            this.chbProductMfgInfo.Location = new System.Drawing.Point(3, 49);
            this.chbProductMfgInfo.Name = "chbProductMfgInfo";
            this.chbProductMfgInfo.Size = new System.Drawing.Size(189, 20);
            this.chbProductMfgInfo.TabIndex = 0;
            this.chbProductMfgInfo.Text = "Product Manufacturing Information";
            this.chbProductMfgInfo.UseVisualStyleBackColor = true;
            this.chbProductMfgInfo.CheckedChanged += new System.EventHandler(this.ChbProductMfgInfo_CheckedChanged);
            // 
            // chbWorkPoints
            // 
            this.chbWorkPoints.AutoSize = true;
            this.chbWorkPoints.Checked = true;
            this.chbWorkPoints.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbWorkPoints.Dock = System.Windows.Forms.DockStyle.Left;
            this.chbWorkPoints.Location = new System.Drawing.Point(252, 3);
            this.chbWorkPoints.Name = "chbWorkPoints";
            this.chbWorkPoints.Size = new System.Drawing.Size(84, 17);
            this.chbWorkPoints.TabIndex = 0;
            this.chbWorkPoints.Text = "Work Points";
            this.chbWorkPoints.UseVisualStyleBackColor = true;
            this.chbWorkPoints.CheckedChanged += new System.EventHandler(this.ChbWorkPoints_CheckedChanged);
            // 
            // chbSketches
            // 
            this.chbSketches.AutoSize = true;
            this.chbSketches.Checked = true;
            this.chbSketches.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbSketches.Dock = System.Windows.Forms.DockStyle.Left;
            this.chbSketches.Location = new System.Drawing.Point(252, 26);
            this.chbSketches.Name = "chbSketches";
            this.chbSketches.Size = new System.Drawing.Size(71, 17);
            this.chbSketches.TabIndex = 0;
            this.chbSketches.Text = "Sketches";
            this.chbSketches.UseVisualStyleBackColor = true;
            this.chbSketches.CheckedChanged += new System.EventHandler(this.ChbSketches_CheckedChanged);
            // 
            // InventorJtSpecificSettingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.tlpJtMain);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "InventorJtSpecificSettingControl";
            this.Padding = new System.Windows.Forms.Padding(4);
            this.Size = new System.Drawing.Size(519, 322);
            this.tlpJtMain.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.gbJtOutput.ResumeLayout(false);
            this.tlpJtOutput.ResumeLayout(false);
            this.tplOutput2.ResumeLayout(false);
            this.tplOutput2.PerformLayout();
            this.gbBrepType.ResumeLayout(false);
            this.tplBrepType.ResumeLayout(false);
            this.tplBrepType.PerformLayout();
            this.gbJtObjectTypesToExport.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
