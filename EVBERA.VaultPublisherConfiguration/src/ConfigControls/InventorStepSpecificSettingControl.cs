/*
 * Edits the Inventor STEP export settings of one publishing configuration through a working copy
 * rather than the saved object. The constructor keeps the passed configuration, builds the
 * controls, clones that configuration into the working copy, and then pushes the saved values into
 * the controls. Each change event handler writes its control's value into the working copy.
 * GetValues merges two fields from the embedded common Inventor settings control into the working
 * copy and returns it. Errors during setup and in the handlers are shown in message boxes, while
 * errors in GetValues and in filling the protocol list are rethrown with context.
 */
using System;
using System.Windows.Forms;
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.Properties;

namespace EVBERA.VaultPublisherConfiguration.ConfigControls
{
    /// <summary>
    ///     Class represents a control for specific Inventor step settings.
    /// </summary>
    public partial class InventorStepSpecificSettingControl : BaseConfigControl
    {
        #region Constructors

        /// <summary>
        ///     Initializes a new instance of the <see cref="InventorStepSpecificSettingControl" /> class.
        /// </summary>
        public InventorStepSpecificSettingControl(PublisherConfigurationCore vpcCore, BaseSpecificConfiguration config)
            : base(vpcCore)
        {
            // Config must be set before InitializeComponents, which replaces a null value with a
            // new configuration and clones it into TempSpecificConfig.
            Config = config;

            InitializeComponents();

            // Runs last because setting control values raises their change events, and those
            // handlers write into TempSpecificConfig, so both the controls and the working copy
            // must already exist.
            UpdateValuesBySaveConfig();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Builds the designer controls, prepares the working copy, fills the protocol list and
        /// embeds the common Inventor settings control in the first table row. A failure is shown
        /// in a message box instead of being thrown, so the constructor still goes on to
        /// UpdateValuesBySaveConfig, but every step after the failing one is skipped.
        /// </summary>
        private void InitializeComponents()
        {
            try
            {
                InitializeComponent();

                DisplayName = Resources.InvStepSpecificSettingControl_DisplayName;

                BaseControl = this;

                if (Config == null)
                {
                    Config = new InventorStepSpecificConfiguration();
                }

                // The working copy is a clone only when Config is the STEP type. Any other
                // BaseSpecificConfiguration subtype gets fresh defaults, and
                // UpdateValuesBySaveConfig later returns early for it, so the controls keep their
                // designer values.
                TempSpecificConfig =
                    Config as InventorStepSpecificConfiguration != null
                        ? ((InventorStepSpecificConfiguration)Config).Clone() as InventorStepSpecificConfiguration
                        : new InventorStepSpecificConfiguration();

                // Must follow the TempSpecificConfig assignment, because selecting index 0 raises
                // SelectedIndexChanged, whose handler writes the first listed protocol into the
                // working copy.
                InitializeApplicationProtocolCombobox();

                // The common control receives the working copy as well. Its padding keeps this
                // control's top and bottom padding and drops the left and right.
                CommonSpecificConfigurationCtrl = new InventorCommonSpecificConfigurationControl(VPCCore, TempSpecificConfig)
                {
                    Dock = DockStyle.Fill,
                    Padding = new Padding(0, Padding.Top, 0, Padding.Bottom)
                };

                // Cell (0, 0) is the first row, above the settings, component and STEP information
                // groups that the designer places in rows 1 to 3.
                tlpMain.Controls.Add(CommonSpecificConfigurationCtrl.BaseControl, 0, 0);

                // The STEP information group is hidden, yet UpdateValuesBySaveConfig still fills
                // its text boxes and their handlers still copy text into the working copy.
                gbStepInformation.Visible = false;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(
                    string.Format(Resources.CommonControls_InitializeComponents, DisplayName, ex.Message), "",
                    MessageBoxButtons.OK);
            }
        }

        /// <summary>
        ///     Initializes the application protocol combobox.
        /// </summary>
        private void InitializeApplicationProtocolCombobox()
        {
            try
            {
                // With no protocol list the combobox stays empty, so UpdateValuesBySaveConfig
                // selects nothing and the working copy keeps its cloned protocol.
                if (VPCCore.Utils.StepApplicationProtocols == null)
                {
                    return;
                }

                // Items are compared against GetDescription of the saved enum value, and the
                // selection handler turns their ToString text back into the enum, so they must
                // match those descriptions.
                cbApplicationProtocol.Items.AddRange(VPCCore.Utils.StepApplicationProtocols.ToArray());

                if (cbApplicationProtocol.Items.Count > 0)
                {
                    cbApplicationProtocol.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                // The error is wrapped with the type, method and field names and rethrown.
                // InitializeComponents catches it and shows it, which skips the common control
                // setup and the hiding of the STEP information group.
                throw new Exception(string.Format(Resources.CommonControls_UnableSetValueInCombobox,
                    GetType().Name,
                    System.Reflection.MethodBase.GetCurrentMethod().Name,
                    Resources.CommonControls_ApplicationProtocol,
                    ex.Message));
            }
        }

        #endregion

        #region Override System.Windows.Forms.Control Methods

        /// <summary>
        ///     Updates values by save config.
        /// </summary>
        public sealed override void UpdateValuesBySaveConfig()
        {
            try
            {
                // Returns without touching the controls when there is no config or when it is not
                // the STEP type.
                if (Config == null)
                {
                    return;
                }

                InventorStepSpecificConfiguration inventorSpecificConfig =
                    Config as InventorStepSpecificConfiguration;

                if (inventorSpecificConfig == null)
                {
                    return;
                }

                // Selects the saved protocol only if its description is in the list. Otherwise the
                // combobox stays at index 0, and the working copy keeps the first protocol written
                // by the selection handler. For example, a saved protocol that is missing from the
                // list is replaced by the first listed one in what GetValues returns.
                if (cbApplicationProtocol != null && cbApplicationProtocol.Items.Count > 0 &&
                    cbApplicationProtocol.Items.Contains(Extensions.GetDescription(inventorSpecificConfig.ApplicationProtocol)))
                {
                    cbApplicationProtocol.SelectedItem =
                        Extensions.GetDescription(inventorSpecificConfig.ApplicationProtocol);
                }

                // The spinner shows two decimals and steps by 0.01. A saved tolerance outside its
                // Minimum and Maximum makes NumericUpDown throw, and the catch below then skips
                // every later assignment.
                nudTolerance.Value = inventorSpecificConfig.Tolerance;
                chbIncludeSketches.Checked = inventorSpecificConfig.IncludeSketches;

                // Each assignment raises CheckedChanged only when the value actually differs, so
                // an unchanged checkbox leaves the working copy's cloned value in place.
                chbEnableStandardParts.Checked = inventorSpecificConfig.EnableStandardParts;
                chbEnableSheetMetalParts.Checked = inventorSpecificConfig.EnableSheetMetalParts;
                chbEnableStandardAssemblies.Checked = inventorSpecificConfig.EnableStandardAssemblies;
                chbEnableWeldmentAssemblies.Checked = inventorSpecificConfig.EnableWeldmentAssemblies;

                tbAuthor.Text = inventorSpecificConfig.Author;
                tbOrganization.Text = inventorSpecificConfig.Organization;
                tbAuthorization.Text = inventorSpecificConfig.Authorization;
                tbDescription.Text = inventorSpecificConfig.Description;
            }
            catch (Exception ex)
            {
                // The error is reported rather than thrown, so the constructor completes even when
                // a saved value cannot be shown.
                Messages.ShowErrorMessageBox(
                    string.Format(Resources.CommonControls_UpdateValuesBySaveConfig, GetType().Name,
                        System.Reflection.MethodBase.GetCurrentMethod().Name, DisplayName, ex.Message), "",
                    MessageBoxButtons.OK);
            }
        }

        /// <summary>
        ///     Gets the values.
        /// </summary>
        public sealed override object GetValues()
        {
            try
            {
                // Reads the embedded common control's result and copies only its document-type
                // update and publishing application fields; every other field comes from this
                // control's handlers. The cast throws if that control returns anything other than
                // a BaseInventorSpecificConfiguration, and the catch below then wraps the error.
                TempSpecificConfig.UpdateInventorDocumentType = ((BaseInventorSpecificConfiguration)CommonSpecificConfigurationCtrl.GetValues())
                    .UpdateInventorDocumentType;

                TempSpecificConfig.InventorPublishingApplication = ((BaseInventorSpecificConfiguration)CommonSpecificConfigurationCtrl.GetValues())
                    .InventorPublishingApplication;

                // Returns the working copy rather than Config, so the caller receives the values
                // edited in the controls.
                return TempSpecificConfig;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.CommonControls_UnableGetValues,
                    DisplayName,
                    GetType().Name,
                    System.Reflection.MethodBase.GetCurrentMethod().Name,
                    ex.Message));
            }
        }

        /// <summary>
        ///     Validates the values.
        /// </summary>
        public sealed override bool ValidateValues()
        {
            try
            {
                // No field is checked, so every state is accepted.
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.CommonControls_UnableValidateValues,
                    GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, DisplayName,
                    ex.Message));
            }
        }

        #endregion

        #region Control Events

        /// <summary>
        /// Handles the Load event wired in the designer. It calls SetTextInControl and shows any
        /// error in a message box.
        /// </summary>
        private void LoadControl(object sender, EventArgs e)
        {
            try
            {
                SetTextInControl();
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(
                    string.Format(Resources.CategoryRulesSettingControl_LoadErrorControl,
                        DisplayName, ex.Message), "", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        ///     Event handler of "ApplicationProtocol" ComboBox.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void ComboBoxApplicationProtocol_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // SelectedItem is null when nothing is selected, for example with an empty list,
                // and then nothing is written.
                if (cbApplicationProtocol.SelectedItem == null)
                {
                    return;
                }

               // Converts the displayed description back into the enum value that the working copy
               // stores.
               TempSpecificConfig.ApplicationProtocol = cbApplicationProtocol.SelectedItem.ToString().ToStepApplicationProtocol();
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(
                    string.Format("{0}.\r\n{1}",
                        Resources.CommonControls_ErrorDuringChangeValueFor,
                        Resources.CommonControls_ApplicationProtocol, ex.Message), "",
                    MessageBoxButtons.OK);
            }
        }

        /// <summary>
        ///     Event handler of "Tolerance" NumericUpDown.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void NumberUpDownTolerance_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Copies the spinner's decimal value, which NumericUpDown already keeps within its
                // Minimum and Maximum.
                TempSpecificConfig.Tolerance = nudTolerance.Value;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(
                    string.Format("{0}.\r\n{1}",
                        Resources.CommonControls_ErrorDuringChangeValueFor,
                        Resources.CommonControls_Tolerance, ex.Message), "",
                    MessageBoxButtons.OK);
            }
        }

        /// <summary>
        ///     Event handler of "IncludeSketches" CheckBox.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void CheckBoxIncludeSketches_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                TempSpecificConfig.IncludeSketches = chbIncludeSketches.Checked;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(
                    string.Format("{0}.\r\n{1}",
                        Resources.CommonControls_ErrorDuringChangeValueFor,
                        Resources.CommonControls_IncludeSketches, ex.Message), "",
                    MessageBoxButtons.OK);
            }
        }

        /// <summary>
        ///     Event handler of "EnableStandardParts" CheckBox.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void CheckBoxEnableStandardParts_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Like the other checkbox handlers, this copies the checked state into the
                // matching working-copy flag and reports a failure in a message box that names the
                // setting.
                TempSpecificConfig.EnableStandardParts = chbEnableStandardParts.Checked;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(
                    string.Format("{0}.\r\n{1}",
                        Resources.CommonControls_EnablePublishingOfStandardParts,
                        ex.Message), "",
                    MessageBoxButtons.OK);
            }
        }

        /// <summary>
        ///     Event handler of "EnableSheetMetalParts" CheckBox.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void CheckBoxEnableSheetMetalParts_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                TempSpecificConfig.EnableSheetMetalParts = chbEnableSheetMetalParts.Checked;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(
                    string.Format("{0}.\r\n{1}",
                        Resources.CommonControls_ErrorDuringChangeValueFor,
                        Resources.CommonControls_EnablePublishingOfSheetMetalParts, ex.Message),
                    "", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        ///     Event handler of "EnableStandardAssemblies" CheckBox.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void CheckBoxEnableStandardAssemblies_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                TempSpecificConfig.EnableStandardAssemblies = chbEnableStandardAssemblies.Checked;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(
                    string.Format("{0}.\r\n{1}",
                        Resources.CommonControls_ErrorDuringChangeValueFor,
                        Resources.CommonControls_EnablePublishingOfStandardAssemblies, ex.Message),
                    "", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        ///     Event handler of "EnableWeldmentAssemblies" CheckBox.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void CheckBoxEnableWeldementAssemblies_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                TempSpecificConfig.EnableWeldmentAssemblies = chbEnableWeldmentAssemblies.Checked;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(
                    string.Format("{0}.\r\n{1}",
                        Resources.CommonControls_ErrorDuringChangeValueFor,
                        Resources.CommonControls_EnablePublishingOfWeldmentAssemblies, ex.Message),
                    "", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        ///     Event handler of "Author" TextBox.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void TextBoxAuthor_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The text handlers copy the raw text, including empty strings, into the working
                // copy, with no trimming or checking here.
                TempSpecificConfig.Author = tbAuthor.Text;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(
                    string.Format("{0}.\r\n{1}",
                        Resources.CommonControls_ErrorDuringChangeValueFor,
                        Resources.CommonControls_Author, ex.Message), "",
                    MessageBoxButtons.OK);
            }
        }

        /// <summary>
        ///     Event handler of "Organization" TextBox.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void TextBoxOrganization_TextChanged(object sender, EventArgs e)
        {
            try
            {
                TempSpecificConfig.Organization = tbOrganization.Text;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(
                    string.Format("{0}.\r\n{1}",
                        Resources.CommonControls_ErrorDuringChangeValueFor,
                        Resources.CommonControls_Organization, ex.Message), "",
                    MessageBoxButtons.OK);
            }
        }

        /// <summary>
        ///     Event handler of "Authorization" TextBox.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void TextBoxAuthorization_TextChanged(object sender, EventArgs e)
        {
            try
            {
                TempSpecificConfig.Authorization = tbAuthorization.Text;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(
                    string.Format("{0}.\r\n{1}",
                        Resources.CommonControls_ErrorDuringChangeValueFor,
                        Resources.CommonControls_Authorization, ex.Message), "",
                    MessageBoxButtons.OK);
            }
        }

        /// <summary>
        ///     Event handler of "Description" TextBox.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void TextBoxDescription_TextChanged(object sender, EventArgs e)
        {
            try
            {
                TempSpecificConfig.Description = tbDescription.Text;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(
                    string.Format("{0}.\r\n{1}",
                        Resources.CommonControls_ErrorDuringChangeValueFor,
                        Resources.CommonControls_Description, ex.Message), "",
                    MessageBoxButtons.OK);
            }
        }

        #endregion

        #region UI Methods

        /// <summary>
        ///     Sets text to all controls.
        /// </summary>
        private void SetTextInControl()
        {
        }

        #endregion
        #region Private Fields

        /// <summary>
        /// Embedded control for the settings shared by Inventor configurations. GetValues reads two
        /// fields from its result.
        /// </summary>
        private InventorCommonSpecificConfigurationControl CommonSpecificConfigurationCtrl
        {
            get;
            set;
        }
        /// <summary>
        /// Saved configuration passed to the constructor. UpdateValuesBySaveConfig reads from it,
        /// and this class assigns it again only when it is null.
        /// </summary>
        private BaseSpecificConfiguration Config
        {
            get;
            set;
        }
        /// <summary>
        /// Working copy that the change handlers edit and that GetValues returns.
        /// </summary>
        private InventorStepSpecificConfiguration TempSpecificConfig
        {
            get;
            set;
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container only during explicit disposal and only
            // when it exists, then lets the base class dispose the controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
