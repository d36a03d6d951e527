/*
 * Maps an entity class to the tab view that shows its published files. Only File and Item produce
 * a view, FileTabView and ItemTabView. Every other value, listed or not, returns null.
 */
using EVBERA.VaultPublisherConfiguration.Enums;
using EVBERA.VaultPublisherConfiguration.Interfaces;

namespace EVBERA.VaultPublisherConfiguration.TabView
{
    public class VaultPublisherTabViewFactory
    {
        /// <summary>
        /// Liefert die entsprechende <see cref="IVaultPublisherTabView"/> für eine angegebene EntityClassId
        /// </summary>
        /// <param name="entityClassIds"></param>
        /// <returns></returns>
        public IVaultPublisherTabView GetTabViewByEntityClassId(EntityClassIds entityClassIds)
        {
            IVaultPublisherTabView vTabView = null;
            // For example, EntityClassIds.Folder reaches its empty case and null is returned, so
            // callers must check for null before using the result.
            switch (entityClassIds)
            {
                case EntityClassIds.File:
                    vTabView = new FileTabView();
                    break;
                case EntityClassIds.Item:
                    vTabView = new ItemTabView();
                    break;
                case EntityClassIds.NA:
                    break;
                case EntityClassIds.Folder:
                    break;
                case EntityClassIds.ProjectFolder:
                    break;
                case EntityClassIds.EngineeringModel:
                    break;
                case EntityClassIds.SavedSearch:
                    break;
                case EntityClassIds.Command:
                    break;
                case EntityClassIds.ChangeOrder:
                    break;
                case EntityClassIds.CustomEntity:
                    break;
            }
            return vTabView;
        }
    }
}
