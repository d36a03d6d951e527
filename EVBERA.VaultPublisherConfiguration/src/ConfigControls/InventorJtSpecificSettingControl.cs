/*
 * Edits the Inventor JT export settings in a WinForms user control and keeps the edits in a
 * working configuration. The full constructor sets that working configuration from Config.Clone(),
 * fills the version and file-structure comboboxes, and localizes the texts. It then embeds a
 * shared Inventor settings control that is bound to the same working object, and finally pushes
 * the saved values into the controls. Every checkbox, radio button and combobox handler writes its
 * control's state into TempSpecificConfig, and the version handler also enables or disables the JT
 * Brep and PMI options. GetValues merges two fields from the embedded control into the working
 * object and returns it.
 */
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.ConfGenerator;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using EVBERA.VaultPublisherConfiguration.Enums;

namespace EVBERA.VaultPublisherConfiguration.ConfigControls
{
    public partial class InventorJtSpecificSettingControl : BaseConfigControl
    {
        #region Private properties
        /// <summary>
        /// Shared Inventor settings control that receives TempSpecificConfig. GetValues reads the
        /// document type and publishing application from it. It stays null when the parameterless
        /// constructor is used.
        /// </summary>
        private InventorCommonSpecificConfigurationControl CommonSpecificConfigurationCtrl { get; set; }
        /// <summary>
        /// Saved configuration passed in by the caller. UpdateValuesBySaveConfig reads the control
        /// values from it, while the event handlers write only to TempSpecificConfig.
        /// </summary>
        private BaseSpecificConfiguration Config { get; set; }
        /// <summary>
        /// Working configuration that every event handler updates and GetValues returns. It must be
        /// assigned before any handler runs, because each handler dereferences it.
        /// </summary>
        private InventorJtSpecificConfiguration TempSpecificConfig { get; set; }
        #endregion Private properties

        #region Constructors
        /// <summary>
        /// The order matters. InitializeComponents must create TempSpecificConfig and fill the
        /// version combobox before UpdateValuesBySaveConfig runs, because that method's assignments
        /// raise handlers that write into TempSpecificConfig, and it sets the version only when the
        /// combobox has items.
        /// </summary>
        public InventorJtSpecificSettingControl(PublisherConfigurationCore vpcCore, BaseSpecificConfiguration config) : base(vpcCore)
        {
            Config = config;
            InitializeComponents();
            UpdateValuesBySaveConfig();
        }

        //Required for designer support
        public InventorJtSpecificSettingControl() : base()
        {
            // Builds the controls only. Config, TempSpecificConfig and
            // CommonSpecificConfigurationCtrl stay null, and DisplayName and the localized texts
            // are not set.
            InitializeComponent();
        }
        #endregion Constructors

        /// <summary>
        /// Initializes components.
        /// </summary>
        private void InitializeComponents()
        {
            // Exceptions from the helper methods below arrive already wrapped with the helper's
            // name. They stop here and are shown in a message box instead of escaping the
            // constructor, and the steps after the failing one are skipped.
            try
            {
                //Call method to create controls structure  JT.Designer.cs
                InitializeComponent();

                DisplayName = "Inventor JT";
                BaseControl = this;

                // A null Config is replaced with a default JT configuration, so
                // UpdateValuesBySaveConfig later loads default values into the controls.
                if (Config == null)
                {
                    Config = new InventorJtSpecificConfiguration();
                }

                //Initialize ref to temp variable
                TempSpecificConfig = Config is InventorJtSpecificConfiguration temp ? temp.Clone() as InventorJtSpecificConfiguration : new InventorJtSpecificConfiguration();

                // TempSpecificConfig is assigned on the line above and before these calls, because
                // selecting the first combobox item raises SelectedIndexChanged handlers that
                // write into it. When Config is a different BaseSpecificConfiguration type, the
                // working object starts as a new default instead of a clone.
                InitializeVersionResources();
                InitializeFileStructureResources();

                SetTextInControl();

                // The embedded control receives the same TempSpecificConfig instance. Its Padding
                // copies this control's top and bottom padding and sets left and right to zero.
                CommonSpecificConfigurationCtrl = new InventorCommonSpecificConfigurationControl(VPCCore, TempSpecificConfig)
                    { Dock = DockStyle.Fill, Padding = new Padding(0, Padding.Top, 0, Padding.Bottom) };
                // The designer layout leaves row 0 of tlpJtMain empty, with the groups in rows 1
                // to 3, so the common control appears above the object-type group.
                tlpJtMain.Controls.Add(CommonSpecificConfigurationCtrl.BaseControl, 0, 0);
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Properties.Resources.CommonControls_InitializeComponents, DisplayName, ex.Message), "", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Initializes JT Version combobox.
        /// </summary>
        private void InitializeVersionResources()
        {
            try
            {
                // Without a core the combobox stays empty. UpdateValuesBySaveConfig then skips the
                // version, and TempSpecificConfig keeps whatever version it started with.
                if (VPCCore == null)
                {
                    return;
                }

                // Pairs each JtVersion, listed from V_109 down to V_80, with its localized display
                // text.
                cbJtVersion.SetItemsWithDisplayNames(new System.Collections.Generic.Dictionary<JtVersion, string>
                    {
                        {JtVersion.V_109, Properties.Resources.JT_Version_109 },
                        {JtVersion.V_108, Properties.Resources.JT_Version_108 },
                        {JtVersion.V_107, Properties.Resources.JT_Version_107 },
                        {JtVersion.V_106, Properties.Resources.JT_Version_106 },
                        {JtVersion.V_105, Properties.Resources.JT_Version_105 },
                        {JtVersion.V_104, Properties.Resources.JT_Version_104 },
                        {JtVersion.V_103, Properties.Resources.JT_Version_103 },
                        {JtVersion.V_102, Properties.Resources.JT_Version_102 },
                        {JtVersion.V_101, Properties.Resources.JT_Version_101 },
                        {JtVersion.V_100, Properties.Resources.JT_Version_100 },
                        {JtVersion.V_95, Properties.Resources.JT_Version_95 },
                        {JtVersion.V_94, Properties.Resources.JT_Version_94 },
                        {JtVersion.V_93, Properties.Resources.JT_Version_93 },
                        {JtVersion.V_92, Properties.Resources.JT_Version_92 },
                        {JtVersion.V_91, Properties.Resources.JT_Version_91 },
                        {JtVersion.V_90, Properties.Resources.JT_Version_90 },
                        {JtVersion.V_82, Properties.Resources.JT_Version_82 },
                        {JtVersion.V_81, Properties.Resources.JT_Version_81 },
                        {JtVersion.V_80, Properties.Resources.JT_Version_80 }
                    });

                //Set first item by default.
                if (cbJtVersion.Items.Count > 0)
                {
                    // Selecting index 0 raises CbJtVersion_SelectedIndexChanged when the index
                    // changes, so the version rules are applied to TempSpecificConfig once before
                    // the saved values are loaded.
                    cbJtVersion.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                // Wrapped and rethrown so InitializeComponents can report the failure together
                // with the combobox name.
                throw new Exception(string.Format(Properties.Resources.CommonControls_UnableSetValueInCombobox, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Properties.Resources.CommonControls_JtVersion, ex.Message));
            }
        }

        /// <summary>
        /// Initializes JT File structure combobox.
        /// </summary>
        private void InitializeFileStructureResources()
        {
            try
            {
                if (VPCCore == null)
                {
                    return;
                }

                // MONOLITHIC is the only structure offered.
                cbJtFileStructure.SetItemsWithDisplayNames(new System.Collections.Generic.Dictionary<JtFileStructure, string>
                    {
                        {JtFileStructure.MONOLITHIC, Properties.Resources.JT_FileStructure_MONOLITHIC }
                    });

                //Set first item by default.
                if (cbJtFileStructure.Items.Count > 0)
                {
                    cbJtFileStructure.SelectedIndex = 0;
                }

                // Disabled only after the selection is made, so that selection still raises the
                // change handler that stores MONOLITHIC, while the user cannot open the list.
                cbJtFileStructure.Enabled = false;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Properties.Resources.CommonControls_UnableSetValueInCombobox, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Properties.Resources.CommonControls_JtFileStructure, ex.Message));
            }
        }

        /// <summary>
        /// Updates values.
        /// </summary>
        public sealed override void UpdateValuesBySaveConfig()
        {
            try
            {
                // Reads from Config, not TempSpecificConfig. Each assignment below that changes a
                // control's state raises that control's handler, which copies the new state into
                // TempSpecificConfig. A Config of another type leaves the controls unchanged.
                if (Config != null)
                {
                    if (Config is InventorJtSpecificConfiguration jtSettings)
                    {
                        // Each button is set from an equality test. Exactly one button ends up
                        // checked when OutputFileType is one of the three values, and none when it
                        // holds any other value.
                        rbBrepAndFacets.Checked = jtSettings.OutputFileType == JtOutputFileType.BREP_AND_FACETS ? true : false;
                        rbBrepOnly.Checked = jtSettings.OutputFileType == JtOutputFileType.BREP_ONLY ? true : false;
                        rbFacetsOnly.Checked = jtSettings.OutputFileType == JtOutputFileType.FACETS_ONLY ? true : false;

                        chbWorkPlanes.Checked = jtSettings.WorkPlanes;
                        chbWorkAxes.Checked = jtSettings.WorkAxes;
                        chbProductMfgInfo.Checked = jtSettings.ProductManufacturingInformation;
                        chbWorkPoints.Checked = jtSettings.WorkPoints;
                        chbSketches.Checked = jtSettings.Sketches;
                        // Both brep flags are loaded as saved. A facets-only configuration can
                        // have both flags false, which leaves neither brep button checked.
                        rbXtBrep.Checked = jtSettings.XTBrep;
                        rbJtBrep.Checked = jtSettings.JTBrep;

                        //Initialize jt version combobox
                        if (cbJtVersion.Items.Count > 0)
                        {
                            // The version is set last, so the version rules in
                            // CbJtVersion_SelectedIndexChanged can override the brep and PMI
                            // values loaded above whenever the selection changes. For example, a
                            // saved version above V_102 with JTBrep true ends with XT Brep checked
                            // and JT Brep disabled.
                            cbJtVersion.SelectedEnumValue = jtSettings.Version;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are shown rather than thrown, so a partly loaded control remains on
                // screen.
                Messages.ShowErrorMessageBox(string.Format(Properties.Resources.CommonControls_UpdateValuesBySaveConfig, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, DisplayName, ex.Message), "", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Gets values.
        /// </summary>
        /// <returns>Return configuration.</returns>
        public sealed override object GetValues()
        {
            // Copies the document type and publishing application from the embedded control's
            // result into the working object, calling the embedded control's GetValues once per
            // field. It then returns the same TempSpecificConfig instance on every call. If the
            // embedded result is not a BaseInventorSpecificConfiguration, the cast throws and the
            // exception is wrapped with this control's names.
            try
            {
                //Document type and publish applicaton
                TempSpecificConfig.UpdateInventorDocumentType = ((BaseInventorSpecificConfiguration)CommonSpecificConfigurationCtrl.GetValues()).UpdateInventorDocumentType;
                TempSpecificConfig.InventorPublishingApplication = ((BaseInventorSpecificConfiguration)CommonSpecificConfigurationCtrl.GetValues()).InventorPublishingApplication;

                return TempSpecificConfig;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Properties.Resources.CommonControls_UnableGetValues, DisplayName, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        /// <summary>
        /// Validates values.
        /// </summary>
        /// <returns>True if all valid otherwise false - w/ Exception!</returns>
        public sealed override bool ValidateValues()
        {
            try
            {
                // No JT setting is checked here; the method returns true.
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Properties.Resources.CommonControls_UnableValidateValues, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, DisplayName, ex.Message));
            }
        }

        /// <summary>
        /// Load event handler of the control.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LoadControl(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Selected item change event for cbJtVersion.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CbJtVersion_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Returns without changing anything when no item is selected.
                if (cbJtVersion.SelectedItem == null) { return; }

                TempSpecificConfig.Version = cbJtVersion.SelectedEnumValue;

                // This comparison relies on the numeric order of the JtVersion members. At or
                // below V_102 (for example V_95), JT Brep is offered and PMI is turned off in the
                // working object. Above it (for example V_105), JT Brep is disabled, XT Brep is
                // forced, and PMI follows the checkbox.
                if (cbJtVersion.SelectedEnumValue <= JtVersion.V_102)
                {
                    rbJtBrep.Enabled = true;
                    // Only the config value is cleared; the checkbox keeps its checked state while
                    // disabled. Moving back above V_102 therefore restores the earlier choice from
                    // the checkbox in the else branch.
                    chbProductMfgInfo.Enabled = false;
                    TempSpecificConfig.ProductManufacturingInformation = false;
                }
                else
                {
                    rbJtBrep.Enabled = false;
                    TempSpecificConfig.JTBrep = false;
                    // Checking rbXtBrep also raises RbXtBrep_CheckedChanged when the state
                    // changes. The flags are set directly as well, so they hold even when the
                    // button was already checked.
                    rbXtBrep.Checked = true;
                    TempSpecificConfig.XTBrep = true;
                    chbProductMfgInfo.Enabled = true;
                    TempSpecificConfig.ProductManufacturingInformation = chbProductMfgInfo.Checked;
                }
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox($"{Properties.Resources.CommonControls_ErrorDuringChangeValueFor}.{Environment.NewLine}{Properties.Resources.CommonControls_JtVersion}", "", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Selected item change event for cbJtFileStructure.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CbJtFileStructure_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbJtFileStructure.SelectedItem == null) { return; }

                // MONOLITHIC is the only selectable value, so this stores MONOLITHIC.
                TempSpecificConfig.FileStructure = cbJtFileStructure.SelectedEnumValue;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox($"{Properties.Resources.CommonControls_ErrorDuringChangeValueFor}.{Environment.NewLine}{Properties.Resources.CommonControls_JtFileStructure}", "", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// CheckedChanged event for chbWorkPlanes.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChbWorkPlanes_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Like the other checkbox handlers, this copies the state into the working object
                // and reports a failure in a message box instead of throwing.
                TempSpecificConfig.WorkPlanes = chbWorkPlanes.Checked;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox($"{Properties.Resources.CommonControls_ErrorDuringChangeValueFor}.{Environment.NewLine}{Properties.Resources.CommonControls_JtWorkPlanes}", "", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// CheckedChanged event for chbWorkAxes.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChbWorkAxes_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                TempSpecificConfig.WorkAxes = chbWorkAxes.Checked;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox($"{Properties.Resources.CommonControls_ErrorDuringChangeValueFor}.{Environment.NewLine}{Properties.Resources.CommonControls_JtWorkAxes}", "", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// CheckedChanged event for chbProductMfgInfo.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChbProductMfgInfo_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // CbJtVersion_SelectedIndexChanged also writes this value; it forces false for
                // versions at or below V_102 while the box is disabled.
                TempSpecificConfig.ProductManufacturingInformation = chbProductMfgInfo.Checked;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox($"{Properties.Resources.CommonControls_ErrorDuringChangeValueFor}.{Environment.NewLine}{Properties.Resources.CommonControls_JtProductManufacturingInformation}", "", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// CheckedChanged event for chbWorkPoints.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChbWorkPoints_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                TempSpecificConfig.WorkPoints = chbWorkPoints.Checked;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox($"{Properties.Resources.CommonControls_ErrorDuringChangeValueFor}.{Environment.NewLine}{Properties.Resources.CommonControls_JtWorkPoints}", "", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// CheckedChanged event for chbSketches.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChbSketches_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                TempSpecificConfig.Sketches = chbSketches.Checked;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox($"{Properties.Resources.CommonControls_ErrorDuringChangeValueFor}.{Environment.NewLine}{Properties.Resources.CommonControls_JtSketches}", "", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// CheckedChanged event for rbBrepAndFacets.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RbBrepAndFacets_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // This does not test rbBrepAndFacets.Checked, so it writes BREP_AND_FACETS
                // whenever the button changes state, including when it is unchecked in favour of
                // another option.
                TempSpecificConfig.OutputFileType = JtOutputFileType.BREP_AND_FACETS;
                gbBrepType.Visible = true;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox($"{Properties.Resources.CommonControls_ErrorDuringChangeValueFor}.{Environment.NewLine}{Properties.Resources.CommonControls_JtBrepAndFacets}", "", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// CheckedChanged event for rbBrepOnly.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RbBrepOnly_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Like the handler above, this writes BREP_ONLY on any state change of rbBrepOnly
                // without testing Checked.
                TempSpecificConfig.OutputFileType = JtOutputFileType.BREP_ONLY;
                gbBrepType.Visible = true;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox($"{Properties.Resources.CommonControls_ErrorDuringChangeValueFor}.{Environment.NewLine}{Properties.Resources.CommonControls_JtBrepOnly}", "", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// CheckedChanged event for rbFacetsOnly.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RbFacetsOnly_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Unchecking Facets Only shows the brep group again and restores both flags from
                // the radio buttons, which keep their state while hidden. For example, going from
                // Facets Only to Brep Only with XT Brep still checked gives XTBrep true and JTBrep
                // false. The handler of the newly checked button sets OutputFileType.
                if (!rbFacetsOnly.Checked)
                {
                    gbBrepType.Visible = true;
                    TempSpecificConfig.XTBrep = rbXtBrep.Checked;
                    TempSpecificConfig.JTBrep = rbJtBrep.Checked;
                    return;
                }

                // Facets only needs no brep type, so both flags are cleared and the group is
                // hidden.
                TempSpecificConfig.OutputFileType = JtOutputFileType.FACETS_ONLY;
                gbBrepType.Visible = false;
                TempSpecificConfig.XTBrep = false;
                TempSpecificConfig.JTBrep = false;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox($"{Properties.Resources.CommonControls_ErrorDuringChangeValueFor}.{Environment.NewLine}{Properties.Resources.CommonControls_JtFacesOnly}", "", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// CheckedChanged event for rbXtBrep.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RbXtBrep_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Clearing the other flag means at most one of XTBrep and JTBrep is true after
                // this handler. When the button is being unchecked, both flags are false until
                // rbJtBrep's handler runs.
                TempSpecificConfig.XTBrep = rbXtBrep.Checked;
                TempSpecificConfig.JTBrep = false;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox($"{Properties.Resources.CommonControls_ErrorDuringChangeValueFor}.{Environment.NewLine}{Properties.Resources.CommonControls_Jt_XTBrep}", "", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// CheckedChanged event for rbJtBrep.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RbJtBrep_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Mirror of RbXtBrep_CheckedChanged: JTBrep follows this button and XTBrep is
                // cleared.
                TempSpecificConfig.JTBrep = rbJtBrep.Checked;
                TempSpecificConfig.XTBrep = false;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox($"{Properties.Resources.CommonControls_ErrorDuringChangeValueFor}.{Environment.NewLine}{Properties.Resources.CommonControls_Jt_JTBrep}", "", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Function for set text in the control
        /// </summary>
        private void SetTextInControl()
        {
            // Replaces the designer's fixed texts with localized resource strings. A failure is
            // wrapped and rethrown so that InitializeComponents reports it.
            try
            {
                //gbJtObjectTypesToExport
                gbJtObjectTypesToExport.Text = Properties.Resources.Text_JT_ObjectTypesToExport;
                //chbWorkPlanes
                chbWorkPlanes.Text = Properties.Resources.Text_JT_WorkPlanes;
                //chbWorkAxes
                chbWorkAxes.Text = Properties.Resources.Text_JT_WorkAxes;
                //chbProductMfgInfo
                chbProductMfgInfo.Text = Properties.Resources.Text_JT_ProductManufacturingInformation;
                //chbWorkPoints
                chbWorkPoints.Text = Properties.Resources.Text_JT_WorkPoints;
                //chbSketches
                chbSketches.Text = Properties.Resources.Text_JT_Sketches;

                //gbJtOutput
                gbJtOutput.Text = Properties.Resources.Text_JT_Output;
                //rbBrepAndFacets
                rbBrepAndFacets.Text = Properties.Resources.Text_JT_BrepAndFacets;
                //rbBrepOnly
                rbBrepOnly.Text = Properties.Resources.Text_JT_BrepOnly;
                //rbFacetsOnly
                rbFacetsOnly.Text = Properties.Resources.Text_JT_FacetsOnly;
                
                //gbBrepType
                gbBrepType.Text = Properties.Resources.Text_JT_BrepType;
                //rbXtBrep
                rbXtBrep.Text = Properties.Resources.Text_JT_XTBrep;
                //rbJtBrep
                rbJtBrep.Text = Properties.Resources.Text_JT_JTBrep;

                //lblVersion
                lblVersion.Text = Properties.Resources.Text_JT_Version;
                //lblStructure
                lblStructure.Text = Properties.Resources.Text_JT_Structure;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Properties.Resources.ErrorWhileSettingTextsInThe, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, DisplayName, ex.Message));
            }
        }
    }
}
