/*
 * Backs the settings page for Inventor DXF publishing. It holds a rich text box of option text, a
 * flat-pattern checkbox, and an embedded InventorCommonSpecificConfigurationControl placed in the
 * first table row. The page works on TempSpecificConfig, a clone of the supplied configuration,
 * and the embedded control is given that same object. UpdateValuesBySaveConfig loads the saved
 * options and checkbox into the controls, and their change handlers copy the edits back into
 * TempSpecificConfig. GetValues copies two fields from the embedded control's result onto
 * TempSpecificConfig and returns it.
 */
namespace EVBERA.VaultPublisherConfiguration.ConfigControls
{
    using System;
    using System.Windows.Forms;

    using EVBERA.VaultPublisherConfiguration.CentralConfig;

    using Properties = EVBERA.VaultPublisherConfiguration.Properties;

    /// <summary>
    /// Defines the <see cref="InventorDxfSpecificSettingControl" />.
    /// </summary>
    public partial class InventorDxfSpecificSettingControl : BaseConfigControl
    {               
        /// <summary>
        /// Gets or sets the CommonSpecificConfigurationCtrl.
        /// </summary>
        private InventorCommonSpecificConfigurationControl CommonSpecificConfigurationCtrl { get; set; }

        /// <summary>
        /// Gets or sets the Config.
        /// </summary>
        private BaseSpecificConfiguration Config { get; set; }

        /// <summary>
        /// Gets or sets the TempSpecificConfig.
        /// </summary>
        private InventorDxfSpecificConfiguration TempSpecificConfig { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="InventorDxfSpecificSettingControl"/> class.
        /// </summary>
        /// <param name="vpcCore">The vpcCore<see cref="PublisherConfigurationCore"/>.</param>
        /// <param name="config">The config<see cref="BaseSpecificConfiguration"/>.</param>
        public InventorDxfSpecificSettingControl(PublisherConfigurationCore vpcCore, BaseSpecificConfiguration config) : base(vpcCore)
        {            
            // Config may be any BaseSpecificConfiguration. Only an
            // InventorDxfSpecificConfiguration provides values; any other type leads to defaults.
            this.Config = config;
            // The controls and TempSpecificConfig must exist before UpdateValuesBySaveConfig fills
            // them.
            this.InitializeComponents();
            this.UpdateValuesBySaveConfig();            
        }

        /// <summary>
        /// The InitializeComponents.
        /// </summary>
        private void InitializeComponents()
        {
            try
            {
                InitializeComponent();
                DisplayName = Properties.Resources.InvDxfSpecificSettingControl_DisplayName;

                this.BaseControl = this;
                // A config of the right type is cloned so edits don't touch Config; any other type
                // starts from a new default object.
                this.TempSpecificConfig = this.Config is InventorDxfSpecificConfiguration inventorDxfSpecificConfiguration ? inventorDxfSpecificConfiguration.Clone() as InventorDxfSpecificConfiguration : new InventorDxfSpecificConfiguration();

                // The embedded control shares TempSpecificConfig. Its padding keeps only this
                // control's top and bottom padding, with no padding at the sides.
                CommonSpecificConfigurationCtrl = new InventorCommonSpecificConfigurationControl(this.VPCCore, this.TempSpecificConfig) 
                { 
                    Dock = DockStyle.Fill,
                    Padding = new Padding(0, this.Padding.Top, 0, this.Padding.Bottom)
                };

                // Row 0 places the shared Inventor settings above the flat-pattern group in row 1
                // and the DXF options in row 2.
                this.tlpMain.Controls.Add(CommonSpecificConfigurationCtrl.BaseControl, 0, 0);
                SetTextInControl();
            }
            catch (Exception ex)
            {
                // Errors are shown instead of thrown, so construction carries on with whatever was
                // built.
                Messages.ShowErrorMessageBox(string.Format(Properties.Resources.CommonControls_InitializeComponents,
                    this.DisplayName, ex.Message), "", MessageBoxButtons.OK); 
            }
        }

        /// <summary>
        /// The UpdateValuesBySaveConfig.
        /// </summary>
        public sealed override void UpdateValuesBySaveConfig()
        {
            try
            {
                // Clearing raises RichTextBoxDxfOption_TextChanged, which sets
                // TempSpecificConfig.Options to empty before the saved text is loaded.
                this.rtbDxfOption.Clear();
                if (this.Config is InventorDxfSpecificConfiguration inventorDxfSpecificConfiguration)
                {
                    // Assigning Text raises TextChanged, which trims the text and stores it with a
                    // single trailing CRLF.
                    this.rtbDxfOption.Text = inventorDxfSpecificConfiguration.Options;
                    this.VPCCore.Utils.HighlightText(this.rtbDxfOption);
                    // The appended line break raises TextChanged again, but trimming gives the
                    // same stored value.
                    this.rtbDxfOption.AppendText("\r\n");
                    // The checkbox handler copies the value into TempSpecificConfig if the checked
                    // state changes.
                    this.chbCreateFlatPattenAutomatically.Checked = inventorDxfSpecificConfiguration.CreateFlatPattenAutomatically;
                }

            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Properties.Resources.CommonControls_UpdateValuesBySaveConfig,
                    this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, DisplayName, ex.Message), "", MessageBoxButtons.OK); 
            }
        }

        /// <summary>
        /// The GetValues.
        /// </summary>
        /// <returns>The <see cref="object"/>.</returns>
        public sealed override object GetValues()
        {
            try
            {
                // The embedded control's result must be a BaseInventorSpecificConfiguration; if it
                // isn't, the cast fails and is rethrown below. GetValues is called once for each
                // of the two fields.
                this.TempSpecificConfig.UpdateInventorDocumentType = ((BaseInventorSpecificConfiguration)this.CommonSpecificConfigurationCtrl.GetValues()).UpdateInventorDocumentType;
                this.TempSpecificConfig.InventorPublishingApplication = ((BaseInventorSpecificConfiguration)this.CommonSpecificConfigurationCtrl.GetValues()).InventorPublishingApplication;
                return this.TempSpecificConfig;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Properties.Resources.CommonControls_UnableGetValues,
                    DisplayName, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        /// <summary>
        /// The ValidateValues.
        /// </summary>
        /// <returns>The <see cref="bool"/>.</returns>
        public sealed override bool ValidateValues()
        {
            try
            {
                // No checks are made, so this page always reports valid.
                return true; 
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Properties.Resources.CommonControls_UnableValidateValues,
                    this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, DisplayName, ex.Message));
            }
        }

        /// <summary>
        /// The CheckBoxCreateFlatPattenAutomatically_CheckedChanged.
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/>.</param>
        /// <param name="e">The e<see cref="EventArgs"/>.</param>
        private void CheckBoxCreateFlatPattenAutomatically_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Any exception from this assignment is ignored.
                TempSpecificConfig.CreateFlatPattenAutomatically = chbCreateFlatPattenAutomatically.Checked;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The RichTextBoxDxfOption_TextChanged.
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/>.</param>
        /// <param name="e">The e<see cref="EventArgs"/>.</param>
        private void RichTextBoxDxfOption_TextChanged(object sender, EventArgs e)
        {
            try
            {               
                string text = this.rtbDxfOption.Text;
                // Whitespace-only or empty text stores string.Empty; any other text is normalized
                // first.
                if (!string.IsNullOrWhiteSpace(text))
                {
                    text = text.Trim();
                    // For example, the text "A\r\nB  " is stored as "A\r\nB\r\n", with outer
                    // whitespace trimmed and one CRLF appended.
                    text = $"{text}\r\n";
                    this.TempSpecificConfig.Options = text;
                    // Highlighting is reapplied after each change so the markup follows the edited
                    // text.
                    this.VPCCore.Utils.HighlightText(rtbDxfOption);
                    return;
                }
                
                this.TempSpecificConfig.Options = string.Empty;
                
            }
            catch (Exception ex)
            {
                string error = string.Format(Properties.Resources.CommonControls_ErrorDuringChangeTextInRichBoxControl, ex.Message);
                Messages.ShowErrorMessageBox($"{ex.Message}", "", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// The RichTextBoxDxfOption_MouseClick.
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/>.</param>
        /// <param name="e">The e<see cref="MouseEventArgs"/>.</param>
        private void RichTextBoxDxfOption_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Clicking anywhere in the box gives it keyboard focus.
                rtbDxfOption.Focus();                
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(
                    Properties.Resources.InvDxfSpecificSettingControl_FocusOnRichTextBoxError
                    , ex.Message)
                    , "", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// The ButtonSetDefaultSettings_Click.
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/>.</param>
        /// <param name="e">The e<see cref="EventArgs"/>.</param>
        private void ButtonSetDefaultSettings_Click(object sender, EventArgs e)
        {
            try
            {
                // Clearing stores empty Options through TextChanged, and then assigning the
                // defaults stores them through TextChanged as well.
                this.rtbDxfOption.Clear();
                this.rtbDxfOption.Text = ConfigurationUtils.DxfDefaultPublishingSettings;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(
                    Properties.Resources.CommonControls_SetDefaultSettingsForDwgDxfPublication,
                    ex.Message), "", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// The SetTextInControl.
        /// </summary>
        private void SetTextInControl()
        {
            
        }
    }

}
