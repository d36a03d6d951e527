/*
 * Provides a WinForms settings control with two drop-down lists, one for the Inventor publishing
 * application and one for how Inventor documents are updated. The control edits a working copy of
 * a BaseInventorSpecificConfiguration instead of the saved one. The constructor stores the saved
 * configuration, builds the controls and fills both lists from VPCCore.Utils, then loads the saved
 * values into the working copy and the lists. Selection handlers write each change into the
 * working copy, which GetValues hands out. Choosing a publishing application also raises
 * PublishingApplicationChanged, and UpdatePublishingApplicationsList lets callers rebuild that
 * list from two flags.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using System.Windows.Forms;
using EVBERA.VaultPublisherConfiguration.Enums;
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.Properties;

namespace EVBERA.VaultPublisherConfiguration.ConfigControls
{
    public class InventorCommonSpecificConfigurationControl : BaseConfigControl
    {
        #region Fields

        private System.ComponentModel.IContainer components;
        private GroupBox gbSettings;
        private ComboBox cbPublishingApp;
        private Label lbPublishApp;
        private ComboBox cbUpdateDocument;
        private Label lbUpdateDocument;

        #endregion

        #region Events

        public delegate void PublishingApplicationChangedEventHandler(object sender, EventArgs e);

        /// <summary>
        /// Raised after the chosen application has been stored in the working copy. Programmatic
        /// selection raises it too, but during construction no handler can be attached yet, hence
        /// the null-conditional invoke.
        /// </summary>
        public event PublishingApplicationChangedEventHandler PublishingApplicationChanged;

        #endregion

        #region Constructor

        /// <summary>
        /// Config must be assigned first because InitializeComponents reads Config.PublishModule.
        /// UpdateValuesBySaveConfig must run last because it needs both the working copy and the
        /// filled lists.
        /// </summary>
        public InventorCommonSpecificConfigurationControl(PublisherConfigurationCore vpcCore, BaseInventorSpecificConfiguration config) : base(vpcCore)
        {
            Config = config;
            InitializeComponents();
            UpdateValuesBySaveConfig();
        }

        #endregion

        #region Methods

        private void InitializeComponents()
        {
            // Failures are reported in a message box rather than rethrown, so construction still
            // finishes with whatever was built so far.
            try
            {
                InitializeComponent();
                DisplayName = Properties.Resources.InventorPublishingSettingsCommonControl;
                BaseControl = this;
                if (TemporaryConfig is null)
                {
                    // The working copy starts with only the publish module. It has to exist before
                    // the lists are filled, because selecting an entry fires handlers that write
                    // into it.
                    TemporaryConfig = new BaseInventorSpecificConfiguration(Config.PublishModule);
                }
                InitializePublishAppCombobox();
                InitializeUpdateDocumentCombobox();
                SetTextInControl();
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Properties.Resources.CommonControls_InitializeComponents, DisplayName, ex.Message),
                    string.Empty, MessageBoxButtons.OK);
            }
        }

        private void InitializePublishAppCombobox()
        {
            try
            {
                // Without a core, both lists stay empty and nothing is selected.
                if (VPCCore is null) return;

                cbPublishingApp.Items.AddRange(VPCCore.Utils.InventorPublishingApplications.ToArray());
                if (cbPublishingApp.Items.Count > 0)
                {
                    // Setting the index fires ComboBoxPublishingApp_SelectedIndexChanged, which
                    // writes the first entry into the working copy. UpdateValuesBySaveConfig later
                    // overwrites it with the saved value.
                    cbPublishingApp.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Properties.Resources.CommonControls_UnableSetValueInPublishingApplicationCombobox, this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        private void InitializeUpdateDocumentCombobox()
        {
            try
            {
                if (VPCCore is null) return;

                cbUpdateDocument.Items.AddRange(VPCCore.Utils.InventorUpdateDocuments.ToArray());
                if (cbUpdateDocument.Items.Count > 0)
                {
                    // The default is matched by its description string, since the list holds
                    // descriptions rather than enum values.
                    cbUpdateDocument.SelectedItem = UpdateInventorDocumentTypes.UpdateDocuments.GetDescription();
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.UnableSetValuesTo, this.GetType().Name, MethodBase.GetCurrentMethod().Name, lbUpdateDocument.Name, ex.Message));
            }
        }

        /// <summary>
        /// Assigned only in the constructor and only read here, so edits never reach it directly.
        /// </summary>
        private BaseInventorSpecificConfiguration Config { get; }

        private BaseInventorSpecificConfiguration TemporaryConfig { get; set; }

        #endregion Methods

        #region Abstract

        public sealed override void UpdateValuesBySaveConfig()
        {
            try
            {
                if (Config is null) return;

                // The saved values are copied into the working copy before any selection is made.
                // If a saved value has no matching list entry, the working copy keeps it while the
                // list keeps showing its previous entry.
                TemporaryConfig.UpdateInventorDocumentType = Config.UpdateInventorDocumentType;
                TemporaryConfig.InventorPublishingApplication = Config.InventorPublishingApplication;

                // When the combo box is null, the lifted comparison null > 0 is false, so the
                // block is skipped. Selecting an entry fires the handler, which writes the same
                // value back.
                if (cbUpdateDocument?.Items.Count > 0 && cbUpdateDocument.Items.Contains(Config.UpdateInventorDocumentType.GetDescription()))
                {
                    cbUpdateDocument.SelectedItem = Config.UpdateInventorDocumentType.GetDescription();
                }
                if (cbPublishingApp?.Items.Count > 0 && cbPublishingApp.Items.Contains(Config.InventorPublishingApplication.GetDescription()))
                {
                    cbPublishingApp.SelectedItem = Config.InventorPublishingApplication.GetDescription();
                }
            }
            catch (Exception e)
            {
                Messages.ShowErrorMessageBox(string.Format(Properties.Resources.CommonControls_UpdateValuesBySaveConfig, this.GetType().Name, MethodBase.GetCurrentMethod().Name, DisplayName, e.Message),
                    string.Empty, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Returns the working-copy instance itself, so later selections also change an object
        /// returned earlier.
        /// </summary>
        public sealed override object GetValues()
        {
            try
            {
                return TemporaryConfig;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Properties.Resources.CommonControls_UnableGetValues, DisplayName, this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        /// <summary>
        /// No checks are made; every state counts as valid.
        /// </summary>
        public sealed override bool ValidateValues()
        {
            try
            {
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Properties.Resources.CommonControls_UnableValidateValues, this.GetType().Name, MethodBase.GetCurrentMethod().Name, DisplayName, ex.Message));
            }
        }

        /// <summary>
        /// Wired to SelectedIndexChanged of cbUpdateDocument in InitializeComponent. The shown
        /// description is converted back to the enum with ToUpdateInventorDocumentTypes.
        /// </summary>
        private void ComboBoxUpdateDocument_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbUpdateDocument.SelectedItem is null) return;
                TemporaryConfig.UpdateInventorDocumentType = cbUpdateDocument.SelectedItem.ToString().ToUpdateInventorDocumentTypes();
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Resources.ErrorDuringChangeValueOfMessage, lbUpdateDocument.Name, ex.Message),
                    DisplayName, MessageBoxButtons.OK);
            }
        }

        private void ComboBoxPublishingApp_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // With no selection, neither the working copy nor listeners are updated.
                if (cbPublishingApp.SelectedItem is null) return;
                TemporaryConfig.InventorPublishingApplication = cbPublishingApp.SelectedItem.ToString().ToInventorPublishingApplication();
                PublishingApplicationChanged?.Invoke(this, e);
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Resources.ErrorDuringChangeValueOfMessage, lbPublishApp.Name, ex.Message),
                    DisplayName, MessageBoxButtons.OK);
            }
        }

        #endregion

        #region Localization

        private void SetTextInControl()
        {
        }

        #endregion

        #region Public Actions

        /// <summary>
        /// Example: addInventorServer true, addInventorApplication false and preferValue Inventor.
        /// The list then holds only the VaultInventorServer description, so the preferred value is
        /// missing and index 0 is selected, which sets the working copy to VaultInventorServer and
        /// raises PublishingApplicationChanged.
        /// </summary>
        internal void UpdatePublishingApplicationsList(bool addInventorServer, bool addInventorApplication, InventorPublishingApplications preferValue)
        {
            try
            {
                // Stores the current selection, if one exists. If both flags are false the list
                // ends up empty, and this stored value is the one kept.
                if (cbPublishingApp.SelectedItem != null)
                    TemporaryConfig.InventorPublishingApplication = cbPublishingApp.SelectedItem.ToString().ToInventorPublishingApplication();
                var valuesToList = new List<string>();

                // Inventor is added before VaultInventorServer, so Inventor becomes the fallback
                // whenever both are listed.
                if (addInventorApplication)
                {
                    valuesToList.Add(InventorPublishingApplications.Inventor.GetDescription());
                }

                if (addInventorServer)
                {
                    valuesToList.Add(InventorPublishingApplications.VaultInventorServer.GetDescription());
                }

                // Old entries are removed so the list holds only the applications allowed by the
                // flags.
                cbPublishingApp.Items.Clear();
                cbPublishingApp.Items.AddRange(valuesToList.ToArray());
                if (cbPublishingApp.Items.Count > 0)
                {
                    if (cbPublishingApp.Items.Contains(preferValue.GetDescription()))
                    {
                        cbPublishingApp.SelectedItem = preferValue.GetDescription();
                    }
                    else
                    {
                        cbPublishingApp.SelectedIndex = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are rethrown with the class and method name, leaving the caller to report
                // them.
                throw new Exception(string.Format(Properties.Resources.UnableUpdateListOfPublishingApplicationsValue, this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        #endregion

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            // Releases the designer component container, then lets the base class dispose the
            // child controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the group box, labels and lists, with text and layout loaded from the control's
        /// resources. Both lists use DropDownList style, so only listed entries can be chosen, and
        /// their SelectedIndexChanged handlers are attached here.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(InventorCommonSpecificConfigurationControl));
            gbSettings = new GroupBox();
            cbUpdateDocument = new ComboBox();
            cbPublishingApp = new ComboBox();
            lbUpdateDocument = new Label();
            lbPublishApp = new Label();
            gbSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbSettings
            // 
            resources.ApplyResources(gbSettings, "gbSettings");
            gbSettings.Controls.Add(cbUpdateDocument);
            gbSettings.Controls.Add(cbPublishingApp);
            gbSettings.Controls.Add(lbUpdateDocument);
            gbSettings.Controls.Add(lbPublishApp);
            gbSettings.Name = "gbSettings";
            gbSettings.TabStop = false;
            // 
            // cbUpdateDocument
            // 
            resources.ApplyResources(cbUpdateDocument, "cbUpdateDocument");
            cbUpdateDocument.DropDownStyle = ComboBoxStyle.DropDownList;
            cbUpdateDocument.FormattingEnabled = true;
            cbUpdateDocument.Name = "cbUpdateDocument";
            cbUpdateDocument.SelectedIndexChanged += new EventHandler(ComboBoxUpdateDocument_CheckedChanged);
            // 
            // cbPublishingApp
            // 
            resources.ApplyResources(cbPublishingApp, "cbPublishingApp");
            cbPublishingApp.DropDownStyle = ComboBoxStyle.DropDownList;
            cbPublishingApp.FormattingEnabled = true;
            cbPublishingApp.Name = "cbPublishingApp";
            cbPublishingApp.SelectedIndexChanged += new EventHandler(ComboBoxPublishingApp_SelectedIndexChanged);
            // 
            // lbUpdateDocument
            // 
            resources.ApplyResources(lbUpdateDocument, "lbUpdateDocument");
            lbUpdateDocument.Name = "lbUpdateDocument";
            // 
            // lbPublishApp
            // 
            resources.ApplyResources(lbPublishApp, "lbPublishApp");
            lbPublishApp.Name = "lbPublishApp";
            // 
            // InventorCommonSpecificConfigurationControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(gbSettings);
            this.Name = "InventorCommonSpecificConfigurationControl";
            gbSettings.ResumeLayout(false);
            gbSettings.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
