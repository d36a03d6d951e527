namespace EVBERA.VaultPublisherConfiguration.ConfigControls
{
    partial class NumberingSchemeControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NumberingSchemeControl));
            this.cbVaultEntitiesItems = new System.Windows.Forms.ComboBox();
            this.lbNuberingSchemeFor = new System.Windows.Forms.Label();
            this.cbNumberingScheme = new System.Windows.Forms.ComboBox();
            this.tlpNumberingLayout = new System.Windows.Forms.TableLayoutPanel();
            this.lbNumberingScheme = new System.Windows.Forms.Label();
            this.lbNumberingLayout = new System.Windows.Forms.Label();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.tlpMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbVaultEntitiesItems
            // 
            resources.ApplyResources(this.cbVaultEntitiesItems, "cbVaultEntitiesItems");
            this.cbVaultEntitiesItems.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVaultEntitiesItems.FormattingEnabled = true;
            this.cbVaultEntitiesItems.Name = "cbVaultEntitiesItems";
            this.cbVaultEntitiesItems.SelectedIndexChanged += new System.EventHandler(this.ComboBoxVaultEntitiesItems_SelectedIndexChanged);
            // 
            // lbNuberingSchemeFor
            // 
            resources.ApplyResources(this.lbNuberingSchemeFor, "lbNuberingSchemeFor");
            this.lbNuberingSchemeFor.Name = "lbNuberingSchemeFor";
            // 
            // cbNumberingScheme
            // 
            resources.ApplyResources(this.cbNumberingScheme, "cbNumberingScheme");
            this.cbNumberingScheme.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNumberingScheme.FormattingEnabled = true;
            this.cbNumberingScheme.Name = "cbNumberingScheme";
            this.cbNumberingScheme.SelectedIndexChanged += new System.EventHandler(this.ComboBoxNumberingScheme_SelectedIndexChanged);
            // 
            // tlpNumberingLayout
            // 
            resources.ApplyResources(this.tlpNumberingLayout, "tlpNumberingLayout");
            this.tlpNumberingLayout.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.AddColumns;
            this.tlpNumberingLayout.Name = "tlpNumberingLayout";
            // 
            // lbNumberingScheme
            // 
            resources.ApplyResources(this.lbNumberingScheme, "lbNumberingScheme");
            this.lbNumberingScheme.Name = "lbNumberingScheme";
            // 
            // lbNumberingLayout
            // 
            resources.ApplyResources(this.lbNumberingLayout, "lbNumberingLayout");
            this.lbNumberingLayout.Name = "lbNumberingLayout";
            // 
            // tlpMain
            // 
            resources.ApplyResources(this.tlpMain, "tlpMain");
            this.tlpMain.Controls.Add(this.lbNuberingSchemeFor, 0, 0);
            this.tlpMain.Controls.Add(this.tlpNumberingLayout, 1, 2);
            this.tlpMain.Controls.Add(this.cbNumberingScheme, 1, 1);
            this.tlpMain.Controls.Add(this.cbVaultEntitiesItems, 1, 0);
            this.tlpMain.Controls.Add(this.lbNumberingScheme, 0, 1);
            this.tlpMain.Controls.Add(this.lbNumberingLayout, 0, 2);
            this.tlpMain.Name = "tlpMain";
            // 
            // NumberingSchemeControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.tlpMain);
            this.Name = "NumberingSchemeControl";
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ComboBox cbVaultEntitiesItems;
        private System.Windows.Forms.Label lbNuberingSchemeFor;
        private System.Windows.Forms.ComboBox cbNumberingScheme;
        private System.Windows.Forms.TableLayoutPanel tlpNumberingLayout;
        private System.Windows.Forms.Label lbNumberingScheme;
        private System.Windows.Forms.Label lbNumberingLayout;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
    }
}
