namespace EVBERA.VaultPublisherConfiguration.ConfigControls;

using System.ComponentModel;
using System.Windows.Forms;

partial class InventorRasterNamingExtensionControl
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
        ComponentResourceManager resources = new (typeof(InventorRasterNamingExtensionControl));
        this.tlpMain = new TableLayoutPanel();
        this.lbRaster = new Label();
        this.cbRasterNameType = new ComboBox();
        this.tlpMain.SuspendLayout();
        this.SuspendLayout();
        // 
        // tlpMain
        // 
        resources.ApplyResources(this.tlpMain, "tlpMain");
        this.tlpMain.Controls.Add(this.lbRaster, 0, 0);
        this.tlpMain.Controls.Add(this.cbRasterNameType, 1, 0);
        this.tlpMain.Name = "tlpMain";
        // 
        // lbRaster
        // 
        resources.ApplyResources(this.lbRaster, "lbRaster");
        this.lbRaster.Name = "lbRaster";
        // 
        // cbRasterNameType
        // 
        resources.ApplyResources(this.cbRasterNameType, "cbRasterNameType");
        this.cbRasterNameType.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cbRasterNameType.FormattingEnabled = true;
        this.cbRasterNameType.Name = "cbRasterNameType";
        this.cbRasterNameType.SelectedIndexChanged += new System.EventHandler(this.ComboBoxRasterNameType_SelectedIndexChanged);
        // 
        // InventorRasterNamingExtensionControl
        // 
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = AutoScaleMode.Dpi;
        this.Controls.Add(this.tlpMain);
        this.Name = "InventorRasterNamingExtensionControl";
        this.tlpMain.ResumeLayout(false);
        this.tlpMain.PerformLayout();
        this.ResumeLayout(false);
    }
    #endregion

    private TableLayoutPanel tlpMain;
    private ComboBox cbRasterNameType;
    private Label lbRaster;
}
