/*
 * Builds the settings panel for the Inventor PDF module and moves values between its controls and
 * a private configuration object. The constructor creates that object first, because the nested
 * common Inventor control is handed the same instance while the rows are built. It then fills the
 * rows from the object. GetValues writes the common control's two values and this panel's own
 * values back into that object and returns it. UpdateValuesBySaveConfig must only run after
 * InitializeComponents has created the controls.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.Enums;
using EVBERA.VaultPublisherConfiguration.Properties;

namespace EVBERA.VaultPublisherConfiguration.ConfigControls
{
    /// <summary>
    /// Additional settings of the Inventor PDF module: the common Inventor options, then the
    /// sheets published, black and white, line thickness, one file per sheet and the vector
    /// resolution.
    /// </summary>
    public class InventorPdfSpecificSettingControl : BaseConfigControl
    {
        /// <summary>
        /// Picks which sheets are published. Only the SheetRange choice enables the from and to
        /// page fields.
        /// </summary>
        private EnumComboBox2<InventorDrawingPublishRanges> cbPublishingRange;
        private NumericUpDown numPublishFrom;
        private NumericUpDown numPublishTo;
        private CheckBox chbBlackAndWhite;
        private CheckBox chbRemoveThickness;
        private CheckBox chbSheetAsSeparateFile;
        private NumericUpDown numVectorResolution;

        /// <summary>
        /// Holds the nested control for the options shared by the Inventor modules. GetValues reads
        /// the update mode and the publishing application from it.
        /// </summary>
        private InventorCommonSpecificConfigurationControl CommonSpecificConfigurationCtrl { get; set; }

        /// <summary>
        /// A copy of the configuration passed in (a new one when it is of another type); the common
        /// control edits the same copy, and GetValues returns it.
        /// </summary>
        private InventorPdfSpecificConfiguration TempConfig { get; }

        public InventorPdfSpecificSettingControl(PublisherConfigurationCore vpcCore, BaseSpecificConfiguration config) : base(vpcCore)
        {
            // A configuration of any other type is not converted. The panel starts from a new
            // default PDF configuration instead.
            TempConfig = config is InventorPdfSpecificConfiguration c ? c.Clone() as InventorPdfSpecificConfiguration : new InventorPdfSpecificConfiguration();
            // This order is required. The controls must exist before UpdateValuesBySaveConfig
            // writes into them.
            InitializeComponents();
            UpdateValuesBySaveConfig();
        }

        private void InitializeComponents()
        {
            try
            {
                DisplayName = Resources.InvPdfSpecificSettingControl_DisplayName;
                BaseControl = this;
                TableLayoutPanel tlp = ConfigLayout.Table(this);
                // This control receives TempConfig itself, so both panels start from the same
                // values.
                CommonSpecificConfigurationCtrl = ConfigLayout.Row(tlp, null, new InventorCommonSpecificConfigurationControl(VPCCore, TempConfig));
                cbPublishingRange = ConfigLayout.Row(tlp, Resources.CommonControls_SetPublishingRange, ConfigLayout.EnumCombo<InventorDrawingPublishRanges>(v => v.GetDescription(), TempConfig.PublishingRange));
                // The page fields accept 1 to 9999. UpdateValuesBySaveConfig clamps stored pages
                // into this range.
                numPublishFrom = ConfigLayout.Row(tlp, Resources.CommonControls_PublishPageFrom, new NumericUpDown { Minimum = 1, Maximum = 9999 });
                numPublishTo = ConfigLayout.Row(tlp, Resources.CommonControls_PublishTo, new NumericUpDown { Minimum = 1, Maximum = 9999 });
                chbBlackAndWhite = ConfigLayout.Row(tlp, null, new CheckBox { Text = Resources.CommonControls_ConvertToBlackAndWhite });
                chbRemoveThickness = ConfigLayout.Row(tlp, null, new CheckBox { Text = Resources.CommonControls_RemoveThickness });
                chbSheetAsSeparateFile = ConfigLayout.Row(tlp, null, new CheckBox { Text = Resources.SheetAsSeparateFile });
                // Resolution runs from 72 to 4800, and the spin arrows step by 50.
                numVectorResolution = ConfigLayout.Row(tlp, Resources.CommonControls_SetVectorResolution, new NumericUpDown { Minimum = 72, Maximum = 4800, Increment = 50 });
                // The range fields only count for a sheet range.
                cbPublishingRange.SelectedIndexChanged += (s, e) => numPublishFrom.Enabled = numPublishTo.Enabled = cbPublishingRange.SelectedEnumValue == InventorDrawingPublishRanges.SheetRange;
            }
            catch (Exception ex)
            {
                // A failure while building is only reported. The constructor still goes on to
                // UpdateValuesBySaveConfig.
                Messages.ShowErrorMessageBox(string.Format(Resources.CommonControls_InitializeComponents, DisplayName, ex.Message), "", MessageBoxButtons.OK);
            }
        }

        public sealed override void UpdateValuesBySaveConfig()
        {
            cbPublishingRange.SelectedEnumValue = TempConfig.PublishingRange;
            // NumericUpDown.Value throws outside Minimum and Maximum, so the stored page is
            // clamped first. For example, 0 becomes 1 and 12000 becomes 9999.
            numPublishFrom.Value = Math.Max(1, Math.Min(9999, TempConfig.PublishFromPage));
            numPublishTo.Value = Math.Max(1, Math.Min(9999, TempConfig.PublishToPage));
            numPublishFrom.Enabled = numPublishTo.Enabled = TempConfig.PublishingRange == InventorDrawingPublishRanges.SheetRange;
            chbBlackAndWhite.Checked = TempConfig.BlackAndWhiteConversion;
            chbRemoveThickness.Checked = TempConfig.RemoveThickness;
            chbSheetAsSeparateFile.Checked = TempConfig.SheetAsSeparateFile;
            // Resolutions outside the range are clamped in the same way. For example, 50 becomes
            // 72 and 6000 becomes 4800.
            numVectorResolution.Value = Math.Max(72, Math.Min(4800, TempConfig.VectorResolution));
        }

        public sealed override object GetValues()
        {
            try
            {
                // Only the update mode and the publishing application are taken from the common
                // control's result.
                BaseInventorSpecificConfiguration common = (BaseInventorSpecificConfiguration)CommonSpecificConfigurationCtrl.GetValues();
                TempConfig.UpdateInventorDocumentType = common.UpdateInventorDocumentType;
                TempConfig.InventorPublishingApplication = common.InventorPublishingApplication;
                TempConfig.PublishingRange = cbPublishingRange.SelectedEnumValue;
                // The spin boxes show no decimal places, so the decimal-to-int cast keeps the
                // whole page number.
                TempConfig.PublishFromPage = (int)numPublishFrom.Value;
                TempConfig.PublishToPage = (int)numPublishTo.Value;
                TempConfig.BlackAndWhiteConversion = chbBlackAndWhite.Checked;
                TempConfig.RemoveThickness = chbRemoveThickness.Checked;
                TempConfig.SheetAsSeparateFile = chbSheetAsSeparateFile.Checked;
                TempConfig.VectorResolution = (int)numVectorResolution.Value;
                // Every call returns the same TempConfig instance, updated in place.
                return TempConfig;
            }
            catch (Exception ex)
            {
                // The new exception carries only the message of the failure, framed by the panel
                // name, the type and the method.
                throw new Exception(string.Format(Resources.CommonControls_UnableGetValues, DisplayName, GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }
    }
}
