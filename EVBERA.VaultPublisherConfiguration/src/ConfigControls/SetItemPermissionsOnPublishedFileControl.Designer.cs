namespace EVBERA.VaultPublisherConfiguration.ConfigControls
{
    partial class SetItemPermissionsOnPublishedFileControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.CheckBox chbEnableSecurityFilesOfItems;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetItemPermissionsOnPublishedFileControl));
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.chbEnableSecurityFilesOfItems = new System.Windows.Forms.CheckBox();
            this.tlpMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            resources.ApplyResources(this.tlpMain, "tlpMain");
            this.tlpMain.Controls.Add(this.chbEnableSecurityFilesOfItems, 0, 0);
            this.tlpMain.Name = "tlpMain";
            // 
            // chbEnableSecurityFilesOfItems
            // 
            resources.ApplyResources(this.chbEnableSecurityFilesOfItems, "chbEnableSecurityFilesOfItems");
            this.chbEnableSecurityFilesOfItems.Name = "chbEnableSecurityFilesOfItems";
            this.chbEnableSecurityFilesOfItems.UseVisualStyleBackColor = true;
            this.chbEnableSecurityFilesOfItems.CheckedChanged += new System.EventHandler(this.CheckBoxEnableSecurityFilesOfItems_CheckedChanged);
            // 
            // SetItemPermissionsOnPublishedFileControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.tlpMain);
            this.Name = "SetItemPermissionsOnPublishedFileControl";
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
