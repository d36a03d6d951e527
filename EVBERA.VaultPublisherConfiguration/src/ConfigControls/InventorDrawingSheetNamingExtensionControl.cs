/*
 * A small WinForms user control that lets the user pick how Inventor drawing sheets are named, by
 * sheet name or by sheet number, and returns that choice as an InventorDrawingSheetNamingItem. The
 * constructor stores the core reference, builds the layout, fills the combo box, then sets the
 * label and tooltip. Setting the first combo entry fires the selection handler, which keeps
 * SelectedInventorDrawingSheetNamingType matched to the combo box. Callers read the GetValues
 * property, which creates the item on its first read, copies the current selection into it and
 * returns that same instance on every later read.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.Enums;
using EVBERA.VaultPublisherConfiguration.Interfaces;
using EVBERA.VaultPublisherConfiguration.Properties;

namespace EVBERA.VaultPublisherConfiguration.ConfigControls
{
    /// <summary>
    /// Defines InventorDrawingSheetNamingExtensionControl object.
    /// </summary>
    public class InventorDrawingSheetNamingExtensionControl : UserControl, INamingExtension
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="InventorDrawingSheetNamingExtensionControl"/> class.
        /// </summary>
        /// <param name="vpcCore"> 4Vault configuration core reference. </param>
        public InventorDrawingSheetNamingExtensionControl(PublisherConfigurationCore vpcCore)
        {
            // VPCCore must be assigned before InitializeComponents, because SetTextInForm uses its
            // ToolTips to attach the combo box tooltip.
            VPCCore = vpcCore;
            InitializeComponents();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Initialize InventorDrawingSheetNamingExtensionControl components.
        /// </summary>
        private void InitializeComponents()
        {
            // Failures in any step are shown in a message box instead of thrown, so the control is
            // still constructed, possibly with an empty combo box or missing text.
            try
            {
                InitializeComponent();
                // Runs after InitializeComponent so cbRasterNameType exists and its
                // SelectedIndexChanged handler is already wired.
                SetInventorDrawingToAutoCadCombobox();
                SetTextInForm();
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format("{0}/{1}: Error during initialization of naming extension control for 'Inventor drawing sheet naming'.\r\n{2}", GetType().Name, MethodBase.GetCurrentMethod()?.Name, ex.Message), "", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Setting combobox of Inventor drawing sheet naming types.
        /// </summary>
        private void SetInventorDrawingToAutoCadCombobox()
        {
            try
            {
                // Items are stored as description strings, not enum values; the selection handler
                // turns the selected string back into the enum with
                // ToInventorDrawingSheetNamingTypes.
                cbRasterNameType.Items.Add(InventorDrawingSheetNamingTypes.ByNameOfSheet.GetDescription());
                cbRasterNameType.Items.Add(InventorDrawingSheetNamingTypes.ByNumberOfSheet.GetDescription());
                // Selecting the first entry fires ComboBoxRasterNameType_SelectedIndexChanged, so
                // the selected type starts as the ByNameOfSheet description converted back to the
                // enum.
                cbRasterNameType.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                // Rethrown with the class and method name prefixed; InitializeComponents catches
                // it and shows it to the user.
                throw new Exception(string.Format("{0}/{1}: Initialize combobox of 'Inventor drawing sheet naming' types.\r\n{2}", GetType().Name, MethodBase.GetCurrentMethod()?.Name, ex.Message));
            }
        }

        /// <summary>
        /// Updates entity name value.
        /// </summary>
        private void UpdateEntityNameValue()
        {
            try
            {
                // The item is created only on the first read of GetValues and reused afterwards,
                // so every caller gets the same instance, updated in place.
                if (InventorDrawingSheetNaming == null)
                {
                    InventorDrawingSheetNaming = new InventorDrawingSheetNamingItem();
                }

                // Only the naming type is written; any other members of the item keep their
                // values.
                InventorDrawingSheetNaming.InventorSheetNamingType = SelectedInventorDrawingSheetNamingType;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("{0}/{1}: Error while getting values from the 'Inventor drawing to AutoCad control'.\r\n{2}", GetType().Name, MethodBase.GetCurrentMethod()?.Name, ex.Message));
            }
        }

        /// <summary>
        /// Sets the text.
        /// </summary>
        private void SetTextInForm()
        {
            try
            {
                lbSheetProperty.Text = "Sheet property";
                VPCCore.ToolTips.SetToolTip(cbRasterNameType, Resources.InvDrawingSheetNamingControls_ToolTip_SheetProperty);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("{0}/{1}: Error while setting text.\r\n{2}", GetType().Name, MethodBase.GetCurrentMethod()?.Name, ex.Message));
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Event for combobox raster naming type values.
        /// </summary>
        /// <param name="sender"> A <see cref="System.Windows.Forms.ComboBox"/> object. </param>
        /// <param name="e"> A <see cref="System.EventArgs"/> object. </param>
        private void ComboBoxRasterNameType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Reset to NA first, so a cleared selection reports NA rather than the previously
                // chosen type.
                SelectedInventorDrawingSheetNamingType = InventorDrawingSheetNamingTypes.NA;
                if (cbRasterNameType.SelectedItem != null)
                    SelectedInventorDrawingSheetNamingType = cbRasterNameType.SelectedItem.ToString().ToInventorDrawingSheetNamingTypes();
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format("{0}/{1}: Unable to set a new 'Inventor drawing sheet naming' value.\r\n{2}", GetType().Name, MethodBase.GetCurrentMethod()?.Name, ex.Message), "", MessageBoxButtons.OK);
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets <see cref="VaultPublisherConfiguration.PublisherConfigurationCore"/> reference.
        /// </summary>
        private PublisherConfigurationCore VPCCore { get; set; }

        /// <summary>
        /// Gets or sets <see cref="VaultPublisherConfiguration.CentralConfig.InventorDrawingSheetNamingItem"/> object.
        /// </summary>
        private InventorDrawingSheetNamingItem InventorDrawingSheetNaming { get; set; }

        /// <summary>
        /// Gets or sets selected Inventor drawing sheet naming type value.
        /// </summary>
        private InventorDrawingSheetNamingTypes SelectedInventorDrawingSheetNamingType { get; set; }

        /// <summary>
        /// Gets Inventor drawing to AutoCad control values.
        /// </summary>
        public object GetValues
        {
            get
            {
                // Reading this property has a side effect: it copies the current combo box choice
                // into the item before returning it.
                UpdateEntityNameValue();
                return InventorDrawingSheetNaming;
            }
        }

        #endregion

        #region Designer

        private IContainer components;
        private TableLayoutPanel tlpMain;
        private Label lbSheetProperty;
        private ComboBox cbRasterNameType;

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
            var resources = new ComponentResourceManager(typeof(InventorDrawingSheetNamingExtensionControl));
            this.tlpMain = new TableLayoutPanel();
            this.lbSheetProperty = new Label();
            this.cbRasterNameType = new ComboBox();
            this.tlpMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            resources.ApplyResources(this.tlpMain, "tlpMain");
            this.tlpMain.Controls.Add(this.lbSheetProperty, 0, 0);
            this.tlpMain.Controls.Add(this.cbRasterNameType, 1, 0);
            this.tlpMain.Name = "tlpMain";
            // 
            // lbSheetProperty
            // 
            resources.ApplyResources(this.lbSheetProperty, "lbSheetProperty");
            this.lbSheetProperty.Name = "lbSheetProperty";
            // 
            // cbRasterNameType
            // 
            resources.ApplyResources(this.cbRasterNameType, "cbRasterNameType");
            this.cbRasterNameType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbRasterNameType.FormattingEnabled = true;
            this.cbRasterNameType.Name = "cbRasterNameType";
            this.cbRasterNameType.SelectedIndexChanged += new EventHandler(this.ComboBoxRasterNameType_SelectedIndexChanged);
            // 
            // InventorDrawingSheetNamingExtensionControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(this.tlpMain);
            this.Name = "InventorDrawingSheetNamingExtensionControl";
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
