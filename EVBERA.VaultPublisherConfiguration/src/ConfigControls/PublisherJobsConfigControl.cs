/*
 * Hosts the publisher jobs settings as a single config control. Construction sets the base-control
 * identity fields, builds one JobsSettingControl from the saved jobs and from the jobs list in
 * VPCCore.Utils, and stacks it in tlpMain. GetValues writes that sub-control's job list back into
 * the configuration object given to the constructor and returns that same object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.Enums;
using EVBERA.VaultPublisherConfiguration.Properties;

namespace EVBERA.VaultPublisherConfiguration.ConfigControls
{
    public class PublisherJobsConfigControl : BaseConfigControl
    {
        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tlpMain;

        private List<BaseConfigControl> SubControls { get; set; }
        private JobsSettingControl JobsSettingsCtrl { get; set; }
        private PublishersJobsConfiguration Config { get; set; }

        //INIT
        public PublisherJobsConfigControl(PublisherConfigurationCore vpcCore, PublishersJobsConfiguration config) : base(vpcCore)
        {
            Config = config;
            InitializeComponents();
            UpdateValuesBySaveConfig();
        }

        private void InitializeComponents()
        {
            try
            {
                InitializeComponent();
                DisplayName = ConfigControlType.PublisherJobs.GetDescription();
                EntityClassId = EntityClassIds.NA;
                SystemName = ConfigControlType.PublisherJobs.ToString();
                CfgControlType = ConfigControlType.PublisherJobs;
                BaseControl = this;
                // Assigned before AddSubControls, so if building the sub-controls throws,
                // GetValues still finds an empty list and returns Config unchanged.
                SubControls = new List<BaseConfigControl>();
                AddSubControls();
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Properties.Resources.InitializeControlError, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, DisplayName, ex.Message));            }
        }

        /// <summary>
        /// Update value base on save configuraiton.
        /// </summary>
        public sealed override void UpdateValuesBySaveConfig()
        {

        }

        private void AddSubControls()
        {
            SubControls = GetSubControls();
            // Each sub-control gets its own fixed-height row in column 0. It uses fill docking
            // with no padding or margin, and the row is one pixel taller than the control: a
            // control 250 high gets a row of 251 pixels.
            tlpMain.RowStyles.Clear();

            for (var i = 0; i < SubControls.Count; i++)
            {
                var ctrl = SubControls[i];
                ctrl.Dock = DockStyle.Fill;
                ctrl.Padding = new Padding(0);
                ctrl.Margin = new Padding(0);
                tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, ctrl.Height+1));
                tlpMain.Controls.Add(ctrl, 0, i);
            }
        }

        private List<BaseConfigControl> GetSubControls()
        {
            var ctrls = new List<BaseConfigControl>();

            try
            {
                // Kept in a property as well as returned in the list. GetValues does not use this
                // property; it finds the control by type in SubControls.
                JobsSettingsCtrl = new JobsSettingControl(VPCCore, Config.Jobs, VPCCore.Utils.PublishersJobs);
                ctrls.Add(JobsSettingsCtrl);
                return ctrls;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Properties.Resources.ErrorDuringAddSubControlsForPublishModule, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, DisplayName, ex.Message));            }
        }

        public sealed override bool ValidateValues()
        {
            // No checks are made; the values are accepted as they are.
            return true;
        }

        /// <summary>
        /// Get values from control.
        /// </summary>
        /// <returns></returns>
        public sealed override object GetValues()
        {
            try
            {
                SubControls.ForEach(c =>
                {
                    // Only JobsSettingControl results are taken. The as-cast sets Config.Jobs to
                    // null if that control returns anything other than a List<PublisherJobItem>.
                    if (c is JobsSettingControl)
                    {
                        Config.Jobs = c.GetValues() as List<PublisherJobItem>;
                    }
                });
                // Returns the same Config instance given to the constructor, changed in place.
                return Config;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Properties.Resources.UnableGettingValuesFrom, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, DisplayName, ex.Message));            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(PublisherJobsConfigControl));
            tlpMain = new TableLayoutPanel();
            SuspendLayout();
            resources.ApplyResources(tlpMain, "tlpMain");
            tlpMain.Name = "tlpMain";
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Dpi;
            Controls.Add(tlpMain);
            Name = "PublisherJobsConfigControl";
            ResumeLayout(false);
        }
    }
}
