/*
 * Supplies Vault Explorer detail-pane tabs that list the files published for a selected file or
 * item. Each concrete tab builds a DetailPaneTab bound to the TabViewControl type and hooks its
 * own EntitySelectionChanged to it. That handler resolves the selection to an EntityItem through
 * VPCCore and passes it to the shared ShowPublishedFilesByEntity in the base class. The shared
 * method gathers the entity's publications, drops noncompliant ones, flattens their published
 * files and pushes them into the hosted control. VPCCore must be assigned before a selection
 * arrives, because both the lookup and the gathering go through it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Autodesk.Connectivity.Explorer.Extensibility;
using Autodesk.Connectivity.WebServices;
using EVBERA.VaultPublisherConfiguration.Interfaces;
using EVBERA.VaultPublisherConfiguration.Properties;
using EVBERA.VaultPublisherConfiguration.ViewPublishedFile;
using ADSK = Autodesk.Connectivity.WebServices;
using Enums = EVBERA.VaultPublisherConfiguration.Enums;

namespace EVBERA.VaultPublisherConfiguration.TabView
{
    public abstract class BaseTabView : IVaultPublisherTabView
    {
        #region Methods

        internal abstract DetailPaneTab GetTabVieDefinition();

        public abstract void EntitySelectionChanged(object sender, SelectionChangedEventArgs e);

        /// <summary>
        /// Does nothing when the entity or the control is missing, or when the host's control is
        /// not a TabViewControl. The control is cleared and given VPCCore before its list is set.
        /// If no compliant publication is found, PublishedFiles is not assigned, but the control is
        /// still asked to show the entity.
        /// </summary>
        internal void ShowPublishedFilesByEntity(EntityItem ei, UserControl userControl)
        {
            if (ei == null || userControl == null)
            {
                return;
            }

            if (userControl is TabViewControl tvc)
            {
                tvc.Clear();
                tvc.VPCCore = VPCCore;

                var publishingEntities = VPCCore.PublishingEntityServices.GetPublishingEntitiesByVdfEntity(ei);
                publishingEntities = VPCCore.PublishingEntityServices.ExcludeNoncompliantPublications(publishingEntities, true);

                var files = new List<PublishFile>();

                if (publishingEntities?.Count > 0)
                {
                    // Files of every publication are concatenated in publication order, so two
                    // publications with two files each give a list of four.
                    publishingEntities.ForEach(pe => 
                    {
                        files.AddRange(pe.PublishedFiles);
                    });

                    tvc.PublishedFiles = files;
                }

                tvc.ShowPublishedFilesByEntity(ei);
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Each read builds a new DetailPaneTab and subscribes EntitySelectionChanged to it again,
        /// so reading it twice yields two separate tab definitions, both wired to this instance.
        /// </summary>
        public DetailPaneTab GetTabView => GetTabVieDefinition();
        public PublisherConfigurationCore VPCCore { get; set; }

        #endregion
    }

    public class FileTabView : BaseTabView
    {
        #region Methods

        internal override DetailPaneTab GetTabVieDefinition()
        {
            // The tab id is the application's internal name followed by ".FileTab". The tab is
            // registered for file selections, and the host creates a TabViewControl for it.
            var result = new DetailPaneTab(string.Format("{0}.FileTab", PublisherConfigurationCore.InternalAppNameStatic), Resources.PublishedFiles, SelectionTypeId.File, typeof(TabViewControl));
            result.SelectionChanged += EntitySelectionChanged;

            return result;
        }

        public override void EntitySelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // With no selection or no Vault connection there is nothing to look up, so the tab is
            // left as it is.
            if (e.Context?.SelectedObject == null || e.Context?.Application.Connection == null)
            {
                return;
            }

            try
            {
                // The selected object's id is treated as a master id. With VPCCore unset the
                // result is null, and ShowPublishedFilesByEntity returns without touching the
                // control.
                var ei = VPCCore?.FileServices.GetFileEntityByEntityId(e.Context.SelectedObject.Id, Enums.FileIdTypes.MasterId);

                ShowPublishedFilesByEntity(ei, e.Context?.UserControl);
            }
            catch (Exception ex)
            {
                // Any lookup or display failure is reported in a message box naming the
                // selection's label, and the exception goes no further.
                Messages.ShowErrorMessageBox(string.Format(Resources.ErrorDisplayingPublishedFilesForTheEntity, string.Format("{0} - Show published files", e.Context.SelectedObject.Label), ex.Message), string.Empty, MessageBoxButtons.OK);
            }
        }

        #endregion
    }

    public class ItemTabView : BaseTabView
    {
        #region Methods

        internal override DetailPaneTab GetTabVieDefinition()
        {
            // Built the same way as the file tab, but with the id suffix ".ItemTab" and registered
            // for item selections.
            var result = new DetailPaneTab(string.Format("{0}.ItemTab", PublisherConfigurationCore.InternalAppNameStatic), Resources.PublishedFiles, SelectionTypeId.Item, typeof(TabViewControl));
            result.SelectionChanged += EntitySelectionChanged;

            return result;
        }

        public override void EntitySelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.Context?.SelectedObject == null || e.Context?.Application.Connection == null)
            {
                return;
            }

            try
            {
                // Unlike the file tab, VPCCore is dereferenced directly here, so an unset core
                // surfaces as an exception that the catch below reports.
                var ei = VPCCore.ItemServices.GetEntityItemByEntityId(e.Context.SelectedObject.Id);

                ShowPublishedFilesByEntity(ei, e.Context?.UserControl);
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Resources.ErrorDisplayingPublishedFilesForTheEntity, string.Format("{0} - Show published files", e.Context.SelectedObject.Label), ex.Message), string.Empty, MessageBoxButtons.OK);
            }
        }

        #endregion
    }
}
