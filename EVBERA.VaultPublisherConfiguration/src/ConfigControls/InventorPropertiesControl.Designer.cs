namespace EVBERA.VaultPublisherConfiguration.ConfigControls;

using System.ComponentModel;
using System.Windows.Forms;

partial class InventorPropertiesControl
{
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private IContainer components = null;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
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
        this.tplMain = new TableLayoutPanel();
        this.lblInventorProperty = new Label();
        this.cbInventorProperties = new ComboBox();
        this.lblUserProperty = new Label();
        this.txbUserInventorProperty = new TextBox();
        this.btnAddInventorProperty = new Button();
        this.btnAddUserProperty = new Button();
        this.tplMain.SuspendLayout();
        this.SuspendLayout();
        // 
        // tplMain
        // 
        this.tplMain.ColumnCount = 3;
        this.tplMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
        this.tplMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        this.tplMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
        this.tplMain.Controls.Add(this.lblInventorProperty, 0, 0);
        this.tplMain.Controls.Add(this.cbInventorProperties, 1, 0);
        this.tplMain.Controls.Add(this.lblUserProperty, 0, 1);
        this.tplMain.Controls.Add(this.txbUserInventorProperty, 1, 1);
        this.tplMain.Controls.Add(this.btnAddInventorProperty, 2, 0);
        this.tplMain.Controls.Add(this.btnAddUserProperty, 2, 1);
        this.tplMain.Dock = DockStyle.Fill;
        this.tplMain.Location = new System.Drawing.Point(0, 0);
        this.tplMain.Name = "tplMain";
        this.tplMain.RowCount = 3;
        this.tplMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
        this.tplMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
        this.tplMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 150F));
        this.tplMain.Size = new System.Drawing.Size(783, 89);
        this.tplMain.TabIndex = 3;
        // 
        // lblInventorProperty
        // 
        this.lblInventorProperty.AutoSize = true;
        this.lblInventorProperty.Location = new System.Drawing.Point(3, 0);
        this.lblInventorProperty.Name = "lblInventorProperty";
        this.lblInventorProperty.Size = new System.Drawing.Size(48, 13);
        this.lblInventorProperty.TabIndex = 0;
        this.lblInventorProperty.Text = "iProperty";
        // 
        // cbInventorProperties
        // 
        this.cbInventorProperties.Dock = DockStyle.Top;
        this.cbInventorProperties.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cbInventorProperties.FormattingEnabled = true;
        this.cbInventorProperties.Location = new System.Drawing.Point(103, 3);
        this.cbInventorProperties.Name = "cbInventorProperties";
        this.cbInventorProperties.Size = new System.Drawing.Size(577, 21);
        this.cbInventorProperties.TabIndex = 1;
        // 
        // lblUserProperty
        // 
        this.lblUserProperty.AutoSize = true;
        this.lblUserProperty.Location = new System.Drawing.Point(3, 40);
        this.lblUserProperty.Name = "lblUserProperty";
        this.lblUserProperty.Size = new System.Drawing.Size(73, 13);
        this.lblUserProperty.TabIndex = 2;
        this.lblUserProperty.Text = "User iProperty";
        // 
        // txbUserInventorProperty
        // 
        this.txbUserInventorProperty.Dock = DockStyle.Top;
        this.txbUserInventorProperty.Location = new System.Drawing.Point(103, 43);
        this.txbUserInventorProperty.Name = "txbUserInventorProperty";
        this.txbUserInventorProperty.Size = new System.Drawing.Size(577, 20);
        this.txbUserInventorProperty.TabIndex = 3;
        // 
        // btnAddInventorProperty
        // 
        this.btnAddInventorProperty.Dock = DockStyle.Top;
        this.btnAddInventorProperty.Location = new System.Drawing.Point(686, 3);
        this.btnAddInventorProperty.Name = "btnAddInventorProperty";
        this.btnAddInventorProperty.Size = new System.Drawing.Size(94, 23);
        this.btnAddInventorProperty.TabIndex = 4;
        this.btnAddInventorProperty.Text = "Add";
        this.btnAddInventorProperty.UseVisualStyleBackColor = true;
        this.btnAddInventorProperty.Click += new System.EventHandler(this.btnAddInventorProperty_Click);
        // 
        // btnAddUserProperty
        // 
        this.btnAddUserProperty.Dock = DockStyle.Top;
        this.btnAddUserProperty.Location = new System.Drawing.Point(686, 43);
        this.btnAddUserProperty.Name = "btnAddUserProperty";
        this.btnAddUserProperty.Size = new System.Drawing.Size(94, 23);
        this.btnAddUserProperty.TabIndex = 4;
        this.btnAddUserProperty.Text = "Add";
        this.btnAddUserProperty.UseVisualStyleBackColor = true;
        this.btnAddUserProperty.Click += new System.EventHandler(this.btnAddUserProperty_Click);
        // 
        // InventorPropertiesControl
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.tplMain);
        this.Name = "InventorPropertiesControl";
        this.Size = new System.Drawing.Size(783, 89);
        this.tplMain.ResumeLayout(false);
        this.tplMain.PerformLayout();
        this.ResumeLayout(false);
    }

    #endregion

    private TableLayoutPanel tplMain;
    private Label lblInventorProperty;
    private ComboBox cbInventorProperties;
    private Label lblUserProperty;
    private TextBox txbUserInventorProperty;
    private Button btnAddInventorProperty;
    private Button btnAddUserProperty;
}
