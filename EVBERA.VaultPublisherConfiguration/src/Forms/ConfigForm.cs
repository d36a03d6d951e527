using EVBERA.VaultPublisherConfiguration.CentralConfig;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Enums = EVBERA.VaultPublisherConfiguration.Enums;
using Props = EVBERA.VaultPublisherConfiguration.Properties;
using Services = EVBERA.VaultPublisherConfiguration.Services;

namespace EVBERA.VaultPublisherConfiguration.Forms
{
    /// <summary>
    /// Common VPC Configuration for file and library.
    /// </summary>
    internal partial class ConfigForm : Form
    {
        #region Properties
        /// <summary>
        /// Gets or sets the VPC core.
        /// </summary>
        public PublisherConfigurationCore VPCCore { get; internal set; }

        /// <summary>
        /// Gets or sets the ID of the class of entities for which to open the configuration.
        /// </summary>
        private Enums.EntityClassIds EntityClassId { get; set; }

        //title
        /// <summary>
        /// Gets the form title.
        /// </summary>
        public string DisplayName { get; private set; }
        #endregion

        #region Constructors
        /// <summary>
        /// NA, the default, shows every config control. Any other class shows only the entity-type
        /// tab of that class.
        /// </summary>
        public ConfigForm(PublisherConfigurationCore vpcCore, Enums.EntityClassIds entityClassId = Enums.EntityClassIds.NA)
        {
            VPCCore = vpcCore;
            EntityClassId = entityClassId;
            InitializeComponents();
        }
        /// <summary>
        /// Initializes the form components.
        /// </summary>
        private void InitializeComponents()
        {
            try
            {
                // Order matters: the tab control's ImageList must be set before AddControls,
                // because each tab's ImageIndex is looked up against it. Only administrators can
                // confirm; others may view, but OK stays disabled. Errors are shown, not rethrown,
                // so a partly built form can still open.
                InitializeComponent();

                //ok
                btnOk.Enabled = VPCCore.AdminService.IsUserAdmin;
                //text in title
                DisplayName = PublisherConfigurationCore.AppNameStatic + " - " + Props.Resources.CommonControls_Configuration;

                //set the list of icons to the TabControl
                tabControl.ImageList = VPCCore.Utils.GetEntityTypesImageListByConfigControls(VPCCore.ConfigControls);

                //tooltip in tabs
                tabControl.ShowToolTips = true;

                //add properties
                AddControls(VPCCore.ConfigControls);
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format("{0}/{1}: Configuration initializating error.\r\n{2}",
                        GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message), string.Empty, MessageBoxButtons.OK);
            }
        }
        #endregion

        #region Events

        /// <summary>
        /// Event on load form.
        /// </summary>
        private void LoadForm(object sender, EventArgs e)
        {
            try
            {
                SetTextInForm();

                // The size is applied on Load, after the designer has set the default size.
                SetSizeAndPosition();
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format("{0}/{1}: Configuration form load error.\r\n{2}",
                        GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message), string.Empty, MessageBoxButtons.OK);
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Add controls to tab control tool from list of configuration controls.
        /// </summary>
        /// <param name="configControls">List of configuration controls.</param>
        public void AddControls(List<Interfaces.IConfigControl> configControls)
        {
            // An empty list adds no tabs; tabs appear in list order.
            if (configControls.Count > 0)
                configControls.ForEach(AddControl);
        }
        /// <summary>
        /// Add control to tab control tool.
        /// </summary>
        /// <param name="configControl">Configuration control.</param>
        /// <exception cref="Exception"></exception>
        public void AddControl(Interfaces.IConfigControl configControl)
        {
            try
            {
                // Null entries are skipped and get no tab.
                if (configControl == null)
                    return;

                if (IsConfigControlAddable(configControl))
                {
                    //create a new tab page
                    TabPage tabPage = new TabPage
                    {
                        Tag = configControl,
                        Text = configControl.DisplayName,
                        UseVisualStyleBackColor = true,
                        ImageIndex = VPCCore.Utils.GetImageIndex(tabControl, configControl) //must be after SetImageList()
                    };

                    //the control's width and height follow the TabPage's width and height
                    configControl.BaseControl.Dock = DockStyle.Fill;

                    //it adds the control to the tab page
                    tabPage.Controls.Add(configControl.BaseControl);

                    //it adds the tab page to the tab control
                    tabControl.Controls.Add(tabPage);
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("{0}/{1}: Error during addin config control '{2}'.\r\n{3}",
                                GetType().Name, MethodBase.GetCurrentMethod().Name, configControl?.DisplayName, ex.Message));
            }
        }
        /// <summary>
        /// Determines if a configuration control can be added in relation to the required EntityClassId of the configuration control.
        /// </summary>
        /// <param name="configControl">Determining by configuration control.</param>
        /// <returns>True if can, False if not.</returns>
        /// <exception cref="Exception"></exception>
        private bool IsConfigControlAddable(Interfaces.IConfigControl configControl)
        {
            try
            {
                // Example: with Item, only an EntityType control whose class is Item passes, and
                // General, PackAndGo and the other tabs are hidden. With NA every control passes.
                return ((configControl.EntityClassId == EntityClassId && configControl.CfgControlType == Enums.ConfigControlType.EntityType) || EntityClassId == Enums.EntityClassIds.NA);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("{0}/{1}: Unable show configuration form by EntityClassId '{2}'.\r\n{3}",
                                GetType().Name, MethodBase.GetCurrentMethod().Name, EntityClassId.GetDescription(), ex.Message));
            }
        }
        /// <summary>
        /// Retrieve config values from form and return PublisherConfig to save in XML config.
        /// </summary>
        /// <returns>Saved PublisherConfig from form.</returns>
        public PublisherConfig GetValues()
        {
            // All controls in VPCCore.ConfigControls are read, including those whose tabs were
            // filtered out, so a single-class dialog still returns every section.
            PublisherConfig retval = new PublisherConfig();

            VPCCore.ConfigControls.ForEach(cc =>
            {
                //parse by config control types
                switch (cc.CfgControlType)
                {
                    // The "as" casts give null instead of throwing when a control returns another
                    // type, which leaves that section null. If several controls share a type, the
                    // last one wins, except for entity types, which are all collected.
                    case Enums.ConfigControlType.General:
                        retval.General = cc.GetValues() as GeneralConfiguration;
                        break;
                    case Enums.ConfigControlType.EntityType:
                        // Entity classes other than File and Item give null and are left out.
                        if (GetEntityTypConfig(cc) != null)
                            retval.EntityTypesConfigs.Add(GetEntityTypConfig(cc));
                        break;
                    case Enums.ConfigControlType.PackAndGo:
                        retval.PackAndGoConfigs = cc.GetValues() as List<PackAndGoConfiguration>;
                        break;
                    case Enums.ConfigControlType.PublisherJobs:
                        retval.PublishersJobsConfig = cc.GetValues() as PublishersJobsConfiguration;
                        break;
                    case Enums.ConfigControlType.Behaviours:
                        retval.Behaviours = cc.GetValues() as BehavioursConfiguration;
                        break;
                }
            });

            return retval;
        }

        /// <summary>
        /// Retrieve entity type config from form and return EntityTypeConfiguration to save in XML config.
        /// </summary>
        /// <param name="cc">Configuration control.</param>
        /// <returns>EntityTypeConfiguration.</returns>
        private EntityTypeConfiguration GetEntityTypConfig(Interfaces.IConfigControl cc)
        {
            EntityTypeConfiguration etc = null;

            switch (cc.EntityClassId)
            {
                case Enums.EntityClassIds.File:
                    etc = cc.GetValues() as EntityTypeConfiguration;
                    break;
                case Enums.EntityClassIds.Item:
                    etc = cc.GetValues() as EntityTypeConfiguration;
                    break;
            }

            return etc;
        }
        /// <summary>
        /// Save window size and position.
        /// </summary>
        private void ClosingForm(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, whether the form was confirmed or cancelled.
            SaveSizeAndPossition();
        }
        /// <summary>
        /// OK button click.
        /// </summary>
        private void ButtonOk_Click(object sender, EventArgs e)
        {
            try
            {
                // If anything throws before OK is assigned, DialogResult stays None and the form
                // stays open.
                DialogResult = DialogResult.None;

                Cursor = Cursors.WaitCursor;

                // Every tab validates its values; the findings of those that refuse them are shown
                // and the form stays open.
                List<Interfaces.IConfigControl> refused = VPCCore.ConfigControls.FindAll(c => !c.IsValidate);
                if (refused.Count > 0)
                {
                    Results results = new Results(VPCCore);
                    refused.ForEach(c => results.AddItems(c.ResultItems));
                    results.ShowResults();
                    return;
                }

                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format("{0}/{1}: Error during confirmation '{2}' form.\r\n{3}.",
                        GetType().Name, MethodBase.GetCurrentMethod().Name, DisplayName, ex.Message), string.Empty, MessageBoxButtons.OK);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Opens the help link.
        /// </summary>
        private void ButtonHelp_Click(object sender, EventArgs e)
        {
            try
            {
                Services.FileLibrary.OpenHelpLink();
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format("{0}/{1}: Error while opening help for '{2}'.\r\n{3}",
                        GetType().Name, MethodBase.GetCurrentMethod().Name, DisplayName, ex.Message), string.Empty, MessageBoxButtons.OK);
            }
        }
        /// <summary>
        /// Sets the size and position of the form.
        /// </summary>
        private void SetSizeAndPosition()
        {
            // A zero width means no stored size in the current settings. Upgrade copies user
            // settings from the previous application version.
            if (Props.Settings.Default.PublishCommonConfigFormSize.Width == 0)
                Props.Settings.Default.Upgrade();

            // A size is applied only when both sides are non-zero; otherwise the designer size is
            // kept.
            if (Props.Settings.Default.PublishCommonConfigFormSize.Width != 0 && Props.Settings.Default.PublishCommonConfigFormSize.Height != 0)
                Size = Props.Settings.Default.PublishCommonConfigFormSize;
        }
        /// <summary>
        /// Saves the size and position of the form.
        /// </summary>
        private void SaveSizeAndPossition()
        {
            // A maximized or minimized window does not overwrite the stored size. Save still runs,
            // which also persists anything Upgrade brought over.
            if (WindowState == FormWindowState.Normal)
                Props.Settings.Default.PublishCommonConfigFormSize = Size;
            Props.Settings.Default.Save();
        }
        /// <summary>
        /// Gets the image list with the Icons of the entities.
        /// </summary>
        /// <returns>ImageList with entities Icons.</returns>
        private ImageList GetEntityTypesImageListByConfigControls()
        {
            ImageList il = new ImageList();

            try
            {
                foreach (Interfaces.IConfigControl cfgControl in VPCCore.ConfigControls)
                {
                    if (cfgControl.ControlIcon != null)
                    {
                        // Images are keyed by SystemName; controls without an icon get no entry.
                        il.Images.Add(cfgControl.SystemName, cfgControl.ControlIcon);
                    }
                }

                return il;
            }
            catch (Exception)
            {
                throw;
            }
        }
        private void SetTextInForm()
        {
            this.Text = DisplayName;
            // The application logo is always used here.
            this.Icon = IconManager.ApplicationLogo;
        }

        #endregion
    }
}
