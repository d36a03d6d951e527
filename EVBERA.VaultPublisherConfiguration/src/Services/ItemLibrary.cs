/*
 * Resolves Vault items, their BOM relatives and their linked or attached files, and edits item
 * attachments and file permissions during publishing. Read methods take an IEntity or EntityItem
 * and call ItemService or DocumentService through VPCCore.Connection. They wrap the returned Item
 * or File records as ItemRevision or FileIteration inside EntityItem objects, and file results
 * also carry the source item entity and an ItemFileLink value. Write paths follow a fixed edit
 * cycle: EditItems opens the item, UpdateAttachments replaces its whole attachment list, and
 * UpdateAndCommitItems commits it; AddFileAsItemAttach calls UndoEditItems when the commit is not
 * reached. Shared state is limited to the AnyChanged flag, used by the detach routine, and the
 * LifeCycles list, which is reloaded from the server on every lookup. Most methods catch every
 * exception and throw a new one whose message names the class and method and keeps only the inner
 * message text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Connectivity.WebServices;
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Connections;
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Entities;
using System.Reflection;
using EVBERA.VaultPublisherConfiguration.Enums;
using System.IO;
using File = Autodesk.Connectivity.WebServices.File;

namespace EVBERA.VaultPublisherConfiguration.Services
{
    /// <summary>
    /// Class with services for items in Vault
    /// </summary>
    public class ItemLibrary : BaseService
    {
        #region -- Constructors --

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="vpcCore">Core object</param>
        public ItemLibrary(PublisherConfigurationCore vpcCore) : base(vpcCore) { }

        #endregion -- Constructors --

        #region -- Methods --

        /// <summary>
        /// Method for get an items in Vault by given a vault file object
        /// </summary>
        /// <param name="vdfEntity">Entity to get item</param>
        /// <param name="sourceEntity">Source entity returned when the file has no items</param>
        /// <returns>List with items</returns>
        public List<EntityItem> GetItemsByFile(IEntity vdfEntity, EntityItem sourceEntity = null)
        {
            // Result list. It stays empty when the file has no items and no sourceEntity is
            // passed.
            List<EntityItem> retval = new List<EntityItem>();

            try
            {
                // The guards throw inside the try block, so their messages are rewrapped by the
                // catch below with the class and method names added.
                if (VPCCore == null)
                    throw new Exception(Properties.Resources.ObjectVaultPublisherConfigurationCoreIsNull);

                if (vdfEntity == null)
                    throw new Exception(Properties.Resources.FileFoObtainItemsIsNull);

                // Only negative ids are rejected; zero passes this check and goes to the service.
                if (vdfEntity.EntityIterationId < 0)
                    throw new Exception(Properties.Resources.TheFileIdIsNotValidItMustBeGreaterThan0);

                // A single web-service call returns every item linked to this file iteration.
                Item[] items = VPCCore.Connection.WebServiceManager.ItemService.GetItemsByFileId(vdfEntity.EntityIterationId);

                // Fallback when the file has no items: if sourceEntity is given, the caller gets a
                // one-element list holding it. SetFilesAsItemAttachment relies on this to still
                // have an item to attach to.
                if (items == null || items.Length == 0)
                {
                    if (sourceEntity != null)
                        retval.Add(sourceEntity);
                    return retval;
                }

                // Items keep the order in which the service returned them.
                foreach (Item item in items)
                {
                    // Each web-service Item is wrapped as an ItemRevision on the current
                    // connection before it is added inside an EntityItem.
                    IEntity vdfItemEntity = new ItemRevision(VPCCore.Connection, item);

                    if (item == null)
                        throw new Exception(string.Format(Properties.Resources.ItIsNotPossibleToGetVdfEntityFromItem, item.ItemNum));

                    retval.Add(new EntityItem(vdfItemEntity));
                }

                return retval;
            }
            catch (Exception ex)
            {
                // Message layout: the resource format gets the class and method names, then the
                // entity name in quotes if there is one, then ". " and the inner message. For
                // example, entity "A.ipt" and inner message "timeout" give "... 'A.ipt'..
                // timeout". The original exception is not attached as the inner exception.
                string exceptionMessage = string.Format(Properties.Resources.ErrorAcquireItemsFromFile, GetType().Name, MethodBase.GetCurrentMethod().Name);
                if (vdfEntity != null && !string.IsNullOrWhiteSpace(vdfEntity.EntityName))
                    exceptionMessage += string.Format(" '{0}'.", vdfEntity.EntityName);
                exceptionMessage += string.Format(". {0}", ex.Message);
                throw new Exception(exceptionMessage);
            }
        }

        /// <summary>
        /// Method for get an all bom associated items in Vault by vault file object
        /// </summary>
        /// <param name="vdfEntity">Entity to get all associates bom items</param>
        /// <param name="associationsLevels">Association Config</param>
        /// <returns>List with bom items</returns>
        public List<EntityItem> GetAllBomAssociatedEntityItemsByVdfEntity(IEntity vdfEntity, EntityAssociationsLevelsConfig associationsLevels)
        {
            // Collects the starting item plus its BOM children, its BOM parents or both, by
            // iteration id. It then turns every collected id into an ItemRevision with one
            // ItemManager call.
            try
            {
                if (vdfEntity == null)
                    throw new Exception(Properties.Resources.ItemsIsNull);

                // The id set is seeded with the starting item, so the starting item is always
                // resolved. An id reached from both the child and the parent side is kept once.
                HashSet<long> itemIds = new HashSet<long> { vdfEntity.EntityIterationId };
                // Results are gathered in a HashSet and returned as a list, so the order of the
                // returned items is not guaranteed.
                HashSet<EntityItem> retval = new HashSet<EntityItem>();
                // A null config means no associations in either direction, so only the starting
                // item is looked up.
                if (associationsLevels == null)
                    associationsLevels = new EntityAssociationsLevelsConfig { PerentAssociationLevel = AssociationLevels.NoAssociations, ChildAssociationLevel = AssociationLevels.NoAssociations }; ;
                // Child side: the child level is converted by AssociationsLevelsValueIsAllLevels
                // and passed as the second argument of GetItemBOMAssociationsByItemIds.
                if (associationsLevels.ChildAssociationLevel != AssociationLevels.NoAssociations)
                {
                    Autodesk.Connectivity.WebServices.ItemAssoc[] itemChildAssociations = VPCCore.Connection.WebServiceManager.ItemService.GetItemBOMAssociationsByItemIds(new long[] { vdfEntity.EntityIterationId }, associationsLevels.ChildAssociationLevel.AssociationsLevelsValueIsAllLevels());
                    if (itemChildAssociations != null)
                        itemChildAssociations.ToList().ForEach(ia =>
                        {
                            // CldItemID is the child end of each association. The set ignores ids
                            // it already holds.
                            itemIds.Add(ia.CldItemID);
                        });
                }
                // Parent side: the item's BOM is read as of today with the Latest BOM type.
                // OneLevel uses the Both view option and AllLevels uses EditAllLevels. Any other
                // level leaves itemBOM null, and nothing is added.
                if (associationsLevels.PerentAssociationLevel != AssociationLevels.NoAssociations)
                {
                    ItemBOM itemBOM = null;
                    if (associationsLevels.PerentAssociationLevel == AssociationLevels.OneLevel)
                        itemBOM = VPCCore.Connection.WebServiceManager.ItemService.GetItemBOMByItemIdAndDate(vdfEntity.EntityIterationId, DateTime.Today, Autodesk.Connectivity.WebServices.BOMTyp.Latest, BOMViewEditOptions.Both);
                    else if (associationsLevels.PerentAssociationLevel == AssociationLevels.AllLevels)
                        itemBOM = VPCCore.Connection.WebServiceManager.ItemService.GetItemBOMByItemIdAndDate(vdfEntity.EntityIterationId, DateTime.Today, Autodesk.Connectivity.WebServices.BOMTyp.Latest, BOMViewEditOptions.EditAllLevels);
                    if (itemBOM != null)
                    {
                        Autodesk.Connectivity.WebServices.ItemAssoc[] itemAssociationArray = itemBOM.ItemAssocArray;
                        if (itemAssociationArray != null)
                            itemAssociationArray.ToList().ForEach(ia =>
                            {
                                // The ParItemID of every association in the returned BOM is added.
                                // Repeats collapse in the set.
                                itemIds.Add(ia.ParItemID);
                            });
                    }
                }
                // The set always holds at least the starting id, so this branch always runs.
                if (itemIds.Any())
                {
                    // The dictionary keys are not used; each ItemRevision value is wrapped in a
                    // new EntityItem.
                    IDictionary<long, ItemRevision> itemAssociates = VPCCore.Connection.ItemManager.GetItemsByIterationId(itemIds);
                    if (itemAssociates != null)
                        itemAssociates.ToList().ForEach(fi =>
                        {
                            retval.Add(new EntityItem(fi.Value));
                        });
                }
                return retval.ToList();
            }
            catch (Exception e)
            {
                // The message is built the same way as in GetItemsByFile: resource text, optional
                // quoted entity name, then the inner message.
                string exceptionMessage = string.Format(Properties.Resources.ErrorAcquireItemsFromFile, GetType().Name, MethodBase.GetCurrentMethod().Name);
                if (vdfEntity != null && !string.IsNullOrWhiteSpace(vdfEntity.EntityName))
                    exceptionMessage += string.Format(" '{0}'.", vdfEntity.EntityName);
                exceptionMessage += string.Format(". {0}", e.Message);
                throw new Exception(exceptionMessage);
            }

        }

        /// <summary>
        /// Method for get an all bom associated items in Vault by vault file object
        /// </summary>
        /// <param name="vdfEntity">Entity to get all associates bom items</param>
        /// <param name="associationsLevels">Association Config</param>
        /// <returns>List with items</returns>
        public List<EntityItem> GetAllBomAssociatedEntityItemsByVdfEntity2(IEntity vdfEntity, EntityAssociationsLevelsConfig associationsLevels)
        {
            // Does the same traversal as the method above but keeps the order of discovery. The
            // caller's entity is placed first as given, and later entries with the same iteration
            // id are skipped.
            try
            {
                if (VPCCore == null)
                    throw new Exception(Properties.Resources.ObjectVaultPublisherConfigurationCoreIsNull);

                if (vdfEntity == null)
                    throw new Exception(Properties.Resources.ItemsIsNull);

                if (vdfEntity.EntityIterationId < 0)
                    throw new Exception(Properties.Resources.TheItemIdIsNotValidItMustBeGreaterThan);

                // A missing config falls back to no associations on either side, so the result
                // holds only the starting entity and whatever ItemManager returns for its id.
                if (associationsLevels == null)
                    associationsLevels = new EntityAssociationsLevelsConfig { PerentAssociationLevel = AssociationLevels.NoAssociations, ChildAssociationLevel = AssociationLevels.NoAssociations }; ;

                // The starting entity is wrapped directly rather than fetched again, so index 0 of
                // the result is always the caller's entity.
                List<EntityItem> retval = new List<EntityItem> { new EntityItem(vdfEntity) };
                // Unlike the HashSet variant, ids keep their order: the starting id, then
                // children, then parents.
                List<long> itemIds = new List<long> { vdfEntity.EntityIterationId };

                if (associationsLevels.ChildAssociationLevel != AssociationLevels.NoAssociations)
                {
                    ItemAssoc[] itemChildAssociations = VPCCore.Connection.WebServiceManager.ItemService.GetItemBOMAssociationsByItemIds(new long[] { vdfEntity.EntityIterationId }, associationsLevels.ChildAssociationLevel.AssociationsLevelsValueIsAllLevels());
                    if (itemChildAssociations != null)
                        itemChildAssociations.ToList().ForEach(ia =>
                        {
                            // The Exists check keeps ids unique while preserving the order in
                            // which they were found.
                            if (!itemIds.Exists(id => id.Equals(ia.CldItemID)))
                                itemIds.Add(ia.CldItemID);
                        });
                }
                if (associationsLevels.PerentAssociationLevel != AssociationLevels.NoAssociations)
                {
                    ItemBOM itemBOM = null;
                    if (associationsLevels.PerentAssociationLevel == AssociationLevels.OneLevel)
                        itemBOM = VPCCore.Connection.WebServiceManager.ItemService.GetItemBOMByItemIdAndDate(vdfEntity.EntityIterationId, DateTime.Today, Autodesk.Connectivity.WebServices.BOMTyp.Latest, BOMViewEditOptions.Both);
                    else if (associationsLevels.PerentAssociationLevel == AssociationLevels.AllLevels)
                        itemBOM = VPCCore.Connection.WebServiceManager.ItemService.GetItemBOMByItemIdAndDate(vdfEntity.EntityIterationId, DateTime.Today, Autodesk.Connectivity.WebServices.BOMTyp.Latest, BOMViewEditOptions.EditAllLevels);
                    if (itemBOM != null)
                    {
                        Autodesk.Connectivity.WebServices.ItemAssoc[] itemAssociationArray = itemBOM.ItemAssocArray;
                        if (itemAssociationArray != null)
                            itemAssociationArray.ToList().ForEach(ia =>
                            {
                                // Parent ids go through the same uniqueness check, so an id seen
                                // on both sides appears once.
                                if (!itemIds.Exists(id => id.Equals(ia.ParItemID)))
                                    itemIds.Add(ia.ParItemID);
                            });
                    }
                }
                if (itemIds.Any())
                {
                    IDictionary<long, ItemRevision> itemAssociates = VPCCore.Connection.ItemManager.GetItemsByIterationId(itemIds);
                    // An empty or null dictionary leaves only the starting entity in the result.
                    if (itemAssociates != null && itemAssociates.Any())
                    {
                        foreach (KeyValuePair<long, ItemRevision> fi in itemAssociates)
                        {
                            // Skips any item whose iteration id is already present. For example,
                            // with ids [10, 11, 12] and 10 as the start, 10 is already in retval,
                            // so only 11 and 12 are appended.
                            if (!retval.Exists(e => e.VdfEntity.EntityIterationId.Equals(fi.Value.EntityIterationId)))
                                retval.Add(new EntityItem(fi.Value));
                        }
                    }
                }
                return retval;
            }
            catch (Exception ex)
            {
                string exceptionMessage = string.Format(Properties.Resources.ErrorAcquireItemsFromFile, GetType().Name, MethodBase.GetCurrentMethod().Name);
                if (vdfEntity != null && !string.IsNullOrWhiteSpace(vdfEntity.EntityName))
                    exceptionMessage += string.Format(" '{0}'.", vdfEntity.EntityName);
                exceptionMessage += string.Format(". {0}", ex.Message);
                throw new Exception(exceptionMessage);
            }
        }

        /// <summary>
        /// Method for get an all ItemFileAssociationship items in Vault by set of entities 
        /// with file item link options
        /// </summary>
        /// <param name="sourceEntities">Entities to get all associates bom items</param>
        /// <param name="itemFileLinkTypOptions">Option with link bettween item and file</param>
        /// <returns></returns>
        public List<EntityItem> GetItemFileAssociations(List<EntityItem> sourceEntities, ItemFileLnkTypOpt itemFileLinkTypOptions)
        {
            // Works on many items at once: fetches their file associations filtered by the link
            // options, fetches all linked files in one call, and pairs each association with its
            // file and its source item.
            List<EntityItem> retval = new List<EntityItem>();
            try
            {
                // An empty input returns an empty list without calling the service.
                if (sourceEntities.Count == 0)
                    return new List<EntityItem>();

                // Each source entity's IterationId is sent as the item id for the association
                // lookup.
                long[] sourceEntitiesIds = sourceEntities.Select(ei => ei.IterationId).ToArray();
                ItemFileAssoc[] itemFileAssociations = VPCCore.Connection.WebServiceManager.ItemService.GetItemFileAssociationsByItemIds(sourceEntitiesIds, itemFileLinkTypOptions);

                if (itemFileAssociations == null || itemFileAssociations.Length == 0) return retval;

                // The file ids are sorted by link type before the fetch. The loop below still
                // walks the associations in the order the service returned them.
                long[] attachedFilesIds = itemFileAssociations.OrderBy(a => a.Typ).Select(t => t.CldFileId).ToArray();
                if (!attachedFilesIds.Any())
                    return new List<EntityItem>();

                // One DocumentService call fetches every child file. Files are matched back to
                // associations by Id.
                List<File> files = VPCCore.Connection.WebServiceManager.DocumentService.GetFilesByIds(attachedFilesIds).ToList();

                foreach (ItemFileAssoc itemFileAssociation in itemFileAssociations)
                {
                    // The file and the source item are found by id; the association is skipped if
                    // either one is missing.
                    File file = files.FirstOrDefault(f => f.Id.Equals(itemFileAssociation.CldFileId));
                    EntityItem sourceEntity = sourceEntities.FirstOrDefault(e => e.IterationId.Equals(itemFileAssociation.ParItemId));
                    ItemFileLnkTyp itemFileLink = itemFileAssociation.Typ;
                    if (file != null && sourceEntity != null)
                    {
                        VPCCore.VPLogger.Log(
                            string.Format(
                            string.Format("The association '{0}' (Version: [{1}], Iteration ID: [{2}], Master ID [{3}]) was obtained from the entity '{4}' on the file item link '{5}'.",
                            file.Name, file.VerNum, file.Id, file.MasterId, sourceEntity.Name, itemFileLink.ToItemFileLinkByItemFileLnkTypValue())), System.Diagnostics.TraceLevel.Verbose);

                        // The file entity keeps the source item's entity as its second argument
                        // and records the association's link type converted to ItemFileLinks.
                        EntityItem fileAssociatedEntity = new EntityItem(new FileIteration(VPCCore.Connection, file), sourceEntity.VdfEntity) { ItemFileLink = itemFileLink.ToItemFileLinkByItemFileLnkTypValue() };

                        // A file is kept once per pair of iteration id and link, and the first
                        // source item seen wins. For example, if file 500 is primary to items 1
                        // and 2, there is one entry, and it carries item 1's entity.
                        if (!retval.Exists(ei => ei.IterationId.Equals(fileAssociatedEntity.IterationId) && ei.ItemFileLink.Equals(itemFileLink.ToItemFileLinkByItemFileLnkTypValue())))
                            retval.Add(fileAssociatedEntity);
                    }
                }
                return retval;
            }
            catch (Exception)
            {
                throw new Exception();
            }
        }

        /// <summary>
        /// Method for get an all Attachments associated ItemFileAssociationship items in Vault by set of entities 
        /// </summary>
        /// <param name="sourceEntities">Entities to get all attachments</param>
        /// <returns></returns>
        public List<EntityItem> GetItemAttachments(List<EntityItem> sourceEntities)
        {
            // Result list and file cache. Both stay empty if no attachment data comes back.
            List<EntityItem> itemFileAssociateds = new List<EntityItem>();
            List<File> files = new List<File>();
            try
            {
                // An empty input returns without a service call.
                if (sourceEntities.Count == 0)
                    return new List<EntityItem>();

                long[] sourceEntitiesIds = sourceEntities.Select(ei => ei.IterationId).ToArray();
                ItemAttmt[] itemFileAssociations = VPCCore.Connection.WebServiceManager.ItemService.GetAttachmentsByItemIds(sourceEntitiesIds);

                if (itemFileAssociations == null || itemFileAssociations.Length == 0) return itemFileAssociateds;

                // Processing goes ahead only when the first returned ItemAttmt has an attachment
                // array.
                if (itemFileAssociations[0]?.AttmtArray != null)
                {
                    // File ids from every item are merged into a set so each file is fetched once.
                    // A null attachment array counts as empty.
                    HashSet<long> attachedFilesIds = itemFileAssociations.SelectMany(attachment => (attachment?.AttmtArray ?? new Attmt[0]).Select(t => t.FileId)).ToHashSet();
                    if (attachedFilesIds.Any())
                        files = VPCCore.Connection.WebServiceManager.DocumentService.GetFilesByIds(attachedFilesIds.ToArray()).ToList();

                    foreach (ItemAttmt attachment in itemFileAssociations)
                    {
                        // One entry is created per attachment, with no dedup. A file attached to
                        // two items appears twice, each time with its own item as the second
                        // argument.
                        foreach (Attmt attmt in attachment?.AttmtArray ?? new Attmt[0])
                        {
                            File file = files.FirstOrDefault(f => f.Id.Equals(attmt.FileId));
                            // The owning source entity is matched by comparing ItemId to the
                            // IterationId that was sent.
                            EntityItem entity = sourceEntities.FirstOrDefault(e => e.IterationId.Equals(attachment.ItemId));
                            // Every entry is tagged with the Attachment link, whatever the
                            // attachment itself records.
                            itemFileAssociateds.Add(new EntityItem(new FileIteration(VPCCore.Connection, file), entity.VdfEntity) { ItemFileLink = ItemFileLinks.Attachment });
                        }
                    }
                }
                return itemFileAssociateds;
            }
            catch (Exception)
            {
                throw new Exception();
            }
        }
        /// <summary>
        /// Method to get an associated entities in Vault by FileIterationLnkTypOpt
        /// </summary>
        /// <param name="vdfEntity">Entity to get</param>
        /// <returns>List with files</returns>
        public List<EntityItem> GetAssociationEntityItemsByItemVdfEntity(IEntity vdfEntity, ItemFileLnkTypOpt itemFileLinkTypOptions)
        {
            // Single-item form of the association lookup. It loops over the fetched files rather
            // than the associations, so each file appears at most once in the result.
            List<EntityItem> retval = new List<EntityItem>(); ;
            List<File> files = new List<File>(); ;

            try
            {
                if (VPCCore == null)
                    throw new Exception(Properties.Resources.ObjectVaultPublisherConfigurationCoreIsNull);

                if (vdfEntity == null)
                    throw new Exception(Properties.Resources.ItemsIsNull);

                if (vdfEntity.EntityIterationId < 0)
                    throw new Exception(Properties.Resources.TheItemIdIsNotValidItMustBeGreaterThan);

                // Only the given item's iteration id is sent, with the caller's link options as
                // the filter.
                ItemFileAssoc[] itemFileAssociations = VPCCore.Connection.WebServiceManager.ItemService.GetItemFileAssociationsByItemIds(new long[] { vdfEntity.EntityIterationId }, itemFileLinkTypOptions);

                if (itemFileAssociations == null || itemFileAssociations.Length == 0) return retval;

                // The ids are sorted by link type and can repeat when one file is linked under
                // several types.
                List<long> attachedFilesIds = itemFileAssociations.OrderBy(a => a.Typ).Select(t => t.CldFileId).ToList();
                if (attachedFilesIds.Any())
                    files = VPCCore.Connection.WebServiceManager.DocumentService.GetFilesByIds(attachedFilesIds.ToArray()).ToList();
                if (files.Any())
                {
                    foreach (File file in files)
                    {
                        // The link type is taken from the first association that names this file,
                        // in the service's order.
                        ItemFileLnkTyp itemFileLink = itemFileAssociations.FirstOrDefault(s => s.CldFileId.Equals(file.Id)).Typ;
                        VPCCore.VPLogger.Log(
                            string.Format(
                            string.Format("The association '{0}' (Version: [{1}], Iteration ID: [{2}], Master ID [{3}]) was obtained from the entity '{4}' on the file item link '{5}'.",
                            file.Name, file.VerNum, file.Id, file.MasterId, vdfEntity.EntityName, itemFileLink.ToItemFileLinkByItemFileLnkTypValue())), System.Diagnostics.TraceLevel.Verbose);

                        // Each file is returned as a FileIteration, with vdfEntity as its source
                        // and the converted link recorded.
                        retval.Add(new EntityItem(new FileIteration(VPCCore.Connection, file), vdfEntity) { ItemFileLink = itemFileLink.ToItemFileLinkByItemFileLnkTypValue() });
                    }
                }
                return retval;
            }
            catch (Exception e)
            {
                string exceptionMessage = string.Format(Properties.Resources.ErrorGettingAssociatedAilesByItem, GetType().Name, MethodBase.GetCurrentMethod().Name);
                if (vdfEntity != null && !string.IsNullOrWhiteSpace(vdfEntity.EntityName))
                    exceptionMessage += string.Format(" '{0}'.", vdfEntity.EntityName);
                exceptionMessage += string.Format(". {0}", e.Message);
                throw new Exception(exceptionMessage);
            }
        }
        /// <summary>
        /// Method to get an attached entities in Vault by ItemVdfEntity
        /// </summary>
        /// <param name="vdfEntity">Entity to get</param>
        /// <returns>List with files</returns>
        public List<EntityItem> GetAttachmentEntityItemsByItemVdfEntity(IEntity vdfEntity)
        {
            // Single-item attachment lookup. It returns one Attachment-linked EntityItem per
            // distinct attached file.
            List<EntityItem> itemFileAssociateds = new List<EntityItem>();
            List<File> files = new List<File>();
            try
            {
                if (VPCCore == null)
                    throw new Exception(Properties.Resources.ObjectVaultPublisherConfigurationCoreIsNull);

                if (vdfEntity == null)
                    throw new Exception(Properties.Resources.ItemsIsNull);

                if (vdfEntity.EntityIterationId < 0)
                    throw new Exception(Properties.Resources.TheItemIdIsNotValidItMustBeGreaterThan);

                // Only one item id is sent, so only the first ItemAttmt is read below.
                ItemAttmt[] itemFileAssociations = VPCCore.Connection.WebServiceManager.ItemService.GetAttachmentsByItemIds(new long[] { vdfEntity.EntityIterationId });

                if (itemFileAssociations == null || itemFileAssociations.Length == 0) return itemFileAssociateds;

                if (itemFileAssociations[0]?.AttmtArray != null)
                {
                    List<long> attachedFilesIds = new List<long>();
                    // File ids are deduplicated so a file listed twice among the attachments is
                    // fetched once.
                    foreach (Attmt attachment in itemFileAssociations[0].AttmtArray)
                    {
                        if (!attachedFilesIds.Contains(attachment.FileId))
                            attachedFilesIds.Add(attachment.FileId);
                    }
                    if (attachedFilesIds.Any())
                        files = VPCCore.Connection.WebServiceManager.DocumentService.GetFilesByIds(attachedFilesIds.ToArray()).ToList();

                    // Each fetched file is wrapped with vdfEntity as its source and the Attachment
                    // link.
                    foreach (File file in files)
                        itemFileAssociateds.Add(new EntityItem(new FileIteration(VPCCore.Connection, file), vdfEntity) { ItemFileLink = ItemFileLinks.Attachment });
                }
                return itemFileAssociateds;
            }
            catch (Exception e)
            {
                string exceptionMessage = string.Format(Properties.Resources.ErrorGettingAttachmentFilesByItem, GetType().Name, MethodBase.GetCurrentMethod().Name);
                if (vdfEntity != null && !string.IsNullOrWhiteSpace(vdfEntity.EntityName))
                    exceptionMessage += string.Format(" '{0}'.", vdfEntity.EntityName);
                exceptionMessage += string.Format(". {0}", e.Message);
                throw new Exception(exceptionMessage);
            }
        }

        /// <summary>
        /// Method for get an item entity published by non-native file
        /// </summary>
        /// <param name="pr">Publishing request</param>
        /// <param name="vaultFullFileName">Vault file name</param>
        /// <returns>Item entity</returns>
        public EntityItem GetEntityItemByFullFileName(PublishingRequest pr, string vaultFullFileName)
        {
            // The lookup depends on PublishToVaultItemAttachmentsType. DoNotAttached returns null,
            // and Attachment searches the source item's attachments by file name. Any other value
            // throws, and the catch rewraps that error.
            try
            {
                EntityItem retval = null;

                // If the request has no publish-into-Vault config, null is returned and nothing is
                // looked up.
                if (pr.PublishingSettingConfig.PublishingIntoVaultConfig == null) return retval;

                switch (pr.PublishingSettingConfig.PublishingIntoVaultConfig.PublishToVaultItemAttachmentsType)
                {
                    case PublishToVaultItemAttachmentsTypes.DoNotAttached:
                        break;
                    case PublishToVaultItemAttachmentsTypes.Attachment:
                        retval = GetPublishedEntityItemBySourceEntityAttachment(pr, vaultFullFileName, ItemFileLinks.Attachment);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException(string.Format(Properties.Resources.TypeOfLinkAnitemToFileIsNotSupported, pr.SourceEntityItem));
                }
                return retval;
            }
            catch (Exception e)
            {
                // The rewrapped message includes the class, method, publishing config and inner
                // message.
                throw new Exception(string.Format(Properties.Resources.ErrorObtainingFileEntityByConfiguration, GetType().Name, MethodBase.GetCurrentMethod().Name, pr.PublishingSettingConfig, e.Message));
            }
        }

        /// <summary>
        /// Method to get published entity item by source entity link associated-ed attachment
        /// </summary>
        /// <param name="pr">Publishing request object</param>
        /// <param name="vaultFullFileName">Destination file name</param>
        /// <param name="itemFileLinks">Item file link value</param>
        /// <returns>Source item entity linked associated</returns>
        private EntityItem GetPublishedEntityItemBySourceEntityAttachment(PublishingRequest pr, string vaultFullFileName, ItemFileLinks itemFileLinks)
        {
            // Finds, among the files linked to the source item by the given link, the one whose
            // name matches the published file's name.
            try
            {
                EntityItem retval = null ;
                // Only the name part is compared, ignoring case. For example,
                // "$/Designs/Pub/Part.pdf" becomes "Part.pdf", which matches an entity named
                // "part.PDF".
                string vaultFileName = Path.GetFileName(vaultFullFileName);
                // ForEach keeps overwriting retval, so when several files share the name, the last
                // one listed is returned. If there is no match, null is returned.
                GetNativeEntityItemsByItemFileLink(pr.SourceEntityItem, itemFileLinks)?.ForEach(ei =>
                {
                    if (ei.VdfEntity.EntityName.Equals(vaultFileName, StringComparison.OrdinalIgnoreCase))
                        retval = ei;
                });
                return retval;
            }
            catch (Exception e)
            {
                throw new Exception(string.Format(Properties.Resources.ErrorObtainingAssociationsToSourceItem, GetType().Name, MethodBase.GetCurrentMethod().Name, pr.SourceEntityItem, e.Message));
            }
        }
        /// <summary>
        /// Method for get native entity item associated to given published file
        /// </summary>
        /// <param name="publishedEntityItem">Published entity item</param>
        /// <param name="itemFileLink">Item file link value</param>
        /// <returns>List with native entities</returns>
        public List<EntityItem> GetNativeEntityItemsByItemFileLink(EntityItem publishedEntityItem, ItemFileLinks itemFileLink)
        {
            // Dispatches on the link kind to gather raw File records, then wraps each one with the
            // given item's entity as its source.
            List<EntityItem> retval = new List<EntityItem>();
            List<File> files = new List<File>();
            try
            {
                // The six ItemFileAssoc link kinds share one path, and Attachment uses the
                // attachment path. Any other value leaves files empty, so the result is an empty
                // list.
                switch (itemFileLink)
                {
                    case ItemFileLinks.Primary:
                    case ItemFileLinks.PrimarySub:
                    case ItemFileLinks.Secondary:
                    case ItemFileLinks.SecondarySub:
                    case ItemFileLinks.StandardComponent:
                    case ItemFileLinks.Tertiary:
                        files = GetNativesFiles(publishedEntityItem, itemFileLink);
                        break;
                    case ItemFileLinks.Attachment:
                        files = GetAttachmentFiles(publishedEntityItem);
                        break;
                    default:
                        break;
                }

                foreach (File file in files)
                {
                    // No ItemFileLink is set on these entries, unlike the association methods
                    // above.
                    IEntity vdfFileIteration = new FileIteration(VPCCore.Connection, file);
                    retval.Add(new EntityItem(vdfFileIteration, publishedEntityItem.VdfEntity));
                }
                return retval;
            }
            catch (Exception e)
            {
                throw new Exception(string.Format(Properties.Resources.IsNotPossibleObtainNativeFilesFromItemByLink, GetType().Name, MethodBase.GetCurrentMethod().Name, publishedEntityItem.VdfEntity.EntityName, itemFileLink.GetDescription(), e.Message));
            }
        }

        /// <summary>
        /// Method to get itemfile native attachments 
        /// </summary>
        /// <param name="publishedEntityItem">Item entity</param>
        /// <param name="itemFileLink">Item file link value</param>
        /// <returns>List with file attachments</returns>
        private List<File> GetNativesFiles(EntityItem publishedEntityItem, ItemFileLinks itemFileLink)
        {
            List<File> retval = new List<File>();

            try
            {
                // The item is read again by iteration id to get its web-service Id. Only the first
                // returned item is used.
                Item[] items = VPCCore.Connection.WebServiceManager.ItemService.GetItemsByIds(new long[] { publishedEntityItem.VdfEntity.EntityIterationId });

                if (items == null || items.Length == 0) return retval;

                Item publishedItem = items.First();

                // ToItemFileLnkTypOpt turns the single link kind into the option filter passed to
                // the service.
                Autodesk.Connectivity.WebServices.ItemFileAssoc[] files = VPCCore.Connection.WebServiceManager.ItemService.GetItemFileAssociationsByItemIds(new long[] { publishedItem.Id }, itemFileLink.ToItemFileLnkTypOpt());

                if (files == null || files.Length == 0) return retval;

                List<long> fileIds = new List<long>();
                // Child file ids are collected in association order; repeats are passed on as they
                // are.
                for (int i = 0; i < files.Length; i++)
                    fileIds.Add(files[i].CldFileId);

                if (!fileIds.Any())
                    return retval;

                // The result is whatever the document service returns for those ids.
                retval = VPCCore.Connection.WebServiceManager.DocumentService.GetFilesByIds(fileIds.ToArray()).ToList();
                return retval;
            }
            catch (Exception e)
            {

                throw new Exception(string.Format(Properties.Resources.IsNotPossibleObtainNativeFilesFromItemByLink, GetType().Name, MethodBase.GetCurrentMethod().Name, 
                    publishedEntityItem.VdfEntity.EntityName, itemFileLink.GetDescription(), e.Message));
            }
        }
        /// <summary>
        /// Method to get itemfile attachments 
        /// </summary>
        /// <param name="publishedEntityItem">Item entity</param>
        /// <returns>List with file attachments</returns>
        private List<File> GetAttachmentFiles(EntityItem publishedEntityItem)
        {
            // Reads the item's attachments and fetches each distinct attached file once.
            List<File> retval = new List<File>();
            // This list holds each attachment's FileId, with no repeats.
            List<long> fileMasterIds = new List<long>();
            try
            {
                // One item id is sent, so only the first ItemAttmt entry is examined.
                ItemAttmt[] attachments = VPCCore.Connection.WebServiceManager.ItemService.GetAttachmentsByItemIds(new long[] { publishedEntityItem.VdfEntity.EntityIterationId });
                if (attachments == null || attachments.Length == 0) return retval;

                if (attachments[0] != null && attachments[0].AttmtArray != null)
                {
                    foreach (Attmt attachment in attachments[0].AttmtArray.ToList())
                    {
                        if (!fileMasterIds.Contains(attachment.FileId))
                            fileMasterIds.Add(attachment.FileId);
                    }
                    if (fileMasterIds.Any())
                        retval = VPCCore.Connection.WebServiceManager.DocumentService.GetFilesByIds(fileMasterIds.ToArray()).ToList();
                }
                return retval;
            }
            catch (Exception e)
            {
                throw new Exception(string.Format(Properties.Resources.IsNotPossibleObtainAttachmentFilesFromItem, GetType().Name, MethodBase.GetCurrentMethod().Name,
                    publishedEntityItem.VdfEntity.EntityName, e.Message));
            }
        }
        /// <summary>
        /// Method to return item by source item revisionindex
        /// </summary>
        /// <param name="sourceEntity">Source entity item</param>
        /// <returns>Entity item revision</returns>
        internal EntityItem GetLastItemEntityRevision(EntityItem sourceEntity)
        {
            // Walks the item's full history and picks the highest version whose RevNum equals the
            // source's RevisionIndex, ignoring case. If the service returns no history, the source
            // entity is returned unchanged.
            try
            {
                EntityItem retval = sourceEntity;

                VPCCore.VPLogger.Log(string.Format(Properties.Resources.TryingToGetTheLatestVersionOfItem, sourceEntity.EntityInfo), System.Diagnostics.TraceLevel.Verbose);

                Item[] itemHistory = VPCCore.Connection.WebServiceManager.ItemService.GetItemHistoryByItemMasterId(sourceEntity.VdfEntity.EntityMasterId, Autodesk.Connectivity.WebServices.ItemHistoryTyp.All);

                if (itemHistory != null)
                {
                    // Example: history holds version 3 with rev A, version 5 with rev A and
                    // version 6 with rev B, and RevisionIndex is "a". The filter keeps versions 3
                    // and 5, and the descending order makes version 5 the result.
                    Item lastResultItem = itemHistory.Where(i => i.RevNum.Equals(sourceEntity.RevisionIndex, StringComparison.InvariantCultureIgnoreCase)).OrderByDescending(o => o.VerNum).ToList().FirstOrDefault();
                    retval = new EntityItem(new ItemRevision(VPCCore.Connection, lastResultItem));
                }

                // Logs the chosen entity so verbose traces show which version will be published.
                VPCCore.VPLogger.Log(string.Format(Properties.Resources.TheLastVersionItemForPublicationIs, retval.EntityInfo), System.Diagnostics.TraceLevel.Verbose);

                return retval;
            }
            catch (Exception e)
            {
                throw new Exception(string.Format(Properties.Resources.ErrorObtainingLastVersionItemInRevision, GetType().Name, MethodBase.GetCurrentMethod().Name, sourceEntity, sourceEntity.RevisionIndex, e.Message));
            }
        }
        /// <summary>
        /// Method to get EntityItem by itemenditiy id
        /// </summary>
        /// <param name="entityId">Id of item entity</param>
        /// <returns>EntityItem object</returns>
        internal EntityItem GetEntityItemByEntityId(long entityId)
        {
            // Fetches one item by iteration id and wraps it as an ItemRevision inside an
            // EntityItem.
            EntityItem retval = null;
            try
            {
                if (VPCCore == null)
                    throw new Exception(Properties.Resources.ObjectVaultPublisherConfigurationCoreIsNull);

                // Only negative ids are rejected; zero is passed to the service.
                if (entityId < 0)
                    throw new Exception(Properties.Resources.TheFileIdIsNotValidItMustBeGreaterThan0);

                Item[] items = VPCCore.Connection.WebServiceManager.ItemService.GetItemsByIds(new long[] { entityId });

                // A null array throws with the id in the message. The catch below then rewraps it.
                if (items == null) throw new Exception(string.Format(Properties.Resources.ItIsNotPossibleToGetItemByIterationId, entityId));

                // Only the first returned item is used.
                Item item = items.FirstOrDefault();
                ItemRevision itemRevision = new ItemRevision(VPCCore.Connection, item);

                if (itemRevision == null) throw new Exception(string.Format(Properties.Resources.ItIsNotPossibleToGetVdfEntityByIterationId, entityId));

                retval = new EntityItem(itemRevision);
                VPCCore.VPLogger.Log(string.Format("{0} {1}.", Properties.Resources.Getting, retval.EntityInfo), System.Diagnostics.TraceLevel.Verbose);

                return retval;
            }
            catch (Exception e)
            {
                throw new Exception(string.Format(Properties.Resources.IsNotPossibleObtainItemByIterationId, GetType().Name, MethodBase.GetCurrentMethod().Name, entityId, e.Message));
            }
        }

        /// <summary>
        /// Method to Attach File Entities to Item 
        /// </summary>
        /// <param name="publishingRequest">Publishing Request</param>
        /// <param name="sourceEntity">Source Entity to attach</param>
        /// <param name="message">Additional information</param>
        /// <returns></returns>
        public List<PublishFile> SetFilesAsItemAttachment(PublishingRequest publishingRequest, EntityItem sourceEntity, out string message)
        {
            // Attaches this request's publish-into-Vault files to every item linked to the
            // publishing entity's file. It then, if enabled, applies the source item's permissions
            // to those files.
            List<PublishFile> retval;
            // The out parameter is assigned before any step can throw, as the language requires
            // for a normal return.
            message = string.Empty;
            string messageBuilder = string.Empty;
            try
            {
                retval = new List<PublishFile>();
                if (VPCCore == null)
                    throw new ArgumentNullException(Properties.Resources.ObjectVaultPublisherConfigurationCoreIsNull);

                if (sourceEntity == null)
                    throw new ArgumentNullException(Properties.Resources.SourceEntityIsNull);

                // With no publish-into-Vault config, an empty list is returned and no item is
                // edited.
                if (publishingRequest.PublishingSettingConfig.PublishingIntoVaultConfig == null)
                    return retval;

                // Passing sourceEntity as the fallback means a file with no linked items gets its
                // files attached to the source entity itself.
                GetItemsByFile(publishingRequest.PublishingEntityItem.VdfEntity, sourceEntity).ForEach(ei =>
                {
                    // The same filter runs for every item, so each item receives the same set of
                    // publish-into-Vault files. That filtered list is what gets returned.
                    retval = publishingRequest.PublishedFiles.Where(p => p.TargetType == PublishingTargetTypes.PublishingIntoVault).ToList();
                    AddFileAsItemAttach(ei, retval);
                });

                // ref lets the ACL step replace PublishedFile entries with refreshed entities
                // after the permission change.
                if (publishingRequest.PublishingSettingConfig.PublishingIntoVaultConfig.SetItemPermissionsOnPublishedFile.EnableSecurityFilesOfItems)
                    SetACLForAttachFilesByItemPermition(sourceEntity, ref retval);

                message = messageBuilder.Trim();

                return retval;
            }
            catch (Exception e)
            {
                // Only the message is kept when rethrowing.
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Method to test attachment for Item and attach if addable
        /// </summary>
        /// <param name="sourceEntity">Source Entity</param>
        /// <param name="publishedFiles">Published Files List</param>
        private void AddFileAsItemAttach(EntityItem sourceEntity, List<PublishFile> publishedFiles)
        {
            // Declared outside the try block so the finally block can undo the edit if the commit
            // is not reached.
            Item[] items = null;
            bool committed = false;
            try
            {
                // The current attachments are read before editing, minus any whose file master
                // matches a published file. Each published master is therefore attached only once,
                // as the new iteration added below.
                List<Attmt> attachments = GetItemattachmentsWithoutPublishedFiles(sourceEntity, publishedFiles);
                // The cast requires the entity to be an ItemRevision. EditItems is called with its
                // RevisionID and returns the item in edit state.
                items = VPCCore.Connection.WebServiceManager.ItemService.EditItems(new long[] { ((ItemRevision)sourceEntity.VdfEntity).RevisionID });
                Item item = items != null ? items.FirstOrDefault() : null;
                // If no editable item comes back, nothing is attached. The finally block still
                // undoes the edit if the array was not empty.
                if (item == null) return;

                foreach (PublishFile publishFile in publishedFiles)
                {
                    // Each published file is added by its iteration id with Pin set to false.
                    Attmt attmt = new Attmt { FileId = publishFile.PublishedFile.VdfEntity.EntityIterationId, Pin = false };
                    attachments.Add(attmt);
                    VPCCore.VPLogger.Log(string.Format("Add published file {0} as attachment to item '{1}'.", publishFile.PublishedFile, item.ItemNum), System.Diagnostics.TraceLevel.Verbose);
                }
                VPCCore.VPLogger.Log("Update attachmets for item '" + item.ItemNum + "'.", System.Diagnostics.TraceLevel.Verbose);
                // UpdateAttachments replaces the item's whole list, which is why the kept
                // attachments were gathered first.
                VPCCore.Connection.WebServiceManager.ItemService.UpdateAttachments(item.RevId, attachments.ToArray());
                VPCCore.VPLogger.Log("Commit item '" + item.ItemNum + "'.", System.Diagnostics.TraceLevel.Verbose);
                VPCCore.Connection.WebServiceManager.ItemService.UpdateAndCommitItems(new Item[] { item });
                // Set only after the commit succeeds, so the undo in finally runs on every earlier
                // failure.
                committed = true;
            }
            catch (Exception e)
            {
                string exceptionMessage = string.Format(Properties.Resources.ErrorAttachingFile, GetType().Name, MethodBase.GetCurrentMethod().Name);
                if (sourceEntity != null)
                    exceptionMessage += string.Format(Properties.Resources.ToItem, sourceEntity);
                exceptionMessage += string.Format(".\r\n{0}", e.Message);
                throw new Exception(exceptionMessage);
            }
            finally
            {
                // If the edit was opened but not committed, UndoEditItems releases it using the
                // Ids of the items returned by EditItems.
                if (!committed && items != null && items.Any())
                {
                    List<long> ids = new List<long>();
                    items.ToList().ForEach(e =>
                    {
                        ids.Add(e.Id);
                    });
                    VPCCore.Connection.WebServiceManager.ItemService.UndoEditItems(ids.ToArray());
                }
            }
        }

        /// <summary>
        /// Method to get item associateds attachments
        /// </summary>
        /// <param name="sourceEntity">Item entity</param>
        /// <param name="publishedFiles">List of published files</param>
        /// <returns>List of attachments</returns>
        internal List<Attmt> GetItemattachmentsWithoutPublishedFiles(EntityItem sourceEntity, List<PublishFile> publishedFiles)
        {
            // Returns the item's current attachments, leaving out any whose file shares a master
            // id with a published file. With null publishedFiles, every attachment is kept.
            try
            {
                List<Attmt> attachmentsToReturn = new List<Attmt>();
                List<Attmt> attmentsWithPublishedFiles = new List<Attmt>();
                VPCCore.VPLogger.Log("Get attachments for '" + sourceEntity.VdfEntity.EntityName + "'...", System.Diagnostics.TraceLevel.Verbose);
                // Attachments are read by the item's iteration id. A null result returns an empty
                // list.
                var attachments = VPCCore.Connection.WebServiceManager.ItemService.GetAttachmentsByItemIds(new long[] { sourceEntity.VdfEntity.EntityIterationId });
                if (attachments == null) return attachmentsToReturn;

                // Every attachment's file id and Attmt record are collected across all returned
                // entries.
                List<long> fileIds = new List<long>();
                foreach (ItemAttmt attachment in attachments)
                {
                    if (attachment.AttmtArray != null)
                    {
                        foreach (Attmt attmt in attachment.AttmtArray)
                        {
                            fileIds.Add(attmt.FileId);
                            attmentsWithPublishedFiles.Add(attmt);
                        }
                    }
                }
                if (!fileIds.Any()) return attachmentsToReturn;

                // The files are fetched only to learn their MasterId, since Attmt carries just the
                // file id.
                File[] files = VPCCore.Connection.WebServiceManager.DocumentService.GetFilesByIds(fileIds.ToArray());
                if (files == null) return attachmentsToReturn;

                // Example: attachments point to file 101 (master 50) and file 102 (master 60), and
                // a published file has master 50. Only the Attmt for 102 is returned.
                foreach (File file in files)
                {
                    if (IsAttachmentaddable(file, publishedFiles))
                    {
                        // The first Attmt with this file id is the one kept.
                        Attmt attmt = attmentsWithPublishedFiles.Find(a => a.FileId.Equals(file.Id));
                        if (attmt != null)
                            attachmentsToReturn.Add(attmt);
                    }
                }

                return attachmentsToReturn;
            }
            catch (Exception ex)
            {
                string exceptionMessage = string.Format(Properties.Resources.IsNotPossibleGetAttachments, GetType().Name, MethodBase.GetCurrentMethod().Name);
                if (sourceEntity != null)
                    exceptionMessage += string.Format(Properties.Resources.ByItem, sourceEntity);
                exceptionMessage += string.Format(".\r\n{0}", ex.Message);
                throw new Exception(exceptionMessage);
            }

        }

        /// <summary>
        /// Method to test the file is addable as attachment
        /// </summary>
        /// <param name="file">File Entity</param>
        /// <param name="publishedFiles">List of Published Files Entity</param>
        /// <returns>Boolean value</returns>
        private bool IsAttachmentaddable(File file, List<PublishFile> publishedFiles)
        {
            // A file is addable unless some published file has the same master id.
            bool retval = true;

            // A null file throws instead of counting as addable.
            if (file == null) throw new Exception(Properties.Resources.FileIsNullErrorTestingIfTheAttachmentIsAddable);

            // A null list means nothing to exclude, so the file is addable.
            if (publishedFiles == null) return retval;

            if (publishedFiles.Exists(f => f.PublishedFile.VdfEntity.EntityMasterId.Equals(file.MasterId)))
                retval = false;

            return retval;
        }

        /// <summary>
        /// Method to aply file permissions by item lifecycle state
        /// </summary>
        /// <param name="sourceItem">The source item entity</param>
        /// <param name="publishFiles">List of published files</param>
        private void SetACLForAttachFilesByItemPermition(EntityItem sourceItem, ref List<PublishFile> publishFiles)
        {
            // Copies the source item's system ACL onto the published files, depending on the
            // security mode of the item's lifecycle state.
            try
            {
                // A null item or list returns without any service call.
                if (sourceItem == null || publishFiles == null)
                    return;

                // Only ItemRevision entities are handled; any other entity type leaves the files
                // untouched.
                if (sourceItem.VdfEntity is ItemRevision item)
                {
                    // Uses the explicit conversion from ItemRevision to reach the web-service Item
                    // and its lifecycle state id.
                    Autodesk.Connectivity.WebServices.Item it = (Autodesk.Connectivity.WebServices.Item)item;
                    Autodesk.Connectivity.WebServices.LfCycState lfCState = 
                        VPCCore.Connection.WebServiceManager.LifeCycleService.GetLifeCycleStatesByIds(new long[] { it.LfCycStateId }).FirstOrDefault();
                    
                    // When the state's item-to-file security mode is None or RemoveACL, the files
                    // keep their permissions. Every other mode continues.
                    if (lfCState.ItemFileSecMode == ItemToFileSecurityModeEnum.None || 
                        lfCState.ItemFileSecMode == ItemToFileSecurityModeEnum.RemoveACL)
                        return;

                    List<long> masterIds = GetMasterIdsByPublishedFiles(publishFiles);

                    VPCCore.VPLogger.Log("Set file permissions by item '" + sourceItem.Name + "'...", System.Diagnostics.TraceLevel.Verbose);
                    VPCCore.VPLogger.Log("Get item permissions.", System.Diagnostics.TraceLevel.Verbose);
                    // The item's ACL is read by its master id.
                    EntsAndACLs eaAs = VPCCore.Connection.WebServiceManager.SecurityService.GetEntACLsByEntityIds(new long[] { sourceItem.VdfEntity.EntityMasterId });

                    VPCCore.VPLogger.Log("Set permission to files.", System.Diagnostics.TraceLevel.Verbose);
                    // The first ACL entry's SysACLId is applied to every published file master,
                    // using Combine behavior.
                    VPCCore.Connection.WebServiceManager.SecurityService.SetSystemACLs(masterIds.ToArray(), eaAs.EntACLArray[0].SysACLId, SysAclBeh.Combine);
                    // The files are re-read by master id after the ACL change. Each refreshed
                    // entity replaces the PublishedFile of the entry with the same master id.
                    foreach (EntityItem ei in VPCCore.FileServices.GetFileEntityByEntityIds(masterIds, FileIdTypes.MasterId))
                    {
                        int index = publishFiles.FindIndex(f => f.PublishedFile.VdfEntity.EntityMasterId.Equals(ei.VdfEntity.EntityMasterId));
                        if (index >= 0)
                            publishFiles[index].PublishedFile = ei;
                    }
                }
            }
            catch (Exception e)
            {
                throw new Exception(string.Format(Properties.Resources.ErrorSettingAclForAttachedFileByItemPermition,
                    GetType().Name, MethodBase.GetCurrentMethod().Name) + string.Format(".\r\n{0}", e.Message));
            }
        }

        /// <summary>
        /// Method to get a file masters ids by published files
        /// </summary>
        /// <param name="publishFiles">List of published files</param>
        /// <returns>List of ids</returns>
        private List<long> GetMasterIdsByPublishedFiles(List<PublishFile> publishFiles)
        {
            // Returns one master id per published file in list order, keeping repeats.
            List<long> retval = new List<long>();
            publishFiles.ForEach(pf => {
                retval.Add(pf.PublishedFile.VdfEntity.EntityMasterId);
            });
            return retval;
        }

        /// <summary>
        /// Try to detach non published file attachments by job or importing tools
        /// </summary>
        /// <param name="items">Items with attachments</param>
        /// <returns></returns>
        public bool DetachFileAttachmetsFromItems(Item[] items)
        {
            // For each item, finds its lifecycle state name. If an item publishing config lists
            // that name among its detach transitions, the attachment whose name matches that
            // config's expected published file is removed, and the trimmed list is committed.
            bool isRemoved = false;
            try
            {
                // A null array returns false without any service call.
                if (items == null) 
                    return isRemoved;

                foreach (Item item in items)
                {
                    IEntity itemEntity = new ItemRevision(VPCCore.Connection, item);
                    // Reset for each item, so the final return value reports the flag as the last
                    // processed item left it.
                    AnyChanged = false;
                    // The state's display name is looked up from the item's lifecycle definition
                    // id and state id.
                    string lifecycleName = GetLifeCycleStatusName(item.LfCyc.LfCycDefId, item.LfCyc.LfCycStateId);

                    // An empty state name returns false at once and stops processing of this item
                    // and the ones after it.
                    if (string.IsNullOrWhiteSpace(lifecycleName))
                        return isRemoved;

                    // Passing null keeps every current attachment as the starting list for
                    // removal.
                    List<Attmt> attachments = GetItemattachmentsWithoutPublishedFiles(new EntityItem(itemEntity), null);

                    if (attachments.Any())
                    {
                        // The attached files are loaded as entities, and their presence gates the
                        // detach checks.
                        List<EntityItem> retval = GetAttachmentEntityItemsByItemVdfEntity(itemEntity);
                        if (retval.Any())
                        {
                            // Uses the first entity type config whose class id is Item. First
                            // throws if there is none.
                            EntityTypeConfiguration etc = VPCCore.Config.EntityTypesConfigs.First(e => e.EntityClassId.Equals(EntityClassIds.Item));
                            // Checks the publishing module configs of every module type except NA
                            // and UpdateVisualization.
                            foreach (PublishModuleTypes tmpPmt in Enum.GetValues(typeof(PublishModuleTypes)))
                            {
                                if (tmpPmt.Equals(PublishModuleTypes.NA) || tmpPmt.Equals(PublishModuleTypes.UpdateVisualization)) continue;
                                foreach (PublishingModuleConfiguration pmc in etc.GetBaseEntityConfigsByPublishingModule(VPCCore, tmpPmt))
                                {
                                    if (pmc.PublishingIntoVaultConfig != null)
                                    {
                                        // The state name is lower-cased before the Contains check,
                                        // so a match needs the list to hold the lower-case form.
                                        List<string> DetachOnTransitions = Common.SeparateStringToList(pmc.PublishingIntoVaultConfig.DetachAttachmentOnTransitions);

                                        // Detach runs only when the flag is on, the transition
                                        // text is not blank, and the current state is listed.
                                        if (pmc.PublishingIntoVaultConfig.EnableDetachAttachmentOnTransition && !string.IsNullOrWhiteSpace(pmc.PublishingIntoVaultConfig.DetachAttachmentOnTransitions) && DetachOnTransitions.Contains(lifecycleName.ToLower()))
                                        {
                                            Attmt attmt;
                                            // Each module config can remove at most one
                                            // attachment, the one returned through attmt.
                                            if (IsExistAttachmentToDetach(pmc, itemEntity, retval, attachments, out attmt))
                                            {
                                                if (attmt != null)
                                                {
                                                    attachments.Remove(attmt);
                                                    AnyChanged = true;
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            if (AnyChanged)
                            {
                                // The item is opened for edit by RevId, its attachment list is
                                // replaced with the trimmed one, and it is committed.
                                Autodesk.Connectivity.WebServices.Item[] items2Edit = VPCCore.Connection.WebServiceManager.ItemService.EditItems(new long[] { item.RevId });
                                if (items2Edit != null)
                                {
                                    Autodesk.Connectivity.WebServices.Item editItem = items2Edit.FirstOrDefault();
                                    VPCCore.Connection.WebServiceManager.ItemService.UpdateAttachments(editItem.RevId, attachments.ToArray());
                                    VPCCore.Connection.WebServiceManager.ItemService.UpdateAndCommitItems(new Autodesk.Connectivity.WebServices.Item[] { editItem });
                                }
                            }
                        }
                    }
                }
                // Stores and returns the last item's change flag.
                return isRemoved = AnyChanged;
            }
            catch (Exception e)
            {

                throw new Exception(e.Message);
            }
            
        }
        /// <summary>
        /// Builds the file name this module would publish for the item and finds the attachment
        /// whose file has that name, comparing names without regard to case. The match is returned
        /// through attmtForRemove.
        /// </summary>
        private bool IsExistAttachmentToDetach(PublishingModuleConfiguration pmc, IEntity item, List<EntityItem> files, List<Attmt> attms, out Attmt attmtForRemove)
        {
            bool isExist = false;
            attmtForRemove = null;

            // The attachment file ids are needed to fetch the files and their names.
            List<long> attmtIds = new List<long>();
            attms.ForEach(a =>
            {
                attmtIds.Add(a.FileId);
            });

            if (!attmtIds.Any()) return isExist;

            // A null fetch result means nothing can match, so false is returned.
            Autodesk.Connectivity.WebServices.File[] tmpFiles = VPCCore.Connection.WebServiceManager.DocumentService.GetFilesByIds(attmtIds.ToArray());

            if (tmpFiles == null) return isExist;

            List<Autodesk.Connectivity.WebServices.File> filesTemp = tmpFiles.ToList();
            // Each pass builds the name from item, so every pass lands on the same result.
            foreach (EntityItem ei in files)
            {
                EntityItem originalEntityItem = new EntityItem(item);
                // If the module has no source files for this item, nothing is matched.
                List<EntityItem> originalFiles = VPCCore.PublishingEntityServices.GetAssociatedFilesByPublishModule(originalEntityItem.VdfEntity, pmc.PublishModuleType);
                if (originalFiles.Any())
                {
                    EntityItem firstOriginalFile = originalFiles.First();
                    // Looks for the previous version in the item's history. For example, Version 4
                    // looks for VerNum 3. If no such entry exists, the current item is used for
                    // naming.
                    Autodesk.Connectivity.WebServices.Item itemEntity = VPCCore.Connection.WebServiceManager.ItemService.GetItemHistoryByItemMasterId(item.EntityMasterId, Autodesk.Connectivity.WebServices.ItemHistoryTyp.All).ToList().Find(i => i.VerNum.Equals(originalEntityItem.Version - 1));
                    EntityItem currentEntityItem = itemEntity == null ? originalEntityItem : new EntityItem(new ItemRevision(VPCCore.Connection, itemEntity));
                    // NamingBuilder produces the publish targets for the first source file, and
                    // the publish-into-Vault target supplies the expected name.
                    List<PublishFile> publishFiles = VPCCore.NamingBuilder.GetPublishingFullFileNames(pmc, firstOriginalFile, currentEntityItem, null, null, null, null);
                    string pubFileName = string.Empty;
                    if (publishFiles.Any())
                    {
                        PublishFile publicFile = publishFiles.Find(p => p.TargetType == PublishingTargetTypes.PublishingIntoVault);
                        if (!string.IsNullOrWhiteSpace(publicFile.FullFileName))
                        {
                            // Forward slashes become backslashes before the name part is taken, so
                            // a "$/A/B.pdf" style path gives "B.pdf".
                            string publishedFullFileName = publicFile.FullFileName.Replace("/", "\\");
                            pubFileName = Path.GetFileName(publishedFullFileName);
                        }
                    }

                    // The expected name must be non-empty and match one of the fetched attachment
                    // files.
                    if (!string.IsNullOrWhiteSpace(pubFileName) && filesTemp.Exists(s => s.Name.Equals(pubFileName, StringComparison.OrdinalIgnoreCase)))
                    {
                        Autodesk.Connectivity.WebServices.File tmpFile = filesTemp.Find(s => s.Name.Equals(pubFileName, StringComparison.OrdinalIgnoreCase));
                        // The Attmt is found by the matched file's id; the method reports true
                        // only when one exists.
                        attmtForRemove = attms.Find(a => a.FileId.Equals(tmpFile.Id));

                        if (attmtForRemove != null)
                            isExist = true;
                    }
                }
            }
            return isExist;
        }

        /// <summary>
        /// Change flag for the item being processed in DetachFileAttachmetsFromItems. It is reset
        /// per item and set when an attachment is removed.
        /// </summary>
        private bool AnyChanged { get; set; }

        /// <summary>
        /// Looks up a state's display name within a lifecycle definition. It returns an empty
        /// string when no state id matches; if several match, the last one wins. The name is
        /// trimmed.
        /// </summary>
        internal string GetLifeCycleStatusName(long lifeCycleId, long lifeCycleStateId)
        {
            string retval = string.Empty;
            Autodesk.Connectivity.WebServices.LfCycDef lifeCycle = GetLifeCycleById(lifeCycleId);
            // A definition with neither states nor transitions throws with its name in the
            // message.
            if ((lifeCycle.StateArray == null) && (lifeCycle.TransArray == null))
                throw new Exception(string.Format(Properties.Resources.LifeCycleHaveNotAnyStates, lifeCycle.Name));


            foreach (Autodesk.Connectivity.WebServices.LfCycState state in lifeCycle.StateArray)
            {
                // The comparison is on state id only, so the definition's other states are
                // ignored.
                if (state.Id.Equals(lifeCycleStateId))
                    retval = state.DispName;
            }
            return retval.Trim();
        }

        /// <summary>
        /// Reloads every lifecycle definition from the server on each call, then searches them in a
        /// loop. It returns null when no definition has the id.
        /// </summary>
        internal Autodesk.Connectivity.WebServices.LfCycDef GetLifeCycleById(long id)
        {
            LifeCycles = GetLifeCyclesDefs();
            Autodesk.Connectivity.WebServices.LfCycDef retval = null;
            foreach (Autodesk.Connectivity.WebServices.LfCycDef lfcd in LifeCycles)
            {
                // If ids repeat, the last matching definition wins.
                if (lfcd.Id.Equals(id))
                    retval = lfcd;
            }
            return retval;
        }
        /// <summary>
        /// Returns all lifecycle definitions sorted by display name. A null service result gives an
        /// empty list.
        /// </summary>
        private List<Autodesk.Connectivity.WebServices.LfCycDef> GetLifeCyclesDefs()
        {
            List<Autodesk.Connectivity.WebServices.LfCycDef> retval = new List<Autodesk.Connectivity.WebServices.LfCycDef>();
            List<Autodesk.Connectivity.WebServices.LfCycDef> lifeCyclesDef = new List<Autodesk.Connectivity.WebServices.LfCycDef>();

            Autodesk.Connectivity.WebServices.LfCycDef[] lifeCycles = VPCCore.Connection.WebServiceManager.LifeCycleService.GetAllLifeCycleDefinitions();
            if (lifeCycles != null)
                lifeCyclesDef = lifeCycles.ToList();

            return (retval = lifeCyclesDef.OrderBy(o => o.DispName).ToList());
        }
        /// <summary>
        /// Holds the definitions from the latest GetLifeCycleById call. Only that method reads it,
        /// and each call overwrites it.
        /// </summary>
        private List<Autodesk.Connectivity.WebServices.LfCycDef> LifeCycles { get; set; }
        #endregion -- Methods --
    }
}
