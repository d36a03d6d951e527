/*
 * Shows the settings that apply to all modules as a column of check boxes and one text box, and
 * turns them back into a configuration. The constructor builds the rows and then copies the stored
 * values into them. GetValues later reads the rows onto a clone of that same configuration, so the
 * stored object itself is never changed here.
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
    /// The Behaviours tab: how publishing behaves for every module (republishing, ending the
    /// publishing applications, illegal characters in names, which version of a revision).
    /// </summary>
    public class BehavioursConfigControl : BaseConfigControl
    {
        private CheckBox chbDoNotPublishIfPublishedFileAlreadyExists;
        private CheckBox chbKillAutoCads;
        private CheckBox chbKillInventors;
        private CheckBox chbKillMsOffices;
        private CheckBox chbReplaceIllegalCharacters;
        private TextBox tbReplacementString;
        private CheckBox chbLatestEntityVersionInRevision;

        private BehavioursConfiguration Config { get; }

        public BehavioursConfigControl(PublisherConfigurationCore vpcCore, BehavioursConfiguration config) : base(vpcCore)
        {
            // A null configuration is replaced by a new one, so the panel then opens with that
            // type's default values.
            Config = config ?? new BehavioursConfiguration();
            InitializeComponents();
            // Must come after InitializeComponents, because it writes into the controls created
            // there.
            UpdateValuesBySaveConfig();
        }

        private void InitializeComponents()
        {
            try
            {
                // DisplayName comes from the enum member's description and SystemName from its
                // name, so the two texts can differ.
                DisplayName = ConfigControlType.Behaviours.GetDescription();
                SystemName = ConfigControlType.Behaviours.ToString();
                CfgControlType = ConfigControlType.Behaviours;
                EntityClassId = EntityClassIds.NA;
                BaseControl = this;
                // Each Row call returns a control of the type passed in, and that control is
                // stored in the field the other methods read.
                TableLayoutPanel tlp = ConfigLayout.Table(this);
                chbDoNotPublishIfPublishedFileAlreadyExists = ConfigLayout.Row(tlp, null, new CheckBox { Text = "Do not publish when the published file of the version already exists" });
                chbKillAutoCads = ConfigLayout.Row(tlp, null, new CheckBox { Text = "End the AutoCAD applications used for publishing" });
                chbKillInventors = ConfigLayout.Row(tlp, null, new CheckBox { Text = "End the Inventor applications used for publishing" });
                chbKillMsOffices = ConfigLayout.Row(tlp, null, new CheckBox { Text = "End the Microsoft Office applications used for publishing" });
                chbReplaceIllegalCharacters = ConfigLayout.Row(tlp, null, new CheckBox { Text = "Replace characters that file names cannot hold" });
                tbReplacementString = ConfigLayout.Row(tlp, "Replacement", new TextBox());
                chbLatestEntityVersionInRevision = ConfigLayout.Row(tlp, null, new CheckBox { Text = "Publish the latest version of the revision" });
                // Keeps the replacement box usable only while replacing is on. The handler fires
                // only when Checked changes, so UpdateValuesBySaveConfig also sets Enabled itself.
                chbReplaceIllegalCharacters.CheckedChanged += (s, e) => tbReplacementString.Enabled = chbReplaceIllegalCharacters.Checked;
            }
            catch (Exception ex)
            {
                // Errors while building are shown, not thrown, so the constructor goes on to
                // UpdateValuesBySaveConfig.
                Messages.ShowErrorMessageBox(string.Format(Resources.InitializeControlError, GetType().Name, MethodBase.GetCurrentMethod().Name, DisplayName, ex.Message));
            }
        }

        public sealed override void UpdateValuesBySaveConfig()
        {
            chbDoNotPublishIfPublishedFileAlreadyExists.Checked = Config.DoNotPublishIfPublishedFileAlreadyExists;
            chbKillAutoCads.Checked = Config.KillAutoCadsPublicationApplications;
            chbKillInventors.Checked = Config.KillInventorsPublicationApplications;
            chbKillMsOffices.Checked = Config.KillMsOfficesPublicationApplications;
            chbReplaceIllegalCharacters.Checked = Config.ReplaceIllegalCharacters;
            tbReplacementString.Text = Config.ReplacementString;
            // Set directly because assigning Checked the value it already has raises no
            // CheckedChanged. A fresh check box is unchecked, so loading false would otherwise
            // leave the text box enabled.
            tbReplacementString.Enabled = Config.ReplaceIllegalCharacters;
            chbLatestEntityVersionInRevision.Checked = Config.LatestEntityVersionInRevisionForPubliation;
        }

        /// <summary>
        /// A copy of the configuration with the values shown.
        /// </summary>
        public sealed override object GetValues()
        {
            try
            {
                // Cloning first keeps any setting this tab does not show; the lines below
                // overwrite only the settings it does show. If Clone returned another type, the
                // cast yields null, the next line throws, and the catch turns that into the
                // message below.
                BehavioursConfiguration retval = Config.Clone() as BehavioursConfiguration;
                retval.DoNotPublishIfPublishedFileAlreadyExists = chbDoNotPublishIfPublishedFileAlreadyExists.Checked;
                retval.KillAutoCadsPublicationApplications = chbKillAutoCads.Checked;
                retval.KillInventorsPublicationApplications = chbKillInventors.Checked;
                retval.KillMsOfficesPublicationApplications = chbKillMsOffices.Checked;
                retval.ReplaceIllegalCharacters = chbReplaceIllegalCharacters.Checked;
                retval.ReplacementString = tbReplacementString.Text;
                retval.LatestEntityVersionInRevisionForPubliation = chbLatestEntityVersionInRevision.Checked;
                return retval;
            }
            catch (Exception ex)
            {
                // Wraps any failure in a new exception whose text names the class, the method and
                // the panel, followed by the first message. The caller gets this exception instead
                // of an error box.
                throw new Exception(string.Format(Resources.UnableGettingValuesFrom, GetType().Name, MethodBase.GetCurrentMethod().Name, DisplayName, ex.Message));
            }
        }
    }
}
