namespace EVBERA.VaultPublisherConfiguration.ConfigControls
{
    partial class PublishToVaultSettingControl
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PublishToVaultSettingControl));
            this.cbFileAttachment = new System.Windows.Forms.ComboBox();
            this.lbFileAttachment = new System.Windows.Forms.Label();
            this.gbItemAttachment = new System.Windows.Forms.GroupBox();
            this.cbItemAttachment = new System.Windows.Forms.ComboBox();
            this.chbEnableSecurityFilesOfItems = new System.Windows.Forms.CheckBox();
            this.lbItemAttachment = new System.Windows.Forms.Label();
            this.gbFileAttachment = new System.Windows.Forms.GroupBox();
            this.gbDetachAttachmentOnTransition = new System.Windows.Forms.GroupBox();
            this.tbDetachAttachmentOnTransition = new System.Windows.Forms.TextBox();
            this.lbDetachAttachmentOnTransition = new System.Windows.Forms.Label();
            this.chbEnableDetachAttachmentOnTransition = new System.Windows.Forms.CheckBox();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.gbPath = new System.Windows.Forms.GroupBox();
            this.btnPathInVault = new System.Windows.Forms.Button();
            this.lbPathInVault = new System.Windows.Forms.Label();
            this.tbPathInVault = new System.Windows.Forms.TextBox();
            this.lbPathSetting = new System.Windows.Forms.Label();
            this.cbTargetPathTypes = new System.Windows.Forms.ComboBox();
            this.gbSynchronizeLifecycleStatusAndRevisions = new System.Windows.Forms.GroupBox();
            this.tlpSynchronizePublishedFiles = new System.Windows.Forms.TableLayoutPanel();
            this.cbChooseSynchronizationOrSetItemPermission = new System.Windows.Forms.ComboBox();
            this.lbChooseSynchronizationOrSetItemPermition = new System.Windows.Forms.Label();
            this.chbEnableCopyProps = new System.Windows.Forms.CheckBox();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBox3 = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.gbItemAttachment.SuspendLayout();
            this.gbFileAttachment.SuspendLayout();
            this.gbDetachAttachmentOnTransition.SuspendLayout();
            this.tlpMain.SuspendLayout();
            this.gbPath.SuspendLayout();
            this.gbSynchronizeLifecycleStatusAndRevisions.SuspendLayout();
            this.tlpSynchronizePublishedFiles.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbFileAttachment
            // 
            resources.ApplyResources(this.cbFileAttachment, "cbFileAttachment");
            this.cbFileAttachment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFileAttachment.FormattingEnabled = true;
            this.cbFileAttachment.Name = "cbFileAttachment";
            this.cbFileAttachment.SelectedIndexChanged += new System.EventHandler(this.ComboBoxFileAttachment_SelectedIndexChanged);
            // 
            // lbFileAttachment
            // 
            resources.ApplyResources(this.lbFileAttachment, "lbFileAttachment");
            this.lbFileAttachment.Name = "lbFileAttachment";
            // 
            // gbItemAttachment
            // 
            resources.ApplyResources(this.gbItemAttachment, "gbItemAttachment");
            this.gbItemAttachment.Controls.Add(this.cbItemAttachment);
            this.gbItemAttachment.Controls.Add(this.chbEnableSecurityFilesOfItems);
            this.gbItemAttachment.Controls.Add(this.lbItemAttachment);
            this.gbItemAttachment.Name = "gbItemAttachment";
            this.gbItemAttachment.TabStop = false;
            // 
            // cbItemAttachment
            // 
            resources.ApplyResources(this.cbItemAttachment, "cbItemAttachment");
            this.cbItemAttachment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbItemAttachment.FormattingEnabled = true;
            this.cbItemAttachment.Name = "cbItemAttachment";
            this.cbItemAttachment.SelectedIndexChanged += new System.EventHandler(this.ComboBoxItemAttachment_SelectedIndexChanged);
            // 
            // chbEnableSecurityFilesOfItems
            // 
            resources.ApplyResources(this.chbEnableSecurityFilesOfItems, "chbEnableSecurityFilesOfItems");
            this.chbEnableSecurityFilesOfItems.Name = "chbEnableSecurityFilesOfItems";
            this.chbEnableSecurityFilesOfItems.UseVisualStyleBackColor = true;
            this.chbEnableSecurityFilesOfItems.CheckedChanged += new System.EventHandler(this.CheckBoxEnableSecurityFilesOfItems_CheckedChanged);
            // 
            // lbItemAttachment
            // 
            resources.ApplyResources(this.lbItemAttachment, "lbItemAttachment");
            this.lbItemAttachment.Name = "lbItemAttachment";
            // 
            // gbFileAttachment
            // 
            resources.ApplyResources(this.gbFileAttachment, "gbFileAttachment");
            this.gbFileAttachment.Controls.Add(this.cbFileAttachment);
            this.gbFileAttachment.Controls.Add(this.lbFileAttachment);
            this.gbFileAttachment.Name = "gbFileAttachment";
            this.gbFileAttachment.TabStop = false;
            // 
            // gbDetachAttachmentOnTransition
            // 
            resources.ApplyResources(this.gbDetachAttachmentOnTransition, "gbDetachAttachmentOnTransition");
            this.gbDetachAttachmentOnTransition.Controls.Add(this.tbDetachAttachmentOnTransition);
            this.gbDetachAttachmentOnTransition.Controls.Add(this.lbDetachAttachmentOnTransition);
            this.gbDetachAttachmentOnTransition.Controls.Add(this.chbEnableDetachAttachmentOnTransition);
            this.gbDetachAttachmentOnTransition.Name = "gbDetachAttachmentOnTransition";
            this.gbDetachAttachmentOnTransition.TabStop = false;
            // 
            // tbDetachAttachmentOnTransition
            // 
            resources.ApplyResources(this.tbDetachAttachmentOnTransition, "tbDetachAttachmentOnTransition");
            this.tbDetachAttachmentOnTransition.Name = "tbDetachAttachmentOnTransition";
            this.tbDetachAttachmentOnTransition.TextChanged += new System.EventHandler(this.TextBoxDetachAttachmentOnTransition_TextChanged);
            // 
            // lbDetachAttachmentOnTransition
            // 
            resources.ApplyResources(this.lbDetachAttachmentOnTransition, "lbDetachAttachmentOnTransition");
            this.lbDetachAttachmentOnTransition.Name = "lbDetachAttachmentOnTransition";
            // 
            // chbEnableDetachAttachmentOnTransition
            // 
            resources.ApplyResources(this.chbEnableDetachAttachmentOnTransition, "chbEnableDetachAttachmentOnTransition");
            this.chbEnableDetachAttachmentOnTransition.Name = "chbEnableDetachAttachmentOnTransition";
            this.chbEnableDetachAttachmentOnTransition.UseVisualStyleBackColor = true;
            this.chbEnableDetachAttachmentOnTransition.CheckedChanged += new System.EventHandler(this.CheckBoxEnableDetachAttachmentOnTransition_CheckedChanged);
            // 
            // tlpMain
            // 
            resources.ApplyResources(this.tlpMain, "tlpMain");
            this.tlpMain.Controls.Add(this.gbPath, 0, 0);
            this.tlpMain.Controls.Add(this.gbItemAttachment, 0, 2);
            this.tlpMain.Controls.Add(this.gbDetachAttachmentOnTransition, 0, 3);
            this.tlpMain.Controls.Add(this.gbFileAttachment, 0, 1);
            this.tlpMain.Controls.Add(this.gbSynchronizeLifecycleStatusAndRevisions, 0, 4);
            this.tlpMain.Name = "tlpMain";
            // 
            // gbPath
            // 
            resources.ApplyResources(this.gbPath, "gbPath");
            this.gbPath.Controls.Add(this.btnPathInVault);
            this.gbPath.Controls.Add(this.lbPathInVault);
            this.gbPath.Controls.Add(this.tbPathInVault);
            this.gbPath.Controls.Add(this.lbPathSetting);
            this.gbPath.Controls.Add(this.cbTargetPathTypes);
            this.gbPath.Name = "gbPath";
            this.gbPath.TabStop = false;
            // 
            // btnPathInVault
            // 
            resources.ApplyResources(this.btnPathInVault, "btnPathInVault");
            this.btnPathInVault.Name = "btnPathInVault";
            this.btnPathInVault.UseVisualStyleBackColor = true;
            this.btnPathInVault.Click += new System.EventHandler(this.ButtonRootPath_Click);
            // 
            // lbPathInVault
            // 
            resources.ApplyResources(this.lbPathInVault, "lbPathInVault");
            this.lbPathInVault.Name = "lbPathInVault";
            // 
            // tbPathInVault
            // 
            resources.ApplyResources(this.tbPathInVault, "tbPathInVault");
            this.tbPathInVault.Name = "tbPathInVault";
            this.tbPathInVault.TextChanged += new System.EventHandler(this.TextPathInVault_TextChanged);
            // 
            // lbPathSetting
            // 
            resources.ApplyResources(this.lbPathSetting, "lbPathSetting");
            this.lbPathSetting.Name = "lbPathSetting";
            // 
            // cbTargetPathTypes
            // 
            resources.ApplyResources(this.cbTargetPathTypes, "cbTargetPathTypes");
            this.cbTargetPathTypes.BackColor = System.Drawing.Color.White;
            this.cbTargetPathTypes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTargetPathTypes.FormattingEnabled = true;
            this.cbTargetPathTypes.Name = "cbTargetPathTypes";
            this.cbTargetPathTypes.SelectedIndexChanged += new System.EventHandler(this.ComboBoxPathModeSetting_SelectedIndexChanged);
            // 
            // gbSynchronizeLifecycleStatusAndRevisions
            // 
            resources.ApplyResources(this.gbSynchronizeLifecycleStatusAndRevisions, "gbSynchronizeLifecycleStatusAndRevisions");
            this.gbSynchronizeLifecycleStatusAndRevisions.Controls.Add(this.tlpSynchronizePublishedFiles);
            this.gbSynchronizeLifecycleStatusAndRevisions.Name = "gbSynchronizeLifecycleStatusAndRevisions";
            this.gbSynchronizeLifecycleStatusAndRevisions.TabStop = false;
            // 
            // tlpSynchronizePublishedFiles
            // 
            resources.ApplyResources(this.tlpSynchronizePublishedFiles, "tlpSynchronizePublishedFiles");
            this.tlpSynchronizePublishedFiles.Controls.Add(this.cbChooseSynchronizationOrSetItemPermission, 0, 1);
            this.tlpSynchronizePublishedFiles.Controls.Add(this.lbChooseSynchronizationOrSetItemPermition, 0, 0);
            this.tlpSynchronizePublishedFiles.Controls.Add(this.chbEnableCopyProps, 0, 3);
            this.tlpSynchronizePublishedFiles.Name = "tlpSynchronizePublishedFiles";
            // 
            // cbChooseSynchronizationOrSetItemPermission
            // 
            resources.ApplyResources(this.cbChooseSynchronizationOrSetItemPermission, "cbChooseSynchronizationOrSetItemPermission");
            this.cbChooseSynchronizationOrSetItemPermission.BackColor = System.Drawing.Color.White;
            this.cbChooseSynchronizationOrSetItemPermission.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbChooseSynchronizationOrSetItemPermission.FormattingEnabled = true;
            this.cbChooseSynchronizationOrSetItemPermission.Name = "cbChooseSynchronizationOrSetItemPermission";
            this.cbChooseSynchronizationOrSetItemPermission.SelectedIndexChanged += new System.EventHandler(this.ComboBoxChooseSynchronizationOrSetItemPermition_SelectedIndexChanged);
            // 
            // lbChooseSynchronizationOrSetItemPermition
            // 
            resources.ApplyResources(this.lbChooseSynchronizationOrSetItemPermition, "lbChooseSynchronizationOrSetItemPermition");
            this.lbChooseSynchronizationOrSetItemPermition.Name = "lbChooseSynchronizationOrSetItemPermition";
            // 
            // chbEnableCopyProps
            // 
            resources.ApplyResources(this.chbEnableCopyProps, "chbEnableCopyProps");
            this.chbEnableCopyProps.Name = "chbEnableCopyProps";
            this.chbEnableCopyProps.UseVisualStyleBackColor = true;
            this.chbEnableCopyProps.CheckedChanged += new System.EventHandler(this.CheckBoxEnableCopyProps_CheckedChanged);
            // 
            // comboBox2
            // 
            resources.ApplyResources(this.comboBox2, "comboBox2");
            this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Name = "comboBox2";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // comboBox3
            // 
            resources.ApplyResources(this.comboBox3, "comboBox3");
            this.comboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox3.FormattingEnabled = true;
            this.comboBox3.Name = "comboBox3";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // checkBox2
            // 
            resources.ApplyResources(this.checkBox2, "checkBox2");
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // checkBox3
            // 
            resources.ApplyResources(this.checkBox3, "checkBox3");
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.UseVisualStyleBackColor = true;
            // 
            // PublishToVaultSettingControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.tlpMain);
            this.Name = "PublishToVaultSettingControl";
            this.Load += new System.EventHandler(this.LoadControl);
            this.gbItemAttachment.ResumeLayout(false);
            this.gbItemAttachment.PerformLayout();
            this.gbFileAttachment.ResumeLayout(false);
            this.gbFileAttachment.PerformLayout();
            this.gbDetachAttachmentOnTransition.ResumeLayout(false);
            this.gbDetachAttachmentOnTransition.PerformLayout();
            this.tlpMain.ResumeLayout(false);
            this.gbPath.ResumeLayout(false);
            this.gbPath.PerformLayout();
            this.gbSynchronizeLifecycleStatusAndRevisions.ResumeLayout(false);
            this.tlpSynchronizePublishedFiles.ResumeLayout(false);
            this.tlpSynchronizePublishedFiles.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox gbItemAttachment;
        private System.Windows.Forms.ComboBox cbFileAttachment;
        private System.Windows.Forms.Label lbFileAttachment;
        private System.Windows.Forms.GroupBox gbFileAttachment;
        private System.Windows.Forms.ComboBox cbItemAttachment;
        private System.Windows.Forms.Label lbItemAttachment;
        private System.Windows.Forms.GroupBox gbDetachAttachmentOnTransition;
        private System.Windows.Forms.CheckBox chbEnableDetachAttachmentOnTransition;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.TextBox tbDetachAttachmentOnTransition;
        private System.Windows.Forms.Label lbDetachAttachmentOnTransition;
        private System.Windows.Forms.GroupBox gbPath;
        private System.Windows.Forms.Button btnPathInVault;
        private System.Windows.Forms.Label lbPathInVault;
        private System.Windows.Forms.TextBox tbPathInVault;
        private System.Windows.Forms.Label lbPathSetting;
        private System.Windows.Forms.ComboBox cbTargetPathTypes;
        private System.Windows.Forms.GroupBox gbSynchronizeLifecycleStatusAndRevisions;
        private System.Windows.Forms.CheckBox chbEnableCopyProps;
        private System.Windows.Forms.CheckBox chbEnableSecurityFilesOfItems;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBox3;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.TableLayoutPanel tlpSynchronizePublishedFiles;
        private System.Windows.Forms.ComboBox cbChooseSynchronizationOrSetItemPermission;
        private System.Windows.Forms.Label lbChooseSynchronizationOrSetItemPermition;
    }
}
