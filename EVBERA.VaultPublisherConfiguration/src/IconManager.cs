/*
 * Gives the configuration dialogs their icons and images as static properties that read straight
 * from the project resources, and picks an icon for each entity class. GetEntityIcon(EntityItem)
 * passes the item's class and name on to the four-argument overload. That overload sends files to
 * GetFileIconByFileName and maps items, folders, change orders and custom objects to their own
 * resources.
 */
using System.Drawing;
using EVBERA.VaultPublisherConfiguration.Enums;
using EVBERA.VaultPublisherConfiguration.Properties;

namespace EVBERA.VaultPublisherConfiguration
{
    /// <summary>
    /// The icons and images of the publisher's dialogs, taken from the resources.
    /// </summary>
    public static class IconManager
    {
        public static Icon ApplicationLogo => Resources.P4V_logo;
        public static Icon Configuration => Resources.Configuration;
        public static Icon PackAndGoIconLightUI => Resources.PackAndGo_LightUI;
        public static Icon PublishersJobsLightUI => Resources.PublisherJobs_LightUI;
        public static Icon FindIcon => Resources.Find;
        public static Icon AddGeneralEntitiesIcon => Resources.AddGeneralEntitiesIcon;
        public static Icon AddOneLevelOfParentEntity => Resources.AddOneLevelOfParentEntity;
        public static Icon AddOneLevelOfChildEntityIcon => Resources.AddOneLevelOfChildEntity;
        public static Icon AddAllLevelsOfParentEntitiesIcon => Resources.AddAllLevelsOfParentEntities;
        public static Icon AddAllLevelsOfChildEntitiesIcon => Resources.AddAllLevelsOfChildEntities;
        public static Icon AddAttachmentsIcon => Resources.AddAttachments;
        public static Icon SelectAllEntitiesIcon => Resources.SelectAllEntities;
        public static Icon CheckAllEntitiesIcon => Resources.CheckAllEntities;
        public static Icon UncheckAllEntitiesIcon => Resources.UncheckAllEntities;
        public static Image RemoveCrossImage => Resources.RemoveCross;
        public static Image ArrowUpImage => Resources.ArrowUp;
        public static Image ArrowDownImage => Resources.ArrowDown;

        /// <summary>
        /// The icon of an entity class; files get the file icon of their name.
        /// </summary>
        public static Icon GetEntityIcon(EntityClassIds entityClassId, string entityName, bool largeIcon, bool darkUI)
        {
            // Any class not listed, including NA, falls to the FileEntity icon.
            switch (entityClassId)
            {
                case EntityClassIds.File:
                    // The file branch returns the FileIcon resource from GetFileIconByFileName.
                    // That is a different resource from the FileEntity icon used for unknown
                    // classes.
                    return GetFileIconByFileName(entityName, largeIcon);
                case EntityClassIds.Item:
                    return Resources.ItemEntity;
                case EntityClassIds.Folder:
                    return Resources.FolderEntity;
                case EntityClassIds.ChangeOrder:
                    return Resources.ChangeOrderEntity;
                case EntityClassIds.CustomEntity:
                    return Resources.CustomObjectEntity;
                default:
                    return Resources.FileEntity;
            }
        }

        public static Icon GetEntityIcon(EntityItem entityItem)
        {
            // A null item becomes NA with a null name, so it gets the FileEntity icon. The name is
            // only read on the file branch, which this path never takes. Small, light-UI icons are
            // always requested.
            return GetEntityIcon(entityItem?.EntityClassId ?? EntityClassIds.NA, entityItem?.Name, false, false);
        }

        public static Icon GetFileIconByFileName(string fileName, bool largeIcon)
        {
            return Resources.FileIcon;
        }
    }
}
