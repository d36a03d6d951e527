namespace EVBERA.VaultPublisherConfiguration.ConfigControls;

using System;
using System.ComponentModel;
using System.Windows.Forms;

partial class InventorGeoSpecificSettingControl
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
        ComponentResourceManager resources = new (typeof(InventorGeoSpecificSettingControl));
        this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
        this.gbGeoSettings = new System.Windows.Forms.GroupBox();
        this.cbGeoPublishingType = new System.Windows.Forms.ComboBox();
        this.lbGeoPublishingType = new System.Windows.Forms.Label();
        this.lbGeoPublishingTypeInfo = new System.Windows.Forms.Label();
        this.pgGeoSettings = new System.Windows.Forms.PropertyGrid();
        this.tlpMain.SuspendLayout();
        this.gbGeoSettings.SuspendLayout();
        this.SuspendLayout();
        // 
        // tlpMain
        // 
        resources.ApplyResources(this.tlpMain, "tlpMain");
        this.tlpMain.Controls.Add(this.gbGeoSettings, 0, 1);
        this.tlpMain.Name = "tlpMain";
        // 
        // gbGeoSettings
        // 
        resources.ApplyResources(this.gbGeoSettings, "gbGeoSettings");
        this.gbGeoSettings.Controls.Add(this.cbGeoPublishingType);
        this.gbGeoSettings.Controls.Add(this.lbGeoPublishingType);
        this.gbGeoSettings.Controls.Add(this.lbGeoPublishingTypeInfo);
        this.gbGeoSettings.Controls.Add(this.pgGeoSettings);
        this.gbGeoSettings.Name = "gbGeoSettings";
        this.gbGeoSettings.TabStop = false;
        // 
        // cbGeoPublishingType
        // 
        resources.ApplyResources(this.cbGeoPublishingType, "cbGeoPublishingType");
        this.cbGeoPublishingType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cbGeoPublishingType.FormattingEnabled = true;
        this.cbGeoPublishingType.Name = "cbGeoPublishingType";
        this.cbGeoPublishingType.SelectedIndexChanged += new System.EventHandler(this.ComboBoxGeoPublishingType_SelectedIndexChanged);
        // 
        // lbGeoPublishingType
        // 
        resources.ApplyResources(this.lbGeoPublishingType, "lbGeoPublishingType");
        this.lbGeoPublishingType.Name = "lbGeoPublishingType";
        // 
        // lbGeoPublishingTypeInfo
        // 
        resources.ApplyResources(this.lbGeoPublishingTypeInfo, "lbGeoPublishingTypeInfo");
        this.lbGeoPublishingTypeInfo.Name = "lbGeoPublishingTypeInfo";
        // 
        // pgGeoSettings
        // 
        resources.ApplyResources(this.pgGeoSettings, "pgGeoSettings");
        this.pgGeoSettings.Name = "pgGeoSettings";
        // 
        // InventorGeoSpecificSettingControl
        // 
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
        this.Controls.Add(this.tlpMain);
        this.Name = "InventorGeoSpecificSettingControl";
        this.Load += new System.EventHandler(this.LoadControl);
        this.tlpMain.ResumeLayout(false);
        this.gbGeoSettings.ResumeLayout(false);
        this.gbGeoSettings.PerformLayout();
        this.ResumeLayout(false);

    }
    #endregion

    private TableLayoutPanel tlpMain;
    private GroupBox gbGeoSettings;
    private ComboBox cbGeoPublishingType;
    private Label lbGeoPublishingType;
    private Label lbGeoPublishingTypeInfo;
    private PropertyGrid pgGeoSettings;
}
