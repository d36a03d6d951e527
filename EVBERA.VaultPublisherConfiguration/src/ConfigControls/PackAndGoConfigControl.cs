/*
 * Edits one pack-and-go configuration through a working copy. The constructor keeps the saved
 * configuration, builds the designer controls, clones the configuration into TempConfig and fills
 * both enum combo boxes, then pushes the saved values into the controls. Every control's change
 * handler writes into TempConfig, so those pushes also carry the saved values into the working
 * copy. GetValues hands out TempConfig itself, and ValidateValues checks only that the rule name
 * is not blank. InitializeComponents must run before UpdateValuesBySaveConfig, because the update
 * skips any combo box that has no items and the handlers it triggers need TempConfig to exist.
 */
using EVBERA.FilePathBuilder;
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.CentralConfigSerializing;
using EVBERA.VaultPublisherConfiguration.Enums;
using EVBERA.VaultPublisherConfiguration.Forms;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace EVBERA.VaultPublisherConfiguration.ConfigControls
{
    public partial class PackAndGoConfigControl : BaseConfigControl
    {
        #region Constructors
        /// <summary>
        /// The saved configuration may be null, because InitializeComponents replaces a null one
        /// with a new PackAndGoConfiguration.
        /// </summary>
        internal PackAndGoConfigControl(PublisherConfigurationCore vpcCore, PackAndGoConfiguration config, EntityClassIds entityClassId)
            : base(vpcCore)
        {
            //remember local values
            Config = config;
            // The entity class id is passed on to the naming dialog that ButtonNameSettings_Click
            // opens.
            EntityClassId = entityClassId;

            // This has to come before UpdateValuesBySaveConfig, which needs the combo box items
            // and TempConfig that are set up here.
            InitializeComponents();
            UpdateValuesBySaveConfig();
        }
        #endregion

        #region Properties
        /// <summary>
        /// The saved configuration. Controls read from it in UpdateValuesBySaveConfig, and the
        /// handlers here never assign to it.
        /// </summary>
        private PackAndGoConfiguration Config { get; set; }
        /// <summary>
        /// The working copy that every control handler writes into and that GetValues returns.
        /// </summary>
        private PackAndGoConfiguration TempConfig { get; set; }
        #endregion

        #region Other methods
        private void InitializeComponents()
        {
            try
            {
                InitializeComponent();

                // From here on Config is never null, so the Clone call below always has an object
                // to copy.
                if (Config == null)
                {
                    Config = new PackAndGoConfiguration();
                }

                // This is a default name built from the rule's Id. UpdateValuesBySaveConfig
                // replaces it only when the saved DisplayName is not blank.
                DisplayName = string.Format(Properties.Resources.PackAndGoRule, Config.Id);
                CfgControlType = ConfigControlType.PackAndGo;
                BaseControl = this; //assign control

                TempConfig = Config != null ? Config.Clone() as PackAndGoConfiguration : new PackAndGoConfiguration();
                // Id is set explicitly on the working copy so that it matches the saved
                // configuration whose Id appears in the default name.
                TempConfig.Id = Config.Id;

                // TempConfig already exists at this point, so the TextChanged handler can copy
                // this name into TempConfig.DisplayName if the text changes.
                tbConfigName.Text = DisplayName;

                // The path combo box is filled first, then the package types. Any exception from
                // either method is caught below and shown, rather than stopping construction.
                InitializePathModeComboBox();
                InitializePackageTypesComboBox();
            }
            catch (Exception ex)
            {
                // After this message the constructor still goes on to UpdateValuesBySaveConfig, so
                // the control can be left only partly initialised.
                Messages.ShowErrorMessageBox(string.Format(Properties.Resources.InitializeErrorIn, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, DisplayName, ex.Message), DisplayName);
            }
        }

        private void InitializePackageTypesComboBox()
        {
            try
            {
                // Without a core the package combo box stays empty, and UpdateValuesBySaveConfig
                // then skips selecting a package type because Items.Count is 0.
                if (VPCCore == null)
                {
                    return;
                }

                cbTypeOfPackageEnum.SetItemsWithDisplayNames(new Dictionary<PackAndGoPackageTypes, string>
                {
                    { PackAndGoPackageTypes.UncompressedPackage, Properties.Resources.UncompressedPackage },
                    { PackAndGoPackageTypes.ZipPackage, Properties.Resources.CompressedZipPackage }
                });

                // Selecting first.
                if (cbTypeOfPackageEnum.Items.Count > 0)
                {
                    // When the index changes, CbTypeOfPackageEnum_SelectedIndexChanged copies this
                    // type into TempConfig. UpdateValuesBySaveConfig later replaces it with the
                    // saved type.
                    cbTypeOfPackageEnum.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                // The wrapped exception is caught in InitializeComponents and shown there as a
                // message box.
                throw new Exception(string.Format(Properties.Resources.InitializePackAndGoPackageTypesCollectionAndComboboxError, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }
        /// <summary>
        /// This first moves the selection to the working copy's FolderStructure, then loads eight
        /// structures with display names. For example, XX_XX_XXXXXXXX is listed as the
        /// FolderStructure resource text followed by " XX\XX\XXXXXXXX".
        /// </summary>
        private void InitializePathModeComboBox()
        {
            try
            {
                // Selecting first config path structure.
                if (cbPathModeEnum.SelectedEnumValue != TempConfig.PublishingOutSetting.FolderStructure)
                {
                    cbPathModeEnum.SelectedEnumValue = TempConfig.PublishingOutSetting.FolderStructure;
                }

                cbPathModeEnum.SetItemsWithDisplayNames(new Dictionary<TargetStructure, string>
                {
                    { TargetStructure.FlatList, Properties.Resources.FlatList },
                    { TargetStructure.FolderHirearchy, Properties.Resources.VaultFolderHierarchy },
                    { TargetStructure.XX_XX_XXXXXXXX, string.Format("{0} XX\\XX\\XXXXXXXX", Properties.Resources.FolderStructure) },
                    { TargetStructure.XX_XX_XX_XXXXXXXXX, string.Format("{0} XX\\XX\\XX\\XXXXXXXX", Properties.Resources.FolderStructure) },
                    { TargetStructure.X_XX_XX_XX, string.Format("{0} X\\XX\\XX\\XXXXXXXX", Properties.Resources.FolderStructure) },
                    { TargetStructure.XXX_XX, string.Format("{0} XXX\\XX\\XXXXXXXX", Properties.Resources.FolderStructure) },
                    { TargetStructure.EcoNumber, Properties.Resources.EcoNumber },
                    { TargetStructure.XX_XXXXXXXX, string.Format("{0} XX\\XXXXXXXX", Properties.Resources.FolderStructure) }
                });
            }
            catch (Exception ex)
            {
                // Like the package-type error, this is rethrown to InitializeComponents, which
                // displays it.
                throw new Exception(string.Format(Properties.Resources.UnableSetPathStructures, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }
        /// <summary>
        /// Implementation of method for IConfigControl, Updating controls values according to save configuration.
        /// </summary>
        public override sealed void UpdateValuesBySaveConfig()
        {
            try
            {
                // If the saved name is blank, the default "PackAndGoRule" name from
                // InitializeComponents is kept.
                if (!string.IsNullOrWhiteSpace(Config.DisplayName))
                {
                    DisplayName = Config.DisplayName;
                    tbConfigName.Text = Config.DisplayName;
                }

                // Setting the text fires TextBoxRoot_TextChanged, which copies the saved root path
                // into TempConfig.
                tbRoot.Text = Config.PublishingOutSetting.RootPath;
                // The combo box is only set once its items are loaded. Otherwise the working copy
                // keeps whatever structure it already had.
                if (cbPathModeEnum.Items.Count > 0)
                {
                    cbPathModeEnum.SelectedEnumValue = Config.PublishingOutSetting.FolderStructure;
                }

                if (cbTypeOfPackageEnum.Items.Count > 0)
                {
                    cbTypeOfPackageEnum.SelectedEnumValue = Config.PackAndGoPackageType;
                }

                // CheckedChanged fires only when the value actually differs, and it then copies
                // the flag into TempConfig.
                chbIncludeOriginalFiles.Checked = Config.IncludeOriginalFiles;
            }
            catch (Exception ex)
            {
                // The error is shown with an empty caption, and any controls after the failing
                // step keep their previous values.
                Messages.ShowErrorMessageBox(string.Format(Properties.Resources.ErrorDuringUpdateValuesBySaveSonfigurationInThe, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, DisplayName, ex.Message), "");
            }
        }
        /// <summary>
        /// return values from control
        /// </summary>
        /// <returns>return temporary configuration</returns>
        public override sealed object GetValues()
        {
            try
            {
                // This is the live working object, not a snapshot, so later edits in the control
                // remain visible to whoever holds it.
                return TempConfig;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Properties.Resources.UnableGettingValuesFrom, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, DisplayName, ex.Message));
            }
        }
        /// <summary>
        /// LoadControl (event from user control)
        /// </summary>
        /// <param name="sender">...</param>
        /// <param name="e">...</param>
        private void LoadControl(object sender, EventArgs e)
        {
            try
            {
                //set texts in control (title)
                SetTextInControl();
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Properties.Resources.LoadErrorOfControl, DisplayName, ex.Message), DisplayName);
            }
        }

        #region Form controls events
        private void TextBoxConfigName_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The chained assignment keeps the control's DisplayName and the working copy's
                // name identical. Clearing the box makes both empty, and ValidateValues reports
                // that.
                TempConfig.DisplayName = DisplayName = tbConfigName.Text;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Properties.Resources.UnableSetNewPackAndGoRuleName, ex.Message), "");
            }
        }
        private void ButtonRootPath_Click(object sender, EventArgs e)
        {
            try
            {
                // The using block disposes the dialog however it is closed.
                using (FolderBrowserDialog dialog = new FolderBrowserDialog())
                {
                    // Setting initial path as selected.
                    if (Directory.Exists(TempConfig.PublishingOutSetting.RootPath))
                    {
                        dialog.SelectedPath = TempConfig.PublishingOutSetting.RootPath;
                    }

                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        // On OK the path is stored, and writing it to tbRoot fires TextChanged,
                        // which stores the same value again. On Cancel nothing changes.
                        TempConfig.PublishingOutSetting.RootPath = dialog.SelectedPath;
                        tbRoot.Text = dialog.SelectedPath;
                    }
                }
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Properties.Resources.UnableSetRootPath, ex.Message), "");
            }
        }
        private void TextBoxRoot_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The root path follows every keystroke. No check is made that the typed folder
                // exists.
                TempConfig.PublishingOutSetting.RootPath = tbRoot.Text;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Properties.Resources.UnableSetRootPath, ex.Message), "");
            }
        }
        private void TextBoxRoot_Leave(object sender, EventArgs e)
        {
            try
            {
                // This writes the same text again when focus leaves the box, so the working copy
                // matches the box even without a new TextChanged.
                TempConfig.PublishingOutSetting.RootPath = tbRoot.Text;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Properties.Resources.UnableSetRootPath, ex.Message), "");
            }
        }
        private void ComboBoxAssociationsLevels_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        private void CheckBoxIncludeOriginalFiles_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                TempConfig.IncludeOriginalFiles = chbIncludeOriginalFiles.Checked;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Properties.Resources.ErrorDuringChangeValueOfMessage, chbIncludeOriginalFiles.Name, ex.Message), "");
            }
        }
        private void CbTypeOfPackageEnum_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // A null selection, such as before the items are loaded, leaves the working copy's
                // package type unchanged.
                if (cbTypeOfPackageEnum.SelectedItem == null)
                {
                    return;
                }

                TempConfig.PackAndGoPackageType = cbTypeOfPackageEnum.SelectedEnumValue;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Properties.Resources.UnableToSetPackAndGoPackageType, ex.Message), "");
            }
        }
        private void CbPathModeEnum_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // As with the package type, no selection means the working copy's FolderStructure
                // is left as it is.
                if (cbPathModeEnum.SelectedItem == null)
                {
                    return;
                }

                TempConfig.PublishingOutSetting.FolderStructure = cbPathModeEnum.SelectedEnumValue;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Properties.Resources.ErrorDuringChangeValueOfRootPath, ex.Message), "");
            }
        }
        private void ButtonNameSettings_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog edits the working copy's file-name settings for this entity class,
                // and null is passed as the last argument.
                NamingControl naming = new NamingControl(VPCCore, TempConfig.PublishingFileNameSettings, EntityClassId, PublishModuleTypes.NA, null);

                using (StandardForm naimingForm = new StandardForm(VPCCore, naming, false) { FormIcon = IconManager.PackAndGoIconLightUI })
                {
                    // Only an OK result assigns new naming settings. Any other result returns
                    // before the assignment.
                    if (naimingForm.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }

                    // The as cast gives null if GetValues returns something other than Namings,
                    // and that null is then stored.
                    TempConfig.PublishingFileNameSettings = naming.GetValues() as Namings;
                }
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Properties.Resources.PublishingError, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, DisplayName, ex.Message), "");
            }
        }
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter moves focus to the next tab stop, forward, into nested controls and wrapping
            // around. Returning true marks the key as handled.
            if (keyData == Keys.Return)
            {
                // Multiline text boxes are excluded so that Enter still inserts a new line in
                // them.
                if (!(this.ActiveControl is TextBoxBase) || !((TextBoxBase)this.ActiveControl).Multiline)
                {
                    this.SelectNextControl(this.ActiveControl, true, true, true, true);
                    return true;
                }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        /// <summary>
        /// Set default texts in all control (title)
        /// </summary>
        private void SetTextInControl()
        {
        }

        /// <summary>
        /// validate values in control
        /// </summary>
        /// <returns>return false if some parameter have a wrong value</returns>
        public override sealed bool ValidateValues()
        {
            try
            {
                // Results are cleared first so that each call reports only the problems found this
                // time.
                ResultItems.Clear();

                GetValues();

                // Validating of PackAndGo rule name
                if (string.IsNullOrWhiteSpace(DisplayName))
                {
                    // A blank or whitespace-only rule name is the only problem this method
                    // records.
                    ResultItems.Add(new ResultItem(Properties.Resources.PackAndGoRules, Properties.Resources.DisplayNameMustNotBeEmpty, Enums.Results.Error));
                }

                // The values count as valid when no recorded item has a Result whose integer value
                // is above zero.
                return !ResultItems.Exists(ri => (int)ri.Result > 0);
            }
            catch (Exception ex)
            {
                // Failures are wrapped and rethrown to the caller instead of being shown here.
                throw new Exception(string.Format(Properties.Resources.CommonControls_UnableValidateValues, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, DisplayName, ex.Message));
            }
        }

        /// <summary>
        /// Return default size of control
        /// </summary>
        /// <returns></returns>
        public override sealed System.Drawing.Size GetControlSize()
        {
            // A fixed default size of 500 by 400 pixels is returned, whatever the control's
            // contents.
            return new System.Drawing.Size(500, 400);
        }

        #endregion
    }
}
