/*
 * Builds the settings page for publishing Inventor drawings to AutoCAD DWG. The page has a shared
 * Inventor settings control in row 0, a combo box choosing the publication configuration method in
 * row 1, and one of two method-specific editors swapped into row 2 by that choice. The constructor
 * clones the passed configuration into TempConfig, hands its sub-configurations to the child
 * controls, then selects the saved method. Changing the selection records the method in TempConfig
 * and replaces the row 2 control. GetValues collects values from all three child controls into
 * TempConfig and returns it.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.Enums;
using EVBERA.VaultPublisherConfiguration.Properties;

namespace EVBERA.VaultPublisherConfiguration.ConfigControls
{
    /// <summary>
    /// Defines InventorDwgSpecificSettingControl object.
    /// </summary>
    public class InventorDwgSpecificSettingControl : BaseConfigControl
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="InventorDwgSpecificSettingControl"/> class.
        /// </summary>
        /// <param name="vpcCore"> 4Vault configuration core reference. </param>
        /// <param name="config"> Config reference. </param>
        public InventorDwgSpecificSettingControl(PublisherConfigurationCore vpcCore, BaseSpecificConfiguration config) : base(vpcCore)
        {
            // Config is set before InitializeComponents, which reads it to build TempConfig.
            // UpdateValuesBySaveConfig runs last because it needs the combo box already filled.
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
                DisplayName = Resources.InvDwgSpecificSettingControl_DisplayName;
                BaseControl = this;
                // Config is typed as the base class. Only an
                // InventorDrawingToAutoCadSpecificConfiguration is cloned; null or any other type
                // gets a fresh configuration, so its saved values are not shown.
                var drawingToAutoCadConfig = Config as InventorDrawingToAutoCadSpecificConfiguration;
                TempConfig = drawingToAutoCadConfig != null ? drawingToAutoCadConfig.Clone() as InventorDrawingToAutoCadSpecificConfiguration : new InventorDrawingToAutoCadSpecificConfiguration();
                // The padding keeps only this control's top and bottom values, with zero left and
                // right. The common control's BaseControl is what goes into row 0.
                CommonSpecificConfigurationCtrl = new InventorCommonSpecificConfigurationControl(VPCCore, TempConfig) {Dock = DockStyle.Fill, Padding = new Padding(0, Padding.Top, 0, Padding.Bottom)};
                tlpMain.Controls.Add(CommonSpecificConfigurationCtrl.BaseControl, 0, 0);
                // The two method-specific controls are created here but not placed in the layout;
                // the selection handler puts one of them in row 2. They receive TempConfig's
                // sub-configurations, so they must be created after TempConfig.
                AutoCadDwgDxfVersionSelectCtrl = new AutoCadDwgDxfVersionSelectControl(VPCCore, TempConfig.AutoCadDwgDxfVersionConfig) {Dock = DockStyle.Fill, Padding = new Padding(0, Padding.Top, 0, Padding.Bottom)};
                InventorDwgDxfOptionCtrl = new InventorDwgDxfOptionControl(VPCCore, TempConfig.InventorDwgDxfOption) {Dock = DockStyle.Fill, Padding = new Padding(0, Padding.Top, 0, Padding.Bottom)};
                // This call must come last. Filling the combo selects index 0, which fires the
                // selection handler, and that handler uses TempConfig and both sub-controls
                // created above.
                InitializeDwgDxfPublicationConfigMethodsCombobox();
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Resources.CommonControls_InitializeComponents, DisplayName, ex.Message), "", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Initializes the dwg / dxf publication configuration methods combobox.
        /// </summary>
        private void InitializeDwgDxfPublicationConfigMethodsCombobox()
        {
            try
            {
                // Without a core the combo stays empty, so no method is selected and row 2 stays
                // empty.
                if (VPCCore == null) return;
                foreach (var type in VPCCore.Utils.DwgDxfPublicationConfigMethods)
                {
                    // UpdateValuesBySaveConfig can select the saved method only if this list
                    // contains that method's description string.
                    cbPublicationConfigurationMethod.Items.Add(type);
                }

                if (cbPublicationConfigurationMethod.Items.Count > 0)
                {
                    // Selecting the first entry fires the handler, so a sub-control is shown even
                    // before the saved method is applied.
                    cbPublicationConfigurationMethod.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.UnableSetValuesTo, GetType().Name, MethodBase.GetCurrentMethod()?.Name, ex.Message));
            }
        }

        public sealed override void UpdateValuesBySaveConfig()
        {
            try
            {
                // The saved method is applied only when Config has the drawing-to-AutoCAD type and
                // its description is in the list; otherwise the first entry stays selected.
                // Choosing a different entry fires the handler, which swaps the row 2 control.
                if (Config is InventorDrawingToAutoCadSpecificConfiguration inventorDrawingToAutoCadConfig)
                {
                    if (cbPublicationConfigurationMethod?.Items.Count > 0 && cbPublicationConfigurationMethod.Items.Contains(inventorDrawingToAutoCadConfig.DwgDxfPublicationConfigMethods.GetDescription()))
                    {
                        cbPublicationConfigurationMethod.SelectedItem = inventorDrawingToAutoCadConfig.DwgDxfPublicationConfigMethods.GetDescription();
                    }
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
                // Only the two shared Inventor fields are copied from the common control's result;
                // the rest of TempConfig keeps its own values.
                TempConfig.UpdateInventorDocumentType = ((BaseInventorSpecificConfiguration) CommonSpecificConfigurationCtrl.GetValues()).UpdateInventorDocumentType;
                TempConfig.InventorPublishingApplication = ((BaseInventorSpecificConfiguration) CommonSpecificConfigurationCtrl.GetValues()).InventorPublishingApplication;
                // Both sub-controls are read whichever one is shown. For example, with
                // Optimalization selected, the AutoCAD version settings are still written back.
                TempConfig.AutoCadDwgDxfVersionConfig = (AutoCadDwgDxfVersionConfiguration) AutoCadDwgDxfVersionSelectCtrl.GetValues();
                TempConfig.InventorDwgDxfOption = (InventorDwgDxfOptionConfiguration) InventorDwgDxfOptionCtrl.GetValues();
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
                // Every state of this page is accepted as valid.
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
        /// Combobox publication configuration method value change event.
        /// </summary>
        /// <param name="sender"> A <see cref="System.Windows.Forms.ComboBox"/> object. </param>
        /// <param name="e"> A <see cref="System.EventArgs"/> object. </param>
        private void ComboBoxPublicationConfigurationMethod_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // A null selection, as with an empty combo, leaves the current row 2 control in
                // place.
                if (cbPublicationConfigurationMethod.SelectedItem == null) return;
                SelectedDwgDxfPublicationConfigMethod = cbPublicationConfigurationMethod.SelectedItem.ToString().ToDwgDxfPublicationConfigurationMethods();
                // TempConfig records the chosen method immediately, so GetValues reports it
                // without any further sync.
                TempConfig.DwgDxfPublicationConfigMethods = SelectedDwgDxfPublicationConfigMethod;
                if (SelectedConfigCtrl != null)
                {
                    // The old control is removed before the new one is added, so row 2 holds at
                    // most one control. Removing does not dispose it, and the same instance
                    // returns with its edits when that method is picked again.
                    tlpMain.Controls.Remove(SelectedConfigCtrl);
                }

                // A method without a case in GetSettingControl yields null, which leaves row 2
                // empty.
                SelectedConfigCtrl = GetSettingControl(SelectedDwgDxfPublicationConfigMethod);
                if (SelectedConfigCtrl != null)
                {
                    var ctrl = SelectedConfigCtrl;
                    // Padding and margin are zeroed so the sub-control fills its cell; this
                    // overrides the padding set when it was created.
                    ctrl.Dock = DockStyle.Fill;
                    ctrl.Padding = new Padding(0, 0, 0, 0);
                    ctrl.Margin = new Padding(0, 0, 0, 0);
                    tlpMain.Controls.Add(ctrl, 0, 2);
                }
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Resources.ErrorDuringChangeValueIn, GetType().Name, MethodBase.GetCurrentMethod()?.Name, cbPublicationConfigurationMethod.Name, ex.Message),"", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Get setting control.
        /// </summary>
        /// <param name="dwgDxfPublicationConfigMethod"> Selected publication configuration method. </param>
        /// <returns> A <see cref="BaseConfigControl"/> object. </returns>
        private BaseConfigControl GetSettingControl(DwgDxfPublicationConfigurationMethods dwgDxfPublicationConfigMethod)
        {
            BaseConfigControl control = null;
            try
            {
                // AutoCadDwgSupportVersion maps to the version control and Optimalization to the
                // option control; any other value returns null.
                switch (dwgDxfPublicationConfigMethod)
                {
                    case DwgDxfPublicationConfigurationMethods.AutoCadDwgSupportVersion:
                        control = AutoCadDwgDxfVersionSelectCtrl;
                        break;

                    case DwgDxfPublicationConfigurationMethods.Optimalization:
                        control = InventorDwgDxfOptionCtrl;
                        break;
                }

                return control;
            }
            catch (Exception ex)
            {
                // All line breaks in the message become "\r\n". Existing "\r\n" pairs are first
                // folded to "\n" so that expanding every "\n" does not produce "\r\r\n".
                throw new Exception($@"{GetType().Name}/{MethodBase.GetCurrentMethod()?.Name}:
{ex.Message}".Replace("\r\n", "\n").Replace("\n", "\r\n"));
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets <see cref="EVBERA.VaultPublisherConfiguration.ConfigControls.InventorCommonSpecificConfigurationControl"/> object.
        /// </summary>
        private InventorCommonSpecificConfigurationControl CommonSpecificConfigurationCtrl { get; set; }  
        
        /// <summary>
        /// Gets or sets <see cref="EVBERA.VaultPublisherConfiguration.ConfigControls.AutoCadDwgDxfVersionSelectControl"/> object.
        /// </summary>
        private AutoCadDwgDxfVersionSelectControl AutoCadDwgDxfVersionSelectCtrl { get; set; }

        /// <summary>
        /// Gets or sets <see cref="EVBERA.VaultPublisherConfiguration.ConfigControls.InventorDwgDxfOptionControl"/> object.
        /// </summary>
        private InventorDwgDxfOptionControl InventorDwgDxfOptionCtrl { get; set; }

        /// <summary>
        /// Gets or sets <see cref="BaseSpecificConfiguration"/> value.
        /// </summary>
        private BaseSpecificConfiguration Config { get; set; }

        /// <summary>
        /// Gets or sets selected configuration control.
        /// </summary>
        private BaseConfigControl SelectedConfigCtrl { get; set; }

        /// <summary>
        /// Gets or sets selected <see cref="DwgDxfPublicationConfigurationMethods"/> value.
        /// </summary>
        private DwgDxfPublicationConfigurationMethods SelectedDwgDxfPublicationConfigMethod { get; set; }
        
        /// <summary>
        /// Gets or sets <see cref="InventorDrawingToAutoCadSpecificConfiguration"/> temporary value.
        /// </summary>
        private InventorDrawingToAutoCadSpecificConfiguration TempConfig { get; set; }

        #endregion

        #region Designer

        private IContainer components;
        private TableLayoutPanel tlpMain;
        private GroupBox gbPublicationConfigurationMethod;
        private Label lbPublicationConfigurationMethod;
        private ComboBox cbPublicationConfigurationMethod;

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
            var resources = new ComponentResourceManager(typeof(InventorDwgSpecificSettingControl));
            this.tlpMain = new TableLayoutPanel();
            this.gbPublicationConfigurationMethod = new GroupBox();
            this.lbPublicationConfigurationMethod = new Label();
            this.cbPublicationConfigurationMethod = new ComboBox();
            this.tlpMain.SuspendLayout();
            this.gbPublicationConfigurationMethod.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            resources.ApplyResources(this.tlpMain, "tlpMain");
            this.tlpMain.Controls.Add(this.gbPublicationConfigurationMethod, 0, 1);
            this.tlpMain.Name = "tlpMain";
            // 
            // gbPublicationConfigurationMethod
            // 
            resources.ApplyResources(this.gbPublicationConfigurationMethod, "gbPublicationConfigurationMethod");
            this.gbPublicationConfigurationMethod.Controls.Add(this.lbPublicationConfigurationMethod);
            this.gbPublicationConfigurationMethod.Controls.Add(this.cbPublicationConfigurationMethod);
            this.gbPublicationConfigurationMethod.Name = "gbPublicationConfigurationMethod";
            this.gbPublicationConfigurationMethod.TabStop = false;
            // 
            // lbPublicationConfigurationMethod
            // 
            resources.ApplyResources(this.lbPublicationConfigurationMethod, "lbPublicationConfigurationMethod");
            this.lbPublicationConfigurationMethod.Name = "lbPublicationConfigurationMethod";
            // 
            // cbPublicationConfigurationMethod
            // 
            resources.ApplyResources(this.cbPublicationConfigurationMethod, "cbPublicationConfigurationMethod");
            this.cbPublicationConfigurationMethod.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbPublicationConfigurationMethod.FormattingEnabled = true;
            this.cbPublicationConfigurationMethod.Name = "cbPublicationConfigurationMethod";
            this.cbPublicationConfigurationMethod.SelectedIndexChanged += new EventHandler(this.ComboBoxPublicationConfigurationMethod_SelectedIndexChanged);
            // 
            // InventorDwgSpecificSettingControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(this.tlpMain);
            this.Name = "InventorDwgSpecificSettingControl";
            this.tlpMain.ResumeLayout(false);
            this.gbPublicationConfigurationMethod.ResumeLayout(false);
            this.gbPublicationConfigurationMethod.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
