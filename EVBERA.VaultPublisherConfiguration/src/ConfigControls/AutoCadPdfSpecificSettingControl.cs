/*
 * Edits the AutoCAD PDF module's settings (publishing application, publish range, first and last
 * page, one file per sheet, plot style sheet name) on a private copy of the configuration. The
 * constructor copies the configuration, builds a row for each setting, then loads the rows from
 * the copy. GetValues writes every field back into that copy and returns it. Page numbers are held
 * between 1 and 9999 on both the way in and the way out. An error while building is shown in a
 * message box, and an error while reading is rethrown with the panel's name.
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
    /// Additional settings of the AutoCAD PDF module: application, layouts published, pages, one
    /// file per sheet and the plot style sheet.
    /// </summary>
    public class AutoCadPdfSpecificSettingControl : BaseConfigControl
    {
        private EnumComboBox2<AutoCadPublishingApplications> cbPublishingApplication;
        private EnumComboBox2<AutoCadPublishRanges> cbPublishRange;
        private NumericUpDown numPublishFrom;
        private NumericUpDown numPublishTo;
        private CheckBox chbSheetAsSeparateFile;
        private TextBox tbStyleSheetName;

        /// <summary>
        /// A copy of the configuration passed in (a new one when it is of another type); GetValues
        /// returns it.
        /// </summary>
        private AutoCadPdfSpecificConfiguration TempConfig { get; }

        public AutoCadPdfSpecificSettingControl(PublisherConfigurationCore vpcCore, BaseSpecificConfiguration config) : base(vpcCore)
        {
            // A null config or one of another type fails the type pattern, so a new configuration
            // with its defaults is edited instead.
            TempConfig = config is AutoCadPdfSpecificConfiguration c ? c.Clone() as AutoCadPdfSpecificConfiguration : new AutoCadPdfSpecificConfiguration();
            InitializeComponents();
            UpdateValuesBySaveConfig();
        }

        private void InitializeComponents()
        {
            try
            {
                DisplayName = Resources.AutoCadPdfSpecificSettingControl_DisplayName;
                BaseControl = this;
                TableLayoutPanel tlp = ConfigLayout.Table(this);
                cbPublishingApplication = ConfigLayout.Row(tlp, Resources.CommonControls_SelectAPublishingApplication, ConfigLayout.EnumCombo<AutoCadPublishingApplications>(v => v.GetDescription(), TempConfig.PublishingApplication));
                cbPublishRange = ConfigLayout.Row(tlp, Resources.CommonControls_SetPublishingRange, ConfigLayout.EnumCombo<AutoCadPublishRanges>(v => v.GetDescription(), TempConfig.PublishRange));
                // The 1 to 9999 bounds set here are the same bounds that UpdateValuesBySaveConfig
                // clamps saved page numbers to.
                numPublishFrom = ConfigLayout.Row(tlp, Resources.CommonControls_PublishPageFrom, new NumericUpDown { Minimum = 1, Maximum = 9999 });
                numPublishTo = ConfigLayout.Row(tlp, Resources.CommonControls_PublishTo, new NumericUpDown { Minimum = 1, Maximum = 9999 });
                // With a null label, the checkbox spans both columns and carries its own text in
                // place of a label.
                chbSheetAsSeparateFile = ConfigLayout.Row(tlp, null, new CheckBox { Text = Resources.SheetAsSeparateFile });
                tbStyleSheetName = ConfigLayout.Row(tlp, Resources.AutoCadPdfSpecificSettingControl_SetSheetStyle, new TextBox());
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Resources.CommonControls_InitializeComponents, DisplayName, ex.Message), "", MessageBoxButtons.OK);
            }
        }

        public sealed override void UpdateValuesBySaveConfig()
        {
            cbPublishingApplication.SelectedEnumValue = TempConfig.PublishingApplication;
            cbPublishRange.SelectedEnumValue = TempConfig.PublishRange;
            // NumericUpDown.Value throws for values outside Minimum and Maximum, so saved pages
            // are clamped first. For example, 0 becomes 1 and 12000 becomes 9999.
            numPublishFrom.Value = Math.Max(1, Math.Min(9999, TempConfig.PublishFromPage));
            numPublishTo.Value = Math.Max(1, Math.Min(9999, TempConfig.PublishToPage));
            chbSheetAsSeparateFile.Checked = TempConfig.SheetAsSeparateFile;
            // Setting a WinForms Text to null shows an empty box, so a null name comes back from
            // GetValues as an empty string.
            tbStyleSheetName.Text = TempConfig.StyleSheetName;
        }

        public sealed override object GetValues()
        {
            try
            {
                TempConfig.PublishingApplication = cbPublishingApplication.SelectedEnumValue;
                TempConfig.PublishRange = cbPublishRange.SelectedEnumValue;
                // The cast from decimal keeps the whole number, because the control only allows 1
                // to 9999 with no decimal places by default.
                TempConfig.PublishFromPage = (int)numPublishFrom.Value;
                TempConfig.PublishToPage = (int)numPublishTo.Value;
                TempConfig.SheetAsSeparateFile = chbSheetAsSeparateFile.Checked;
                // Leading and trailing spaces are dropped, so " plot.ctb " is stored as
                // "plot.ctb".
                TempConfig.StyleSheetName = tbStyleSheetName.Text.Trim();
                return TempConfig;
            }
            catch (Exception ex)
            {
                // Only the inner message is kept, formatted with the display name, class name and
                // method name.
                throw new Exception(string.Format(Resources.CommonControls_UnableGetValues, DisplayName, GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }
    }
}
