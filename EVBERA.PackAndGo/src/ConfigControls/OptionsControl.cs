namespace EVBERA.PackAndGo.ConfigControls
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using EVBERA.VaultPublisherConfiguration;
    using EVBERA.VaultPublisherConfiguration.CentralConfig;
    using EVBERA.VaultPublisherConfiguration.ConfigControls;
    using EVBERA.VaultPublisherConfiguration.Enums;
    using EVBERA.VaultPublisherConfiguration.LocalConfig;

    /// <summary>
    /// Edits the local pack and go options: per entity class, the parent and child association
    /// levels that are loaded with an entity, and whether attachments made by the publisher are
    /// left out.
    /// </summary>
    internal class OptionsControl : BaseConfigControl
    {
        #region Constructors

        /// <summary>
        /// The levels are edited on copies, so the given configuration stays as it is until the
        /// caller takes the values.
        /// </summary>
        public OptionsControl(PackAndGoCore pagCore, PackAndGoLocalConfiguration localConfig) : base(pagCore.VPCCore)
        {
            this.PAGCore = pagCore;
            this.OriginalLevels = localConfig?.EntitiesAssociationsLevelsConfigs ?? new List<EntityAssociationsLevelsConfig>();
            this.LocalConfig = new PackAndGoLocalConfiguration();
            this.OriginalLevels.ForEach(l => this.LocalConfig.EntitiesAssociationsLevelsConfigs.Add((EntityAssociationsLevelsConfig)l.Clone()));
            this.InitializeComponents();
        }

        #endregion

        #region Properties

        private PackAndGoCore PAGCore { get; }

        private List<EntityAssociationsLevelsConfig> OriginalLevels { get; }

        private PackAndGoLocalConfiguration LocalConfig { get; }

        /// <summary>
        /// True when the levels of the pack and go source's entity class were changed, so the
        /// entities loaded with them are out of date.
        /// </summary>
        internal bool DirtyBySourceEntity
        {
            get
            {
                var original = this.OriginalLevels.FirstOrDefault(l => l.EntitClassId == this.PAGCore.SourceEntityClassId);
                var edited = this.LocalConfig.EntitiesAssociationsLevelsConfigs.FirstOrDefault(l => l.EntitClassId == this.PAGCore.SourceEntityClassId);
                return original == null || edited == null
                    ? original != edited
                    : original.PerentAssociationLevel != edited.PerentAssociationLevel || original.ChildAssociationLevel != edited.ChildAssociationLevel;
            }
        }

        #endregion

        #region Initialize components

        private void InitializeComponents()
        {
            try
            {
                this.DisplayName = Properties.Resources.Options;
                this.BaseControl = this;

                var levels = Enum.GetValues(typeof(AssociationLevels)).Cast<AssociationLevels>().Select(l => (object)l.GetDescription()).ToArray();
                var tlp = new TableLayoutPanel { Dock = DockStyle.Top, ColumnCount = 4, AutoSize = true };
                tlp.Controls.Add(new Label { Text = "Entity", AutoSize = true }, 0, 0);
                tlp.Controls.Add(new Label { Text = "Parent associations", AutoSize = true }, 1, 0);
                tlp.Controls.Add(new Label { Text = "Child associations", AutoSize = true }, 2, 0);
                tlp.Controls.Add(new Label { Text = "Without publisher attachments", AutoSize = true }, 3, 0);

                int row = 1;
                this.LocalConfig.EntitiesAssociationsLevelsConfigs.ForEach(config =>
                {
                    var cbParent = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 150 };
                    var cbChild = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 150 };
                    var chbAttachments = new CheckBox { Checked = config.OnlyNotPublisherAttachments, AutoSize = true };
                    cbParent.Items.AddRange(levels);
                    cbChild.Items.AddRange(levels);
                    cbParent.SelectedItem = config.PerentAssociationLevel.GetDescription();
                    cbChild.SelectedItem = config.ChildAssociationLevel.GetDescription();
                    cbParent.SelectedIndexChanged += (s, e) => config.PerentAssociationLevel = cbParent.SelectedItem.ToString().ToAssociationsLevels();
                    cbChild.SelectedIndexChanged += (s, e) => config.ChildAssociationLevel = cbChild.SelectedItem.ToString().ToAssociationsLevels();
                    chbAttachments.CheckedChanged += (s, e) => config.OnlyNotPublisherAttachments = chbAttachments.Checked;

                    tlp.Controls.Add(new Label { Text = config.EntitClassId.GetDescription(), AutoSize = true, Anchor = AnchorStyles.Left }, 0, row);
                    tlp.Controls.Add(cbParent, 1, row);
                    tlp.Controls.Add(cbChild, 2, row);
                    tlp.Controls.Add(chbAttachments, 3, row);
                    row++;
                });

                this.Controls.Add(tlp);
            }
            catch (Exception e)
            {
                Messages.ShowErrorMessageBox(string.Format(Properties.Resources.InitializeErrorIn, this.GetType().Name, MethodBase.GetCurrentMethod().Name, this.DisplayName, e.Message), this.DisplayName, MessageBoxButtons.OK);
            }
        }

        #endregion

        #region Implementation of IConfigControl

        /// <summary>
        /// The edited local configuration.
        /// </summary>
        public sealed override object GetValues()
        {
            return this.LocalConfig;
        }

        public sealed override Size GetControlSize()
        {
            return new Size(640, 200);
        }

        #endregion
    }
}
