/*
 * Resolves an entity class identifier and numeric id into an EntityItem by routing the request to
 * the matching service on the PublisherConfigurationCore passed in at construction. Files,
 * folders, items, change orders and custom entities are looked up. Every other class returns null.
 * Failures, including a missing core, are rethrown as a generic Exception with a formatted
 * message.
 */
using System;
using System.Reflection;

namespace EVBERA.VaultPublisherConfiguration
{
    public class VaultEntityIdentity
    {
        /// <summary>
        /// identyfi and get Vault item
        /// </summary>
        /// <param name="vpcCore">PublisherConfigurationCore</param>
        public VaultEntityIdentity(PublisherConfigurationCore vpcCore)
        {
            VPCCore = vpcCore;
        }

        /// <summary>
        /// This private property is set only by the constructor. It is checked for null at each
        /// lookup rather than at construction.
        /// </summary>
        PublisherConfigurationCore VPCCore { get; set; }

        /// <summary>
        /// fileIdType is used only for files, and it defaults to IterationId. Other entity classes
        /// ignore it.
        /// </summary>
        public EntityItem GetEntityItemByEntityClassIdAndEntityId(
            Enums.EntityClassIds entityClassId,
            long entityId,
            Enums.FileIdTypes fileIdType = Enums.FileIdTypes.IterationId)
        {
            EntityItem entityItemRes = null;
            try
            {
                // A null core throws here. The catch below then rewraps that exception like any
                // other failure.
                if (VPCCore == null)
                    throw new Exception(Properties.Resources.ObjectVaultPublisherCoreIsNull);

                switch (entityClassId)
                {
                    case Enums.EntityClassIds.File:
                        // The file service gets both the id and the id type, so the same number
                        // can resolve differently depending on whether it is treated as an
                        // iteration id or another kind.
                        entityItemRes = VPCCore.FileServices.GetFileEntityByEntityId(entityId, fileIdType);
                        break;
                    case Enums.EntityClassIds.Folder:
                        entityItemRes = VPCCore.FolderServices.GetEntityItemByEntityId(entityId);
                        break;
                    case Enums.EntityClassIds.Item:
                        entityItemRes = VPCCore.ItemServices.GetEntityItemByEntityId(entityId);
                        break;
                    case Enums.EntityClassIds.ChangeOrder:
                        entityItemRes = VPCCore.ChangeOrderServices.GetEntityItemByEntityId(entityId);
                        break;
                    case Enums.EntityClassIds.CustomEntity:
                        entityItemRes = VPCCore.CustomEntityServices.GetEntityItemByEntityId(entityId);
                        break;
                    // NA, Job, Project, User, Server and any unlisted value skip the lookup, so
                    // the method returns null without throwing. Callers must check the result for
                    // null.
                    case Enums.EntityClassIds.NA:
                        break;
                    case Enums.EntityClassIds.Job:
                        break;
                    case Enums.EntityClassIds.Project:
                        break;
                    case Enums.EntityClassIds.User:
                        break;
                    case Enums.EntityClassIds.Server:
                        break;
                    default:
                        break;
                }

                return entityItemRes;
            }
            catch (Exception e)
            {
                // The new Exception carries only the formatted text. The original exception and
                // its stack trace are not kept as InnerException.
                throw new Exception(string.Format(Properties.Resources.ErrorGettingAnEntity,
                    GetType().Name, MethodBase.GetCurrentMethod()?.Name, e.Message));
            }
        }
    }
}
