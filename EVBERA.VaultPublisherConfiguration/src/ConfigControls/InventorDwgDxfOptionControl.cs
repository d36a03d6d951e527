/*
 * An editor for the free-text block of Inventor DWG/DXF export options held in an
 * InventorDwgDxfOptionConfiguration. The constructor keeps the passed configuration as Config,
 * clones it into TempConfig, then loads Config.Options into the rich text box. Every text change
 * writes the trimmed text back into TempConfig, and GetValues returns TempConfig. The
 * default-settings button puts TempConfig's default option text into the box, which reaches
 * TempConfig through the same text-changed handler.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.Properties;

namespace EVBERA.VaultPublisherConfiguration.ConfigControls
{
    /// <summary>
    /// Defines InventorDwgDxfOptionControl object.
    /// </summary>
    public class InventorDwgDxfOptionControl : BaseConfigControl
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="InventorDwgDxfOptionControl"/> class.
        /// </summary>
        /// <param name="vpcCore"> 4Vault configuration core reference. </param>
        /// <param name="config"> Config reference. </param>
        public InventorDwgDxfOptionControl(PublisherConfigurationCore vpcCore, InventorDwgDxfOptionConfiguration config) : base(vpcCore)
        {
            // Config must be set before InitializeComponents, which clones it into TempConfig.
            // UpdateValuesBySaveConfig needs TempConfig to exist, because filling the text box
            // fires the handler that writes into it.
            Config = config;
            InitializeComponents();
            UpdateValuesBySaveConfig();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Initialize all components.
        /// </summary>
        private void InitializeComponents()
        {
            try
            {
                InitializeComponent();
                DisplayName = "Inventor DWG / DXF option control";
                BaseControl = this;
                // When no configuration was passed, a new one is built so the text handler and
                // GetValues still have an object to work on.
                TempConfig = Config != null ? Config.Clone() as InventorDwgDxfOptionConfiguration : new InventorDwgDxfOptionConfiguration("");
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Resources.CommonControls_InitializeComponents, DisplayName, ex.Message),"", MessageBoxButtons.OK);
            }
        }

        public sealed override void UpdateValuesBySaveConfig()
        {
            try
            {
                // Clearing first means a null Config leaves the box empty instead of keeping old
                // text. If the box held text, clearing fires the handler, which sets
                // TempConfig.Options to an empty string.
                rtbDxfOption.Clear();
                if (Config != null)
                {
                    // Assigning Text fires RichTextBoxDxfOption_TextChanged, which trims the text,
                    // adds one line break and stores it. For example, "  A=1\r\nB=2  " is stored
                    // as "A=1\r\nB=2\r\n".
                    rtbDxfOption.Text = Config.Options;
                    VPCCore.Utils.HighlightText(rtbDxfOption);
                    // AppendText fires the handler again, but the handler trims before adding
                    // "\r\n", so the stored Options still ends with exactly one line break.
                    rtbDxfOption.AppendText("\r\n");
                }
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Resources.CommonControls_UpdateValuesBySaveConfig, GetType().Name, MethodBase.GetCurrentMethod()?.Name, DisplayName, ex.Message), "", MessageBoxButtons.OK);
            }
        }

        public sealed override object GetValues()
        {
            try
            {
                // Returns the live TempConfig object, so later edits in the box keep changing the
                // object a caller already holds.
                return TempConfig;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.CommonControls_UnableGetValues, DisplayName, GetType().Name, MethodBase.GetCurrentMethod()?.Name, ex.Message));
            }
        }

        public sealed override bool ValidateValues()
        {
            try
            {
                // Any text is accepted, including an empty box.
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.CommonControls_UnableValidateValues, GetType().Name, MethodBase.GetCurrentMethod()?.Name, DisplayName, ex.Message));
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Rich text box dxf option change event.
        /// </summary>
        /// <param name="sender"> A <see cref="System.Windows.Forms.RichTextBox"/> object. </param>
        /// <param name="e"> A <see cref="System.EventArgs"/> object. </param>
        private void RichTextBoxDxfOption_TextChanged(object sender, EventArgs e)
        {
            try
            {
                var options = rtbDxfOption.Text;
                // Text that is empty or only whitespace is stored as an empty string, not as a
                // lone line break, and is not highlighted.
                if (!string.IsNullOrWhiteSpace(options))
                {
                    options = options.Trim();
                    options = string.Format("{0}\r\n", options);
                    // Only the normalized copy is stored; the box itself is not rewritten, so its
                    // leading and trailing whitespace can differ from TempConfig.Options.
                    TempConfig.Options = options;
                    VPCCore.Utils.HighlightText(rtbDxfOption);
                }
                else
                {
                    TempConfig.Options = string.Empty;
                }
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Resources.CommonControls_ErrorDuringChangeTextInRichBoxControl, ex.Message),"", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Rich text box dxf option mouse click event.
        /// </summary>
        /// <param name="sender"> A <see cref="System.Windows.Forms.RichTextBox"/> object. </param>
        /// <param name="e"> A <see cref="System.Windows.Forms.MouseEventArgs"/> object. </param>
        private void RichTextBoxDxfOption_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                rtbDxfOption.Focus();
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Resources.InvDxfSpecificSettingControl_FocusOnRichTextBoxError, ex.Message), "", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Button click event for set default settings.
        /// </summary>
        /// <param name="sender"> A <see cref="System.Windows.Forms.Button"/> object. </param>
        /// <param name="e"> A <see cref="System.EventArgs"/> object. </param>
        private void ButtonSetDefaultSettings_Click(object sender, EventArgs e)
        {
            try
            {
                rtbDxfOption.Clear();
                // Assigning the defaults fires the text-changed handler, so TempConfig.Options is
                // replaced by the normalized default text.
                rtbDxfOption.Text = TempConfig.DefaultOptionValue;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Resources.CommonControls_SetDefaultSettingsForDwgDxfPublication, ex.Message), "", MessageBoxButtons.OK);
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets <see cref="InventorDwgDxfOptionConfiguration"/> value.
        /// </summary>
        private InventorDwgDxfOptionConfiguration Config { get; set; }

        /// <summary>
        /// Gets or sets <see cref="InventorDwgDxfOptionConfiguration"/> temporary value.
        /// </summary>
        private InventorDwgDxfOptionConfiguration TempConfig { get; set; }

        #endregion

        #region Designer

        private IContainer components;
        private GroupBox gbDxfOption;
        private RichTextBox rtbDxfOption;
        private TableLayoutPanel tlpMain;
        private Button btnSetDefaultSettings;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"> True if managed resources should be disposed. </param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the component container only when called through Dispose, not from a
            // finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the child controls.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(InventorDwgDxfOptionControl));
            this.gbDxfOption = new GroupBox();
            this.btnSetDefaultSettings = new Button();
            this.rtbDxfOption = new RichTextBox();
            this.tlpMain = new TableLayoutPanel();
            this.gbDxfOption.SuspendLayout();
            this.tlpMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbDxfOption
            // 
            resources.ApplyResources(this.gbDxfOption, "gbDxfOption");
            this.gbDxfOption.Controls.Add(this.btnSetDefaultSettings);
            this.gbDxfOption.Controls.Add(this.rtbDxfOption);
            this.gbDxfOption.Name = "gbDxfOption";
            this.gbDxfOption.TabStop = false;
            // 
            // btnSetDefaultSettings
            // 
            resources.ApplyResources(this.btnSetDefaultSettings, "btnSetDefaultSettings");
            this.btnSetDefaultSettings.Name = "btnSetDefaultSettings";
            this.btnSetDefaultSettings.UseVisualStyleBackColor = true;
            this.btnSetDefaultSettings.Click += new EventHandler(this.ButtonSetDefaultSettings_Click);
            // 
            // rtbDxfOption
            // 
            resources.ApplyResources(this.rtbDxfOption, "rtbDxfOption");
            this.rtbDxfOption.BorderStyle = BorderStyle.FixedSingle;
            this.rtbDxfOption.Name = "rtbDxfOption";
            this.rtbDxfOption.MouseClick += new MouseEventHandler(this.RichTextBoxDxfOption_MouseClick);
            this.rtbDxfOption.TextChanged += new EventHandler(this.RichTextBoxDxfOption_TextChanged);
            // 
            // tlpMain
            // 
            resources.ApplyResources(this.tlpMain, "tlpMain");
            this.tlpMain.Controls.Add(this.gbDxfOption, 0, 0);
            this.tlpMain.Name = "tlpMain";
            // 
            // InventorDwgDxfOptionControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(this.tlpMain);
            this.Name = "InventorDwgDxfOptionControl";
            this.gbDxfOption.ResumeLayout(false);
            this.tlpMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
