/*
 * Lets the user pick a publishing target type and shows the settings control for that type below
 * the type selector and the file-name checkbox. The constructor stores the configuration, builds
 * one child settings control per target type, fills the combo box according to the module type,
 * and then loads the saved values. Each combo selection swaps the hosted child control and shows
 * the file-name checkbox only for publishing out of the vault. GetValues and ValidateValues pass
 * the work to the child that matches the selected type, and GetValues then adds the checkbox
 * state.
 */
namespace EVBERA.VaultPublisherConfiguration.ConfigControls
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Reflection;
    using System.Windows.Forms;
    using Autodesk.Connectivity.WebServices;

    using EVBERA.VaultPublisherConfiguration.Enums;
    using EVBERA.VaultPublisherConfiguration.Interfaces;
    using Properties;

    public partial class PublishingTargetsDefinitionControl : BaseConfigControl
    {
        /// <summary>
        /// Wires up the control for one target configuration; the type passed as publishModuleType
        /// limits which target types the combo box offers.
        /// </summary>
        public PublishingTargetsDefinitionControl(PublisherConfigurationCore vpcCore, 
                                                  ITargetPublicationConfiguration config, 
                                                  EntityClassIds entityClassId,
                                                  PublishModuleTypes publishModuleType)
            : base(vpcCore)
        {
            this.Config = config;
            this.EntityClassId = entityClassId;
            this.PublishModuleType = publishModuleType;
            // InitializeComponents reads Config, EntityClassId and PublishModuleType, so these
            // assignments must come before it.
            this.InitializeComponents();
            // Runs after the combo box has been filled, so the saved type's description can select
            // an item that already exists.
            UpdateValuesBySaveConfig();
        }

        #region Initializing

        private void InitializeComponents()
        {
            try
            {
                this.InitializeComponent();
                this.DisplayName = Resources.PublishingTargetsSettingControl;
                this.BaseControl = this;

                // Both child controls must exist before the combo box is filled, because selecting
                // index 0 raises SelectedIndexChanged, and that handler fetches one of them
                // through GetSettingControl.
                this.PublishingOutSettingCtrl = new PublishOutSettingControl(this.VPCCore, this.Config);
                this.PublishingIntoVaultSettingCtrl = new PublishToVaultSettingControl(this.VPCCore, this.Config, this.EntityClassId);

                this.PublishingIntoVaultSettingCtrl.Visible = !(this.PublishModuleType == PublishModuleTypes.UpdateVisualization);

                this.ConfigurationControls = new List<IConfigControl> { 
                    this.PublishingOutSettingCtrl,
                    this.PublishingIntoVaultSettingCtrl 
                };
         
                this.InitializePublishingTargetsTypesCombobox();
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(
                    string.Format(
                        Resources.CommonControls_InitializeComponents,
                        this.DisplayName, ex.Message),
                    string.Empty,
                    MessageBoxButtons.OK);
            }
        }
        
        /// <summary>
        /// Items are enum description strings, not enum values; the change handler turns the
        /// selected text back into a PublishingTargetTypes value.
        /// </summary>
        private void InitializePublishingTargetsTypesCombobox()
        {
            try
            {
                // Without a core the combo box stays empty, so no selection event fires and no
                // child control is placed.
                if (this.VPCCore == null)
                {
                    return;
                }

                switch (this.PublishModuleType)
                {
                    case PublishModuleTypes.Eplan:
                    case PublishModuleTypes.CopyNativeFiles:
                    case PublishModuleTypes.PublishingThumbnail:
                    case PublishModuleTypes.PublishingVisualization:
                        this.cbPublishingTargetsType.Items.Add(PublishingTargetTypes.PublishingOutFromVault.GetDescription());
                        break;
                    case PublishModuleTypes.UpdateVisualization:
                        this.cbPublishingTargetsType.Items.Add(PublishingTargetTypes.PublishingIntoVault.GetDescription());
                        break;
                    // Module types not listed above get the full list of target type descriptions
                    // from the core utilities.
                    default:
                        this.cbPublishingTargetsType.Items.AddRange(this.VPCCore.Utils.PublishingTargetsTypes.ToArray());
                        break;
                }

                if (this.cbPublishingTargetsType.Items.Count > 0)
                {
                    // Selecting the first item raises SelectedIndexChanged, which sets
                    // SelectedPublishingTargetType and places the matching child control in the
                    // layout.
                    this.cbPublishingTargetsType.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                // Wraps the failure with the class and method names and rethrows it;
                // InitializeComponents catches it and shows it.
                throw new Exception(string.Format(Resources.UnableSetValueInWatermarkTypesCombobox,
                    this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }
        
        #endregion Initializing

        #region Public methods

        public sealed override void UpdateValuesBySaveConfig()
        {
            try
            {
                if (this.Config == null)
                {
                    return;
                }

                // The type is also set directly, because assigning SelectedItem raises the change
                // handler only when the selected index actually changes.
                this.SelectedPublishingTargetType = this.Config.PublishingTargetType;

                this.cbPublishingTargetsType.SelectedItem = this.Config.PublishingTargetType.GetDescription();

                // Assigning Checked raises CheckedChanged when the value changes, and that handler
                // enables or disables the selected child control, so this comes after the
                // selection has been applied.
                this.chbUseParameterTargetFileName.Checked = this.Config.UseParameterTargetFileName;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(
                    string.Format(Resources.CommonControls_UpdateValuesBySaveConfig,
                        this.GetType().Name, MethodBase.GetCurrentMethod().Name, this.DisplayName, ex.Message),
                    string.Empty, 
                    MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Returns the configuration built by the child for the selected type, with
        /// UseParameterTargetFileName taken from this control's checkbox.
        /// </summary>
        public sealed override object GetValues()
        {
            try
            {
                ITargetPublicationConfiguration result = null;

                switch (this.SelectedPublishingTargetType)
                {
                    case PublishingTargetTypes.PublishingOutFromVault: 
                        result = this.PublishingOutSettingCtrl.GetValues() as ITargetPublicationConfiguration;
                        break;
                    case PublishingTargetTypes.PublishingIntoVault:
                        result = this.PublishingIntoVaultSettingCtrl.GetValues() as ITargetPublicationConfiguration;
                        break;
                    case PublishingTargetTypes.NA:
                    // NA and any other type have no child control, so they throw, and the catch
                    // below rethrows the error with this control's name added.
                    default:
                        throw new ArgumentOutOfRangeException();
                }

                result.UseParameterTargetFileName = this.chbUseParameterTargetFileName.Checked;
                
                return result;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.CommonControls_UnableGetValues,
                    this.DisplayName, this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        #endregion Public methods


        #region Private variables

        private ITargetPublicationConfiguration Config { get; set; }

        internal PublishOutSettingControl PublishingOutSettingCtrl { get; set; }

        private PublishToVaultSettingControl PublishingIntoVaultSettingCtrl { get; set; }

        private List<IConfigControl> ConfigurationControls { get; set; }

        /// <summary>
        /// The child control now placed in row 2 of tlpMain; null when the selected type has no
        /// settings control.
        /// </summary>
        internal BaseConfigControl SelectedPublishingTargetSettingCtrl { get; set; }

        private PublishingTargetTypes SelectedPublishingTargetType { get; set; }

        private PublishModuleTypes PublishModuleType { get; set; }
        #endregion Private variables

        #region Handlers

        private void LoadControl(object sender, EventArgs e)
        {
            try
            {
                this.SetTextInControl();
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(
                    string.Format(Resources.LoadErrorOfControl,
                    this.DisplayName, ex.Message),
                    this.DisplayName,
                    MessageBoxButtons.OK);
            }
        }

        private void ComboBoxPublishingTargetsType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.cbPublishingTargetsType.SelectedIndex < 0)
                {
                    return;
                }

                // Converts the displayed description back to its enum value, for example the
                // PublishingOutFromVault description gives PublishingOutFromVault.
                this.SelectedPublishingTargetType = 
                    this.cbPublishingTargetsType.SelectedItem.ToString().ToPublishingTargetTypeByDescription();

                if (this.SelectedPublishingTargetSettingCtrl != null)
                {
                    // Removes the previous child first, so only one settings control sits in the
                    // layout's third row.
                    this.tlpMain.Controls.Remove(this.SelectedPublishingTargetSettingCtrl);
                }

                this.SelectedPublishingTargetSettingCtrl = this.GetSettingControl(this.SelectedPublishingTargetType);
                if (this.SelectedPublishingTargetSettingCtrl != null)
                {
                    var settingControl = this.SelectedPublishingTargetSettingCtrl;
                    settingControl.Dock = DockStyle.Fill;
                    settingControl.Padding = new Padding(0);
                    settingControl.Margin = new Padding(0);

                    // Column 0, row 2 places the child below the type group (row 0) and the
                    // checkbox group (row 1).
                    this.tlpMain.Controls.Add(settingControl, 0, 2);
                }

                // The parameter file-name option is offered only for publishing out of the vault.
                this.gbUseParameterTargetFileName.Visible = this.SelectedPublishingTargetType == PublishingTargetTypes.PublishingOutFromVault;
                if (this.SelectedPublishingTargetType != PublishingTargetTypes.PublishingOutFromVault)
                {
                    // Clearing the box for other types raises CheckedChanged, which enables the
                    // new child again, and GetValues then stores false.
                    this.chbUseParameterTargetFileName.Checked = false;
                }
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(
                    string.Format("Error during change value in 'Publishing Target type'.{0}", ex.Message),
                    String.Empty,
                    MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// While the box is checked, the hosted child control is disabled, so its settings cannot
        /// be edited.
        /// </summary>
        private void chbUseParameterTargerFileName_CheckedChanged(object sender, EventArgs e)
        {
            this.SelectedPublishingTargetSettingCtrl.Enabled = !this.chbUseParameterTargetFileName.Checked;
        }
        #endregion Handlers

        #region Private methods

        /// <summary>
        /// Maps a target type to its child control; NA or any unlisted type gives null, and callers
        /// skip placing a control in that case.
        /// </summary>
        private BaseConfigControl GetSettingControl(PublishingTargetTypes publishingTargetTypes)
        {
            BaseConfigControl result = null;
            try
            {
                switch (publishingTargetTypes)
                {
                    case PublishingTargetTypes.PublishingOutFromVault:
                        result = this.PublishingOutSettingCtrl;
                        break;
                    case PublishingTargetTypes.PublishingIntoVault:
                        result = this.PublishingIntoVaultSettingCtrl;
                        break;
                }

                return result;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("{0}/{1}:\r\n{2}", this.GetType().Name,
                    MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        /// <summary>
        /// Called from the Load handler; the tooltip is registered on the core's shared ToolTips
        /// component.
        /// </summary>
        private void SetTextInControl()
        {
            try
            {
                this.VPCCore.ToolTips.SetToolTip(this.cbPublishingTargetsType, Resources.SelectOneTypeForPublishingTargetType);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(
                    Resources.ErrorWhileSettingTextsInThe,
                    this.GetType().Name, MethodBase.GetCurrentMethod().Name, this.DisplayName, ex.Message));
            }
        }

        #endregion Private methods

        #region Validate Values

        /// <summary>
        /// Fills ResultItems from the child that matches the selected type; the child's own return
        /// value is ignored, and only its ResultItems decide the outcome.
        /// </summary>
        public sealed override bool ValidateValues()
        {
            try
            {
                // Clearing first stops results from an earlier validation or another target type
                // from staying in the list.
                ResultItems.Clear();

                switch (this.SelectedPublishingTargetType)
                {
                    case PublishingTargetTypes.PublishingOutFromVault: 
                        this.PublishingOutSettingCtrl.ValidateValues();
                        this.ResultItems.AddRange(this.PublishingOutSettingCtrl.ResultItems);
                        break;
                    case PublishingTargetTypes.PublishingIntoVault: 
                        this.PublishingIntoVaultSettingCtrl.ValidateValues();
                        this.ResultItems.AddRange(this.PublishingIntoVaultSettingCtrl.ResultItems);
                        break;
                    case PublishingTargetTypes.NA: 
                        break;
                }

                // Valid unless some item's Result is ordered above Success; an empty list, as with
                // NA, counts as valid.
                return !this.ResultItems.Exists(ri => ri.Result > Enums.Results.Success);
            }
            catch (Exception ex)
            {
                throw new Exception(
                    string.Format(
                        Resources.CommonControls_UnableValidateValues,
                        this.GetType().Name, MethodBase.GetCurrentMethod().Name, this.DisplayName, ex.Message));
            }
        }
        #endregion Validate Values
    }
}
