/*
 * Edits the configuration of one entity class. Four command check boxes sit on top; below, a split
 * view lists the module types on the left and shows the chosen type's module control on the right.
 * Modules are grouped by type at start, and a module control is created only when its type is
 * first chosen; it raises ConfigurationCountsChanged so the list can refresh its count. GetValues
 * takes each type's modules from its control if one exists, otherwise from the untouched group,
 * and adds them to a new configuration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.Enums;
using EVBERA.VaultPublisherConfiguration.Properties;

namespace EVBERA.VaultPublisherConfiguration.ConfigControls
{
    /// <summary>
    /// The tab of one entity class (File, Item): which commands it shows, and its publishing
    /// modules, listed by type on the left (with their counts) and edited on the right.
    /// </summary>
    public class EntityTypeConfigControl : BaseConfigControl
    {
        private CheckBox chbShowJobPublishCommand;
        private CheckBox chbShowPublishedFilesCommand;
        private CheckBox chbShowPackAndGoCommand;
        private CheckBox chbShowTabOfPublishedFiles;
        private ListBox lbModules;
        private SplitContainer scModules;

        private EntityTypeConfiguration Config { get; }

        /// <summary>
        /// The modules of each type, as copies of the configuration's lists that the module
        /// controls edit.
        /// </summary>
        private Dictionary<PublishModuleTypes, List<PublishingModuleConfiguration>> Modules { get; set; }

        /// <summary>
        /// The module controls, created when their type is first chosen.
        /// </summary>
        private Dictionary<PublishModuleTypes, PublishingSettingControl> ModuleControls { get; set; }

        public EntityTypeConfigControl(PublisherConfigurationCore vpcCore, EntityTypeConfiguration config) : base(vpcCore)
        {
            // config must not be null, because its EntityClassId is read on the next line and
            // there is no fallback as in the other panels.
            Config = config;
            EntityClassId = config.EntityClassId;
            InitializeComponents();
            UpdateValuesBySaveConfig();
        }

        private void InitializeComponents()
        {
            try
            {
                DisplayName = EntityClassId.GetDescription();
                SystemName = EntityClassId.ToString();
                CfgControlType = ConfigControlType.EntityType;
                BaseControl = this;
                ModuleControls = new Dictionary<PublishModuleTypes, PublishingSettingControl>();
                // Every type except NA gets an entry, even one with no modules, so the list shows
                // every type and Modules[t] never misses a listed key. For example, modules of
                // types X, X and Y group as X with 2 and Y with 1, and every other type with 0.
                Modules = Enum.GetValues(typeof(PublishModuleTypes)).Cast<PublishModuleTypes>().Where(t => t != PublishModuleTypes.NA)
                    .ToDictionary(t => t, t => Config.AllPublishingModuleConfigurations.Where(c => c.PublishModuleType == t).ToList());

                TableLayoutPanel tlp = ConfigLayout.Table(this);
                ConfigLayout.Row(tlp, null, new FlowLayoutPanel { AutoSize = true }).Controls.AddRange(new Control[]
                {
                    chbShowJobPublishCommand = new CheckBox { Text = "Show the publishing command", AutoSize = true },
                    chbShowPublishedFilesCommand = new CheckBox { Text = "Show the published files command", AutoSize = true },
                    chbShowPackAndGoCommand = new CheckBox { Text = "Show the Pack and Go command", AutoSize = true },
                    chbShowTabOfPublishedFiles = new CheckBox { Text = "Show the tab of published files", AutoSize = true },
                });
                // Panel1 keeps its width when the panel is resized, so the right side takes the
                // rest.
                scModules = ConfigLayout.Row(tlp, null, new SplitContainer { FixedPanel = FixedPanel.Panel1 }, true);
                scModules.SplitterDistance = 220;
                lbModules = new ListBox { Dock = DockStyle.Fill, FormattingEnabled = true, IntegralHeight = false };
                // Each item is a PublishModuleTypes value, shown as its description followed by
                // the Modules count in brackets; two modules show as "description (2)".
                lbModules.Format += (s, e) => e.Value = string.Format("{0} ({1})", ((PublishModuleTypes)e.ListItem).GetDescription(), Modules[(PublishModuleTypes)e.ListItem].Count);
                lbModules.Items.AddRange(Modules.Keys.Cast<object>().ToArray());
                lbModules.SelectedIndexChanged += ListBoxModules_SelectedIndexChanged;
                scModules.Panel1.Controls.Add(lbModules);
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Resources.InitializeControlError, GetType().Name, MethodBase.GetCurrentMethod().Name, DisplayName, ex.Message));
            }
        }

        /// <summary>
        /// Shows the modules of the chosen type.
        /// </summary>
        private void ListBoxModules_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (!(lbModules.SelectedItem is PublishModuleTypes type))
                    return;
                if (!ModuleControls.TryGetValue(type, out PublishingSettingControl ctrl))
                {
                    ctrl = new PublishingSettingControl(VPCCore, Modules[type], EntityClassId, type) { Dock = DockStyle.Fill };
                    // Assigning the item to its own index makes the list box format it again, so
                    // the count follows the edits made in the module control.
                    ctrl.ConfigurationCountsChanged += (s, a) => lbModules.Items[lbModules.Items.IndexOf(type)] = type;
                    ModuleControls.Add(type, ctrl);
                }
                // Only one module control is shown at a time; the others stay in ModuleControls
                // with their edits.
                scModules.Panel2.Controls.Clear();
                scModules.Panel2.Controls.Add(ctrl);
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format("{0} {1}.\r\n{2}", Resources.ErrorWhenAddingTheControlModule, lbModules.SelectedItem, ex.Message));
            }
        }

        public sealed override void UpdateValuesBySaveConfig()
        {
            chbShowJobPublishCommand.Checked = Config.PublishCommandConfig.ShowJobPublishCommand;
            chbShowPublishedFilesCommand.Checked = Config.PublishCommandConfig.ShowPublishedFilesCommand;
            chbShowPackAndGoCommand.Checked = Config.PublishCommandConfig.ShowPackAndGoCommand;
            chbShowTabOfPublishedFiles.Checked = Config.PublishCommandConfig.ShowTabOfPublishedFiles;
            // Selecting the first type raises SelectedIndexChanged, which creates and shows that
            // type's control during construction.
            if (lbModules.Items.Count > 0)
                lbModules.SelectedIndex = 0;
        }

        /// <summary>
        /// A new configuration of the entity class: the commands as checked and the modules as
        /// listed.
        /// </summary>
        public sealed override object GetValues()
        {
            try
            {
                // The Guid is copied from the stored configuration; everything else is rebuilt.
                EntityTypeConfiguration retval = new EntityTypeConfiguration(EntityClassId) { Guid = Config.Guid };
                // Cloned first so command settings that have no check box keep their values.
                retval.PublishCommandConfig = Config.PublishCommandConfig.Clone() as PublishCommandConfiguration;
                retval.PublishCommandConfig.ShowJobPublishCommand = chbShowJobPublishCommand.Checked;
                retval.PublishCommandConfig.ShowPublishedFilesCommand = chbShowPublishedFilesCommand.Checked;
                retval.PublishCommandConfig.ShowPackAndGoCommand = chbShowPackAndGoCommand.Checked;
                retval.PublishCommandConfig.ShowTabOfPublishedFiles = chbShowTabOfPublishedFiles.Checked;
                // Types never chosen give their grouped list unchanged, and chosen types give
                // whatever their control returns. Each module is passed to AddConfig, one type
                // after another.
                Modules.Keys.ToList().ForEach(t => ((ModuleControls.TryGetValue(t, out PublishingSettingControl c) ? c.GetValues() : Modules[t]) as List<PublishingModuleConfiguration>).ForEach(retval.AddConfig));
                return retval;
            }
            catch (Exception ex)
            {
                // The failure is rethrown with the class, method and panel name in the text.
                throw new Exception(string.Format(Resources.UnableGettingValuesFrom, GetType().Name, MethodBase.GetCurrentMethod().Name, DisplayName, ex.Message));
            }
        }
    }
}
