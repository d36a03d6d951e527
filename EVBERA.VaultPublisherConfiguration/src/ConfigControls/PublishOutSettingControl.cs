/*
 * Edits a publication output setting, a root folder and a folder structure, through a root text
 * box, a folder dialog button and a structure combo box. Edits land in TempConfig, which is a
 * clone of the passed configuration when it is a PublishingOutSettingConfiguration and a new
 * default one otherwise. The constructor fills the combo with sorted structure names, selects
 * FlatList, and then loads the saved root path and structure into the controls. Text, dialog and
 * combo events write back into TempConfig, which GetValues returns and ValidateValues checks.
 */
using System;
using System.Windows.Forms;
using static EVBERA.VaultPublisherConfiguration.Logger;
using System.Reflection;
using EVBERA.VaultPublisherConfiguration.Enums;
using System.Collections.Generic;
using EVBERA.FilePathBuilder;
using System.Linq;
using EVBERA.VaultPublisherConfiguration.Properties;
using EVBERA.VaultPublisherConfiguration.Interfaces;
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using System.IO;

namespace EVBERA.VaultPublisherConfiguration.ConfigControls
{
    public partial class PublishOutSettingControl : BaseConfigControl
    {
        #region Constructors

        /// <summary>
        /// The order matters: Config must be set before InitializeComponents clones it, and
        /// UpdateValuesBySaveConfig runs last so the saved structure replaces the FlatList default
        /// chosen while the combo is filled.
        /// </summary>
        public PublishOutSettingControl(PublisherConfigurationCore vpcCore, ITargetPublicationConfiguration config)
            : base(vpcCore)
        {
            Config = config;
            InitializeComponents();
            UpdateValuesBySaveConfig();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Errors are reported in a message box and not rethrown, so the constructor still goes on
        /// to UpdateValuesBySaveConfig.
        /// </summary>
        private void InitializeComponents()
        {
            try
            {
                InitializeComponent();
                DisplayName = Resources.PublishOutSettingControl_DisplayName;
                BaseControl = this;

                // A null Config or one of another type gets a new default
                // PublishingOutSettingConfiguration, so the event handlers have an object to write
                // into.
                if (Config != null && Config is PublishingOutSettingConfiguration setting)
                    TempConfig = (PublishingOutSettingConfiguration)setting.Clone();
                else
                    TempConfig = new PublishingOutSettingConfiguration();

                SetPathModeCombobox();
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Resources.CommonControls_InitializeComponents, DisplayName, ex.Message), string.Empty, MessageBoxButtons.OK);
            }
        }

        private void SetPathModeCombobox()
        {
            try
            {
                // The combo items are plain name strings, so selection, Contains and
                // ToTargetStructureByName all work on display names rather than enum values.
                PathModes = GetPathModeValues();
                cbPathModeSetting.Items.AddRange(PathModes.ToArray());
                if (cbPathModeSetting.Items.Count > 0)
                {
                    // This selection fires SelectedIndexChanged and sets the copy's
                    // FolderStructure to FlatList. The saved structure is restored later by
                    // UpdateValuesBySaveConfig.
                    cbPathModeSetting.SelectedItem = TargetStructure.FlatList.ToTargetStructureName();
                }
            }
            catch (Exception ex)
            {
                // The failure is wrapped with the type and method name, and InitializeComponents
                // catches it and shows it.
                throw new Exception(string.Format(Resources.PublishOutSettingControl_UnableSetPathStructuresCombobox,
                    GetType().Name, MethodInfo.GetCurrentMethod().Name, ex.Message));
            }
        }

        /// <summary>
        /// Builds one display name per TargetStructure value and sorts the list by the default
        /// string comparer, so the combo order follows the names, not the enum order.
        /// </summary>
        private List<string> GetPathModeValues()
        {
            try
            {
                var structures = new List<string>();

                foreach (var structure in Enum.GetValues(typeof(TargetStructure)))
                {
                    structures.Add(((TargetStructure)structure).ToTargetStructureName());
                }

                structures = structures.OrderBy(t => t).ToList();

                return structures;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.PublishOutSettingControl_UnableGetPathStructures,
                    GetType().Name, MethodInfo.GetCurrentMethod().Name, ex.Message));
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Setting tbRoot.Text raises TextChanged, which stores the trimmed text in TempConfig. A
        /// Config of another type leaves the controls and the copy unchanged.
        /// </summary>
        public sealed override void UpdateValuesBySaveConfig()
        {
            try
            {
                if (Config != null)
                {
                    if (Config is PublishingOutSettingConfiguration publishingConfig)
                    {
                        tbRoot.Text = publishingConfig.RootPath;

                        // A saved structure whose name is not listed keeps the FlatList
                        // default.
                        if (cbPathModeSetting != null && cbPathModeSetting.Items.Count > 0 &&
                            cbPathModeSetting.Items.Contains(publishingConfig.FolderStructure.ToTargetStructureName()))
                        {
                            // This selection raises SelectedIndexChanged, which turns the name
                            // back into a TargetStructure on TempConfig.
                            cbPathModeSetting.SelectedItem = publishingConfig.FolderStructure.ToTargetStructureName();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Resources.CommonControls_UpdateValuesBySaveConfig,
                        GetType().Name, MethodInfo.GetCurrentMethod().Name, DisplayName, ex.Message), string.Empty, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Returns the same TempConfig instance that the event handlers edit, not a snapshot, so
        /// later edits in the control still reach the returned object.
        /// </summary>
        public sealed override object GetValues()
        {
            try
            {
                return TempConfig;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.CommonControls_UnableGetValues,
                    DisplayName, GetType().Name, MethodInfo.GetCurrentMethod().Name, ex.Message));
            }
        }

        #endregion

        #region Events

        private void LoadControl(object sender, EventArgs e)
        {
            try
            {
                SetTextInControl();
            }
            catch (Exception ex)
            {
                // Load errors use DisplayName both in the message text and as the message box
                // caption.
                Messages.ShowErrorMessageBox(string.Format(Resources.LoadErrorOfControl, DisplayName, ex.Message),
                    DisplayName, MessageBoxButtons.OK);
            }
        }

        private void ButtonRootPath_Click(object sender, EventArgs e)
        {
            try
            {
                using (var folderBrowserDialog = new FolderBrowserDialog())
                {
                    // The dialog starts at the current root only when that names an existing
                    // folder. Otherwise the dialog keeps its own default start location.
                    if (!string.IsNullOrWhiteSpace(TempConfig.RootPath) &&
                        Directory.Exists(TempConfig.RootPath))
                    {
                        folderBrowserDialog.SelectedPath = TempConfig.RootPath;
                    }

                    if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                    {
                        // Assigning tbRoot.Text on the next line raises TextChanged, which stores
                        // the same path again in trimmed form.
                        TempConfig.RootPath = folderBrowserDialog.SelectedPath;
                        tbRoot.Text = folderBrowserDialog.SelectedPath;
                    }
                }
            }
            catch (Exception ex) 
            {
                Messages.ShowErrorMessageBox(string.Format(Resources.PublishOutSettingControl_UnableSetRootPath,
                        ex.Message), string.Empty, MessageBoxButtons.OK);
            }
        }

        private void TextBoxRoot_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Trimming stores "  D:\Out " as "D:\Out", while the text box itself keeps the
                // spaces.
                TempConfig.RootPath = tbRoot.Text.Trim();
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Resources.PublishOutSettingControl_ErrorDuringChangeValueOfRootPath,
                        ex.Message), string.Empty, MessageBoxButtons.OK);
            }
        }

        private void ComboBoxPathModeSetting_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // When nothing is selected, FolderStructure keeps its previous value.
                if (cbPathModeSetting.SelectedItem == null)
                    return;

                TempConfig.FolderStructure = cbPathModeSetting.SelectedItem.ToString().ToTargetStructureByName();
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Resources.PublishOutSettingControl_ErrorDuringChangeValueOfFolderStructure,
                        ex.Message), string.Empty, MessageBoxButtons.OK);
            }
        }

        #endregion

        #region Private Methods

        private void SetTextInControl()
        {
            
        }

        #endregion

        #region Validation

        public sealed override bool ValidateValues()
        {
            try
            {
                // Cleared on every call so that only findings from this run are counted.
                ResultItems.Clear();

                // An empty or whitespace-only root path adds an Error item. No other field is
                // checked.
                if (string.IsNullOrWhiteSpace(TempConfig.RootPath))
                {
                    ResultItems.Add(new ResultItem(string.Format(Resources.ConfigurationLabel, DisplayName),
                        Resources.PublicationPathIsNotDefined, Enums.Results.Error, null));
                }

                // Returns true only when no collected item has a Result whose integer value is
                // above zero.
                return (!ResultItems.Exists(ri => (int)ri.Result > 0));
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.CommonControls_UnableValidateValues,
                    GetType().Name, MethodInfo.GetCurrentMethod().Name, DisplayName, ex.Message));
            }
        }

        #endregion

        #region Properities

        /// <summary>
        /// The configuration passed to the constructor. It is read when the control loads saved
        /// values and is never written by this control.
        /// </summary>
        private ITargetPublicationConfiguration Config { get; set; }

        /// <summary>
        /// The working copy that every handler, GetValues and ValidateValues share.
        /// </summary>
        private PublishingOutSettingConfiguration TempConfig { get; set; }

        /// <summary>
        /// False while TempConfig is null; otherwise it reports the working copy's flag.
        /// </summary>
        internal bool TempUseParameterTargetFileName => TempConfig != null && TempConfig.UseParameterTargetFileName;

        /// <summary>
        /// Holds the sorted structure names that were added to the combo.
        /// </summary>
        private List<string> PathModes { get; set; }

        #endregion
    }
}
