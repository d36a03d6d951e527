/*
 * Builds a WinForms panel for editing one PublishingModule: an enable checkbox, a drop-down of the
 * module's direction types, and one checkbox per PublishingModuleSetting created at runtime. Each
 * UI change is written straight back into the module, or into the setting object kept in the
 * checkbox's Tag, and then ConfigChanged is raised. Enablement works in two layers. The enable
 * flag switches the drop-down and settings table on or off, and while the module is enabled, the
 * chosen direction decides which setting checkboxes can be used. The constructor sets PubModule
 * before building any controls, because every initializer reads it.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EVBERA.VaultPublisherConfiguration;
using EVBERA.VaultPublisherConfiguration.Enums;
using EVBERA.PackAndGo.Properties;

namespace EVBERA.PackAndGo.ConfigControls
{
    public partial class PublishingModuleControl : UserControl
    {
        #region ---------- Delegate -----------
        /// <summary>
        /// Subscribers receive this control and the EventArgs of the UI event that caused the
        /// change.
        /// </summary>
        public delegate void ConfigurationChangedEventHandler(object sender, EventArgs e);
        #endregion
        #region ---------- Events -----------

        /// <summary>
        /// Raised only after the change is already stored in PubModule or one of its settings. It
        /// is null until something subscribes, so changes made during construction notify no one.
        /// </summary>
        public event ConfigurationChangedEventHandler ConfigChanged;

        #endregion
        #region ---------- Constructors -----------

        /// <summary>
        /// Publishing module configuration control.
        /// </summary>
        /// <param name="publishingModule"></param>
        internal PublishingModuleControl(PublishingModule publishingModule)
        {
            PubModule = publishingModule;

            InitializeComponents();
            // EnablePublishingModule still holds its default false at this point, so the drop-down
            // and settings table start disabled until the enable checkbox changes.
            SetControlsByCheckedPublishingModule();
        }

        #endregion

        #region --------------- Methods ---------------

        private void InitializeComponents()
        {
            // A failure in any step is caught here and shown in a message box instead of being
            // rethrown, so the constructor still finishes with whatever controls were built.
            try
            {
                //set the primary values
                InitializeComponent();
                //initialize combobox prefered direction source data
                InitializePreferSourceDataCombobox();
                //initialize controls by values for combobox datasource
                InitializeControlsByPublishingModuleSetting();
                //set the texts in GUI objects
                SetControlsTexts();
            }
            catch (Exception exc)
            {
                // The message combines the class name, method name and error text from a resource
                // format, adds the module type's description when a module exists, and then
                // appends the error text again on a new line.
                string message = string.Format(Resources.InitializeErrorInPublishingModuleControl,
                                                                   GetType().Name,
                                                                   MethodBase.GetCurrentMethod().Name,
                                                                   exc.Message);
                if (PubModule != null)
                {
                    message += string.Format(Resources.For, PubModule.PublishModuleType.GetDescription());
                }
                message += string.Format(".\r\n{0}", exc.Message);

                EVBERA.VaultPublisherConfiguration.Messages.ShowErrorMessageBox(message, "", MessageBoxButtons.OK);
            }
        }

        private void InitializeControlsByPublishingModuleSetting()
        {
            int rowIndex;
            try
            {
                rowIndex = 0;
                // Nothing is generated when the module is missing or has no settings, which leaves
                // the table empty.
                if (PubModule != null && PubModule.PublishingModuleSettings.Any())
                {
                    tlpConfigs.RowCount = PubModule.PublishingModuleSettings.Count;
                    //create control by publishing module
                    PubModule.PublishingModuleSettings.ForEach((PublishingModuleSetting pms) =>
                    {
                        // Tag carries the setting itself, so the checked-changed handler and the
                        // direction refresh can reach it without a separate lookup.
                        CheckBox chb = new CheckBox()
                        {
                            Text = pms.ToString(),
                            AutoSize = true,
                            Tag = pms
                        };

                        // The handler is attached before Checked is assigned. A setting that
                        // starts enabled therefore fires it once and writes the same value back
                        // into the setting.
                        chb.CheckedChanged += CheckBoxPublishingModuleSettings_CheckedChanged;

                        chb.Checked = pms.EnableForPublishing;
                        PubModule.VPCCore.ToolTips.SetToolTip(chb, pms.ToString());

                        tlpConfigs.Controls.Add(chb, 0, rowIndex);
                        
                        tlpConfigs.RowCount++;
                        // A RowStyle built with no arguments is auto-sized, so each row fits its
                        // checkbox.
                        tlpConfigs.RowStyles.Add(new RowStyle());

                        rowIndex++;
                    });
                }
            }
            catch (Exception exc)
            {
                // The wrapped exception propagates to InitializeComponents, which shows it to the
                // user.
                throw new Exception(string.Format(Resources.InitializingControlsByPublishingModuleSettingError,
                                                                  GetType().Name,
                                                                  MethodBase.GetCurrentMethod().Name,
                                                                  exc.Message));
            }
        }

        /// <summary>
        /// The items are description strings, not enum values. The index-changed handler turns them
        /// back with ToPublishingTargetTypeByDescription, so each description has to map back to
        /// its own direction type.
        /// </summary>
        private void InitializePreferSourceDataCombobox()
        {
            if (PubModule != null && PubModule.DirectionTypes.Any())
            {
                PubModule.DirectionTypes.ForEach((EVBERA.VaultPublisherConfiguration.Enums.PublishingTargetTypes pm) => {
                    cbPreferSourceData.Items.Add(pm.GetDescription());
                });

                if (cbPreferSourceData.Items.Count > 0)
                {
                    // Selecting the first entry fires
                    // ComboBoxPreferSourceData_SelectedIndexChanged, which stores that direction
                    // in PubModule. Its control refresh returns early because the module is still
                    // disabled during construction.
                    cbPreferSourceData.SelectedIndex = 0;
                }
            }
        }

        private void CheckBoxEnablePublishingModule_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // This is the only place the flag is written, so it always mirrors the checkbox
                // after the first change.
                EnablePublishingModule = chbEnablePublishingModule.Checked;
                PubModule.EnablePublishing = EnablePublishingModule;

                // This must run before the direction update. Otherwise it would re-enable the
                // table after a direction of NA had disabled it.
                SetControlsByCheckedPublishingModule();
                SetControlsByChangeDirectionType();

                ConfigChanged?.Invoke(this, e);
            }
            catch (Exception exc)
            {
                EVBERA.VaultPublisherConfiguration.Messages.ShowErrorMessageBox(string.Format("Error during change value for 'Enable publishing module'.\r\n{0}", exc.Message), "", MessageBoxButtons.OK);
            }
        }

        private void ComboBoxPreferSourceData_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Falls back to NA when nothing is selected, which later disables the settings
                // table.
                SelectedPublishingDirectionType = PublishingTargetTypes.NA;
                if (cbPreferSourceData.SelectedItem != null)
                {
                    // The displayed description text is parsed back into its PublishingTargetTypes
                    // value, which is then mirrored into the module.
                    SelectedPublishingDirectionType = cbPreferSourceData.SelectedItem.ToString().ToPublishingTargetTypeByDescription();
                }
                PubModule.SelectedPublishingDirectionType = SelectedPublishingDirectionType;

                SetControlsByChangeDirectionType();

                ConfigChanged?.Invoke(this, e);
            }
            catch (Exception exc)
            {
                EVBERA.VaultPublisherConfiguration.Messages.ShowErrorMessageBox(string.Format("Error during change value for 'Enable publishing module'.\r\n{0}", exc.Message), "", MessageBoxButtons.OK);
            }
        }

        private void CheckBoxPublishingModuleSettings_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Senders that are not checkboxes carrying a setting in Tag are ignored, and no
                // event is raised for them.
                if (sender is CheckBox chb && chb.Tag is PublishingModuleSetting pms)
                {
                    pms.EnableForPublishing = chb.Checked;
                    ConfigChanged?.Invoke(this, e);
                }
            }
            catch (Exception exc)
            {
                EVBERA.VaultPublisherConfiguration.Messages.ShowErrorMessageBox(string.Format("Error during change value for 'Enable publishing configurtion'.\r\n{0}", exc.Message), "", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// The drop-down and the settings table always follow the enable flag together.
        /// </summary>
        private void SetControlsByCheckedPublishingModule()
        {
            cbPreferSourceData.Enabled = EnablePublishingModule;
            tlpConfigs.Enabled = EnablePublishingModule;
        }

        private void SetControlsByChangeDirectionType()
        {
            // While the module is disabled, each setting checkbox keeps whatever Enabled state it
            // last had.
            if (!EnablePublishingModule)
                return;

            // A direction of NA means nothing is selected, so the whole settings table is disabled.
            // Any other value never re-enables the table here; only
            // SetControlsByCheckedPublishingModule does.
            if (SelectedPublishingDirectionType == PublishingTargetTypes.NA)
            {
                tlpConfigs.Enabled = false;
            }

            if (tlpConfigs.Controls.Count <= 0)
                return;
            for (int index = 0; index < tlpConfigs.Controls.Count; index++)
            {
                if (tlpConfigs.Controls[index] is CheckBox chb && chb.Tag is PublishingModuleSetting config)
                {
                    // A checkbox is enabled only when its setting reports that it publishes from
                    // the vault for the chosen direction. This loop also runs for NA, even though
                    // the whole table is then disabled.
                    chb.Enabled = config.IsPublishingDirectionFromVault(SelectedPublishingDirectionType);
                }
            }
        }

        private void SetControlsTexts()
        {
            try
            {
                // A module type of NA keeps the group box text from the resources.
                if (PubModule != null && PubModule.PublishModuleType != PublishModuleTypes.NA)
                {
                    // The group box shows the module type's description instead of its designer
                    // text.
                    gbPublishingModule.Text = DisplayName;
                }
            }
            catch (Exception exc)
            {
                throw new Exception(string.Format(Resources.ErrorWhileSettingTextInControlForPublishingModule,
                                                                  GetType().Name,
                                                                  MethodBase.GetCurrentMethod().Name,
                                                                  exc.Message));
            }
        }
        #endregion

        #region ---------- Properties -----------
        /// <summary>
        /// Assigned once in the constructor; every initializer and handler reads it.
        /// </summary>
        internal PublishingModule PubModule { get; }

        internal bool EnablePublishingModule { get; private set; }
        /// <summary>
        /// Written only by the drop-down handler and copied into PubModule each time.
        /// </summary>
        internal PublishingTargetTypes SelectedPublishingDirectionType { get; private set; }
        /// <summary>
        /// Returns null when no module was supplied.
        /// </summary>
        internal string DisplayName => PubModule?.PublishModuleType.GetDescription();

        #endregion
    }
}
