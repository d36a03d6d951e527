/*
 * Resolves Vault Explorer selections into EntityItem objects and expands entity lists with their
 * attachments or with their configured associations. Every method goes through the shared VPCCore:
 * EntityIdentity resolves selections, while FileServices and ItemServices supply the related
 * entities. In the two expansion methods only File and Item entities produce results. The result
 * holds only what those services return, merged across all inputs with duplicates removed by
 * iteration id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.Properties;
using Autodesk.Connectivity.Explorer.Extensibility;
using VDF = Autodesk.DataManagement.Client.Framework;
using EVBERA.VaultPublisherConfiguration.Enums;

namespace EVBERA.VaultPublisherConfiguration.Services
{
    /// <summary>
    /// Services related to EntityItem
    /// </summary>
    public class EntityServices : BaseService
    {
        /// <summary>
        /// Class Constructor
        /// </summary>
        /// <param name="vpcCore">The PublisherConfigurationCore</param>
        public EntityServices(PublisherConfigurationCore vpcCore) : base(vpcCore)
        {
        }

        /// <summary>
        /// Get EntityItem by given Autodesk.Connectivity.Explorer.ExtensibilityToolsSelection
        /// </summary>
        /// <param name="selection">the collection of Autodesk.Connectivity.Explorer.ExtensibilityTools.Selections</param>
        /// <returns></returns>
        public List<EntityItem> GetEntityItemsBySelection(IEnumerable<ISelection> selection)
        {
            List<EntityItem> retval = new List<EntityItem>();
            try
            {
                // This check sits inside the try, so a missing core reaches the caller as the
                // wrapped exception built in the catch block.
                if (VPCCore == null)
                    throw new Exception(Resources.ObjectVaultPublisherConfigurationCoreIsNull);
                // The selection is turned into a list once. A null input leaves selections null,
                // and the null test on the next line keeps Any from being called on it, so null or
                // empty input returns an empty list.
                List<ISelection> selections = selection?.ToList();
                if (selection != null && selections.Any())
                {
                    foreach (ISelection sel in selections)
                    {
                        // The Vault class id is mapped to this project's EntityClassIds, and the
                        // selection id is looked up as a master id. Selections that resolve to
                        // null are silently dropped.
                        var entityItem = VPCCore.EntityIdentity.GetEntityItemByEntityClassIdAndEntityId(sel.TypeId.EntityClassId.ToEntityClassIdByVaultClassId(), sel.Id, FileIdTypes.MasterId);
                        if (entityItem != null)
                        {
                            retval.Add(entityItem);
                        }
                    }
                }
                return retval;
            }
            catch (Exception ex)
            {
                // Any failure is rethrown as a plain Exception whose message combines this class
                // name, this method name and the original message text.
                throw new Exception(string.Format(Resources.ErrorGettingAnEntity, GetType().Name,
                    MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        /// <summary>
        /// add entities with their attachments
        /// </summary>
        /// <param name="entities">input entities</param>
        /// <returns>ḉombined list of entities including their attachments</returns>
        public List<EntityItem> GetEntitiesAttachments(List<EntityItem> entities)
        {
            // Results are collected per input entity and merged into this list, so the inputs
            // themselves appear only if a service returns them.
            List<EntityItem> retval = new List<EntityItem>();
            foreach (var entity in entities)
            {
                List<EntityItem> list = new List<EntityItem>(); 
                switch (entity.EntityClassId)
                {
                    case EntityClassIds.File:
                        // Of the boolean flags passed to GetFileAssociationsByVdfEntity, only the
                        // fourth is true, which determines which file associations come back.
                        list =  VPCCore.FileServices.GetFileAssociationsByVdfEntity(entity.VdfEntity, false, false, true,
                            false, false, false, false, false);
                        break;
                    case EntityClassIds.Item:
                        list = VPCCore.ItemServices.GetAttachmentEntityItemsByItemVdfEntity(entity.VdfEntity);
                        break;
                    // The remaining entity classes leave list empty, so they add nothing.
                    case EntityClassIds.NA:
                        break;
                    case EntityClassIds.Folder:
                        break;
                    case EntityClassIds.ChangeRequest:
                        break;
                    case EntityClassIds.Customer:
                        break;
                    case EntityClassIds.Project:
                        break;
                    case EntityClassIds.TaskClass:
                        break;
                    case EntityClassIds.ChangeOrder:
                        break;
                    case EntityClassIds.CustomEntity:
                        break;
                }
                // Entities are deduplicated by EntityIterationId. For example, if files A and B
                // both attach C, C is added once, when A is processed. The ?. skips a null list
                // returned by a service.
                list?.ForEach(ei => { if (!retval.Exists(e => e.VdfEntity.EntityIterationId.Equals(ei.VdfEntity.EntityIterationId))) retval.Add(ei); });
            }
            return retval;
        }
        /// <summary>
        /// add entities by their associations with respect to the association levels config
        /// </summary>
        /// <param name="entities">input entities</param>
        /// <param name="associationLevels">the association levels config similar to the special publish task config</param>
        /// <returns>ḉombined list of entities including their associations</returns>
        public List<EntityItem> AddEntitiesByAssociationsLevelsConfig(List<EntityItem> entities, List<EntityAssociationsLevelsConfig> associationLevels)
        {
            List<EntityItem> retval = new List<EntityItem>();
            // Both parameters are checked before any lookup, so a null argument fails before any
            // service call.
            if(entities == null)
                throw new ArgumentNullException(string.Format(Resources.TheParameterEntitiesIsNullIn, GetType().Name, MethodBase.GetCurrentMethod().Name));
            if(associationLevels == null)
                throw new ArgumentNullException(string.Format(Resources.TheParameterAssociationLevelsIsNullIn, GetType().Name, MethodBase.GetCurrentMethod().Name));
            foreach (var entity in entities)
            {
                List<EntityItem> list = new List<EntityItem>();
                switch (entity.EntityClassId)
                {
                    case EntityClassIds.File:
                        // First throws if associationLevels has no entry whose EntitClassId is
                        // File. It runs only when a file entity is met, so a list with only items
                        // needs no File entry, and vice versa for Item.
                        list = VPCCore.FileServices.GetAllAssociatedEntityItemsByVdfEntity(entity.VdfEntity,
                            associationLevels.First(a => a.EntitClassId.Equals(EntityClassIds.File)));
                        break;
                    case EntityClassIds.Item:
                        // Items expand through their BOM associations, limited by the Item entry
                        // of the levels config.
                        list = VPCCore.ItemServices.GetAllBomAssociatedEntityItemsByVdfEntity(entity.VdfEntity,associationLevels.First(a => a.EntitClassId.Equals(EntityClassIds.Item)));
                        break;
                    case EntityClassIds.NA:
                        break;
                    case EntityClassIds.Folder:
                        break;
                    case EntityClassIds.ChangeRequest:
                        break;
                    case EntityClassIds.Customer:
                        break;
                    case EntityClassIds.Project:
                        break;
                    case EntityClassIds.TaskClass:
                        break;
                    case EntityClassIds.ChangeOrder:
                        break;
                    case EntityClassIds.CustomEntity:
                        break;
                }
                // The same merge by iteration id as in GetEntitiesAttachments keeps an entity
                // reached from several inputs from being added more than once.
                list?.ForEach(ei => { if (!retval.Exists(e => e.VdfEntity.EntityIterationId.Equals(ei.VdfEntity.EntityIterationId))) retval.Add(ei); });
            }
            return retval;
        }
    }
}
