/*
 * Edits the 3D PDF publishing settings: it takes a configuration object, uses it as an
 * Inventor3dPdfSpecificConfiguration (or creates a fresh one), and places a shared Inventor
 * common-settings control in the top row of the layout table. It then shows the stored template
 * file name in a text box. GetValues copies the common control's document-type and
 * publishing-application values, plus the remembered template file name, back into that same
 * configuration object and returns it. The constructor's order matters, because
 * UpdateValuesBySaveConfig reads SpecificConfig and writes to designer controls that exist only
 * after initialization.
 */
using System;
using System.Windows.Forms;
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.Properties;
using System.Reflection;

namespace EVBERA.VaultPublisherConfiguration.ConfigControls
{
    public partial class Inventor3dPdfSpecificSettingControl : BaseConfigControl
    {
        /// <summary>
        /// Common specific configuration control
        /// </summary>
        private InventorCommonSpecificConfigurationControl CommonSpecificConfigurationCtrl { get; set; }

        /// <summary>
        /// Save config <see cref="EVBERA.VaultPublisherConfiguration.CentralConfig.Inventor3dPdfSpecificConfiguration"/>
        /// </summary>
        private BaseSpecificConfiguration Config { get; }

        /// <summary>
        /// Specific configuration  <see cref="EVBERA.VaultPublisherConfiguration.CentralConfig.Inventor3dPdfSpecificConfiguration"/>
        /// </summary>
        private Inventor3dPdfSpecificConfiguration SpecificConfig { get; set; }

        /// <summary>
        /// Selected template file name
        /// </summary>
        private string SelectedTemplateFileName { get; set; }

        public Inventor3dPdfSpecificSettingControl(PublisherConfigurationCore vpcCore, BaseSpecificConfiguration config) : base(vpcCore)
        {
            // Config must be stored first because InitializeComponents casts it to build
            // SpecificConfig.
            Config = config;

            InitializeComponents();
            // This runs after InitializeComponents because it writes to tbTemplateFileName, which
            // InitializeComponent creates.
            UpdateValuesBySaveConfig();
        }

        /// <summary>
        /// InitializeComponents 
        /// </summary>
        void InitializeComponents()
        {
            try
            {
                InitializeComponent();

                this.DisplayName = Resources.Inv3dPdfSpecificSettingControl_DisplayName;

                this.BaseControl = this;

                // If config is null or of another type, a new default configuration is used
                // instead, so the passed Config is then not the object being edited.
                this.SpecificConfig = this.Config as 
                    Inventor3dPdfSpecificConfiguration ?? new Inventor3dPdfSpecificConfiguration();

                // The common control receives the same SpecificConfig instance, so both controls
                // work on one object, and its padding keeps only this control's top and bottom
                // values.
                this.CommonSpecificConfigurationCtrl = new InventorCommonSpecificConfigurationControl(this.VPCCore, this.SpecificConfig)
                {
                    Dock    = DockStyle.Fill,
                    Padding = new Padding(0, this.Padding.Top, 0, this.Padding.Bottom)
                };

                // Row 0 puts the common settings above gbSettings, which the designer placed in
                // row 1.
                this.tlpMain.Controls.Add(this.CommonSpecificConfigurationCtrl.BaseControl,    0, 0);
                SetTextInControl();
            }
            catch (Exception e)
            {
                // Errors are only shown, not rethrown, so construction continues with a possibly
                // half-built control, for example with SpecificConfig still null, which
                // UpdateValuesBySaveConfig checks for.
                Messages.ShowErrorMessageBox(string.Format(Resources.CommonControls_InitializeComponents, this.DisplayName, e.Message), "", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Update values by save config <see cref="EVBERA.VaultPublisherConfiguration.CentralConfig.BaseSpecificConfiguration"/>
        /// </summary>
        public override sealed void UpdateValuesBySaveConfig()
        {
            try
            {
                if (this.SpecificConfig == null)
                    return;

                // GetValues writes back SelectedTemplateFileName, not the text box content, so
                // this field carries the value to save.
                this.SelectedTemplateFileName = this.SpecificConfig.TemplateFileName;

                this.tbTemplateFileName.Text = this.SpecificConfig.TemplateFileName;
            }
            catch (Exception e)
            {
                Messages.ShowErrorMessageBox(string.Format(Resources.CommonControls_UpdateValuesBySaveConfig, this.GetType().Name, MethodBase.GetCurrentMethod().Name, this.DisplayName, e.Message), "", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Save specific setting from controlls in the <see cref="EVBERA.VaultPublisherConfiguration.CentralConfig.SaveDataXmlFile"/>
        /// </summary>
        /// <returns><see cref="EVBERA.VaultPublisherConfiguration.CentralConfig.Inventor3dPdfSpecificConfiguration"/></returns>
        public override sealed object GetValues()
        {
            try
            {
                // The common control's GetValues is called once per property and cast each time; a
                // failed cast ends up in the catch below.
                this.SpecificConfig.UpdateInventorDocumentType       = ((BaseInventorSpecificConfiguration)this.CommonSpecificConfigurationCtrl.GetValues()).UpdateInventorDocumentType;
                this.SpecificConfig.InventorPublishingApplication    = ((BaseInventorSpecificConfiguration)this.CommonSpecificConfigurationCtrl.GetValues()).InventorPublishingApplication;

                this.SpecificConfig.TemplateFileName    = this.SelectedTemplateFileName;

                // The held instance is changed in place and returned, so repeated calls return the
                // same object.
                return this.SpecificConfig;
            }
            catch (Exception e)
            {
                // Unlike the other methods, failures here are wrapped and rethrown, so the caller
                // must handle them.
                throw new Exception(string.Format(Resources.CommonControls_UnableGetValues, this.DisplayName, this.GetType().Name, MethodBase.GetCurrentMethod()?.Name, e.Message));
            }
        }

        /// <summary>
        /// Validate values in form
        /// </summary>
        public override sealed bool ValidateValues()
        {
            try
            {
                // All values are accepted without any checks.
                return true;
            }
            catch (Exception e)
            {
                throw new Exception(string.Format(Resources.CommonControls_UnableValidateValues, this.GetType().Name, MethodBase.GetCurrentMethod().Name, this.DisplayName, e.Message));
            }
        }

        private void ComboBoxTemplateLocation_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void TextBoxTemplateFileName_TextChanged(object sender, EventArgs e)
        {

        }

        private void ButtonTemplateFileName_Click(object sender, EventArgs e)
        {

        }

        void SetTextInControl()
        {

        }
    }
}
