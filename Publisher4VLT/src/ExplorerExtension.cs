using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Autodesk.Connectivity.Explorer.Extensibility;
using EVBERA.VaultPublisherConfiguration;
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.Enums;
using EVBERA.VaultPublisherConfiguration.Forms;
using EVBERA.VaultPublisherConfiguration.Interfaces;
using EVBERA.VaultPublisherConfiguration.LocalConfig;
using EVBERA.VaultPublisherConfiguration.TabView;
using EVBERA.VaultPublisherConfiguration.ViewPublishedFile;
using Results = EVBERA.VaultPublisherConfiguration.Results;
using ResultTypes = EVBERA.VaultPublisherConfiguration.Enums.Results;

namespace Publisher4VLT
{
    /// <summary>
    /// The Vault Explorer extension: creates the publisher's core at log-on and offers its commands
    /// and its "Published files" tabs on file and item selections.
    /// </summary>
    public class ExplorerExtension : IExplorerExtension
    {
        #region Fields

        private readonly List<IVaultPublisherTabView> tabViews = new List<IVaultPublisherTabView>();

        #endregion

        #region IExplorerExtension

        public void OnStartup(IApplication application)
        {
        }

        public void OnShutdown(IApplication application)
        {
        }

        /// <summary>
        /// Creates the core for the signed-in connection (central and local configuration included).
        /// </summary>
        public void OnLogOn(IApplication application)
        {
            try
            {
                VPCCore = new PublisherConfigurationCore(application.Connection, InitializationApplications.VaultExplorer);
                tabViews.ForEach(tv => tv.VPCCore = VPCCore);
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox($"{GetType().Name}/{MethodBase.GetCurrentMethod().Name}: {ex.Message}", PublisherConfigurationCore.AppNameStatic);
            }
        }

        public void OnLogOff(IApplication application)
        {
            VPCCore = null;
            tabViews.ForEach(tv => tv.VPCCore = null);
        }

        /// <summary>
        /// The commands on the file (and, on Vault Professional, item) context menus that the central
        /// configuration shows and the local configuration does not switch off. Each command id is its
        /// system name and the site's entity class ("Publisher4VLT.PackAndGo.Item"), unique as Vault needs.
        /// </summary>
        public IEnumerable<CommandSite> CommandSites()
        {
            List<CommandSite> sites = new List<CommandSite>();
            foreach (EntityClassIds cls in PublishableClasses)
            {
                CommandSite site = new CommandSite($"{PublisherConfigurationCore.InternalAppNameStatic}.{cls}ContextMenu", PublisherConfigurationCore.AppNameStatic)
                {
                    Location = cls == EntityClassIds.File ? CommandSiteLocation.FileContextMenu : CommandSiteLocation.ItemContextMenu
                };
                AddCommand(site, cls, PublishersKeyWords.JobPublishingCommand, "Create publishing jobs", c => c.ShowJobPublishCommand, CreatePublishingJobs);
                AddCommand(site, cls, PublishersKeyWords.ViewPublishedFilesCommand, "View published files", c => c.ShowPublishedFilesCommand, ViewPublishedFiles);
                AddCommand(site, cls, PublishersKeyWords.PackAndGoCommand, "Pack and Go", c => c.ShowPackAndGoCommand, context => new EVBERA.PackAndGo.PackAndGoCore(VPCCore, VPCCore.EntityService.GetEntityItemsBySelection(context.CurrentSelectionSet), cls).ShowPackAndGoDialog());
                if (site.Commands.Any())
                {
                    sites.Add(site);
                }
            }
            return sites;
        }

        /// <summary>
        /// The "Published files" tabs of files and items, where the configurations show them.
        /// </summary>
        public IEnumerable<DetailPaneTab> DetailTabs()
        {
            tabViews.Clear();
            VaultPublisherTabViewFactory factory = new VaultPublisherTabViewFactory();
            foreach (EntityClassIds cls in PublishableClasses.Where(c => IsShown(c, PublishersKeyWords.LocalTabOfPublishedFiles, pc => pc.ShowTabOfPublishedFiles, VPCCore.VPLocalConfig.PublisherTabs)))
            {
                IVaultPublisherTabView tabView = factory.GetTabViewByEntityClassId(cls);
                tabView.VPCCore = VPCCore;
                tabViews.Add(tabView);
            }
            return tabViews.Select(tv => tv.GetTabView).ToList();
        }

        public IEnumerable<string> HiddenCommands()
        {
            return null;
        }

        public IEnumerable<CustomEntityHandler> CustomEntityHandlers()
        {
            return null;
        }

        #endregion

        #region Commands

        /// <summary>
        /// Queues the publishing jobs that the central configuration gives each selected entity, and
        /// shows per entity the jobs queued, or why none was.
        /// </summary>
        private void CreatePublishingJobs(ICommandContext context)
        {
            Results results = new Results(VPCCore, string.Empty);
            foreach (EntityItem ei in VPCCore.EntityService.GetEntityItemsBySelection(context.CurrentSelectionSet))
            {
                string message;
                ResultTypes result = ResultTypes.Info;
                try
                {
                    VPCCore.JobServices.CreatePublishingJobs(new List<EntityItem> { ei });
                    message = VPCCore.JobServices.ResultMessage;
                }
                catch (Exception ex)
                {
                    message = ex.Message;
                    result = ResultTypes.Error;
                }
                // First the reasons why publications of this entity were left out, then the jobs queued.
                results.AddItems(VPCCore.PublishingEntityServices.Results.ResultItems);
                results.AddResult(ei.VdfEntity, message, result);
            }
            results.ShowResults();
        }

        /// <summary>
        /// Shows the files published from the selected entities (and those still to publish).
        /// </summary>
        private void ViewPublishedFiles(ICommandContext context)
        {
            List<PublishFile> files = new List<PublishFile>();
            foreach (EntityItem ei in VPCCore.EntityService.GetEntityItemsBySelection(context.CurrentSelectionSet))
            {
                List<PublishingEntity> pes = VPCCore.PublishingEntityServices.GetPublishingEntitiesByVdfEntity(ei) ?? new List<PublishingEntity>();
                VPCCore.PublishingEntityServices.ExcludeNoncompliantPublications(pes, true).ForEach(pe => files.AddRange(pe.PublishedFiles));
            }
            using (StandardForm form = new StandardForm(VPCCore, new ViewPublishedFilesControl(VPCCore, files), false))
            {
                form.ButtonOkEnable = false;
                form.ButtonCancelText = "Close";
                form.ShowDialog();
            }
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Files, and items on Vault Professional (none before log-on).
        /// </summary>
        private IEnumerable<EntityClassIds> PublishableClasses =>
            VPCCore == null ? new EntityClassIds[0] : new[] { EntityClassIds.File, EntityClassIds.Item }.Where(VPCCore.IsEntityClassIdPublishable);

        private void AddCommand(CommandSite site, EntityClassIds cls, string systemName, string label, Func<PublishCommandConfiguration, bool> shownByCentralConfig, Action<ICommandContext> run)
        {
            if (!IsShown(cls, systemName, shownByCentralConfig, VPCCore.VPLocalConfig.PublisherCommands))
            {
                return;
            }
            CommandItem command = new CommandItem($"{systemName}.{cls}", label)
            {
                NavigationTypes = new[] { cls == EntityClassIds.File ? SelectionTypeId.File : SelectionTypeId.Item },
                MultiSelectEnabled = true
            };
            command.Execute += (sender, e) =>
            {
                try
                {
                    run(e.Context);
                }
                catch (Exception ex)
                {
                    Messages.ShowErrorMessageBox($"{GetType().Name}/{run.Method.Name}: {ex.Message}", label);
                }
            };
            site.AddCommand(command);
        }

        /// <summary>
        /// Whether the central configuration of the entity class shows a command or tab, and no entry
        /// of the local configuration for it (and that class, or any) switches it off.
        /// </summary>
        private bool IsShown(EntityClassIds cls, string systemName, Func<PublishCommandConfiguration, bool> shownByCentralConfig, List<LocalEntityDescription> localEntries)
        {
            PublishCommandConfiguration central = VPCCore.Config.EntityTypesConfigs.Find(c => c.EntityClassId == cls)?.PublishCommandConfig;
            return central != null && shownByCentralConfig(central)
                && !localEntries.Exists(l => !l.Enable && l.SystemName == systemName && (l.EntityClassId == cls || l.EntityClassId == EntityClassIds.NA));
        }

        #endregion

        #region Properties

        /// <summary>
        /// The core of the signed-in connection; null before log-on.
        /// </summary>
        public PublisherConfigurationCore VPCCore { get; private set; }

        #endregion
    }
}
