/*
 * Settings page for STL export: it shows a stored configuration in format and resolution radio
 * buttons, two check boxes, four sliders and two combo boxes, and writes each edit into
 * TempSpecificConfig, built from Config.Clone(), rather than into Config. The constructor that
 * takes a configuration builds the layout, creates the working copy, fills the combo boxes, sets
 * the BREP state, embeds an InventorCommonSpecificConfigurationControl over the working copy, and
 * then pushes the stored values into the controls. Those pushes raise the change handlers, so the
 * handlers' order and the internalChange flag decide what lands in the working copy. GetValues
 * adds two fields from the embedded control and returns the working copy.
 */
using EVBERA.VaultPublisherConfiguration.Enums;
using EVBERA.VaultPublisherConfiguration.Properties;
using System;
using System.Windows.Forms;

namespace EVBERA.VaultPublisherConfiguration.ConfigControls
{
    public partial class InventorStlSpecificSettingControl : BaseConfigControl
    {
        #region Local Variables

        /// <summary>
        /// True while code is writing slider values itself. SetValueChangedOnCustom returns early
        /// while it is set, so preset or loaded values are not taken as a user switch to Custom.
        /// UpdateValuesBySaveConfig, RbResolutionCustom_CheckedChanged and SetResolutionEnable each
        /// set it to false when done rather than restoring its earlier value, so none of them
        /// should run inside another that still relies on it.
        /// </summary>
        private bool internalChange;

        #endregion

        #region C'tors

        /// <summary>
        /// Order matters: Config must be assigned before InitializeComponents, which builds the
        /// working copy from it. UpdateValuesBySaveConfig runs last, after the combo boxes are
        /// filled and the handlers are wired, so the stored values replace the defaults chosen
        /// during initialization. A null config is replaced inside InitializeComponents by a new
        /// default InventorStlSpecificConfiguration.
        /// </summary>
        public InventorStlSpecificSettingControl(PublisherConfigurationCore vpcCore, CentralConfig.BaseSpecificConfiguration config) : base(vpcCore)
        {
            Config = config;
            InitializeComponents();
            UpdateValuesBySaveConfig();
        }

        /// <summary>
        /// Builds only the designer layout. TempSpecificConfig and CommonSpecificConfigurationCtrl
        /// stay null here, so GetValues and the change handlers depend on the other constructor.
        /// </summary>
        public InventorStlSpecificSettingControl()
        {
            InitializeComponent();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Embedded control created over TempSpecificConfig; GetValues reads the document type and
        /// publishing application from it.
        /// </summary>
        private InventorCommonSpecificConfigurationControl CommonSpecificConfigurationCtrl { get; set; }

        /// <summary>
        /// The configuration given to the constructor, or a new default when that was null.
        /// UpdateValuesBySaveConfig reads it; no handler here writes to it.
        /// </summary>
        private CentralConfig.BaseSpecificConfiguration Config { get; set; }

        /// <summary>
        /// Working copy that every handler edits and GetValues returns; taken from Config.Clone()
        /// when Config is an InventorStlSpecificConfiguration, otherwise a fresh default instance.
        /// </summary>
        private CentralConfig.InventorStlSpecificConfiguration TempSpecificConfig { get; set; }

        #endregion

        #region Init Controls

        /// <summary>
        /// Steps run in a fixed order. The designer layout comes first because the helpers use its
        /// controls. The working copy comes next because filling the units combo raises a handler
        /// that writes into it. The combo boxes, resolution state and slider texts follow, and the
        /// embedded common control is last. Exceptions from the helpers, already wrapped with
        /// class, method and setting names, end up here and are shown in an error box instead of
        /// escaping the constructor.
        /// </summary>
        private void InitializeComponents()
        {
            try
            {
                InitializeComponent();

                DisplayName = "Inventor STL";
                BaseControl = this;

                if (Config == null)
                {
                    Config = new CentralConfig.InventorStlSpecificConfiguration();
                }
                // When Config is another BaseSpecificConfiguration subtype, the working copy
                // starts from defaults and UpdateValuesBySaveConfig later returns without loading
                // anything.
                var stlConfig = Config as CentralConfig.InventorStlSpecificConfiguration;
                TempSpecificConfig = stlConfig != null
                    ? stlConfig.Clone() as CentralConfig.InventorStlSpecificConfiguration
                    : new CentralConfig.InventorStlSpecificConfiguration();
                InitializeExportUnits();
                InitializeExportFileStructure();
                InitializeResolutionType();
                InitializeResolutionsTypesDescription();

                // The embedded control keeps this control's top and bottom padding but gets zero
                // left and right padding, and it is given TempSpecificConfig, not Config.
                CommonSpecificConfigurationCtrl = new InventorCommonSpecificConfigurationControl(VPCCore, TempSpecificConfig)
                {
                    Dock = DockStyle.Fill,
                    Padding = new Padding(0, Padding.Top, 0, Padding.Bottom)
                };
                tlpMain.Controls.Add(CommonSpecificConfigurationCtrl.BaseControl, 0, 0);
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(
                    string.Format(Resources.CommonControls_InitializeComponents, DisplayName, ex.Message), "",
                    MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Fills the units combo with seven units and their resource display names. Without VPCCore
        /// it returns early and the combo stays empty, which later makes UpdateValuesBySaveConfig
        /// skip the units.
        /// </summary>
        private void InitializeExportUnits()
        {
            try
            {
                if (VPCCore == null)
                {
                    return;
                }

                cbStlExportUnitsEnum.SetItemsWithDisplayNames(new System.Collections.Generic.Dictionary<StlExportUnits, string>()
                {
                    {StlExportUnits.SOURCE_UNIT, Resources.ValueStlSourceUnit},
                    {StlExportUnits.INCH, Resources.ValueStlUnitInch},
                    {StlExportUnits.FOOT, Resources.ValueStlUnitFoot},
                    {StlExportUnits.METER, Resources.ValueStlUnitMeter},
                    {StlExportUnits.CENTIMETER, Resources.ValueStlUnitCentimeter},
                    {StlExportUnits.MILLIMETER, Resources.ValueStlUnitMillimeter},
                    {StlExportUnits.MICRON, Resources.ValueStlUnitMicron},
                });

                // Index 5 is the sixth entry; if the items keep the order given above, that is
                // MILLIMETER. When this changes the selection,
                // CbStlExportUnitsEnum_SelectedIndexChanged writes the unit into the working copy.
                // In the runtime constructor, UpdateValuesBySaveConfig then selects the stored
                // ExportUnits.
                if (cbStlExportUnitsEnum.Items.Count > 0)
                {
                    cbStlExportUnitsEnum.SelectedIndex = 5;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.CommonControls_UnableSetValueInCombobox, GetType().Name,
                    System.Reflection.MethodBase.GetCurrentMethod().Name, Resources.CommonControls_StlExportUnits, ex.Message));
            }
        }

        /// <summary>
        /// Offers ONE_FILE as the only item, selects it and disables the combo, so the user cannot
        /// change the file structure. When the selection changes, the selection handler stores
        /// ONE_FILE in the working copy.
        /// </summary>
        private void InitializeExportFileStructure()
        {
            try
            {
                if (VPCCore == null)
                {
                    return;
                }

                cbStlExportFileStructure.SetItemsWithDisplayNames(new System.Collections.Generic.Dictionary<StlExportFileStructure, string>()
                {
                    {StlExportFileStructure.ONE_FILE, Resources.ValueStlFileStructureOneFile},
                });

                if (cbStlExportFileStructure.Items.Count > 0)
                {
                    cbStlExportFileStructure.SelectedIndex = 0;
                }

                cbStlExportFileStructure.Enabled = false;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.CommonControls_UnableSetValueInCombobox, GetType().Name,
                    System.Reflection.MethodBase.GetCurrentMethod().Name, Resources.CommonControls_StlExportFileStructure, ex.Message));
            }
        }

        /// <summary>
        /// The designer already checks rbResolutionBrep, and assigning true to a radio button that
        /// is already checked raises no CheckedChanged. For that reason the sliders are disabled
        /// here directly, matching what RbResolutionBrep_CheckedChanged would do.
        /// </summary>
        private void InitializeResolutionType()
        {
            try
            {
                if (VPCCore == null)
                {
                    return;
                }

                rbResolutionBrep.Checked = true;
                nsbSurfaceDeviation.Enabled = false;
                nsbNormalDeviation.Enabled = false;
                nsbMaxEdgeLength.Enabled = false;
                nsbAspectRatio.Enabled = false;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.CommonControls_UnableSetValuesOnRadioButton, GetType().Name,
                    System.Reflection.MethodBase.GetCurrentMethod().Name, Resources.CommonControls_StlResolutionType, ex.Message));
            }
        }

        /// <summary>
        /// Replaces the English descriptions set in the designer with the resource strings.
        /// </summary>
        private void InitializeResolutionsTypesDescription()
        {
            try
            {
                if (VPCCore == null)
                {
                    return;
                }

                nsbAspectRatio.Description = Resources.Description_StlAspectRatio;
                nsbMaxEdgeLength.Description = Resources.Description_StlMaxEdgeLength;
                nsbNormalDeviation.Description = Resources.Description_StlNormalDeviation;
                nsbSurfaceDeviation.Description = Resources.Description_StlSurfaceDeviation;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.CommonControls_UnableSetValuesOnNumericSliderBox,
                    GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name,
                    Resources.CommonControls_StlResolutionValues, ex.Message));
            }
        }

        #endregion

        #region Public functions

        //Update UI values from Config
        public sealed override void UpdateValuesBySaveConfig()
        {
            try
            {
                // Returns without loading when nothing is stored or the stored object is not an
                // STL configuration; the controls then keep the defaults set during
                // initialization.
                if (Config == null)
                {
                    return;
                }
                var stlSpecificConfig = Config as CentralConfig.InventorStlSpecificConfiguration;
                if (stlSpecificConfig == null)
                {
                    return;
                }
                // Setting these radio buttons raises their handlers, which write into
                // TempSpecificConfig.
                rbFormatBinary.Checked = stlSpecificConfig.OutputFileType == StlOutputFileType.BINARY;
                // With a stored ASCII type, clearing rbFormatBinary first runs its handler, which
                // shows and checks the color box. Checking rbFormatAscii then runs the ASCII
                // handler, which clears and hides the box again.
                rbFormatAscii.Checked = stlSpecificConfig.OutputFileType == StlOutputFileType.ASCII;
                // Every button is assigned, so the one that becomes checked runs its handler. For
                // a stored HIGH, clearing rbResolutionBrep runs the BREP handler and disables the
                // sliders. Checking rbResolutionHigh then calls SetResolutionEnable with the High
                // preset, which enables the sliders and writes the preset into them and into the
                // working copy.
                rbResolutionBrep.Checked = stlSpecificConfig.Resolution == StlResolution.BREP;
                rbResolutionCustom.Checked = stlSpecificConfig.Resolution == StlResolution.CUSTOM;
                rbResolutionHigh.Checked = stlSpecificConfig.Resolution == StlResolution.HIGH;
                rbResolutionLow.Checked = stlSpecificConfig.Resolution == StlResolution.LOW;
                rbResolutionMedium.Checked = stlSpecificConfig.Resolution == StlResolution.MEDIUM;
                // The stored slider values are written with internalChange set, so
                // SetValueChangedOnCustom ignores them and the loaded resolution is not switched
                // to Custom. These writes reach only the sliders; TempSpecificConfig keeps the
                // deviation values it already had, either the cloned ones or a preset written
                // above. The finally clears the flag even if a setter throws.
                internalChange = true;
                try
                {
                    nsbSurfaceDeviation.Value = stlSpecificConfig.SurfaceDeviation;
                    nsbNormalDeviation.Value = stlSpecificConfig.NormalDeviation;
                    nsbMaxEdgeLength.Value = stlSpecificConfig.MaxEdgeLength;
                    nsbAspectRatio.Value = stlSpecificConfig.AspectRatio;
                }
                finally
                {
                    internalChange = false;
                }
                // Only done when the units combo has items, which requires VPCCore during
                // initialization.
                if (cbStlExportUnitsEnum.Items.Count > 0)
                {
                    cbStlExportUnitsEnum.SelectedEnumValue = stlSpecificConfig.ExportUnits;
                }
                // When a value changes, these assignments raise the check box handlers, which copy
                // the values into the working copy. ExportColor is applied after the format
                // radios, so it overrides the check that the Binary handler forced.
                chbAllowToMoveInternalMesh.Checked = stlSpecificConfig.AllowMoveMeshNode;
                chbExportColors.Checked = stlSpecificConfig.ExportColor;
            }
            catch (Exception ex)
            {
                // Errors are shown rather than rethrown, so the constructor still completes when
                // loading fails.
                Messages.ShowErrorMessageBox(string.Format(Resources.CommonControls_UpdateValuesBySaveConfig, GetType().Name,
                                System.Reflection.MethodBase.GetCurrentMethod().Name, DisplayName, ex.Message), "",
                            MessageBoxButtons.OK);
            }
        }

        //Update TempSpecificConfig from UI control
        public sealed override object GetValues()
        {
            // Calls the embedded control's GetValues once per field and copies the document type
            // and publishing application into the working copy. It returns TempSpecificConfig
            // itself, so further edits on this page keep changing the object the caller holds. Any
            // failure, including a null embedded control, is rethrown wrapped with the display
            // name, class and method.
            try
            {
                // Get values from Common Control
                TempSpecificConfig.UpdateInventorDocumentType =
                    ((CentralConfig.BaseInventorSpecificConfiguration) CommonSpecificConfigurationCtrl.GetValues()).UpdateInventorDocumentType;
                TempSpecificConfig.InventorPublishingApplication =
                    ((CentralConfig.BaseInventorSpecificConfiguration) CommonSpecificConfigurationCtrl.GetValues()).InventorPublishingApplication;

                return TempSpecificConfig;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.CommonControls_UnableGetValues, DisplayName, GetType().Name,
                    System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        /// <summary>
        /// Accepts every state of the page; it performs no checks of its own.
        /// </summary>
        public sealed override bool ValidateValues()
        {
            try
            {
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.CommonControls_UnableValidateValues, GetType().Name,
                    System.Reflection.MethodBase.GetCurrentMethod().Name, DisplayName, ex.Message));
            }
        }

        #endregion

        #region Control Event Handler

        /// <summary>
        /// Calls SetTextInControl and shows any failure in an error box.
        /// </summary>
        private void LoadControl(object sender, EventArgs e)
        {
            try
            {
                SetTextInControl();
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Resources.CategoryRulesSettingControl_LoadErrorControl, DisplayName, ex.Message), "", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Ignores a cleared selection (null SelectedItem); otherwise it stores the chosen unit in
        /// the working copy. It also runs when InitializeExportUnits or UpdateValuesBySaveConfig
        /// change the selection.
        /// </summary>
        private void CbStlExportUnitsEnum_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbStlExportUnitsEnum.SelectedItem == null)
                {
                    return;
                }
                TempSpecificConfig.ExportUnits = cbStlExportUnitsEnum.SelectedEnumValue;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(
                    $"{Resources.CommonControls_ErrorDuringChangeValueFor}.\r\n{Resources.CommonControls_StlExportUnits}.\r\n{ex.Message}",
                    "", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// The combo is disabled and ONE_FILE is its only item, so this runs only from code and
        /// stores ONE_FILE.
        /// </summary>
        private void CbStlExportFileStructure_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbStlExportFileStructure.SelectedItem == null)
                {
                    return;
                }
                TempSpecificConfig.ExportFileStructure = cbStlExportFileStructure.SelectedEnumValue;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(
                    $"{Resources.CommonControls_ErrorDuringChangeValueFor}.\r\n{Resources.CommonControls_StlExportFileStructure}.\r\n{ex.Message}",
                    "", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Preset bundle that the High, Medium and Low handlers pass to SetResolutionEnable: the
        /// resolution to store plus the four slider values to load.
        /// </summary>
        private class ConfigurationResolution
        {
            public StlResolution StlResolution { get; set; }

            public double SurfaceDeviation { get; set; }

            public double NormalDeviation { get; set; }

            public double MaxEdgeLength { get; set; }

            public double AspectRatio { get; set; }
        }

        /// <summary>
        /// Does not test Checked, so it runs both when Binary is selected and when it is cleared;
        /// on a switch between formats both handlers run, and the one that runs last decides the
        /// stored type. Selecting Binary always shows and re-checks chbExportColors, which through
        /// ChbExportColors_CheckedChanged sets ExportColor to true.
        /// </summary>
        private void RbFormatBinary_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                TempSpecificConfig.OutputFileType = StlOutputFileType.BINARY;
                chbExportColors.Visible = true;
                chbExportColors.Checked = true;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox($"{Resources.CommonControls_ErrorDuringChangeValueFor}.\r\n{Resources.CommonControls_StlFormatBinary}.\r\n{ex.Message}",
                    "", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Stores ASCII and turns ExportColor off twice: directly, and through unchecking the box,
        /// whose handler writes false again. Hiding the box keeps the user from turning colors back
        /// on while ASCII is chosen. Like the Binary handler, it does not test Checked.
        /// </summary>
        private void RbFormatAscii_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                TempSpecificConfig.OutputFileType = StlOutputFileType.ASCII;
                TempSpecificConfig.ExportColor = false;
                chbExportColors.Checked = false;
                chbExportColors.Visible = false;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox($"{Resources.CommonControls_ErrorDuringChangeValueFor}.\r\n{Resources.CommonControls_FormatASCII}.\r\n{ex.Message}",
                    "", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Reacts only when High becomes checked and ignores the event for clearing. Its edge
        /// length of 100 and aspect ratio of 21.5 equal the Maximum the designer gives those
        /// sliders. Its surface deviation of 0.005 is one LargeChange, or five SmallChange steps of
        /// 0.001.
        /// </summary>
        private void RbResolutionHigh_CheckedChanged(object sender, EventArgs e)
        {
            if (!rbResolutionHigh.Checked)
            {
                return;
            }
            var config = new ConfigurationResolution()
            {
                StlResolution = StlResolution.HIGH,
                SurfaceDeviation = 0.005,
                NormalDeviation = 10,
                MaxEdgeLength = 100,
                AspectRatio = 21.5
            };
            SetResolutionEnable(config);
        }

        /// <summary>
        /// Differs from High only in surface deviation (0.016 instead of 0.005) and normal
        /// deviation (15 instead of 10).
        /// </summary>
        private void RbResolutionMedium_CheckedChanged(object sender, EventArgs e)
        {
            if (!rbResolutionMedium.Checked)
            {
                return;
            }
            var config = new ConfigurationResolution()
            {
                StlResolution = StlResolution.MEDIUM,
                SurfaceDeviation = 0.016,
                NormalDeviation = 15,
                MaxEdgeLength = 100,
                AspectRatio = 21.5
            };
            SetResolutionEnable(config);
        }

        /// <summary>
        /// Stores LOW and loads its preset through SetResolutionEnable, which also enables the
        /// sliders so the preset can be adjusted. Moving any slider afterwards switches the page to
        /// Custom through SetValueChangedOnCustom.
        /// </summary>
        private void RbResolutionLow_CheckedChanged(object sender, EventArgs e)
        {
            if (!rbResolutionLow.Checked)
            {
                return;
            }
            var config = new ConfigurationResolution()
            {
                StlResolution = StlResolution.LOW,
                SurfaceDeviation = 0.016,
                NormalDeviation = 15,
                MaxEdgeLength = 100,
                AspectRatio = 21.5
            };

            SetResolutionEnable(config);
        }

        /// <summary>
        /// Does not test Checked, so it also runs when Custom is cleared; on a switch, the handler
        /// that runs last decides Resolution. It stores CUSTOM and enables the sliders, leaving
        /// their current values, a preset or loaded values, in place.
        /// </summary>
        private void RbResolutionCustom_CheckedChanged(object sender, EventArgs e)
        {
            internalChange = true;
            try
            {
                TempSpecificConfig.Resolution = StlResolution.CUSTOM;

                nsbSurfaceDeviation.Enabled = true;
                nsbNormalDeviation.Enabled = true;
                nsbMaxEdgeLength.Enabled = true;
                nsbAspectRatio.Enabled = true;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox($"{Resources.CommonControls_ErrorDuringChangeValueFor}.\r\n{Resources.CommonControls_StlResolutionCustom}.\r\n{ex.Message}",
                    "", MessageBoxButtons.OK);
            }
            internalChange = false;
        }

        /// <summary>
        /// Stores BREP and disables all four sliders, so the user cannot move them while BREP is
        /// chosen. Unlike the High, Medium and Low handlers, it does not test Checked and also runs
        /// when Brep is cleared.
        /// </summary>
        private void RbResolutionBrep_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                TempSpecificConfig.Resolution = StlResolution.BREP;
                nsbSurfaceDeviation.Enabled = false;
                nsbNormalDeviation.Enabled = false;
                nsbMaxEdgeLength.Enabled = false;
                nsbAspectRatio.Enabled = false;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox($"{Resources.CommonControls_ErrorDuringChangeValueFor}.\r\n{Resources.CommonControls_StlResolutionBREP}.\r\n{ex.Message}",
                    "", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Copies the box state into ExportColor whenever it changes, including changes made from
        /// code by the format handlers and UpdateValuesBySaveConfig.
        /// </summary>
        private void ChbExportColors_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                TempSpecificConfig.ExportColor = chbExportColors.Checked;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox($"{Resources.CommonControls_ErrorDuringChangeValueFor}.\r\n{Resources.CommonControls_StlExportColors}.\r\n{ex.Message}",
                    "", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Copies the box state into AllowMoveMeshNode whenever it changes, including the
        /// assignment in UpdateValuesBySaveConfig.
        /// </summary>
        private void ChbAllowToMoveInternalMesh_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                TempSpecificConfig.AllowMoveMeshNode = chbAllowToMoveInternalMesh.Checked;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(
                    $"{Resources.CommonControls_ErrorDuringChangeValueFor}.\r\n{Resources.CommonControls_StlAllowToMoveInternalMesh}.\r\n{ex.Message}",
                    "", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// All four slider handlers defer to SetValueChangedOnCustom, so moving any one slider
        /// stores all four current values.
        /// </summary>
        private void NsbSurfaceDeviation_OnValueChanged(object sender, EventArgs e)
        {
            SetValueChangedOnCustom();
        }

        private void NsbNormalDeviation_OnValueChanged(object sender, EventArgs e)
        {
            SetValueChangedOnCustom();
        }

        private void NsbMaxEdgeLength_OnValueChanged(object sender, EventArgs e)
        {
            SetValueChangedOnCustom();
        }

        private void NsbAspectRatio_OnValueChanged(object sender, EventArgs e)
        {
            SetValueChangedOnCustom();
        }

        /// <summary>
        /// Treats any slider change not made by code as a move to Custom. It copies all four slider
        /// values, not only the one that moved, and then checks rbResolutionCustom, whose handler
        /// enables the sliders. Example: with the High preset loaded, moving normal deviation from
        /// 10 to 12 stores CUSTOM with 0.005, 12, 100 and 21.5.
        /// </summary>
        private void SetValueChangedOnCustom()
        {
            if (internalChange)
            {
                return;
            }
            try
            {
                TempSpecificConfig.Resolution = StlResolution.CUSTOM;
                TempSpecificConfig.SurfaceDeviation = nsbSurfaceDeviation.Value;
                TempSpecificConfig.NormalDeviation = nsbNormalDeviation.Value;
                TempSpecificConfig.MaxEdgeLength = nsbMaxEdgeLength.Value;
                TempSpecificConfig.AspectRatio = nsbAspectRatio.Value;

                rbResolutionCustom.Checked = true;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(
                    $"{Resources.CommonControls_ErrorDuringChangeValueFor}.\r\n{Resources.CommonControls_StlResolutionCustom}.\r\n{ex.Message}",
                    "", MessageBoxButtons.OK);
            }
        }

        #endregion

        #region Private Functions

        private void SetTextInControl()
        {
        }

        /// <summary>
        /// Applies a preset: it stores the resolution, writes the four values into the sliders
        /// under internalChange, copies the same values into the working copy, and enables the
        /// sliders. The values go into TempSpecificConfig here explicitly because the guarded
        /// slider events do not write them.
        /// </summary>
        private void SetResolutionEnable(ConfigurationResolution config)
        {
            internalChange = true;
            try
            {
                TempSpecificConfig.Resolution = config.StlResolution;

                nsbSurfaceDeviation.Value = config.SurfaceDeviation;
                nsbNormalDeviation.Value = config.NormalDeviation;
                nsbMaxEdgeLength.Value = config.MaxEdgeLength;
                nsbAspectRatio.Value = config.AspectRatio;

                TempSpecificConfig.SurfaceDeviation = config.SurfaceDeviation;
                TempSpecificConfig.NormalDeviation = config.NormalDeviation;
                TempSpecificConfig.MaxEdgeLength = config.MaxEdgeLength;
                TempSpecificConfig.AspectRatio = config.AspectRatio;

                nsbSurfaceDeviation.Enabled = true;
                nsbNormalDeviation.Enabled = true;
                nsbMaxEdgeLength.Enabled = true;
                nsbAspectRatio.Enabled = true;
            }
            catch
            {
                throw;
            }
            internalChange = false;
        }

        #endregion
    }
}
