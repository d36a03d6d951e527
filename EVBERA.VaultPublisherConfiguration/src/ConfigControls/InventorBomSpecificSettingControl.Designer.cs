namespace EVBERA.VaultPublisherConfiguration.ConfigControls
{
    partial class InventorBomSpecificSettingControl : BaseConfigControl
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.GroupBox gbBomSettings;
        private System.Windows.Forms.TableLayoutPanel tlpBomSetting;
        private System.Windows.Forms.TableLayoutPanel tlpMain2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label lblBomOutputFileType;
        private BomOutputFileTypeComboBox cbBomOutputFileType;
        private System.Windows.Forms.Label lblBomDelimiter;
        private System.Windows.Forms.ComboBox cbBomDelimiter;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label lblBomViewToExport;
        private BomViewToExportEnumComboBox cbBomViewToExportEnum;
        private System.Windows.Forms.Label lblBomStructuredViewLevel;
        private BomStructuredViewLevelComboBox cbBomStructuredViewLevelEnum;
        private System.Windows.Forms.CheckBox chbBomExportVirtualComp;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.Button btnMoveUpProperty;
        private System.Windows.Forms.Button btnMoveDownProperty;
        private System.Windows.Forms.Button btnRemoveProperty;
        private System.Windows.Forms.Label lblBomColumns;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.Label lblPropertyType;
        private System.Windows.Forms.ComboBox cbPropertyType;
        private System.Windows.Forms.DataGridView dgvBomColumns;
        private System.Windows.Forms.DataGridViewTextBoxColumn PropertyDisplayName;
        private System.Windows.Forms.DataGridViewTextBoxColumn BomPropertyType;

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
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.gbBomSettings = new System.Windows.Forms.GroupBox();
            this.tlpBomSetting = new System.Windows.Forms.TableLayoutPanel();
            this.tlpMain2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lblBomOutputFileType = new System.Windows.Forms.Label();
            this.cbBomOutputFileType = new BomOutputFileTypeComboBox();
            this.lblBomDelimiter = new System.Windows.Forms.Label();
            this.cbBomDelimiter = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.lblBomViewToExport = new System.Windows.Forms.Label();
            this.cbBomViewToExportEnum = new BomViewToExportEnumComboBox();
            this.lblBomStructuredViewLevel = new System.Windows.Forms.Label();
            this.cbBomStructuredViewLevelEnum = new BomStructuredViewLevelComboBox();
            this.chbBomExportVirtualComp = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.lblBomColumns = new System.Windows.Forms.Label();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.btnMoveUpProperty = new System.Windows.Forms.Button();
            this.btnMoveDownProperty = new System.Windows.Forms.Button();
            this.btnRemoveProperty = new System.Windows.Forms.Button();
            this.dgvBomColumns = new System.Windows.Forms.DataGridView();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.lblPropertyType = new System.Windows.Forms.Label();
            this.cbPropertyType = new System.Windows.Forms.ComboBox();
            this.PropertyDisplayName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BomPropertyType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tlpMain.SuspendLayout();
            this.gbBomSettings.SuspendLayout();
            this.tlpBomSetting.SuspendLayout();
            this.tlpMain2.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBomColumns)).BeginInit();
            this.tableLayoutPanel6.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.gbBomSettings, 0, 1);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(4, 4);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 2;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.Size = new System.Drawing.Size(717, 394);
            this.tlpMain.TabIndex = 0;
            // 
            // gbBomSettings
            // 
            this.gbBomSettings.Controls.Add(this.tlpBomSetting);
            this.gbBomSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbBomSettings.Location = new System.Drawing.Point(3, 3);
            this.gbBomSettings.Name = "gbBomSettings";
            this.gbBomSettings.Size = new System.Drawing.Size(711, 388);
            this.gbBomSettings.TabIndex = 1;
            this.gbBomSettings.TabStop = false;
            this.gbBomSettings.Text = "BOM Settings";
            // 
            // tlpBomSetting
            // 
            this.tlpBomSetting.ColumnCount = 1;
            this.tlpBomSetting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBomSetting.Controls.Add(this.tlpMain2, 0, 1);
            this.tlpBomSetting.Controls.Add(this.tableLayoutPanel4, 0, 4);
            this.tlpBomSetting.Controls.Add(this.tableLayoutPanel6, 0, 2);
            this.tlpBomSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpBomSetting.Location = new System.Drawing.Point(3, 16);
            this.tlpBomSetting.Name = "tlpBomSetting";
            this.tlpBomSetting.RowCount = 6;
            this.tlpBomSetting.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpBomSetting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tlpBomSetting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpBomSetting.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpBomSetting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.tlpBomSetting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBomSetting.Size = new System.Drawing.Size(705, 369);
            this.tlpBomSetting.TabIndex = 2;
            // 
            // tlpMain2
            // 
            this.tlpMain2.ColumnCount = 2;
            this.tlpMain2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMain2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMain2.Controls.Add(this.tableLayoutPanel2, 1, 0);
            this.tlpMain2.Controls.Add(this.tableLayoutPanel3, 0, 0);
            this.tlpMain2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain2.Location = new System.Drawing.Point(3, 3);
            this.tlpMain2.Name = "tlpMain2";
            this.tlpMain2.RowCount = 1;
            this.tlpMain2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 144F));
            this.tlpMain2.Size = new System.Drawing.Size(699, 134);
            this.tlpMain2.TabIndex = 1;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.lblBomOutputFileType, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.cbBomOutputFileType, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblBomDelimiter, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.cbBomDelimiter, 0, 3);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(352, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 6;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(344, 138);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // lblBomOutputFileType
            // 
            this.lblBomOutputFileType.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.lblBomOutputFileType.AutoSize = true;
            this.lblBomOutputFileType.Location = new System.Drawing.Point(3, 7);
            this.lblBomOutputFileType.Name = "lblBomOutputFileType";
            this.lblBomOutputFileType.Size = new System.Drawing.Size(85, 13);
            this.lblBomOutputFileType.TabIndex = 0;
            this.lblBomOutputFileType.Text = "Output File Type";
            // 
            // cbBomOutputFileType
            // 
            this.cbBomOutputFileType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbBomOutputFileType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBomOutputFileType.FormattingEnabled = true;
            this.cbBomOutputFileType.Location = new System.Drawing.Point(3, 23);
            this.cbBomOutputFileType.Name = "cbBomOutputFileType";
            this.cbBomOutputFileType.SelectedEnumValue = EVBERA.VaultPublisherConfiguration.Enums.BomOutputFileType.CSV;
            this.cbBomOutputFileType.Size = new System.Drawing.Size(338, 21);
            this.cbBomOutputFileType.TabIndex = 1;
            this.cbBomOutputFileType.SelectedIndexChanged += new System.EventHandler(this.cbBomOutputFileType_SelectedIndexChanged_1);
            // 
            // lblBomDelimiter
            // 
            this.lblBomDelimiter.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.lblBomDelimiter.AutoSize = true;
            this.lblBomDelimiter.Location = new System.Drawing.Point(3, 54);
            this.lblBomDelimiter.Name = "lblBomDelimiter";
            this.lblBomDelimiter.Size = new System.Drawing.Size(110, 13);
            this.lblBomDelimiter.TabIndex = 2;
            this.lblBomDelimiter.Text = "Item Number Delimiter";
            // 
            // cbBomDelimiter
            // 
            this.cbBomDelimiter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbBomDelimiter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBomDelimiter.Enabled = false;
            this.cbBomDelimiter.FormattingEnabled = true;
            this.cbBomDelimiter.Location = new System.Drawing.Point(3, 70);
            this.cbBomDelimiter.Name = "cbBomDelimiter";
            this.cbBomDelimiter.Size = new System.Drawing.Size(338, 21);
            this.cbBomDelimiter.TabIndex = 3;
            this.cbBomDelimiter.SelectedIndexChanged += new System.EventHandler(this.cbBomDelimiter_SelectedIndexChanged);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.lblBomViewToExport, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.cbBomViewToExportEnum, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.lblBomStructuredViewLevel, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.cbBomStructuredViewLevelEnum, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.chbBomExportVirtualComp, 0, 4);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 6;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(343, 138);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // lblBomViewToExport
            // 
            this.lblBomViewToExport.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.lblBomViewToExport.AutoSize = true;
            this.lblBomViewToExport.Location = new System.Drawing.Point(3, 7);
            this.lblBomViewToExport.Name = "lblBomViewToExport";
            this.lblBomViewToExport.Size = new System.Drawing.Size(75, 13);
            this.lblBomViewToExport.TabIndex = 0;
            this.lblBomViewToExport.Text = "View to Export";
            // 
            // cbBomViewToExportEnum
            // 
            this.cbBomViewToExportEnum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbBomViewToExportEnum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBomViewToExportEnum.FormattingEnabled = true;
            this.cbBomViewToExportEnum.Location = new System.Drawing.Point(3, 23);
            this.cbBomViewToExportEnum.Name = "cbBomViewToExportEnum";
            this.cbBomViewToExportEnum.SelectedEnumValue = EVBERA.VaultPublisherConfiguration.Enums.BomViewToExport.STRUCTURED;
            this.cbBomViewToExportEnum.Size = new System.Drawing.Size(337, 21);
            this.cbBomViewToExportEnum.TabIndex = 1;
            this.cbBomViewToExportEnum.SelectedIndexChanged += new System.EventHandler(this.cbBomViewToExportEnum_SelectedIndexChanged);
            // 
            // lblBomStructuredViewLevel
            // 
            this.lblBomStructuredViewLevel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.lblBomStructuredViewLevel.AutoSize = true;
            this.lblBomStructuredViewLevel.Location = new System.Drawing.Point(3, 54);
            this.lblBomStructuredViewLevel.Name = "lblBomStructuredViewLevel";
            this.lblBomStructuredViewLevel.Size = new System.Drawing.Size(111, 13);
            this.lblBomStructuredViewLevel.TabIndex = 2;
            this.lblBomStructuredViewLevel.Text = "Structured View Level";
            // 
            // cbBomStructuredViewLevelEnum
            // 
            this.cbBomStructuredViewLevelEnum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbBomStructuredViewLevelEnum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBomStructuredViewLevelEnum.Enabled = false;
            this.cbBomStructuredViewLevelEnum.FormattingEnabled = true;
            this.cbBomStructuredViewLevelEnum.Location = new System.Drawing.Point(3, 70);
            this.cbBomStructuredViewLevelEnum.Name = "cbBomStructuredViewLevelEnum";
            this.cbBomStructuredViewLevelEnum.SelectedEnumValue = EVBERA.VaultPublisherConfiguration.Enums.BomStructuredViewLevel.StructuredViewFirstLevelOnly;
            this.cbBomStructuredViewLevelEnum.Size = new System.Drawing.Size(337, 21);
            this.cbBomStructuredViewLevelEnum.TabIndex = 3;
            this.cbBomStructuredViewLevelEnum.SelectedIndexChanged += new System.EventHandler(this.cbBomStructuredViewLevelEnum_SelectedIndexChanged);
            // 
            // chbBomExportVirtualComp
            // 
            this.chbBomExportVirtualComp.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.chbBomExportVirtualComp.AutoSize = true;
            this.chbBomExportVirtualComp.Location = new System.Drawing.Point(3, 99);
            this.chbBomExportVirtualComp.Name = "chbBomExportVirtualComp";
            this.chbBomExportVirtualComp.Size = new System.Drawing.Size(150, 17);
            this.chbBomExportVirtualComp.TabIndex = 4;
            this.chbBomExportVirtualComp.Text = "Export Virtual Components";
            this.chbBomExportVirtualComp.UseVisualStyleBackColor = true;
            this.chbBomExportVirtualComp.CheckedChanged += new System.EventHandler(this.chbBomExportVirtualComp_CheckedChanged);
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 3;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel4.Controls.Add(this.lblBomColumns, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel5, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.dgvBomColumns, 1, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(3, 183);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(699, 174);
            this.tableLayoutPanel4.TabIndex = 5;
            // 
            // lblBomColumns
            // 
            this.lblBomColumns.AutoSize = true;
            this.lblBomColumns.Location = new System.Drawing.Point(3, 0);
            this.lblBomColumns.Name = "lblBomColumns";
            this.lblBomColumns.Size = new System.Drawing.Size(47, 13);
            this.lblBomColumns.TabIndex = 6;
            this.lblBomColumns.Text = "Columns";
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 1;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.Controls.Add(this.btnMoveUpProperty, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.btnMoveDownProperty, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.btnRemoveProperty, 0, 2);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(602, 3);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 4;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(94, 168);
            this.tableLayoutPanel5.TabIndex = 8;
            // 
            // btnMoveUpProperty
            // 
            this.btnMoveUpProperty.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnMoveUpProperty.Location = new System.Drawing.Point(3, 3);
            this.btnMoveUpProperty.Name = "btnMoveUpProperty";
            this.btnMoveUpProperty.Size = new System.Drawing.Size(88, 23);
            this.btnMoveUpProperty.TabIndex = 0;
            this.btnMoveUpProperty.Text = "Up";
            this.btnMoveUpProperty.UseVisualStyleBackColor = true;
            this.btnMoveUpProperty.Click += new System.EventHandler(this.btnMoveUpProperty_Click);
            // 
            // btnMoveDownProperty
            // 
            this.btnMoveDownProperty.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnMoveDownProperty.Location = new System.Drawing.Point(3, 33);
            this.btnMoveDownProperty.Name = "btnMoveDownProperty";
            this.btnMoveDownProperty.Size = new System.Drawing.Size(88, 23);
            this.btnMoveDownProperty.TabIndex = 0;
            this.btnMoveDownProperty.Text = "Down";
            this.btnMoveDownProperty.UseVisualStyleBackColor = true;
            this.btnMoveDownProperty.Click += new System.EventHandler(this.btnMoveDownProperty_Click);
            // 
            // btnRemoveProperty
            // 
            this.btnRemoveProperty.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnRemoveProperty.Location = new System.Drawing.Point(3, 63);
            this.btnRemoveProperty.Name = "btnRemoveProperty";
            this.btnRemoveProperty.Size = new System.Drawing.Size(88, 23);
            this.btnRemoveProperty.TabIndex = 0;
            this.btnRemoveProperty.Text = "Remove";
            this.btnRemoveProperty.UseVisualStyleBackColor = true;
            this.btnRemoveProperty.Click += new System.EventHandler(this.btnRemoveProperty_Click);
            // 
            // dgvBomColumns
            // 
            this.dgvBomColumns.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvBomColumns.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvBomColumns.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBomColumns.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.PropertyDisplayName,
            this.BomPropertyType});
            this.dgvBomColumns.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvBomColumns.Location = new System.Drawing.Point(103, 3);
            this.dgvBomColumns.Name = "dgvBomColumns";
            this.dgvBomColumns.ReadOnly = true;
            this.dgvBomColumns.RowHeadersVisible = false;
            this.dgvBomColumns.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvBomColumns.Size = new System.Drawing.Size(493, 168);
            this.dgvBomColumns.TabIndex = 7;
            this.dgvBomColumns.SelectionChanged += new System.EventHandler(this.dgvBomColumns_SelectionChanged);
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 3;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel6.Controls.Add(this.lblPropertyType, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.cbPropertyType, 1, 0);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Location = new System.Drawing.Point(3, 143);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 1;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(699, 34);
            this.tableLayoutPanel6.TabIndex = 6;
            // 
            // lblPropertyType
            // 
            this.lblPropertyType.AutoSize = true;
            this.lblPropertyType.Location = new System.Drawing.Point(3, 0);
            this.lblPropertyType.Name = "lblPropertyType";
            this.lblPropertyType.Size = new System.Drawing.Size(73, 13);
            this.lblPropertyType.TabIndex = 0;
            this.lblPropertyType.Text = "Property Type";
            // 
            // cbPropertyType
            // 
            this.cbPropertyType.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbPropertyType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPropertyType.FormattingEnabled = true;
            this.cbPropertyType.Location = new System.Drawing.Point(103, 3);
            this.cbPropertyType.Name = "cbPropertyType";
            this.cbPropertyType.Size = new System.Drawing.Size(493, 21);
            this.cbPropertyType.TabIndex = 1;
            this.cbPropertyType.SelectedIndexChanged += new System.EventHandler(this.cbPropertyType_SelectedIndexChanged);
            // 
            // PropertyDisplayName
            // 
            this.PropertyDisplayName.DataPropertyName = "PropertyDisplayName";
            this.PropertyDisplayName.HeaderText = "Property Display Name";
            this.PropertyDisplayName.Name = "PropertyDisplayName";
            this.PropertyDisplayName.ReadOnly = true;
            // 
            // BomPropertyType
            // 
            this.BomPropertyType.DataPropertyName = "BomPropertyType";
            this.BomPropertyType.HeaderText = "Property Type";
            this.BomPropertyType.Name = "BomPropertyType";
            this.BomPropertyType.ReadOnly = true;
            // 
            // InventorBomSpecificSettingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.Controls.Add(this.tlpMain);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "InventorBomSpecificSettingControl";
            this.Padding = new System.Windows.Forms.Padding(4);
            this.Size = new System.Drawing.Size(725, 402);
            this.tlpMain.ResumeLayout(false);
            this.gbBomSettings.ResumeLayout(false);
            this.tlpBomSetting.ResumeLayout(false);
            this.tlpMain2.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvBomColumns)).EndInit();
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
