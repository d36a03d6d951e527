/*
 * Lets the user edit a configuration for publishing into a Vault: the constructor works on a
 * cloned working copy, fills the combo boxes, then pushes the saved values into the controls. Each
 * control's change handler writes straight back into that working copy, so the copy always mirrors
 * what is on screen. The handlers that convert description strings back to enums decide what lands
 * in the copy. On Load, controls are enabled or removed by path type, detach checkbox and entity
 * class. GetValues merges the two nested child controls' results into the working copy and returns
 * it; ValidateValues checks only the vault path.
 */
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.Enums;
using System;
using System.Reflection;
using System.Windows.Forms;

namespace EVBERA.VaultPublisherConfiguration.ConfigControls
{
    public partial class PublishToVaultSettingControl : BaseConfigControl
    {
        public PublishToVaultSettingControl(PublisherConfigurationCore vpcCore, Interfaces.ITargetPublicationConfiguration config, EntityClassIds entityClassId) : base(vpcCore)
        {
            // The original configuration is kept and only read; all edits go to the clone built in
            // InitializeComponents, so cancelling leaves this object untouched.
            Config = config;

            // Must be set before InitializeComponents, because the file-attachment combo box adds
            // its third option only when this is File.
            EntityClassId = entityClassId;

            InitializeComponents();

            // Runs after the combo boxes are filled, because each SelectedItem assignment there
            // only succeeds when a matching description is already in the list. The change
            // handlers it triggers need TempConfig to exist.
            UpdateValuesBySaveConfig();
        }

        private void InitializeComponents()
        {
            try
            {
                InitializeComponent();
                DisplayName = Properties.Resources.PublishToVaultSettingControl_DisplayName;
                BaseControl = this;

                // Captured before any child settings control is added to the group box. The
                // choose-mode handler adds the child's height to this base, so switching modes
                // does not keep growing the box.
                SynchronizeLifecycleStatusAndRevisionsGroupBoxHeight = gbSynchronizeLifecycleStatusAndRevisions.Height;

                // Cloning means edits never reach Config until the caller takes GetValues. Any
                // other configuration type starts from a default object instead.
                if (Config is PublishingIntoVaultSettingConfiguration intoVaultSettingConfiguration)
                    TempConfig = (PublishingIntoVaultSettingConfiguration)intoVaultSettingConfiguration.Clone();
                else
                    TempConfig = new PublishingIntoVaultSettingConfiguration();

                // Both child controls are built once from the working copy's sub-configurations
                // and reused on every mode switch, so each keeps its state while hidden.
                SynchronizePublishedFilesCtrl = new SynchronizePublishedFilesControl(VPCCore, TempConfig.SynchronizePublishedFiles, EntityClassId);
                SetItemPermissionsOnPublishedFileCtrl = new SetItemPermissionsOnPublishedFileControl(VPCCore, TempConfig.SetItemPermissionsOnPublishedFile);

                // These initialisers set SelectedIndex to 0, which fires the change handlers and
                // writes the first option into TempConfig; UpdateValuesBySaveConfig later
                // overwrites those with the saved values.
                InitializeTargetPathTypeCombobox();
                InitializeFileAttachmentComboBox();
                InitializeItemAttachmentComboBox();

                // Must run after the child controls exist, because selecting index 0 here fires
                // the handler that looks up and docks a child control.
                InitializeChooseSynchronizationOrSetItemPermissionComboBox();
            }
            catch (Exception ex)
            {
                // Errors from the helpers below are rethrown with context and shown here, so a
                // failing step leaves the control partly filled rather than failing construction.
                Messages.ShowErrorMessageBox(string.Format(Properties.Resources.CommonControls_InitializeComponents, DisplayName, ex.Message));
            }
        }

        private void InitializeTargetPathTypeCombobox()
        {
            try
            {
                // Without Utils the combo box stays empty; the handler then never fires and
                // TempConfig keeps its cloned or default path type.
                if (VPCCore?.Utils == null)
                    return;

                if (VPCCore.Utils.VaultTargetPathTypes != null)
                    cbTargetPathTypes.Items.AddRange(VPCCore.Utils.VaultTargetPathTypes.ToArray());

                if (cbTargetPathTypes.Items.Count > 0)
                    cbTargetPathTypes.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Properties.Resources.CommonControls_UnableSetValueInCombobox, GetType().Name, MethodBase.GetCurrentMethod().Name, Properties.Resources.CommonControls_FileAttachment, ex.Message));
            }
        }

        private void InitializeFileAttachmentComboBox()
        {
            try
            {
                // Hidden-file and do-not-attach are offered for every entity class; standard
                // attachment is added only for files.
                var fileAttachments = new System.Collections.Generic.List<string>()
                {
                    PublishToVaultFilesAttachmentsTypes.DoNotAttached.GetDescription(),
                    PublishToVaultFilesAttachmentsTypes.HiddenFile.GetDescription(),
                };

                if (EntityClassId == EntityClassIds.File)
                    fileAttachments.Add(PublishToVaultFilesAttachmentsTypes.StandardAttachment.GetDescription());

                cbFileAttachment.Items.AddRange(fileAttachments.ToArray());

                if (cbFileAttachment.Items.Count > 0)
                    cbFileAttachment.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Properties.Resources.CommonControls_UnableSetValueInCombobox, GetType().Name, MethodBase.GetCurrentMethod().Name, Properties.Resources.CommonControls_FileAttachment, ex.Message));
            }
        }

        /// <summary>
        /// Items are added in this order, so index 0 and the default shown is the synchronization
        /// mode.
        /// </summary>
        private void InitializeChooseSynchronizationOrSetItemPermissionComboBox()
        {
            cbChooseSynchronizationOrSetItemPermission.Items.Add(SynchronizationOrSetItemPermitionTypes.SynchronizationByCategoryLifecycleRevision.GetDescription());
            cbChooseSynchronizationOrSetItemPermission.Items.Add(SynchronizationOrSetItemPermitionTypes.SetItemPermission.GetDescription());

            if (cbChooseSynchronizationOrSetItemPermission.Items.Count > 0)
                cbChooseSynchronizationOrSetItemPermission.SelectedIndex = 0;
        }

        private void InitializeItemAttachmentComboBox()
        {
            try
            {
                // Enum.GetValues yields members ordered by underlying value, so that order sets
                // the list order and which option index 0 selects.
                foreach (PublishToVaultItemAttachmentsTypes itemAttachmentType in Enum.GetValues(typeof(PublishToVaultItemAttachmentsTypes)))
                {
                    switch (itemAttachmentType)
                    {
                        // Secondary and Tertiary are never offered; every other member is listed
                        // by its description.
                        case PublishToVaultItemAttachmentsTypes.Secondary:
                            break;
                        case PublishToVaultItemAttachmentsTypes.Tertiary:
                            break;
                        default:
                            cbItemAttachment.Items.Add(itemAttachmentType.GetDescription());
                            break;
                    }
                }

                if (cbItemAttachment.Items.Count > 0)
                    cbItemAttachment.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Properties.Resources.CommonControls_UnableSetValueInCombobox, GetType().Name, MethodBase.GetCurrentMethod().Name, Properties.Resources.CommonControls_ItemAttachment, ex.Message));
            }
        }

        private void SetControlsByEntityId()
        {
            // Runs from Load, after the constructor's choose-mode handler has already enlarged the
            // synchronization group box.
            switch (EntityClassId)
            {
                case EntityClassIds.File:
                    // For files, the item-attachment and detach-on-transition groups are taken out
                    // of the main table entirely, not just disabled.
                    tlpMain.Controls.Remove(gbItemAttachment);
                    tlpMain.Controls.Remove(gbDetachAttachmentOnTransition);

                    // The group box shrinks by the heights of rows 0 and 1, the rows holding the
                    // mode label and combo box. For example, rows of 20 and 25 pixels take 45 off
                    // the height. This must be read before the rows are switched to AutoSize
                    // below.
                    gbSynchronizeLifecycleStatusAndRevisions.Height -= (int)tlpSynchronizePublishedFiles.RowStyles[0].Height + (int)tlpSynchronizePublishedFiles.RowStyles[1].Height;

                    tlpSynchronizePublishedFiles.Controls.Remove(lbChooseSynchronizationOrSetItemPermition);
                    tlpSynchronizePublishedFiles.Controls.Remove(cbChooseSynchronizationOrSetItemPermission);
                    
                    // With their controls removed, AutoSize rows collapse to zero height, so the
                    // child control at row 2 moves up to fill the freed space.
                    tlpSynchronizePublishedFiles.RowStyles[0].SizeType = SizeType.AutoSize;
                    tlpSynchronizePublishedFiles.RowStyles[1].SizeType = SizeType.AutoSize;
                    break;
                case EntityClassIds.Item:
                    gbSynchronizeLifecycleStatusAndRevisions.Text = gbSynchronizeLifecycleStatusAndRevisions.Text ?? "";
                    break;
                case EntityClassIds.Folder:
                    break;
                case EntityClassIds.Custom:
                    break;
                case EntityClassIds.ChangeOrder:
                    break;
                default:
                    return;
            }
        }

        public sealed override void UpdateValuesBySaveConfig()
        {
            try
            {
                // Only a configuration of this type can be shown; otherwise the controls keep the
                // first-option defaults from initialisation.
                if (Config is PublishingIntoVaultSettingConfiguration config)
                {
                    // Selection is by description string, so the text GetDescription returns must
                    // exactly match an item added during initialisation.
                    if (cbTargetPathTypes?.Items != null && cbTargetPathTypes.Items.Count > 0)
                        cbTargetPathTypes.SelectedItem = config.PublishToVaultTargetPathType.GetDescription();

                    // Assigning Text fires TextChanged only when the value differs, which then
                    // copies it into TempConfig.
                    tbPathInVault.Text = config.PathInVault;

                    if (cbFileAttachment?.Items != null && cbFileAttachment.Items.Count > 0)
                        cbFileAttachment.SelectedItem = config.PublishToVaultFileAttachmentsType.GetDescription();

                    if (cbItemAttachment?.Items != null && cbItemAttachment.Items.Count > 0)
                        cbItemAttachment.SelectedItem = config.PublishToVaultItemAttachmentsType.GetDescription();

                    chbEnableDetachAttachmentOnTransition.Checked = config.EnableDetachAttachmentOnTransition;
                    tbDetachAttachmentOnTransition.Text = config.DetachAttachmentOnTransitions;

                    // A saved configuration with item security enabled always shows the
                    // set-item-permission mode, whatever mode type was stored. The selection
                    // change then swaps in the matching child control.
                    if (cbChooseSynchronizationOrSetItemPermission?.Items != null && cbChooseSynchronizationOrSetItemPermission.Items.Count > 0)
                        cbChooseSynchronizationOrSetItemPermission.SelectedItem = config.SetItemPermissionsOnPublishedFile.EnableSecurityFilesOfItems ? SynchronizationOrSetItemPermitionTypes.SetItemPermission.GetDescription() : config.SynchronizationOrSetItemPermitionType.GetDescription();

                    chbEnableCopyProps.Checked = config.EnableCopyProperties;
                }
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Properties.Resources.CommonControls_UpdateValuesBySaveConfig, GetType().Name, MethodBase.GetCurrentMethod().Name, DisplayName, ex.Message));
            }
        }

        public sealed override object GetValues()
        {
            try
            {
                // The child controls' results replace TempConfig's sub-configurations, so whatever
                // was edited in the nested controls is merged in here.
                if (SetItemPermissionsOnPublishedFileCtrl != null)
                    TempConfig.SetItemPermissionsOnPublishedFile = (SetItemPermissionsOnPublishedFileConfiguration)SetItemPermissionsOnPublishedFileCtrl.GetValues();

                if (SynchronizePublishedFilesCtrl != null)
                    TempConfig.SynchronizePublishedFiles = (SynchronizePublishedFilesConfiguration)SynchronizePublishedFilesCtrl.GetValues();

                // In synchronization mode the item-permission flag is cleared, so a permission
                // setting left over from the other mode is not saved as active. This is the
                // counterpart of the forced selection in UpdateValuesBySaveConfig.
                if (SelectedSynchronizationOrSetItemPermitionTypes == SynchronizationOrSetItemPermitionTypes.SynchronizationByCategoryLifecycleRevision)
                    TempConfig.SetItemPermissionsOnPublishedFile.EnableSecurityFilesOfItems = false;

                // The same working-copy instance is returned on every call, not a fresh copy.
                return TempConfig;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Properties.Resources.CommonControls_UnableGetValues, DisplayName, GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        public sealed override bool ValidateValues()
        {
            try
            {
                // Cleared first so results from an earlier validation do not carry over.
                ResultItems.Clear();
                
                // The path is checked only in folder-selection mode. Whitespace or empty is an
                // error; otherwise it must begin with '/' or '$'. For example, "Designs/Out" fails
                // while "$/Designs" and "/Designs" pass.
                if (TempConfig.PublishToVaultTargetPathType == PublishToVaultTargetPathTypes.FolderSelection)
                    if (string.IsNullOrWhiteSpace(TempConfig.PathInVault))
                        ResultItems.Add(new ResultItem(string.Format(Properties.Resources.ConfigurationLabel, DisplayName), Properties.Resources.PublicationPathIsNotDefined, Enums.Results.Error));
                    else if (!TempConfig.PathInVault.StartsWith("/") && !TempConfig.PathInVault.StartsWith("$"))
                        ResultItems.Add(new ResultItem(string.Format(Properties.Resources.ConfigurationLabel, DisplayName), "Path have to start with '$' or '/'!", Enums.Results.Error));
                
                // Valid when no result ranks above the enum's zero value; only entries of a higher
                // level, such as the errors above, make this false.
                return !ResultItems.Exists(ri => ri.Result > default(Enums.Results));
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Properties.Resources.CommonControls_UnableValidateValues, GetType().Name, MethodBase.GetCurrentMethod().Name, DisplayName, ex.Message));
            }
        }

        /// <summary>
        /// Enabling depends on values that the constructor has already loaded into TempConfig and
        /// the checkbox, which is why it runs on Load.
        /// </summary>
        private void LoadControl(object sender, EventArgs e)
        {
            try
            {
                SetControlsByPublishToVaultTargetPathType();
                SetDetachAttachmentOnTransitionControls();

                SetControlsByEntityId();
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Properties.Resources.LoadErrorOfControl, DisplayName, ex.Message), DisplayName);
            }
        }

        private void ButtonRootPath_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog is seeded with the current path only when it starts with '$'. A path
                // like "/Designs", or an empty one, opens at "$/".
                var selectedFolderName = !string.IsNullOrWhiteSpace(TempConfig.PathInVault) && TempConfig.PathInVault.StartsWith("$")
                    ? TempConfig.PathInVault
                    : "$/";

                // The using block disposes the dialog after closing. On OK the chosen folder's
                // full name goes into the text box, whose TextChanged handler stores it in
                // TempConfig.
                using (var folderModal = new Forms.VaultFolderSelectDialog(VPCCore.Connection, selectedFolderName)
                {
                    FormIcon = IconManager.Configuration
                })
                    if (folderModal.ShowDialog() == DialogResult.OK)
                        tbPathInVault.Text = folderModal.SelectedFolder.FullName;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Properties.Resources.PublishOutSettingControl_UnableSetRootPath, ex.Message));
            }
        }

        private void TextPathInVault_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The working copy is updated on every keystroke, so ValidateValues and GetValues
                // always see the current text.
                TempConfig.PathInVault = tbPathInVault.Text;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format("", ex.Message));
            }
        }

        private void ComboBoxPathModeSetting_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbTargetPathTypes.SelectedItem == null)
                    return;

                // The selected description is converted back to its enum. The path text box and
                // browse button are then enabled only for folder selection.
                TempConfig.PublishToVaultTargetPathType = cbTargetPathTypes.SelectedItem.ToString().ToPublishToVaultTargetPathTypes();
                SetControlsByPublishToVaultTargetPathType();
            }
            catch (Exception)
            {
                Messages.ShowErrorMessageBox(string.Format(""));
            }
        }

        private void ComboBoxFileAttachment_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbFileAttachment.SelectedItem == null)
                    return;

                // The description is mapped back to the attachment enum; a description not
                // recognised by the conversion throws and lands in the error box.
                TempConfig.PublishToVaultFileAttachmentsType = cbFileAttachment.SelectedItem.ToString().ToPublishToVaultFilesAttachmentsTypes();
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Properties.Resources.PublishToVaultSettingControl_ErrorDuringChangeValueForSelectHowToAttachPublishedFileToOriginalFile, ex.Message));
            }
        }

        private void CheckBoxEnableCopyProps_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                TempConfig.EnableCopyProperties = chbEnableCopyProps.Checked;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Properties.Resources.PublishToVaultSettingControl_ErrorDuringChangeValueForEnableCopyProperties, ex.Message));
            }
        }

        private void ComboBoxItemAttachment_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbItemAttachment.SelectedItem == null)
                    return;

                TempConfig.PublishToVaultItemAttachmentsType = cbItemAttachment.SelectedItem.ToString().ToPublishToVaultItemAttachmentsTypes();
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Properties.Resources.PublishToVaultSettingControl_ErrorDuringChangeValueForSelectHowToAttachPublishedFileToItems, ex.Message));
            }
        }

        private void ComboBoxChooseSynchronizationOrSetItemPermition_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbChooseSynchronizationOrSetItemPermission.SelectedItem == null)
                    return;

                // Kept in a field as well as in TempConfig because GetValues tests this field when
                // deciding whether to clear item security.
                SelectedSynchronizationOrSetItemPermitionTypes = cbChooseSynchronizationOrSetItemPermission.SelectedItem.ToString().ToSynchronizationOrSetItemPermitionTypes();
                TempConfig.SynchronizationOrSetItemPermitionType = SelectedSynchronizationOrSetItemPermitionTypes;

                // Only one child control sits in row 2 at a time, so the previous one is removed
                // before the new one is added.
                if (SelectedConfigCtrl != null)
                    tlpSynchronizePublishedFiles.Controls.Remove(SelectedConfigCtrl);

                SelectedConfigCtrl = GetSettingControl(SelectedSynchronizationOrSetItemPermitionTypes);

                if (SelectedConfigCtrl != null)
                {
                    // Height is the captured base plus the child's height. For example, a base of
                    // 60 and a child of 200 gives 260.
                    gbSynchronizeLifecycleStatusAndRevisions.Height = SynchronizeLifecycleStatusAndRevisionsGroupBoxHeight + SelectedConfigCtrl.Height;

                    // The child is docked to fill row 2 with no padding or margin, so its size
                    // follows the table cell.
                    var baseControl = SelectedConfigCtrl as Control;
                    baseControl.Dock = DockStyle.Fill;
                    baseControl.Padding = new Padding(0);
                    baseControl.Margin = new Padding(0);

                    // Any failure in this handler is swallowed, which can leave row 2 empty
                    // without a message.
                    tlpSynchronizePublishedFiles.Controls.Add(baseControl, 0, 2);
                }
            }
            catch (Exception) { }
        }

        private void CheckBoxEnableSecurityFilesOfItems_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void CheckBoxEnableDetachAttachmentOnTransition_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The flag is stored, then the label and text box are enabled to match the
                // checkbox.
                TempConfig.EnableDetachAttachmentOnTransition = chbEnableDetachAttachmentOnTransition.Checked;
                SetDetachAttachmentOnTransitionControls();
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Properties.Resources.PublishToVaultSettingControl_ErrorDuringChangeValueForEnableDetachAttachmentOnTransition, ex.Message));
            }
        }

        private void TextBoxDetachAttachmentOnTransition_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The transition text is stored as typed, with no parsing here.
                TempConfig.DetachAttachmentOnTransitions = tbDetachAttachmentOnTransition.Text;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Properties.Resources.PublishToVaultSettingControl_ErrorDuringChangeValueForSettingDetachAttachmentOnTransition, ex.Message));
            }
        }

        /// <summary>
        /// Returns the prebuilt instance for the chosen mode, or null for any other enum value; the
        /// caller then shows no child control.
        /// </summary>
        private BaseConfigControl GetSettingControl(SynchronizationOrSetItemPermitionTypes synchronizationOrSetItemPermitionType)
        {
            BaseConfigControl baseConfigCtrl = null;

            try
            {
                switch (synchronizationOrSetItemPermitionType)
                {
                    case SynchronizationOrSetItemPermitionTypes.SynchronizationByCategoryLifecycleRevision:
                        baseConfigCtrl = SynchronizePublishedFilesCtrl;
                        break;
                    case SynchronizationOrSetItemPermitionTypes.SetItemPermission:
                        baseConfigCtrl = SetItemPermissionsOnPublishedFileCtrl;
                        break;
                }

                return baseConfigCtrl;
            }
            catch (Exception ex)
            {
                throw new Exception($"{GetType().Name}/{MethodBase.GetCurrentMethod().Name}:\r\n{ex.Message}");
            }
        }

        private void SetControlsByPublishToVaultTargetPathType()
        {
            // Reads TempConfig rather than the combo box, so on Load it reflects the saved path
            // type already pushed into the working copy.
            bool enabled = TempConfig.PublishToVaultTargetPathType == PublishToVaultTargetPathTypes.FolderSelection;

            lbPathInVault.Enabled = enabled;
            tbPathInVault.Enabled = enabled;
            btnPathInVault.Enabled = enabled;
        }

        private void SetDetachAttachmentOnTransitionControls()
        {
            // Reads the checkbox state, which UpdateValuesBySaveConfig set from the saved
            // configuration.
            var enable = chbEnableDetachAttachmentOnTransition.Checked;

            lbDetachAttachmentOnTransition.Enabled = enable;
            tbDetachAttachmentOnTransition.Enabled = enable;
        }

        private Interfaces.ITargetPublicationConfiguration Config { get; set; }
        /// <summary>
        /// The clone that every handler writes into and that GetValues returns.
        /// </summary>
        private PublishingIntoVaultSettingConfiguration TempConfig { get; set; }
        /// <summary>
        /// The child control currently docked in row 2; null until the first mode selection.
        /// </summary>
        private BaseConfigControl SelectedConfigCtrl { get; set; }
        /// <summary>
        /// Holds the enum's default value until the choose-mode handler first runs.
        /// </summary>
        private SynchronizationOrSetItemPermitionTypes SelectedSynchronizationOrSetItemPermitionTypes { get; set; }

        private SynchronizePublishedFilesControl SynchronizePublishedFilesCtrl { get; set; }
        private SetItemPermissionsOnPublishedFileControl SetItemPermissionsOnPublishedFileCtrl { get; set; }

        /// <summary>
        /// The synchronization group box's designer height, before any child control is added.
        /// </summary>
        private int SynchronizeLifecycleStatusAndRevisionsGroupBoxHeight { get; set; }


    }
}
