/*
 * Backs the general settings page, which covers the logging level and folder, the UI language, and
 * switching between single-site and multi-site configuration. The constructor stores the supplied
 * GeneralConfiguration, builds and fills the controls, then copies the saved values into them.
 * Every edit goes into TempConfig, a clone, while Config keeps the values as they were loaded;
 * GetValues hands back TempConfig. The combo boxes hold display names or enum values, and each
 * handler turns the selection back into a value on TempConfig. The switch buttons search up the
 * parent chain for the hosting ConfigForm and hand the change to PublisherConfigurationCore.
 */
namespace EVBERA.VaultPublisherConfiguration.ConfigControls
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Windows.Forms;

    using EVBERA.VaultPublisherConfiguration.CentralConfig;
    using EVBERA.VaultPublisherConfiguration.Enums;
    using EVBERA.VaultPublisherConfiguration.Forms;

    using static Ixsato.EVVETIA.Common4VLT.CSConfig.Manager;

    using Properties = EVBERA.VaultPublisherConfiguration.Properties;

    /// <summary>
    /// Defines the <see cref="GeneralConfigControl" />.
    /// </summary>
    public partial class GeneralConfigControl : BaseConfigControl
    {
        /// <summary>
        /// Gets or sets the LoggingLevels.
        /// </summary>
        private List<TraceLevel> LoggingLevels { get; set; } = null;

        /// <summary>
        /// Gets or sets the Config.
        /// </summary>
        private GeneralConfiguration Config { get; set; } = null;

        /// <summary>
        /// Gets or sets the TempConfig.
        /// </summary>
        private GeneralConfiguration TempConfig { get; set; }

        /// <summary>
        /// Gets or sets the ConfigurationType.
        /// </summary>
        public Enums.ConfigTypes ConfigurationType { get; private set; }

        /// <summary>
        /// Gets or sets a value indicating whether ShowWarningWhenChangingLanguage.
        /// </summary>
        private bool ShowWarningWhenChangingLanguage { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="GeneralConfigControl"/> class.
        /// </summary>
        /// <param name="vpcCore">The vpcCore<see cref="PublisherConfigurationCore"/>.</param>
        /// <param name="config">The config<see cref="GeneralConfiguration"/>.</param>
        public GeneralConfigControl(PublisherConfigurationCore vpcCore, GeneralConfiguration config) : base(vpcCore)
        {
            // Config must be assigned before InitializeComponents, because that method clones it
            // into TempConfig. A null config is replaced there with a new GeneralConfiguration.
            this.Config = config;
            // The controls must be created and their lists filled before UpdateValuesBySaveConfig
            // runs, because it selects items that have to be in those lists already.
            this.InitializeComponents();
            this.UpdateValuesBySaveConfig();
            // This flag is set only after the initial fill. While the constructor sets
            // cbLanguage.SelectedItem, the flag still has its default of false, so
            // ComboboxLanguage_SelectedIndexChanged records the language without showing the
            // restart warning.
            ShowWarningWhenChangingLanguage = true;
        }

        /// <summary>
        /// The InitializeComponents.
        /// </summary>
        private void InitializeComponents()
        {
            try
            {
                // This creates the designer controls, which every helper called below fills.
                InitializeComponent();

                if (this.Config == null)
                {
                    this.Config = new GeneralConfiguration();
                }
                // Edits go to this clone, so Config still holds the loaded values that later
                // comparisons use, such as the language check in
                // ComboboxLanguage_SelectedIndexChanged. The ?? gives a fresh object if Clone
                // yields null.
                this.TempConfig = (GeneralConfiguration)this.Config.Clone() ?? new GeneralConfiguration();
                this.DisplayName = ConfigControlType.General.GetDescription();                
                this.EntityClassId = EntityClassIds.NA;
                this.SystemName = ConfigControlType.General.ToString();
                this.CfgControlType = ConfigControlType.General;                               
                // The control exposed through BaseControl is this instance itself.
                BaseControl = this;
                
                // When VPCCore is null, LoggingLevels stays null, and SetLoggingComponents then
                // fails inside its ForEach. That failure surfaces through the catch below.
                this.LoggingLevels = this.VPCCore?.Utils.GetLoggingLevels();

                // This runs after TempConfig exists, because it reads TempConfig.LoggingLevel to
                // choose the initial selection.
                SetLoggingComponents();
                FillComboConfigurationType();
                InitializeLanguagesCombobox();
                // The path can't be typed in, so its text changes only through code, as in
                // UpdateValuesBySaveConfig.
                this.tbLoggingPath.ReadOnly = true;
            }
            catch (Exception ex)
            {
                // Any failure is rethrown with the type name, the method name and the display
                // name. Only the message text of the original exception is carried over.
                throw new Exception(string.Format(Properties.Resources.InitializeControlError,
                    this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, DisplayName, ex.Message));
            }
        }

        /// <summary>
        /// The FillComboConfigurationType.
        /// </summary>
        private void FillComboConfigurationType()
        {
            try
            {
                // The items are the ConfigTypes values themselves rather than strings. That is
                // what lets ComboBoxConfigurationtType_SelectedIndexChanged cast SelectedItem
                // straight back to the enum.
                this.cbConfigurationtType.Items.Clear();
                foreach (var it in Enum.GetValues(typeof(ConfigTypes)))
                {
                    this.cbConfigurationtType.Items.Add(it);
                }
                // MultiSite is only an initial choice; UpdateValuesBySaveConfig replaces it with
                // the type held by the core's ConfigManager.
                this.cbConfigurationtType.SelectedItem = ConfigTypes.MultiSite;
            }
            catch (Exception ex)
            {
                throw new Exception($"{this.GetType().Name}/{System.Reflection.MethodBase.GetCurrentMethod().Name}: {Properties.Resources.ErrorInitializingConfigurationTypeSettings} {ex.Message}");
            }
        }

        /// <summary>
        /// The InitializeLanguagesCombobox.
        /// </summary>
        private void InitializeLanguagesCombobox()
        {
            try
            {
                this.cbLanguage.Items.Clear();
                // If the core, Utils or the language list is missing, the combo stays empty and
                // nothing is selected.
                if (this.VPCCore?.Utils?.SupportedLanguagesTypes?.ToArray() != null)
                {
                    this.cbLanguage.Items.AddRange(this.VPCCore?.Utils?.SupportedLanguagesTypes?.ToArray());
                    // The items are description strings, so the default is matched through its
                    // description text and not through the enum value.
                    this.cbLanguage.SelectedItem = SupportedLanguages.ByDefautl.GetDescription();
                }
            }
            catch (Exception ex)
            {
                throw new Exception($"Error during initialize 'Supported languages' settings. {ex.Message}");
            }
        }

        /// <summary>
        /// The SetLoggingComponents.
        /// </summary>
        private void SetLoggingComponents()
        {
            try
            {
                this.cbLoggingLevel.Items.Clear();
                // Each TraceLevel is shown by its display name.
                // ComboBoxLoggingLevel_SelectedIndexChanged maps the chosen name back with
                // GetTraceLevelEnumByName.
                this.LoggingLevels.ForEach(l => this.cbLoggingLevel.Items.Add(VPCCore?.Utils?.GetNameForLoggingLevel(l)));

                // Setting the selection raises SelectedIndexChanged, which writes the same level
                // back into TempConfig.
                this.cbLoggingLevel.SelectedItem = VPCCore?.Utils?.GetNameForLoggingLevel(this.TempConfig.LoggingLevel);
            }
            catch (Exception ex)
            {
                throw new Exception($"Error during initialize 'Logging' settings. {ex.Message}");
            }
        }
       
        /// <summary>
        /// The UpdateValuesBySaveConfig.
        /// </summary>
        public sealed override void UpdateValuesBySaveConfig()
        {
            try
            {
                // With no Config, the controls keep whatever the initialization methods put in
                // them.
                if (this.Config == null)
                {
                    return;
                }

                // Assigning Text raises TextBoxLoggingFileName_TextChanged, which copies the path
                // into TempConfig.
                this.tbLoggingPath.Text = this.Config.LoggingPath;

                // The level is selected only if it is one of the offered levels. Otherwise the
                // selection made in SetLoggingComponents stays.
                if (this.LoggingLevels.Exists(l => l == this.Config.LoggingLevel))
                {
                    this.cbLoggingLevel.SelectedItem = VPCCore.Utils?.GetNameForLoggingLevel(this.Config.LoggingLevel);
                }                

                // A saved language whose description isn't in the supported list is ignored, and
                // the default selection stays.
                if (this.VPCCore.Utils.SupportedLanguagesTypes.Contains(this.Config.SelectedLanguage.GetDescription()))
                {
                    this.cbLanguage.SelectedItem = this.Config.SelectedLanguage.GetDescription();
                }

                // The configuration type shown comes from the core's ConfigManager, not from
                // Config.
                this.cbConfigurationtType.SelectedItem = this.VPCCore.ConfigManager.ConfigurationType;
            }
            catch (Exception ex)
            {
                // A failure here is reported in a message box instead of being thrown, so the
                // constructor still completes.
                Messages.ShowErrorMessageBox(string.Format("Error during update values bay save configuration.\r\n{0}", ex.Message), "", MessageBoxButtons.OK);
            }

        }

        /// <summary>
        /// The ValidateValues.
        /// </summary>
        /// <returns>The <see cref="bool"/>.</returns>
        public sealed override bool ValidateValues()
        {            
            // No checks are made, so this page never blocks saving.
            return true;
        }

        /// <summary>
        /// The GetValues.
        /// </summary>
        /// <returns>The <see cref="object"/>.</returns>
        public sealed override object GetValues()
        {
            try
            {
                // This returns the working object itself, so edits made in this control after the
                // call still change what the caller received.
                return this.TempConfig;
            }
            catch (Exception ex)
            {
                throw new Exception($"Get values invalid. {ex.Message}");
            }
        }

        /// <summary>
        /// The ComboBoxConfigurationtType_SelectedIndexChanged.
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/>.</param>
        /// <param name="e">The e<see cref="EventArgs"/>.</param>
        private void ComboBoxConfigurationtType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // SelectedItem is null when nothing is selected, for example right after
                // Items.Clear.
                if (this.cbConfigurationtType.SelectedItem == null)
                {
                    return;
                }
                // The cast holds because FillComboConfigurationType added ConfigTypes values as
                // the items.
                this.ConfigurationType = (Enums.ConfigTypes)this.cbConfigurationtType.SelectedItem;
            }
            catch (Exception ex)
            {
                throw new Exception($"{this.GetType().Name}/{System.Reflection.MethodBase.GetCurrentMethod().Name}: Error selecting configuration type. {ex.Message}");
            }
        }

        /// <summary>
        /// The LoadControl.
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/>.</param>
        /// <param name="e">The e<see cref="EventArgs"/>.</param>
        private void LoadControl(object sender, EventArgs e)
        {
            try
            {
              // SetTextInControl has an empty body, so loading currently does nothing beyond this
              // call.
              SetTextInControl();                
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Properties.Resources.LoadErrorOfControl, DisplayName, ex.Message), DisplayName, MessageBoxButtons.OK); 
            }
            
        }

        /// <summary>
        /// The ComboBoxLoggingLevel_SelectedIndexChanged.
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/>.</param>
        /// <param name="e">The e<see cref="EventArgs"/>.</param>
        private void ComboBoxLoggingLevel_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {

                // With no selection, TempConfig keeps its current level.
                if (this.cbLoggingLevel.SelectedItem == null)
                {
                    return;
                }
                // The display name is mapped back to a TraceLevel. For example, choosing the name
                // GetNameForLoggingLevel gave for TraceLevel.Warning stores Warning.
                this.TempConfig.LoggingLevel = VPCCore.Utils.GetTraceLevelEnumByName(this.cbLoggingLevel.SelectedItem.ToString());
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox($"Error during change logging level.\r\n" + ex.Message, "", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// The TextBoxLoggingFileName_TextChanged.
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/>.</param>
        /// <param name="e">The e<see cref="EventArgs"/>.</param>
        private void TextBoxLoggingFileName_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Empty or whitespace-only text is saved as string.Empty, so TempConfig never
                // holds blanks.
                if (string.IsNullOrWhiteSpace(this.tbLoggingPath.Text))
                {
                    this.TempConfig.LoggingPath = string.Empty;
                    return;
                }
                this.TempConfig.LoggingPath = this.tbLoggingPath.Text;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox($"Error during change log file path and name.\r\n{ex.Message}", "", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// The ButtonOpenFolder_Click.
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/>.</param>
        /// <param name="e">The e<see cref="EventArgs"/>.</param>
        private void ButtonOpenFolder_Click(object sender, EventArgs e)
        {
            try
            {
                // This opens the folder stored in Config, the loaded value, and not the edited
                // TempConfig path.
                this.VPCCore.FolderServices.OpenPathInWindowsExplorer(Config.LoggingPath);
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox($"Error during open folder.\r\n{ex.Message}", "", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// The CheckBoxSaveConfigBySite_CheckedChanged.
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/>.</param>
        /// <param name="e">The e<see cref="EventArgs"/>.</param>
        private void CheckBoxSaveConfigBySite_CheckedChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// The ButtonSwitchToMultiSite_Click.
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/>.</param>
        /// <param name="e">The e<see cref="EventArgs"/>.</param>
        private void ButtonSwitchToMultiSite_Click(object sender, EventArgs e)
        {
            // This passes ConfigType, which is a different type from the ConfigTypes values listed
            // in cbConfigurationtType.
            SwitchConfigurationType(ConfigType.MultiSite);
        }

        /// <summary>
        /// The ButtonSwitchToSingleSite_Click.
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/>.</param>
        /// <param name="e">The e<see cref="EventArgs"/>.</param>
        private void ButtonSwitchToSingleSite_Click(object sender, EventArgs e)
        {
            SwitchConfigurationType(ConfigType.SingleSite);
        }

        /// <summary>
        /// The SwitchConfigurationType.
        /// </summary>
        /// <param name="configType">The configType<see cref="ConfigType"/>.</param>
        private void SwitchConfigurationType(ConfigType configType)
        {
            try
            {
                // The wait cursor is restored in the finally block whether or not the switch
                // succeeds.
                this.Cursor = Cursors.WaitCursor;
                // The core needs the hosting form, so the form is found by walking up through the
                // parent controls.
                var configFormControl = FindConfigFormControl();
                if (configFormControl == null)
                {
                    // This exception is caught just below and shown as an error message; it never
                    // leaves the method.
                    throw new Exception("Control 'Forms.ConfigForm' find not found.");
                }                   
                this.VPCCore.SwitchConfigurationType(configType, configFormControl);
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox($"{this.GetType().Name}/{System.Reflection.MethodBase.GetCurrentMethod().Name}: Error changing configuration type. {ex.Message}", "", MessageBoxButtons.OK);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// The FindConfigFormControl.
        /// </summary>
        /// <returns>The <see cref="ConfigForm"/>.</returns>
        private ConfigForm FindConfigFormControl()
        {
            // The search starts at this control itself and follows Parent until it finds a match
            // or runs out of parents.
            Control parent = this;
            ConfigForm configForm = null;
            do
            {                
                // The comparison needs the exact type, so a class derived from ConfigForm would
                // not match. For example, in a chain of this control, then a panel, then a
                // ConfigForm, the third step returns that ConfigForm.
                if (parent.GetType() == typeof(ConfigForm))
                {
                    configForm = parent as ConfigForm;
                    break;
                }
                parent = parent.Parent;
            } while (parent != null);
            // The result is null when no ancestor is a ConfigForm, such as when the control isn't
            // placed on a form.
            return configForm;
        }

        /// <summary>
        /// The ComboboxLanguage_SelectedIndexChanged.
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/>.</param>
        /// <param name="e">The e<see cref="EventArgs"/>.</param>
        private void ComboboxLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.cbLanguage.SelectedItem == null)
                {
                    return;
                }

                // The description string is turned back into the language enum through
                // ToSupportedLanguages.
                this.TempConfig.SelectedLanguage = this.cbLanguage.SelectedItem.ToString().ToSupportedLanguages();
                // The language is compared with the loaded Config value, so choosing the
                // originally saved language again gives no warning.
                if (this.TempConfig.SelectedLanguage != this.Config.SelectedLanguage && this.ShowWarningWhenChangingLanguage)
                {
                    Messages.ShowWarningMessageBox($"{Properties.Resources.ChangesToTheLanguageVariantWillBeAvailableAfterRestartingTheVaultClient}", "", MessageBoxButtons.OK);
                    // The warning is shown at most once for each control instance, because the
                    // flag is never set back to true.
                    this.ShowWarningWhenChangingLanguage = false;
                }
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox($"Error during change language.\r\n" + ex.Message, "", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// The CheckBoxForceLanguage_CheckedChanged.
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/>.</param>
        /// <param name="e">The e<see cref="EventArgs"/>.</param>
        private void CheckBoxForceLanguage_CheckedChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// This method has an empty body; LoadControl is its only caller here.
        /// </summary>
        private void SetTextInControl()
        {
           
        }
    }
}
