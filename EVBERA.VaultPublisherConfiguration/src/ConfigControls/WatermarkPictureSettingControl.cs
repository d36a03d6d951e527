/*
 * Edits a watermark picture configuration in a Windows Forms panel: where the picture file lives
 * and its name, where the watermark sits on the page, the optional paper format it applies to, and
 * how the picture is adjusted. The constructor copies the incoming configuration into a clone,
 * TempConfig. It fills the drop-down lists, then pushes the saved values into the controls. Every
 * change handler writes only to TempConfig, and GetValues hands that clone back, so the original
 * Config stays as it was. The paper format list can be edited in a nested dialog or replaced from
 * outside through UpdateFormats. FormatsChanged tells subscribers when the dialog replaced the
 * list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.Enums;
using EVBERA.VaultPublisherConfiguration.Forms;
using EVBERA.VaultPublisherConfiguration.Properties;

namespace EVBERA.VaultPublisherConfiguration.ConfigControls
{
    /// <summary>
    /// Control for watermark picture settings.
    /// </summary>
    public class WatermarkPictureSettingControl : BaseConfigControl
    {
        #region Props

        /// <summary>
        /// Config.
        /// </summary>
        private WatermarkPictureConfiguration Config { get; set; }

        /// <summary>
        /// Temporary config.
        /// </summary>
        private WatermarkPictureConfiguration TempConfig { get; set; }

        /// <summary>
        /// Formats.
        /// </summary>
        private List<PaperFormat> Formats { get; set; }

        #endregion

        #region Ctor

        /// <summary>
        /// Control ctor.
        /// </summary>
        /// <param name="vpcCore">Publisher Configuration Core props.</param>
        /// <param name="config">Watermark picture config props.</param>
        /// <param name="formats">Paper formats.</param>
        public WatermarkPictureSettingControl(
            PublisherConfigurationCore vpcCore,
            WatermarkPictureConfiguration config,
            List<PaperFormat> formats) : base(vpcCore)
        {
            // Both references are stored as given. A null config is replaced in
            // InitializeComponents, but a null formats list is not checked here.
            Config = config;
            Formats = formats;

            // Component initializer.
            InitializeComponents();

            // Set control values.
            UpdateValuesBySaveConfig();

            // Set specific controls.
            SetSpecificFormatSettingControls();
        }

        /// <summary>
        /// Components initializer.
        /// </summary>
        [SuppressMessage(
            "Microsoft.Reliability",
            "CA2000:Dispose objects before losing scope",
            Justification = "It is disposing by parent")]
        private void InitializeComponents()
        {
            // The three list initializers wrap and rethrow their errors. They are caught here and
            // shown in one message box, so the constructor still goes on to
            // UpdateValuesBySaveConfig.
            try
            {
                // Creates every child control and wires its event handlers. From this point,
                // setting a selection or value fires the handlers below.
                InitializeComponent();

                DisplayName = Resources.WatermarkPictureSettingControl;
                BaseControl = this;

                // A missing configuration becomes a fresh default object, so Clone and the later
                // reads of Config never see null.
                if (Config == null)
                {
                    Config = new WatermarkPictureConfiguration();
                }

                // Create temporary config for on form use.
                TempConfig = (WatermarkPictureConfiguration)Config.Clone() ?? new WatermarkPictureConfiguration();

                // Initialize drop down lists for control ...
                InitializePictureLocationComboBox();
                // The lists are filled only after TempConfig exists. Selecting index 0 fires
                // SelectedIndexChanged, and those handlers write into TempConfig. For a moment
                // TempConfig holds the first list item, until UpdateValuesBySaveConfig selects the
                // saved value.
                InitializeWatermarkLocationsComboBox();
                InitializeAdjustPictureComboBox();
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(
                    string.Format(Resources.CommonControls_InitializeComponents, DisplayName, ex.Message));
            }
        }

        /// <summary>
        /// Initializer picture location drop down list.
        /// </summary>
        private void InitializePictureLocationComboBox()
        {
            try
            {
                // Without the core object the list stays empty. UpdateValuesBySaveConfig then has
                // nothing to match against.
                if (VPCCore == null)
                {
                    return;
                }

                // The items are description strings. The change handler turns the selected text
                // back into the enum with ToFileLocations, so the texts must match the enum
                // descriptions.
                cbPictureLocation.Items.AddRange(VPCCore.Utils.FileLocations.ToArray());

                if (cbPictureLocation.Items.Count > 0)
                {
                    // Setting the index fires ComboBoxPictureLocation_SelectedIndexChanged, which
                    // stores the first location in TempConfig.
                    cbPictureLocation.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                // The original message is folded into a new exception, with the class, method and
                // label text. InitializeComponents catches it and shows it.
                throw new Exception(
                    string.Format(
                        Resources.UnableSetValuesTo,
                        GetType().Name,
                        MethodBase.GetCurrentMethod().Name,
                        lbPictureLocation.Text,
                        ex.Message));
            }
        }

        /// <summary>
        /// Initializer watermark location drop down list.
        /// </summary>
        private void InitializeWatermarkLocationsComboBox()
        {
            try
            {
                if (VPCCore == null)
                {
                    return;
                }

                // Filled from description strings, which ComboBoxLocation_SelectedIndexChanged
                // converts back with ToWatermarkLocationTypes.
                cbLocations.Items.AddRange(VPCCore.Utils.WatermarksLocations.ToArray());

                if (cbLocations.Items.Count > 0)
                {
                    // The first selection fires the location handler, which also sets whether the
                    // specific-location panel is enabled.
                    cbLocations.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(
                    string.Format(
                        Resources.UnableSetValuesTo,
                        GetType().Name,
                        MethodBase.GetCurrentMethod().Name,
                        lbLocation.Text,
                        ex.Message));
            }
        }

        /// <summary>
        /// Initializer adjust picture drop down list.
        /// </summary>
        private void InitializeAdjustPictureComboBox()
        {
            try
            {
                if (VPCCore == null)
                {
                    return;
                }

                // Holds descriptions of the adjust-picture types, which
                // ComboBoxAdjustPicture_SelectedIndexChanged converts back with
                // ToAdjustPictureTypes.
                cbAdjustPicture.Items.AddRange(VPCCore.Utils.AdjustPictureTypesDescriptions.ToArray());

                if (cbAdjustPicture.Items.Count > 0)
                {
                    cbAdjustPicture.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(
                    string.Format(
                        Resources.UnableSetValuesTo,
                        GetType().Name,
                        MethodBase.GetCurrentMethod().Name,
                        lbAdjustPicture.Text,
                        ex.Message));
            }
        }

        #endregion

        #region Control Functions

        /// <summary>
        /// Update values by config control.
        /// </summary>
        public sealed override void UpdateValuesBySaveConfig()
        {
            // Each assignment below fires the matching change handler, so TempConfig is brought in
            // line with Config as the controls are set. Any exception stops the remaining
            // assignments and is shown in a message box.
            try
            {
                if (Config != null)
                {
                    // Selection is by description text. The item must equal the string produced by
                    // GetDescription for the saved enum value.
                    cbPictureLocation.SelectedItem = Config.FileLocation.GetDescription();
                    tbPictureFileName.Text = Config.PictureFileName;

                    // The guard covers the case where the list stayed empty because VPCCore was
                    // null.
                    if (cbLocations.Items.Count > 0)
                    {
                        cbLocations.SelectedItem = Config.LocationType.GetDescription();
                    }

                    // Fires CheckedChanged only if the value differs from the current state. That
                    // is why the constructor calls SetSpecificFormatSettingControls afterwards.
                    chbEnableSpecificFormatSettings.Checked = Config.EnableSpecificFormatSettings;

                    // Rebuilt from Formats each time. Clear drops the selection, and the formats
                    // handler ignores a null selection, so TempConfig.Format is not reset by it.
                    cbFormats.Items.Clear();
                    cbFormats.Items.AddRange(Formats.ToArray());

                    if (cbFormats.Items.Count > 0 && Config.Format != null)
                    {
                        // Matched by Id rather than by reference, because the saved Format may be
                        // a different object from the one in the list. When no Id matches,
                        // FirstOrDefault yields null.
                        cbFormats.SelectedItem = Formats.FirstOrDefault(w => w.Id == Config.Format.Id);
                    }

                    if (cbAdjustPicture.Items.Count > 0)
                    {
                        cbAdjustPicture.SelectedItem = Config.AdjustPicture.GetDescription();
                    }

                    // NumericUpDown rejects values outside its Minimum and Maximum (10000 here for
                    // X and Y, 359 for rotation) with an exception. The catch below then reports
                    // it, and the later assignments are skipped.
                    nudSpecificLocationAxisX.Value = Config.SpecificLocationAxisX;
                    nudSpecificLocationAxisY.Value = Config.SpecificLocationAxisY;
                    nudSpecificLocationRotation.Value = Config.SpecificLocationRotation;
                }
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(
                    string.Format(
                        Resources.CommonControls_UpdateValuesBySaveConfig,
                        GetType().Name,
                        MethodBase.GetCurrentMethod().Name,
                        DisplayName,
                        ex.Message));
            }
        }

        /// <summary>
        /// Rebuilds the format list from Formats while keeping the user's choice where possible.
        /// For example, if A4 was selected and the new list still has a format described as A4,
        /// that selection stays; otherwise the first entry is selected.
        /// </summary>
        private void UpdateFormatsValuesCombobox()
        {
            try
            {
                // Read before Clear, because clearing the items also clears the selection.
                var selectedFormat = cbFormats.SelectedItem as PaperFormat;

                cbFormats.Items.Clear();
                cbFormats.Items.AddRange(Formats.ToArray());

                if (cbFormats.Items.Count > 0)
                {
                    // Compared by FormatDescription, because the list may now hold new objects
                    // after the formats dialog or UpdateFormats.
                    if (selectedFormat != null && Formats.Exists(f => f.FormatDescription.Equals(selectedFormat.FormatDescription)))
                    {
                        cbFormats.SelectedItem = selectedFormat;
                    }
                    else
                    {
                        // Selecting the first entry fires ComboBoxFormats_SelectedIndexChanged, so
                        // TempConfig.Format follows the fallback.
                        cbFormats.SelectedIndex = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                // Callers catch this wrapped exception: ButtonSettingFormats_Click and
                // UpdateFormats show it in a message box.
                throw new Exception(
                    string.Format(
                        Resources.UnableSetValuesTo,
                        GetType().Name,
                        MethodBase.GetCurrentMethod().Name,
                        lbFormat.Text,
                        ex.Message));
            }
        }

        /// <summary>
        /// Get temporary config values.
        /// </summary>
        /// <returns>Temporary watermark picture config.</returns>
        public sealed override object GetValues()
        {
            try
            {
                // Returns the live TempConfig object, not a copy. Edits made after this call still
                // show in the object the caller holds.
                return TempConfig;
            }
            catch (Exception ex)
            {
                throw new Exception(
                    string.Format(
                        Resources.CommonControls_UnableGetValues,
                        DisplayName,
                        GetType().Name,
                        MethodBase.GetCurrentMethod().Name,
                        ex.Message));
            }
        }

        /// <summary>
        /// Loading control form.
        /// </summary>
        /// <param name="sender">Obj sender.</param>
        /// <param name="e">Args.</param>
        private void LoadControl(object sender, EventArgs e)
        {
            // Runs on the Load event, after construction, so the tooltips are applied once the
            // control is shown.
            try
            {
                // Set texts in ctrl.
                SetTextInControl();
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(
                    string.Format(
                        Resources.CategoryRulesSettingControl_LoadErrorControl,
                        DisplayName,
                        ex.Message));
            }
        }

        /// <summary>
        /// Set values when comboBox value has changed cbPictureLocation.
        /// </summary>
        /// <param name="sender">Obj sender.</param>
        /// <param name="e">Args.</param>
        private void ComboBoxPictureLocation_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // A null selection occurs while a list is cleared or empty. Returning keeps the
                // last stored value.
                if (cbPictureLocation.SelectedItem == null)
                {
                    return;
                }

                // Turns the description text back into the enum value that ButtonPicturePath_Click
                // switches on.
                TempConfig.FileLocation = cbPictureLocation.SelectedItem.ToString().ToFileLocations();
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(
                    string.Format(
                        Resources.ErrorDuringChangeValueOfMessage,
                        lbPictureLocation.Text,
                        ex.Message));
            }
        }

        /// <summary>
        /// Sets picture file name in temporary config when text changes.
        /// </summary>
        /// <param name="sender">Object sender.</param>
        /// <param name="e">EventArgs props.</param>
        private void TextBoxPictureFileName_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Fires for every keystroke and for text set by the browse button, so TempConfig
                // always holds the box's current text.
                TempConfig.PictureFileName = tbPictureFileName.Text;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(
                    string.Format(
                        Resources.ErrorDuringChangeValueOfMessage,
                        lbPicturePath.Text,
                        ex.Message));
            }
        }

        /// <summary>
        /// Opens dialog for selecting the picture file.
        /// </summary>
        /// <param name="sender">Object sender.</param>
        /// <param name="e">EventArgs props.</param>
        private void ButtonPicturePath_Click(object sender, EventArgs e)
        {
            try
            {
                // The browse action depends on the picture location currently chosen in
                // TempConfig, not the saved one.
                switch (TempConfig.FileLocation)
                {
                    case FileLocations.Local:
                        {
                            // The current text is passed in so the dialog can open in that file's
                            // folder. On cancel the same text comes back, so the box is unchanged.
                            tbPictureFileName.Text = SelectFileInLocalFolder(tbPictureFileName.Text);
                            break;
                        }
                    case FileLocations.Vault:
                        {
                            // Returns an empty string, which clears the text box and, through
                            // TextChanged, the stored file name.
                            tbPictureFileName.Text = SelectFileInVaultFolder();
                            break;
                        }

                    // NA and any other value have no browse action. The thrown exception is shown
                    // by the catch below.
                    case FileLocations.NA:
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox($".\r\n{ex.Message}");
            }
        }

        /// <summary>
        /// Set values when comboBox value has changed cbLocations.
        /// </summary>
        /// <param name="sender">Obj sender.</param>
        /// <param name="e">Args.</param>
        private void ComboBoxLocation_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbLocations.SelectedItem == null)
                {
                    return;
                }

                // Stores the chosen position before SetSpecificLocationControls reads it from
                // TempConfig.
                TempConfig.LocationType = cbLocations.SelectedItem.ToString().ToWatermarkLocationTypes();

                // Enables the X, Y and rotation fields only when the specific-location type is
                // chosen.
                SetSpecificLocationControls();
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(
                    string.Format(
                        Resources.ErrorDuringChangeValueOfMessage,
                        lbLocation.Text,
                        ex.Message));
            }
        }

        /// <summary>
        /// Set values when when value has changed numericUpDownSpecificLocationAxisX.
        /// </summary>
        /// <param name="sender">Obj sender.</param>
        /// <param name="e">Args.</param>
        private void NumericUpDownSpecificLocationAxisX_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The decimal value is cast to int, so any fractional part is dropped.
                TempConfig.SpecificLocationAxisX = (int)nudSpecificLocationAxisX.Value;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(
                    string.Format(
                        Resources.ErrorDuringChangeValueOfMessage,
                        lbSpecificLocationAxisX.Text,
                        ex.Message));
            }
        }

        /// <summary>
        /// Set values when when value has changed numericUpDownSpecificLocationAxisY.
        /// </summary>
        /// <param name="sender">Obj sender.</param>
        /// <param name="e">Args.</param>
        private void NumericUpDownSpecificLocationAxisY_ValueChanged(
            object sender,
            EventArgs e)
        {
            try
            {
                // Same int cast as the X axis. Y is limited to 0–10000 by the designer Maximum.
                TempConfig.SpecificLocationAxisY = (int)nudSpecificLocationAxisY.Value;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(
                    string.Format(
                        Resources.ErrorDuringChangeValueOfMessage,
                        lbSpecificLocationAxisY.Text,
                        ex.Message));
            }
        }

        /// <summary>
        /// Set values when when value has changed numericUpDownSpecificLocationRotation.
        /// </summary>
        /// <param name="sender">Obj sender.</param>
        /// <param name="e">Args.</param>
        private void NumericUpDownSpecificLocationRotation_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Stored as an int. The designer Maximum limits rotation to 359.
                TempConfig.SpecificLocationRotation = (int)nudSpecificLocationRotation.Value;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(
                    string.Format(
                        Resources.ErrorDuringChangeValueOfMessage,
                        lbSpecificLocationRotation.Text,
                        ex.Message));
            }
        }

        /// <summary>
        /// Set values when when state has changed checkBoxEnableSpecificFormatSettings.
        /// </summary>
        /// <param name="sender">Obj sender.</param>
        /// <param name="e">Args.</param>
        private void CheckBoxEnableSpecificFormatSettings_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Saves the flag first, then enables or disables the format list and the formats
                // button to match.
                TempConfig.EnableSpecificFormatSettings = chbEnableSpecificFormatSettings.Checked;

                SetSpecificFormatSettingControls();
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(
                    string.Format(
                        Resources.ErrorDuringChangeValueForEnableDisableSpecificFormatSettings,
                        ex.Message));
            }
        }

        /// <summary>
        /// Set values when comboBox SelectedIndexChanged.
        /// </summary>
        /// <param name="sender">Object sender.</param>
        /// <param name="e">EventArgs args.</param>
        private void ComboBoxFormats_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Null selection, as during Clear in the format refresh, leaves TempConfig.Format
                // unchanged.
                if (cbFormats.SelectedItem != null)
                {
                    if (cbFormats.SelectedItem is PaperFormat format)
                    {
                        // Stores the PaperFormat object itself, so TempConfig refers to an entry
                        // of the current Formats list.
                        TempConfig.Format = format;
                    }
                }
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(
                    string.Format(
                        Resources.ErrorDuringChangeValueOfMessage,
                        lbFormat.Text,
                        ex.Message));
            }
        }

        /// <summary>
        ///  Set values when setting format button click.
        /// </summary>
        /// <param name="sender">Object sender.</param>
        /// <param name="e">EventArgs args.</param>
        private void ButtonSettingFormats_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog works on the current Formats list, and the result is read back from the control
                // only after OK.
                var settingFormatControl = new SettingFormatControls(VPCCore, Formats)
                {
                    Dock = DockStyle.Fill
                };

                // The standard form hosts the formats control and is disposed when the using block
                // ends. The nested control is passed to it to display.
                using (var f = new StandardForm(VPCCore, settingFormatControl, false))
                {
                    f.FormIcon = IconManager.Configuration;

                    if (f.ShowDialog() == DialogResult.OK)
                    {
                        // The whole list is replaced with the dialog's result, and only when the
                        // user confirms with OK.
                        Formats = settingFormatControl.GetValues() as List<PaperFormat>;

                        // Rebuilds the drop-down from the new list and keeps the previous
                        // selection if its description still exists.
                        UpdateFormatsValuesCombobox();

                        // The new list is passed as the sender so subscribers can receive it.
                        // Nothing is raised when the dialog is cancelled.
                        FormatsChanged?.Invoke(Formats, e);
                    }
                }
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(
                    string.Format(
                        Resources.ErrorDuringSetPaperFormats,
                        ex.Message));
            }
        }

        /// <summary>
        /// Stores the chosen adjust mode. A null selection during list changes is ignored so the
        /// last value stays.
        /// </summary>
        private void ComboBoxAdjustPicture_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbAdjustPicture.SelectedItem == null)
                {
                    return;
                }

                // Converts the description text back to the enum with ToAdjustPictureTypes.
                TempConfig.AdjustPicture = cbAdjustPicture.SelectedItem.ToString().ToAdjustPictureTypes();
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(
                    string.Format(
                        Resources.ErrorDuringChangeValueOfMessage,
                        lbAdjustPicture.Text,
                        ex.Message));
            }
        }

        /// <summary>
        /// Sets text in control.
        /// </summary>
        private void SetTextInControl()
        {
            try
            {
                // VPCCore is used without a null check here. Any error is wrapped and then shown
                // by LoadControl.
                VPCCore.ToolTips.SetToolTip(
                    cbPictureLocation,
                    Resources.ImageLocationLocalVaultThatWillBeUsedAsAWatermark);
                VPCCore.ToolTips.SetToolTip(
                    tbPictureFileName,
                    Resources.PathToImageFileToBeUsedAsWatermark);
                VPCCore.ToolTips.SetToolTip(
                    btnPicturePath,
                    Resources.DisplaysADialogForTheImageFilePathToBeUsedAsWatermark);
                VPCCore.ToolTips.SetToolTip(
                    cbLocations,
                    Resources.WatermarkPositionOnDocumentPage);
                VPCCore.ToolTips.SetToolTip(
                    chbEnableSpecificFormatSettings,
                    Resources.IfTheWatermarkOptionIsCheckedItWillOnlyBeWrittenForTheSelectedPageFormat);
                VPCCore.ToolTips.SetToolTip(
                    cbFormats,
                    Resources.ThePageFormatForWhichTheWatermarkIsWritten);
                VPCCore.ToolTips.SetToolTip(
                    btnSettingFormats,
                    Resources.DisplaysADialogForEditingDrawingFormats);
            }
            catch (Exception ex)
            {
                // The wrapped message carries the class, method and display name. LoadControl
                // catches it and shows it.
                throw new Exception(
                    string.Format(
                        Resources.ErrorWhileSettingTextsInThe,
                        GetType().Name,
                        MethodBase.GetCurrentMethod().Name,
                        DisplayName,
                        ex.Message));
            }
        }

        /// <summary>
        /// Validate control values.
        /// </summary>
        /// <returns>If true - pass validate.</returns>
        public sealed override bool ValidateValues()
        {
            // No checks are made; the control always reports its values as valid.
            try
            {
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(
                    string.Format(
                        Resources.CommonControls_UnableValidateValues,
                        GetType().Name,
                        MethodBase.GetCurrentMethod().Name,
                        DisplayName,
                        ex.Message));
            }
        }

        /// <summary>
        /// Selects a file from the local folder.
        /// </summary>
        /// <param name="initialFileName">First file name.</param>
        /// <returns>File name.</returns>
        private string SelectFileInLocalFolder(string initialFileName = "")
        {
            try
            {
                // Stays empty only if the dialog returns OK without a file name. Every other path
                // returns either the chosen file or the initial name.
                var returnFileName = string.Empty;

                using (var openFileDialog = new OpenFileDialog())
                {
                    openFileDialog.Title = Resources.SelectWatermarkPicture;
                    // Offers PNG, JPG and BMP filters plus an all-files option, in that order. The
                    // first entry is the default.
                    openFileDialog.Filter = "PNG files (*.png)|*.png|JPG files (*.jpg)|*.jpg|BMP files (*.bmp)|*.bmp|All files (*.*)|*.*";

                    // The starting folder is used only when it exists. For an input like
                    // D:\pics\mark.png, the dialog opens in D:\pics with default extension .png. A
                    // name without a folder part, or a missing folder, falls back to the dialog's
                    // own default.
                    if (!string.IsNullOrWhiteSpace(initialFileName)
                        && Directory.Exists(Path.GetDirectoryName(initialFileName)))
                    {
                        openFileDialog.InitialDirectory = Path.GetDirectoryName(initialFileName);
                        openFileDialog.DefaultExt = Path.GetExtension(initialFileName);
                    }

                    if (openFileDialog.ShowDialog() != DialogResult.OK)
                    {
                        // Cancelling returns the initial name, so the caller can write it straight
                        // back to the text box without losing the previous value.
                        return initialFileName;
                    }

                    returnFileName = openFileDialog.FileName;
                }

                return returnFileName;
            }
            catch (Exception ex)
            {
                throw new Exception(
                    string.Format(
                        Resources.UnableSelectFileInLocalFolder,
                        GetType().Name,
                        MethodBase.GetCurrentMethod().Name,
                        DisplayName,
                        ex.Message));
            }
        }

        /// <summary>
        /// Selects a file from a vault folder.
        /// </summary>
        /// <returns>File name.</returns>
        private string SelectFileInVaultFolder()
        {
            try
            {
                // No vault browsing is done. The user sees an information message and the empty
                // string is returned.
                var filePath = string.Empty;

                Messages.ShowInfoMessageBox(Resources.OpenFileInVaultDialog);

                return filePath;
            }
            catch (Exception ex)
            {
                throw new Exception(
                    string.Format(
                        Resources.UnableSelectFileInVaultFolder,
                        GetType().Name,
                        MethodBase.GetCurrentMethod().Name,
                        DisplayName,
                        ex.Message));
            }
        }

        /// <summary>
        /// Set values for Format controls.
        /// </summary>
        /// <param name="formats">Formats.</param>
        public void UpdateFormats(List<PaperFormat> formats)
        {
            try
            {
                // Lets another part of the program push a changed format list in. Unlike the
                // formats dialog, this path does not raise FormatsChanged.
                Formats = formats;

                UpdateFormatsValuesCombobox();
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(ex.Message);
            }
        }

        /// <summary>
        /// Set controls when specific format configuration is enabled.
        /// </summary>
        private void SetSpecificFormatSettingControls()
        {
            // The format list and the formats-editing button follow the checkbox state. Both are
            // disabled when the watermark is not tied to one format.
            cbFormats.Enabled = chbEnableSpecificFormatSettings.Checked;
            btnSettingFormats.Enabled = chbEnableSpecificFormatSettings.Checked;
        }

        /// <summary>
        /// Set controls when specific location is selected.
        /// </summary>
        private void SetSpecificLocationControls()
        {
            // Reads TempConfig rather than the combo box, so it must be called after the location
            // type was stored.
            tlpSpecificLocation.Enabled = TempConfig.LocationType == WatermarkLocationTypes.SpecificLocation;
        }

        #endregion

        #region Events

        /// <summary>
        /// Occurs when formats changed.
        /// </summary>
        public event FormatsChangedEventHandler FormatsChanged;

        /// <summary>
        /// Handles the formats change.
        /// </summary>
        /// <param name="sender">Objects - sender.</param>
        /// <param name="e">EventArgs - e.</param>
        public delegate void FormatsChangedEventHandler(object sender, EventArgs e);

        #endregion

        #region Component Designer

        /// <summary>
        /// Container for components that need disposing, released in Dispose. The designer creates
        /// no components that use it, so it can stay null.
        /// </summary>
        private IContainer components = null;
        private TableLayoutPanel tlpMain;
        private GroupBox gbLocation;
        private ComboBox cbLocations;
        private Label lbLocation;
        private GroupBox gbPictureLocation;
        private Label lbPicturePath;
        private ComboBox cbPictureLocation;
        private Label lbPictureLocation;
        private Button btnPicturePath;
        private TextBox tbPictureFileName;
        private GroupBox gbFormat;
        private Button btnSettingFormats;
        private ComboBox cbFormats;
        private Label lbFormat;
        private GroupBox gbAdjust;
        private ComboBox cbAdjustPicture;
        private Label lbAdjustPicture;
        private CheckBox chbEnableSpecificFormatSettings;
        private Label label1;
        /// <summary>
        /// Holds the X, Y and rotation labels and inputs. The whole panel is enabled or disabled as
        /// one by SetSpecificLocationControls.
        /// </summary>
        private TableLayoutPanel tlpSpecificLocation;
        private Label lbSpecificLocationAxisX;
        private Label lbSpecificLocationAxisY;
        private Label lbSpecificLocationRotation;
        private NumericUpDown nudSpecificLocationAxisX;
        private NumericUpDown nudSpecificLocationAxisY;
        private NumericUpDown nudSpecificLocationRotation;

        ///<inheritdoc />
        protected override void Dispose(bool disposing)
        {
            // Disposes the components container only when called from Dispose and not from a
            // finalizer, then lets the base class release the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree with four group boxes stacked in tlpMain rows 0 to 3: picture
        /// location, watermark location, format and adjust. Texts and layout come from the resource
        /// file. Each input's change event is wired to its handler here, so the handlers run for
        /// every value set afterwards, including those made during construction.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(WatermarkPictureSettingControl));
            this.tlpMain = new TableLayoutPanel();
            this.gbFormat = new GroupBox();
            this.label1 = new Label();
            this.chbEnableSpecificFormatSettings = new CheckBox();
            this.btnSettingFormats = new Button();
            this.cbFormats = new ComboBox();
            this.lbFormat = new Label();
            this.gbLocation = new GroupBox();
            this.tlpSpecificLocation = new TableLayoutPanel();
            this.lbSpecificLocationAxisX = new Label();
            this.lbSpecificLocationAxisY = new Label();
            this.lbSpecificLocationRotation = new Label();
            this.nudSpecificLocationAxisX = new NumericUpDown();
            this.nudSpecificLocationAxisY = new NumericUpDown();
            this.nudSpecificLocationRotation = new NumericUpDown();
            this.cbLocations = new ComboBox();
            this.lbLocation = new Label();
            this.gbPictureLocation = new GroupBox();
            this.tbPictureFileName = new TextBox();
            this.lbPicturePath = new Label();
            this.cbPictureLocation = new ComboBox();
            this.lbPictureLocation = new Label();
            this.btnPicturePath = new Button();
            this.gbAdjust = new GroupBox();
            this.cbAdjustPicture = new ComboBox();
            this.lbAdjustPicture = new Label();
            this.tlpMain.SuspendLayout();
            this.gbFormat.SuspendLayout();
            this.gbLocation.SuspendLayout();
            this.tlpSpecificLocation.SuspendLayout();
            ((ISupportInitialize)(this.nudSpecificLocationAxisX)).BeginInit();
            ((ISupportInitialize)(this.nudSpecificLocationAxisY)).BeginInit();
            ((ISupportInitialize)(this.nudSpecificLocationRotation)).BeginInit();
            this.gbPictureLocation.SuspendLayout();
            this.gbAdjust.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            resources.ApplyResources(this.tlpMain, "tlpMain");
            this.tlpMain.Controls.Add(this.gbFormat, 0, 2);
            this.tlpMain.Controls.Add(this.gbLocation, 0, 1);
            this.tlpMain.Controls.Add(this.gbPictureLocation, 0, 0);
            this.tlpMain.Controls.Add(this.gbAdjust, 0, 3);
            this.tlpMain.Name = "tlpMain";
            // 
            // gbFormat
            // 
            resources.ApplyResources(this.gbFormat, "gbFormat");
            this.gbFormat.Controls.Add(this.label1);
            this.gbFormat.Controls.Add(this.chbEnableSpecificFormatSettings);
            this.gbFormat.Controls.Add(this.btnSettingFormats);
            this.gbFormat.Controls.Add(this.cbFormats);
            this.gbFormat.Controls.Add(this.lbFormat);
            this.gbFormat.Name = "gbFormat";
            this.gbFormat.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // chbEnableSpecificFormatSettings
            // 
            resources.ApplyResources(this.chbEnableSpecificFormatSettings, "chbEnableSpecificFormatSettings");
            this.chbEnableSpecificFormatSettings.Name = "chbEnableSpecificFormatSettings";
            this.chbEnableSpecificFormatSettings.UseVisualStyleBackColor = true;
            this.chbEnableSpecificFormatSettings.CheckedChanged += new EventHandler(this.CheckBoxEnableSpecificFormatSettings_CheckedChanged);
            // 
            // btnSettingFormats
            // 
            resources.ApplyResources(this.btnSettingFormats, "btnSettingFormats");
            this.btnSettingFormats.Name = "btnSettingFormats";
            this.btnSettingFormats.UseVisualStyleBackColor = true;
            this.btnSettingFormats.Click += new EventHandler(this.ButtonSettingFormats_Click);
            // 
            // cbFormats
            // 
            resources.ApplyResources(this.cbFormats, "cbFormats");
            this.cbFormats.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbFormats.FormattingEnabled = true;
            this.cbFormats.Name = "cbFormats";
            this.cbFormats.SelectedIndexChanged += new EventHandler(this.ComboBoxFormats_SelectedIndexChanged);
            // 
            // lbFormat
            // 
            resources.ApplyResources(this.lbFormat, "lbFormat");
            this.lbFormat.Name = "lbFormat";
            // 
            // gbLocation
            // 
            resources.ApplyResources(this.gbLocation, "gbLocation");
            this.gbLocation.Controls.Add(this.tlpSpecificLocation);
            this.gbLocation.Controls.Add(this.cbLocations);
            this.gbLocation.Controls.Add(this.lbLocation);
            this.gbLocation.Name = "gbLocation";
            this.gbLocation.TabStop = false;
            // 
            // tlpSpecificLocation
            // 
            resources.ApplyResources(this.tlpSpecificLocation, "tlpSpecificLocation");
            this.tlpSpecificLocation.Controls.Add(this.lbSpecificLocationAxisX, 0, 0);
            this.tlpSpecificLocation.Controls.Add(this.lbSpecificLocationAxisY, 1, 0);
            this.tlpSpecificLocation.Controls.Add(this.lbSpecificLocationRotation, 2, 0);
            this.tlpSpecificLocation.Controls.Add(this.nudSpecificLocationAxisX, 0, 1);
            this.tlpSpecificLocation.Controls.Add(this.nudSpecificLocationAxisY, 1, 1);
            this.tlpSpecificLocation.Controls.Add(this.nudSpecificLocationRotation, 2, 1);
            this.tlpSpecificLocation.Name = "tlpSpecificLocation";
            // 
            // lbSpecificLocationAxisX
            // 
            resources.ApplyResources(this.lbSpecificLocationAxisX, "lbSpecificLocationAxisX");
            this.lbSpecificLocationAxisX.Name = "lbSpecificLocationAxisX";
            // 
            // lbSpecificLocationAxisY
            // 
            resources.ApplyResources(this.lbSpecificLocationAxisY, "lbSpecificLocationAxisY");
            this.lbSpecificLocationAxisY.Name = "lbSpecificLocationAxisY";
            // 
            // lbSpecificLocationRotation
            // 
            resources.ApplyResources(this.lbSpecificLocationRotation, "lbSpecificLocationRotation");
            this.lbSpecificLocationRotation.Name = "lbSpecificLocationRotation";
            // 
            // nudSpecificLocationAxisX
            // 
            resources.ApplyResources(this.nudSpecificLocationAxisX, "nudSpecificLocationAxisX");
            this.nudSpecificLocationAxisX.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nudSpecificLocationAxisX.Name = "nudSpecificLocationAxisX";
            this.nudSpecificLocationAxisX.ValueChanged += new EventHandler(this.NumericUpDownSpecificLocationAxisX_ValueChanged);
            // 
            // nudSpecificLocationAxisY
            // 
            resources.ApplyResources(this.nudSpecificLocationAxisY, "nudSpecificLocationAxisY");
            this.nudSpecificLocationAxisY.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nudSpecificLocationAxisY.Name = "nudSpecificLocationAxisY";
            this.nudSpecificLocationAxisY.ValueChanged += new EventHandler(this.NumericUpDownSpecificLocationAxisY_ValueChanged);
            // 
            // nudSpecificLocationRotation
            // 
            resources.ApplyResources(this.nudSpecificLocationRotation, "nudSpecificLocationRotation");
            this.nudSpecificLocationRotation.Maximum = new decimal(new int[] {
            359,
            0,
            0,
            0});
            this.nudSpecificLocationRotation.Name = "nudSpecificLocationRotation";
            this.nudSpecificLocationRotation.ValueChanged += new EventHandler(this.NumericUpDownSpecificLocationRotation_ValueChanged);
            // 
            // cbLocations
            // 
            resources.ApplyResources(this.cbLocations, "cbLocations");
            this.cbLocations.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbLocations.FormattingEnabled = true;
            this.cbLocations.Name = "cbLocations";
            this.cbLocations.SelectedIndexChanged += new EventHandler(this.ComboBoxLocation_SelectedIndexChanged);
            // 
            // lbLocation
            // 
            resources.ApplyResources(this.lbLocation, "lbLocation");
            this.lbLocation.Name = "lbLocation";
            // 
            // gbPictureLocation
            // 
            resources.ApplyResources(this.gbPictureLocation, "gbPictureLocation");
            this.gbPictureLocation.Controls.Add(this.tbPictureFileName);
            this.gbPictureLocation.Controls.Add(this.lbPicturePath);
            this.gbPictureLocation.Controls.Add(this.cbPictureLocation);
            this.gbPictureLocation.Controls.Add(this.lbPictureLocation);
            this.gbPictureLocation.Controls.Add(this.btnPicturePath);
            this.gbPictureLocation.Name = "gbPictureLocation";
            this.gbPictureLocation.TabStop = false;
            // 
            // tbPictureFileName
            // 
            resources.ApplyResources(this.tbPictureFileName, "tbPictureFileName");
            this.tbPictureFileName.Name = "tbPictureFileName";
            this.tbPictureFileName.TextChanged += new EventHandler(this.TextBoxPictureFileName_TextChanged);
            // 
            // lbPicturePath
            // 
            resources.ApplyResources(this.lbPicturePath, "lbPicturePath");
            this.lbPicturePath.Name = "lbPicturePath";
            // 
            // cbPictureLocation
            // 
            resources.ApplyResources(this.cbPictureLocation, "cbPictureLocation");
            this.cbPictureLocation.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbPictureLocation.FormattingEnabled = true;
            this.cbPictureLocation.Name = "cbPictureLocation";
            this.cbPictureLocation.SelectedIndexChanged += new EventHandler(this.ComboBoxPictureLocation_SelectedIndexChanged);
            // 
            // lbPictureLocation
            // 
            resources.ApplyResources(this.lbPictureLocation, "lbPictureLocation");
            this.lbPictureLocation.Name = "lbPictureLocation";
            // 
            // btnPicturePath
            // 
            resources.ApplyResources(this.btnPicturePath, "btnPicturePath");
            this.btnPicturePath.Name = "btnPicturePath";
            this.btnPicturePath.UseVisualStyleBackColor = true;
            this.btnPicturePath.Click += new EventHandler(this.ButtonPicturePath_Click);
            // 
            // gbAdjust
            // 
            resources.ApplyResources(this.gbAdjust, "gbAdjust");
            this.gbAdjust.Controls.Add(this.cbAdjustPicture);
            this.gbAdjust.Controls.Add(this.lbAdjustPicture);
            this.gbAdjust.Name = "gbAdjust";
            this.gbAdjust.TabStop = false;
            // 
            // cbAdjustPicture
            // 
            resources.ApplyResources(this.cbAdjustPicture, "cbAdjustPicture");
            this.cbAdjustPicture.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbAdjustPicture.FormattingEnabled = true;
            this.cbAdjustPicture.Name = "cbAdjustPicture";
            this.cbAdjustPicture.SelectedIndexChanged += new EventHandler(this.ComboBoxAdjustPicture_SelectedIndexChanged);
            // 
            // lbAdjustPicture
            // 
            resources.ApplyResources(this.lbAdjustPicture, "lbAdjustPicture");
            this.lbAdjustPicture.Name = "lbAdjustPicture";
            // 
            // WatermarkPictureSettingControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(this.tlpMain);
            this.Name = "WatermarkPictureSettingControl";
            this.Load += new EventHandler(this.LoadControl);
            this.tlpMain.ResumeLayout(false);
            this.gbFormat.ResumeLayout(false);
            this.gbFormat.PerformLayout();
            this.gbLocation.ResumeLayout(false);
            this.gbLocation.PerformLayout();
            this.tlpSpecificLocation.ResumeLayout(false);
            this.tlpSpecificLocation.PerformLayout();
            ((ISupportInitialize)(this.nudSpecificLocationAxisX)).EndInit();
            ((ISupportInitialize)(this.nudSpecificLocationAxisY)).EndInit();
            ((ISupportInitialize)(this.nudSpecificLocationRotation)).EndInit();
            this.gbPictureLocation.ResumeLayout(false);
            this.gbPictureLocation.PerformLayout();
            this.gbAdjust.ResumeLayout(false);
            this.gbAdjust.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
