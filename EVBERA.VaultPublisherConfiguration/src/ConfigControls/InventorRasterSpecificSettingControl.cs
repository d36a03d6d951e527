/*
 * Edits the raster publishing settings for Inventor documents on a working copy of the saved
 * configuration. InitializeComponents clones the saved configuration into TempSpecificConfig,
 * embeds the common Inventor settings control and fills the combo boxes. The constructor then
 * calls UpdateValuesBySaveConfig, which pushes the saved values into the controls. Each control
 * handler writes its value back into the clone, and GetValues returns that clone. Two handlers
 * limit the source document list: the publication method handler offers Model only for the bitmap
 * method, and the publishing application handler offers Model only for Inventor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EVBERA.VaultPublisherConfiguration.Properties;
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Connections;
using EVBERA.VaultPublisherConfiguration.Enums;
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Entities;
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Properties;
using Res = EVBERA.VaultPublisherConfiguration.Properties.Resources;

namespace EVBERA.VaultPublisherConfiguration.ConfigControls
{
    public partial class InventorRasterSpecificSettingControl : BaseConfigControl
    {
        /// <summary>
        /// True only while InitializeComponents runs, so the warning boxes in the two
        /// list-narrowing handlers stay silent during setup; finally clears it, so it does not
        /// cover the UpdateValuesBySaveConfig call that follows.
        /// </summary>
        private bool lvInit;

        #region Constructors
        /// <summary>
        /// Config must be set before InitializeComponents, which clones it;
        /// UpdateValuesBySaveConfig must come last, because it selects items in combo boxes that
        /// InitializeComponents fills.
        /// </summary>
        public InventorRasterSpecificSettingControl(PublisherConfigurationCore vpcCore, BaseSpecificConfiguration config)
            : base(vpcCore)
        {
            Config = config;
            InitializeComponents();
            UpdateValuesBySaveConfig();
        }
        #endregion

        #region Initialize
        private void InitializeComponents()
        {
            try
            {
                // Set before any combo box is filled, because filling and selecting items raises
                // handlers that check this flag.
                lvInit = true;
                InitializeComponent();

                DisplayName = Res.InvRasterSpecificSettingControl_DisplayName;
                BaseControl = this;

                // A null configuration is replaced by a default one, so the clone below and
                // UpdateValuesBySaveConfig always have an object to read.
                if (Config == null) Config = new InventorRasterSpecificConfiguration();

                InventorRasterSpecificConfiguration invRasterSpecificConfiguration = Config as InventorRasterSpecificConfiguration;
                // If Config is some other configuration type, the working copy starts as a fresh
                // default, and UpdateValuesBySaveConfig later returns without loading anything.
                TempSpecificConfig = invRasterSpecificConfiguration != null ? invRasterSpecificConfiguration.Clone() as InventorRasterSpecificConfiguration : new InventorRasterSpecificConfiguration();

                // Created before the combo boxes are filled: selecting the default publication
                // method raises a handler that reads this control's values.
                CommonSpecificConfigurationCtrl = new InventorCommonSpecificConfigurationControl(VPCCore, TempSpecificConfig){Dock = DockStyle.Fill, Padding = new Padding(0, this.Padding.Top, 0, this.Padding.Bottom)};
                tlpMain.Controls.Add(CommonSpecificConfigurationCtrl.BaseControl,0,1);
                CommonSpecificConfigurationCtrl.PublishingApplicationChanged +=CommonSpecificConfigurationCtrlOnPublishingApplicationChanged;

                // The source list must be filled and selected before the publication method is
                // selected below, because that handler rebuilds this list and reads its current
                // selection.
                InitializeSourceDocumentCombobox();
                InitializeRasterPublicationMethodCombobox();

                // Kept as a list so UpdateValuesBySaveConfig can find a saved resolution's index;
                // cbResolution holds the same item objects, in the same order.
                Resolutions = VPCCore.Utils.GetResolutions(); 

                cbResolution.Items.AddRange(Resolutions.ToArray());
                cbRasterFormat.Items.AddRange(VPCCore.Utils.GetSupportedRasterFormats().ToArray());
                cbPublishingRanges.Items.AddRange(VPCCore.Utils.InvPublishRanges.ToArray());
                // Compression stays disabled until the raster format handler finds JPG selected.
                this.nudCompresion.Enabled = false;
            }
            catch(Exception e)
            {
                // The error is shown rather than rethrown, so the constructor still goes on to
                // UpdateValuesBySaveConfig with whatever setup completed.
                Messages.ShowErrorMessageBox(string.Format(Res.CommonControls_InitializeComponents, DisplayName, e.Message), "",MessageBoxButtons.OK);
            }
            finally
            {
                lvInit = false;
            }
        }

        /// <summary>
        /// Fills the list with every source document type and selects Drawing; that selection
        /// raises ComboBoxSourceDocument_SelectedIndexChanged, which stores Drawing in the working
        /// copy and shows the range panel.
        /// </summary>
        private void InitializeSourceDocumentCombobox()
        {
            try
            {
                // With no core, the list stays empty and nothing is selected.
                if (VPCCore == null) return;

                this.cbSourceDocument.Items.AddRange(VPCCore.Utils.RasterSourceDocuments.ToArray());
                if (cbSourceDocument.Items.Count > 0) cbSourceDocument.SelectedItem = RasterSourceDocumentTypes.Drawing.GetDescription();
            }
            catch (Exception e)
            {
                // Wrapped with the label name and rethrown; InitializeComponents catches it and
                // shows it.
                throw new Exception(string.Format(Res.UnableSetValuesTo, GetType().Name, MethodBase.GetCurrentMethod().Name, lbSourceDocument.Name, e.Message));
            }
        }

        /// <summary>
        /// Selecting the bitmap method here raises its handler during setup. That handler rebuilds
        /// the source document list and the common control's publishing application list.
        /// </summary>
        private void InitializeRasterPublicationMethodCombobox()
        {
            try
            {
                if (VPCCore == null) return;

                this.cbRasterPublicationMethod.Items.AddRange(VPCCore.Utils.RasterPublicationMethodValues.ToArray());

                if (cbRasterPublicationMethod.Items.Count > 0) cbRasterPublicationMethod.SelectedItem = RasterPublicationMethods.BitmapMethod.GetDescription();
            }
            catch (Exception e)
            {
                throw new Exception(string.Format(Res.UnableSetValuesTo, GetType().Name, MethodBase.GetCurrentMethod().Name, lbRasterPublicationMethod.Name, e.Message));
            }
        }

        /// <summary>
        /// Reads the saved Config, not the working copy, into the controls. Each assignment that
        /// changes a control's value raises the matching handler, which copies the value into
        /// TempSpecificConfig, so afterwards the working copy mirrors what the controls show. A
        /// control whose value does not change raises no handler, and the clone keeps its own value
        /// for that field.
        /// </summary>
        public sealed override void UpdateValuesBySaveConfig()
        {
            try
            {
                if (Config == null) return;

                InventorRasterSpecificConfiguration specificConfig = Config as InventorRasterSpecificConfiguration;
                if (specificConfig == null) return;

                // Matches on Height and Width rather than on the object, because the saved
                // resolution is a separate instance from the list items; no match gives -1, and
                // cbResolution then keeps its current selection.
                var tmpResolution = Resolutions.FindIndex(r => r.Height.Equals(specificConfig.Resolution.Height) && r.Width.Equals(specificConfig.Resolution.Width));
                // Comes before the source document line: the method handler rebuilds the source
                // list, and the saved source type is then selected from the rebuilt list.
                if (cbRasterPublicationMethod.Items.Count > 0) cbRasterPublicationMethod.SelectedItem = specificConfig.RasterPublicationMethod.GetDescription();
                if (cbSourceDocument.Items.Count > 0) cbSourceDocument.SelectedItem = specificConfig.SourceDocumentType.GetDescription();
                if (cbResolution.Items.Count > 0 && tmpResolution >= 0) cbResolution.SelectedIndex = tmpResolution;
                if (cbPublishingRanges.Items.Count > 0) cbPublishingRanges.SelectedItem = specificConfig.PublishingRange.GetDescription();
                if (cbRasterFormat.Items.Count > 0) cbRasterFormat.SelectedItem = specificConfig.RasterFormat.GetDescription();
                tbNameOfViews.Text = specificConfig.NamesOfViews;
                chbIsoView.Checked = specificConfig.InventorViewType == InventorViewTypes.Iso;
                tbNameOfLods.Text = specificConfig.NamesOfLods;
                chbUseDefaultLod.Checked = specificConfig.UseDefaultLod;
                chbConvertToBlackAndWhite.Checked = specificConfig.EnableBlackAndWhiteConversion;
                chbRemoveThickness.Checked = specificConfig.RemoveThickness;
                // NumericUpDown throws when a saved value lies outside its Minimum..Maximum; the
                // catch below then shows an error, and every following line is skipped.
                nudCompresion.Value = specificConfig.JepgQuality;
                nudOffset.Value = specificConfig.Offset;
                // PublishTo comes before PublishFrom because the To handler sets From's Maximum.
                // For example, with From 3 and To 5, To=5 sets From.Maximum to 5, then From=3 sets
                // To.Minimum to 3.
                nudPublishTo.Value = specificConfig.PublishToPage;
                nudPublishFrom.Value = specificConfig.PublishFromPage;
            }
            catch (Exception e)
            {
                Messages.ShowErrorMessageBox(string.Format(Res.CommonControls_UpdateValuesBySaveConfig, this.GetType().Name, MethodInfo.GetCurrentMethod().Name, DisplayName, e.Message),"",MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Returns the working copy itself, the same instance on every call, so later edits in this
        /// control still change the object a caller already holds. The two fields edited in the
        /// embedded common control are copied in first.
        /// </summary>
        public sealed override object GetValues()
        {
            try
            {
                TempSpecificConfig.UpdateInventorDocumentType = ((BaseInventorSpecificConfiguration) CommonSpecificConfigurationCtrl.GetValues()).UpdateInventorDocumentType;
                TempSpecificConfig.InventorPublishingApplication = ((BaseInventorSpecificConfiguration)CommonSpecificConfigurationCtrl.GetValues()).InventorPublishingApplication;

                
                return TempSpecificConfig;
            }
            catch (Exception e)
            {
                throw new Exception(string.Format(Res.CommonControls_UnableGetValues, DisplayName, GetType().Name, MethodBase.GetCurrentMethod().Name, e.Message));
            }
        }
        #endregion

        #region EventMethods
        /// <summary>
        /// Raised by the Load event wired in the designer; any error goes to a message box instead
        /// of escaping the event.
        /// </summary>
        private void LoadControl(object sender, EventArgs e)
        {
            try
            {
                SetTextInControl();
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Res.CategoryRulesSettingControl_LoadErrorControl, DisplayName, ex.Message),"",MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Rebuilds the source document list whenever the common control reports a new publishing
        /// application. Model is offered only for Inventor, and Drawing is always offered. For
        /// example, switching to VaultInventorServer while Model is selected shows the warning. The
        /// list then becomes just Drawing, so index 0 is selected, and the source handler stores
        /// Drawing.
        /// </summary>
        private void CommonSpecificConfigurationCtrlOnPublishingApplicationChanged(object sender, EventArgs e)
        {
            try
            {
                InventorPublishingApplications publishingApplications = ((BaseInventorSpecificConfiguration)CommonSpecificConfigurationCtrl.GetValues()).InventorPublishingApplication;

                //***Supported App***
                bool addInvModel = publishingApplications == InventorPublishingApplications.Inventor;

                //***User Warning***
                if(!lvInit)
                {
                     // Only warns; the list rebuild below is what removes Model.
                     if (publishingApplications == InventorPublishingApplications.VaultInventorServer && TempSpecificConfig.SourceDocumentType == RasterSourceDocumentTypes.Model)
                         Messages.ShowWarningMessageBox(string.Format(Res.PublishingApplicationDoesNotSupportThePublicationOfAn, publishingApplications.GetDescription(), TempSpecificConfig.SourceDocumentType.GetDescription()),"",MessageBoxButtons.OK);
                }
                //***Executed***
                UpdateDocumentTypeList(addInvModel, true, TempSpecificConfig.SourceDocumentType);
            }
            catch (Exception ex)
            {
                // Caught here rather than rethrown, because this runs as an event from the common
                // control.
                Messages.ShowErrorMessageBox(string.Format(Res.ErrorDuringChangeValue, "", ex.Message), DisplayName, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Stores the chosen method, then rebuilds both dependent lists. For example, choosing the
        /// PDF method with Model selected shows the second warning; then the source list is rebuilt
        /// with Drawing only, and Drawing is selected. The method list and the publishing
        /// application list each rebuild the source list, and whichever handler ran last decides
        /// whether Model is offered.
        /// </summary>
        private void ComboBoxRasterPublicationMethod_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Returns early when the selection is null, such as while the list is being
                // refilled.
                if (cbRasterPublicationMethod.SelectedItem == null) return;

                TempSpecificConfig.RasterPublicationMethod = cbRasterPublicationMethod.SelectedItem.ToString().ToRasterPublicationMethods();
                // The first flag passed to UpdatePublishingApplicationsList is true only for the
                // PDF method.
                bool addInventorServer = TempSpecificConfig.RasterPublicationMethod == RasterPublicationMethods.PdfMethod;

                InventorPublishingApplications publishingApplication = ((BaseInventorSpecificConfiguration)CommonSpecificConfigurationCtrl.GetValues()).InventorPublishingApplication;

                bool isBitmapMethod = TempSpecificConfig.RasterPublicationMethod == RasterPublicationMethods.BitmapMethod;

                //***User Warning***
                if(!lvInit)
                {
                    // Only warns; it changes no selection.
                    if (TempSpecificConfig.RasterPublicationMethod == RasterPublicationMethods.BitmapMethod && publishingApplication == InventorPublishingApplications.VaultInventorServer)
                        Messages.ShowWarningMessageBox(string.Format("Publishing application '{0}' is not supported for raster publishing using '{1}'.", publishingApplication.GetDescription(), TempSpecificConfig.RasterPublicationMethod.GetDescription()), "", MessageBoxButtons.OK);

                    if (TempSpecificConfig.RasterPublicationMethod == RasterPublicationMethods.PdfMethod && TempSpecificConfig.SourceDocumentType == RasterSourceDocumentTypes.Model)
                        Messages.ShowWarningMessageBox(string.Format("The '{0}' does not support the publication of an '{1}'.", TempSpecificConfig.RasterPublicationMethod.GetDescription(), TempSpecificConfig.SourceDocumentType.GetDescription()), "", MessageBoxButtons.OK);
                }

                //***Executed***
                CommonSpecificConfigurationCtrl.UpdatePublishingApplicationsList(addInventorServer, true, TempSpecificConfig.InventorPublishingApplication);
                // Model is offered only for the bitmap method; the current source type is
                // preferred when it is still in the list.
                UpdateDocumentTypeList(isBitmapMethod, true, TempSpecificConfig.SourceDocumentType);
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Res.ErrorDuringChangeValue, lbRasterPublicationMethod.Name, ex.Message), DisplayName, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Stores the selected item object itself, so the working copy and the list share that
        /// instance.
        /// </summary>
        private void ComboBoxResolution_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                RasterResolutionItem rri = cbResolution.SelectedItem as RasterResolutionItem;
                if(rri != null) TempSpecificConfig.Resolution = rri;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format("{0}.\r\n{1}", Res.CommonControls_Resolution, Res.CommonControls_DeferUpdates, ex.Message), "", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Also raised when UpdateDocumentTypeList reselects an item, so panel visibility follows
        /// every list rebuild. Remove thickness can be used only for drawings.
        /// </summary>
        private void ComboBoxSourceDocument_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbSourceDocument.SelectedItem == null) return;

                TempSpecificConfig.SourceDocumentType = cbSourceDocument.SelectedItem.ToString().ToRasterSourceDocumentTypes();
                 SetSourceDocumentControls();
                 // Disabling the box leaves its checked state and the stored RemoveThickness value
                 // unchanged.
                 chbRemoveThickness.Enabled = TempSpecificConfig.SourceDocumentType == RasterSourceDocumentTypes.Drawing;
             
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format("{0}.\r\n{1}", Res.CommonControls_Resolution, Res.CommonControls_DeferUpdates, ex.Message), "", MessageBoxButtons.OK);
            }
        }

        private void ComboBoxPublishingRanges_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbPublishingRanges.SelectedItem == null) return;
                TempSpecificConfig.PublishingRange = cbPublishingRanges.SelectedItem.ToString().ToInvPublishRange();

                // The From/To page boxes accept input only for the sheet range option, matched
                // against its description without regard to case.
                flpMain.Enabled = cbPublishingRanges.SelectedItem.ToString().Equals(InventorDrawingPublishRanges.SheetRange.GetDescription(), StringComparison.OrdinalIgnoreCase) ? true : false;


                // OnlyCurrentSheet is derived here and is true only for the current sheet option;
                // every other range clears it.
                if (cbPublishingRanges.SelectedItem.ToString().ToInvPublishRange() == InventorDrawingPublishRanges.CurrentSheet)
                    TempSpecificConfig.OnlyCurrentSheet = true;
                else
                    TempSpecificConfig.OnlyCurrentSheet = false;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format("{0}.\r\n{1}", Res.CommonControls_PublishingRange, Res.CommonControls_DeferUpdates, ex.Message), "", MessageBoxButtons.OK);
            }
        }

        private void ComboBoxRasterFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbRasterFormat.SelectedItem == null) return;

                // The compression box is enabled only when the chosen format parses to JPG.
                TempSpecificConfig.RasterFormat = cbRasterFormat.SelectedItem.ToString().ToSupportedRasterFormatsEnum();
                this.nudCompresion.Enabled = cbRasterFormat.SelectedItem.ToString().ToSupportedRasterFormatsEnum().Equals(SupportedRasterFormats.JPG) ? true : false;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format("{0}.\r\n{1}", Res.CommonControls_RasterFormat, Res.CommonControls_DeferUpdates, ex.Message), "", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Converts the decimal through its text. A whole value such as 12 gives "12", which parses
        /// and is stored; text with a decimal separator fails TryParse, and Offset keeps its
        /// previous value.
        /// </summary>
        private void NumericUpAndDownOffset_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                int value;
                if (int.TryParse(nudOffset.Value.ToString(), out value))
                    TempSpecificConfig.Offset = value;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format("{0}.\r\n{1}", Res.CommonControls_Offset, Res.CommonControls_DeferUpdates, ex.Message), "", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// The designer sets the starting value of 99 before attaching this handler, so the working
        /// copy gets JepgQuality only from the clone or from later changes.
        /// </summary>
        private void NumericUpAndDownCompresion_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                int value;
                if (int.TryParse(nudCompresion.Value.ToString(), out value))
                    TempSpecificConfig.JepgQuality = value;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format("{0}.\r\n{1}", Res.CommonControls_Compresion, Res.CommonControls_DeferUpdates, ex.Message), "", MessageBoxButtons.OK);
            }
        }

        private void CheckBoxConvertToBlackAndWhite_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                TempSpecificConfig.EnableBlackAndWhiteConversion = chbConvertToBlackAndWhite.Checked;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format("{0}.\r\n{1}", Res.CommonControls_ErrorDuringChangeValueFor, Res.CommonControls_ConvertToBlackAndWhite, ex.Message), "", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Keeps From &lt;= To by raising To's Minimum. When the new Minimum is above To's value,
        /// NumericUpDown raises To's value, which in turn runs the To handler. The cast truncates
        /// any fraction.
        /// </summary>
        private void NumericUpAndDownPublishFrom_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                this.nudPublishTo.Minimum = nudPublishFrom.Value;
                TempSpecificConfig.PublishFromPage = (int)nudPublishFrom.Value;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format("{0}.\r\n{1}", Res.CommonControls_ErrorDuringChangeValueFor, Res.CommonControls_PublishPageFrom, ex.Message), "", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// The mirror of the From handler: From's Maximum follows To. For example, with From 3 and
        /// To 5, To cannot go below 3, because its Minimum is already 3.
        /// </summary>
        private void NumericUpAndDownPublishTo_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                this.nudPublishFrom.Maximum = nudPublishTo.Value;
                TempSpecificConfig.PublishToPage = (int)nudPublishTo.Value;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format("{0}.\r\n{1}", Res.CommonControls_ErrorDuringChangeValueFor, Res.CommonControls_PublishTo, ex.Message), "", MessageBoxButtons.OK);
            }
        }

        private void CheckBoxRemoveThickness_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                TempSpecificConfig.RemoveThickness = chbRemoveThickness.Checked;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format("{0}.\r\n{1}", Res.CommonControls_ErrorDuringChangeValueFor, Res.CommonControls_RemoveThickness, ex.Message), "", MessageBoxButtons.OK);
            }
        }

        private void TextBoxNameOfViews_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Stores the text as typed; nothing here splits or checks the view names.
                TempSpecificConfig.NamesOfViews = tbNameOfViews.Text ?? string.Empty;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format("{0}.\r\n{1}", Res.CommonControls_ErrorDuringChangeValueFor, lbNameOfViews.Text, ex.Message), "", MessageBoxButtons.OK);
            }
        }

        private void CheckBoxIsoView_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // An unchecked box maps to Top, so saving from this control yields only Iso or
                // Top.
                TempSpecificConfig.InventorViewType = chbIsoView.Checked ? InventorViewTypes.Iso : InventorViewTypes.Top;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format("{0}.\r\n{1}", Res.CommonControls_ErrorDuringChangeValueFor, chbIsoView.Text, ex.Message), "", MessageBoxButtons.OK);
            }
        }

        private void CheckBoxUseDefaultLod_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                TempSpecificConfig.UseDefaultLod = chbUseDefaultLod.Checked;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format("{0}.\r\n{1}", Res.CommonControls_ErrorDuringChangeValueFor, chbUseDefaultLod.Text, ex.Message), "", MessageBoxButtons.OK);
            }
        }

        private void TextBoxNameOfLods_TextChanged(object sender, EventArgs e)
        {
            try
            {
                TempSpecificConfig.NamesOfLods = tbNameOfLods.Text ?? string.Empty;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format("{0}.\r\n{1}", Res.CommonControls_ErrorDuringChangeValueFor, lbNameOfLod.Text, ex.Message), "", MessageBoxButtons.OK);
            }
        }

        #endregion

        #region PublicMethods

        /// <summary>
        /// Always accepts the current state; no field is checked.
        /// </summary>
        public sealed override bool ValidateValues()
        {
            try
            {
                return true;
            }
            catch (Exception e)
            {
                throw new Exception(string.Format(Res.CommonControls_UnableValidateValues, GetType().Name, MethodBase.GetCurrentMethod().Name, DisplayName, e.Message));
            }
        }
        
        /// <summary>
        /// Adds the embedded common control's height and a fixed 60. For example, 400 + 150 + 60
        /// gives a height of 610 at this control's width.
        /// </summary>
        public sealed override Size GetControlSize()
        {
            int tmpHeight = this.Height  + CommonSpecificConfigurationCtrl.Height ;
            return new Size(this.Width, tmpHeight + 60);
        }
        #endregion

        #region PrivateMethods

        private void SetTextInControl()
        {
            
        }

        /// <summary>
        /// The page range panel is shown only for drawings, and the view and LOD panel only for
        /// models; any other type hides both.
        /// </summary>
        private void SetSourceDocumentControls()
        {
            this.tlpPublishingRange.Visible = TempSpecificConfig.SourceDocumentType == RasterSourceDocumentTypes.Drawing;
            this.tlpNameOfViews.Visible = TempSpecificConfig.SourceDocumentType == RasterSourceDocumentTypes.Model;
        }

        /// <summary>
        /// Parses "HxW" text, lower-cased so "X" also splits it. The first number is the height,
        /// and the second the width: "800x600" gives height 800, width 600. Anything that does not
        /// split into exactly two integers, such as "800x600x1", returns false with ri null.
        /// </summary>
        private bool IsResolutionValid(string resolution, out RasterResolutionItem ri)
        {
            bool result = false;
            ri = null;

            int height = 0;
            int width = 0;
            string[] tmpArray = resolution.ToLower().Split('x');

            if (tmpArray == null) return result;
            if (tmpArray.Length != 2) return result;
            
            if (int.TryParse(tmpArray[0], out height) && int.TryParse(tmpArray[1], out width))
            {
                ri = new RasterResolutionItem(height, width);
                result = true;
            }
            
            return result;
        }

        /// <summary>
        /// Rebuilds the source document list in a fixed order, Model then Drawing, and reselects
        /// preferValue when present, otherwise the first item. With both flags false, the list is
        /// left empty, with no selection.
        /// </summary>
        internal void UpdateDocumentTypeList(bool addInventorModel, bool addInventorDrawving, RasterSourceDocumentTypes preferValue)
        {
            try
            {
                // Reads the current selection before the list is cleared; a null selection makes
                // ToString throw, and the error is wrapped below.
                TempSpecificConfig.SourceDocumentType = cbSourceDocument.SelectedItem.ToString().ToRasterSourceDocumentTypes();
                List<string> tmpList = new List<string>();

                if (addInventorModel) tmpList.Add(RasterSourceDocumentTypes.Model.GetDescription());
                if (addInventorDrawving) tmpList.Add(RasterSourceDocumentTypes.Drawing.GetDescription());

                // Clearing drops the selection, so the selection below is what raises the source
                // handler again and refreshes the panels.
                cbSourceDocument.Items.Clear();
                cbSourceDocument.Items.AddRange(tmpList.ToArray());

                if (cbSourceDocument.Items.Count > 0)
                {
                    if (cbSourceDocument.Items.Contains(preferValue.GetDescription()))
                        cbSourceDocument.SelectedItem = preferValue.GetDescription();
                    else
                        cbSourceDocument.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                // Rethrown to the calling handler, which shows it in its own error box.
                throw new Exception(string.Format(Res.UnableUpdateListOfDocumentTypes, this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// Built in InitializeComponents and shares the working copy; it edits the publishing
        /// application and document update type.
        /// </summary>
        private InventorCommonSpecificConfigurationControl CommonSpecificConfigurationCtrl
        {
            get;
            set;
        }

        /// <summary>
        /// The saved configuration; only InitializeComponents replaces it, and only when null, so
        /// every other edit goes to the working copy.
        /// </summary>
        private BaseSpecificConfiguration Config { get; set; }

        /// <summary>
        /// The clone that every handler writes into and that GetValues returns.
        /// </summary>
        private InventorRasterSpecificConfiguration TempSpecificConfig { get; set; }

        private List<RasterResolutionItem> Resolutions { get; set; }
        #endregion

    }
}
