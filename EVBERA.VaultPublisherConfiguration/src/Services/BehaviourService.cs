/*
 * Reads the Vault's categories, lifecycle definitions and revision schemes into cached lists, and
 * uses them to bring a published file's category, lifecycle, state and revision index in line with
 * a publishing configuration. The constructor loads the caches through
 * RefreshBehavioursColections. GetCategories runs first there because it fetches the raw lifecycle
 * and revision definitions that every later builder reads. SynchronizePublishedFile resolves the
 * target values into a SynchronizeInfo and checks that the revision scheme matches. It then sends
 * one server update for each property that differs, feeding each returned file into the next
 * comparison. Server failures are rethrown as plain exceptions with a short prefix.
 */
using Autodesk.Connectivity.WebServices;
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Entities;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.Enums;
using EVBERA.VaultPublisherConfiguration.Properties;
using Vault = Autodesk.DataManagement.Client.Framework.Vault;
using Ixsato.EVVETIA.Common4VLT;

namespace EVBERA.VaultPublisherConfiguration.Services
{
    /// <summary>
    /// Holds the behaviour lists that the synchronization lookups search; they stay as loaded until
    /// RefreshBehavioursColections is called again.
    /// </summary>
    public class BehaviourService : BaseService
    {
        /// <summary>
        /// Raw lifecycle definitions from the server, stored by GetCategories and read by
        /// GetLifeCycles and GetVaultLifecycles; null until GetCategories has run, which the
        /// null-conditional reads turn into empty lists.
        /// </summary>
        private List<LfCycDef> LfCycDefs { get; set; }
        /// <summary>
        /// All revision definitions and revision sequences from one server call;
        /// GetRevisionSequence resolves sequence ids against its sequence array.
        /// </summary>
        private RevDefInfo RevDefInfos { get; set; }
        /// <summary>
        /// File categories, plus item categories when IsVaultPro is set; each entry carries its own
        /// lifecycle and revision scheme objects with that category's assignment details.
        /// </summary>
        internal List<CategoryItemSettingConfiguration> Categories { get; private set; }
        /// <summary>
        /// Every lifecycle definition with its states but without behaviour assignments;
        /// GetSynchronizedLifecycle searches this list by definition id.
        /// </summary>
        internal List<VaultLifecycle> VaultLifecycles { get; set; }
        /// <summary>
        /// Every revision definition with its resolved sequences; GetSynchronizedRevisionScheme
        /// searches this list by definition id.
        /// </summary>
        internal List<VaultRevisionScheme> VaultRevisionSchemes { get; set; }

        public BehaviourService(PublisherConfigurationCore vpcCore) : base(vpcCore)
        {
            RefreshBehavioursColections();
        }

        public void RefreshBehavioursColections()
        {
            // Keep this call first: GetCategories stores LfCycDefs and RevDefInfos, which the next
            // two calls read. In another order they would build from the previous data, or from
            // null, which gives empty lists.
            Categories = GetCategories();
            VaultLifecycles = GetVaultLifecycles();
            VaultRevisionSchemes = GetVaultRevisionSchemes();
        }

        internal List<CategoryItemSettingConfiguration> GetCategories()
        {
            List<CategoryItemSettingConfiguration> retval = new List<CategoryItemSettingConfiguration>();

            // Both definition sets are fetched before any category is built, because GetLifeCycles
            // and GetRevisionSchemes match behaviour ids against them.
            LfCycDefs = VPCCore.Connection.WebServiceManager.LifeCycleService.GetAllLifeCycleDefinitions().ToList();
            RevDefInfos = VPCCore.Connection.WebServiceManager.RevisionService.GetAllRevisionDefinitionInfo();

            GetCategoriesByEntityClassId(EntityClassIds.File).ForEach(c =>
            {
                retval.Add(c);
            });

            // Item categories are read only when the admin service reports IsVaultPro; otherwise
            // the result holds file categories alone.
            if (VPCCore.AdminService.IsVaultPro)
            {
                GetCategoriesByEntityClassId(EntityClassIds.Item).ForEach(ci =>
                                {
                                    // A category available to both files and items appears only
                                    // once. The file entry is kept with its file-side lifecycles
                                    // and revision schemes, and only its Assignment changes to
                                    // Item.
                                    CategoryItemSettingConfiguration retEntry = retval.Find(c => c.Category.ID == ci.Category.ID);
                                    if (retEntry != null)
                                    {
                                        retEntry.Assignment = ci.Assignment;
                                    }
                                    else
                                    {
                                        retval.Add(ci);
                                    }
                                });
            }
            // Sorted by the text of the assignment's description, then by category name, so the
            // grouping follows the description strings rather than the enum values.
            return retval.OrderBy(c => c.Assignment.GetDescription()).ThenBy(c => c.Category.Name).ToList();
        }

        private List<CategoryItemSettingConfiguration> GetCategoriesByEntityClassId(EntityClassIds entityClassId)
        {
            List<CategoryItemSettingConfiguration> retval = new List<CategoryItemSettingConfiguration>();
            var categories = VPCCore.Connection.CategoryManager.GetAvailableCategories(entityClassId.ToVaultEntityClassId(), true);
            if (categories != null && categories.Any())
            {
                foreach (var vaultCategory in categories)
                {
                    // The indices below rely on this request order: index 1 holds the revision
                    // scheme behaviours and index 2 the lifecycle behaviours. Changing the names
                    // array shifts them.
                    CatCfg catConfig = VPCCore.Connection.WebServiceManager.CategoryService.GetCategoryConfigurationById(vaultCategory.ID, new[] { "UserDefinedProperty", "RevisionScheme", "LifeCycle" });
                    CategoryItemSettingConfiguration cisc = new CategoryItemSettingConfiguration
                    {
                        Category = vaultCategory,
                        Assignment = entityClassId,
                        LifeCycles = GetLifeCycles(catConfig.BhvCfgArray[2].BhvArray),
                        RevisionSchemes = GetRevisionSchemes(catConfig.BhvCfgArray[1].BhvArray)
                    };

                    retval.Add(cisc);
                }
            }
            // Sorted by name here; GetCategories sorts the merged list again.
            return retval.OrderBy(o => o.Category.Name).ToList();
        }

        /// <summary>
        /// Builds a new VaultLifecycle for every cached definition on each call. The objects
        /// attached to one category can therefore take that category's assignment type and entity
        /// classes without touching another category's copies or VaultLifecycles. Only definitions
        /// named in bhvArray are returned. A behaviour whose id matches no definition is dropped,
        /// and a null bhvArray gives an empty list.
        /// </summary>
        private List<VaultLifecycle> GetLifeCycles(Bhv[] bhvArray)
        {
            List<VaultLifecycle> retval = new List<VaultLifecycle>();
            List<VaultLifecycle> allLifecycles = new List<VaultLifecycle>();
            LfCycDefs?.ForEach(lfCycDef =>
            {
                VaultLifecycle vaultLifecycle = new VaultLifecycle
                {
                    LifecycleDefinition = lfCycDef,
                    LifecycleStates = GetLifecycleStates(lfCycDef)
                };
                allLifecycles.Add(vaultLifecycle);
            });


            if (bhvArray != null)
            {
                foreach (Bhv bhv in bhvArray)
                {
                    VaultLifecycle vaultLifecycle =
                        allLifecycles.FirstOrDefault(l => l.LifecycleDefinition.Id.Equals(bhv.Id));
                    if (vaultLifecycle != null)
                    {
                        // The assignment type comes from this category's behaviour, so the same
                        // lifecycle can carry different types under different categories.
                        vaultLifecycle.BehaviorAssignmentType = bhv.AssignTyp.ConvertToBehaviorAssignmentTypes();
                        // One converted entity class is added per id in the behaviour's array; a
                        // null array adds nothing.
                        if (bhv.EntClassIdArray != null) bhv.EntClassIdArray.ToList().ForEach(
                            e =>
                            {
                                vaultLifecycle.EntityAssignment.Add(e.ToEntityClassIdByVaultClassId());
                            });
                        retval.Add(vaultLifecycle);
                    }
                }
            }
            // Ordered by the numeric value of the assignment type first, then by display name.
            return retval.OrderBy(l => (int)l.BehaviorAssignmentType).ThenBy(l => l.LifecycleDefinition.DispName).ToList();
        }

        /// <summary>
        /// Builds the category-independent list, so BehaviorAssignmentType and EntityAssignment
        /// keep whatever defaults VaultLifecycle gives them.
        /// </summary>
        private List<VaultLifecycle> GetVaultLifecycles()
        {
            List<VaultLifecycle> retval = new List<VaultLifecycle>();

            LfCycDefs?.ForEach(lfCycDef =>
            {
                VaultLifecycle vaultLifecycle = new VaultLifecycle
                {
                    LifecycleDefinition = lfCycDef,
                    LifecycleStates = GetLifecycleStates(lfCycDef)
                };
                retval.Add(vaultLifecycle);
            });
            return retval.OrderBy(l => l.LifecycleDefinition.DispName).ToList();
        }

        /// <summary>
        /// Wraps each state of the definition once, in array order. A null definition, a null state
        /// array or an empty state array gives an empty list.
        /// </summary>
        private List<VaultLifecycleState> GetLifecycleStates(LfCycDef lfCycDef)
        {
            List<VaultLifecycleState> retval = new List<VaultLifecycleState>();
            if (lfCycDef?.StateArray != null && lfCycDef.StateArray.Any())
            {
                foreach (var lfCycState in lfCycDef.StateArray)
                {
                    retval.Add(new VaultLifecycleState { LifeCycleState = lfCycState });
                }
            }
            return retval.OrderBy(l => (int)l.BehaviorAssignmentType).ToList();
        }

        /// <summary>
        /// Same pattern as GetLifeCycles: fresh objects for every definition on each call, then
        /// only those whose id appears in bhvArray, tagged with the behaviour's assignment type and
        /// entity classes.
        /// </summary>
        private List<VaultRevisionScheme> GetRevisionSchemes(Bhv[] bhvArray)
        {
            List<VaultRevisionScheme> retval = new List<VaultRevisionScheme>();
            List<VaultRevisionScheme> allRevisionSchemes = new List<VaultRevisionScheme>();
            RevDefInfos?.RevDefArray?.ToList().ForEach(r =>
            {
                // Each definition is resolved to three sequence wrappers, one each for its
                // primary, secondary and tertiary sequence ids.
                VaultRevisionScheme vrs =
                                new VaultRevisionScheme
                                {
                                    RevisionDefinition = r,
                                    PrimaryRevision = GetRevisionSequence(r.PriSchmId),
                                    SecondaryRevision = GetRevisionSequence(r.SecSchmId),
                                    TertiaryRevision = GetRevisionSequence(r.TerSchmId)
                                };
                allRevisionSchemes.Add(vrs);
            });
            if (bhvArray != null)
            {
                foreach (Bhv bhv in bhvArray)
                {
                    VaultRevisionScheme revisionScheme = allRevisionSchemes.FirstOrDefault(l => l.RevisionDefinition.Id.Equals(bhv.Id));
                    if (revisionScheme != null)
                    {
                        revisionScheme.BehaviorAssignmentType = bhv.AssignTyp.ConvertToBehaviorAssignmentTypes();
                        if (bhv.EntClassIdArray != null) bhv.EntClassIdArray.ToList().ForEach(
                            e =>
                            {
                                revisionScheme.EntityAssignment.Add(e.ToEntityClassIdByVaultClassId());
                            });
                        retval.Add(revisionScheme);

                    }
                }
            }
            return retval.OrderBy(r => (int)r.BehaviorAssignmentType).ThenBy(l => l.RevisionDefinition.DispName).ToList();
        }

        /// <summary>
        /// A negative id, or one not found in RevSeqArray, still yields a VaultRevisionSequence
        /// object, only with RevisionSequence left unset. Callers can therefore read all three
        /// sequence properties without null checks.
        /// </summary>
        private VaultRevisionSequence GetRevisionSequence(long revisionSequenceId)
        {
            VaultRevisionSequence vrs = new VaultRevisionSequence();
            if (revisionSequenceId >= 0)
            {
                RevSeq revSeq =
                                RevDefInfos?.RevSeqArray?.ToList().FirstOrDefault(r => r.Id.Equals(revisionSequenceId));
                if (revSeq != null)
                {
                    vrs.RevisionSequence = revSeq;
                }
            }
            return vrs;
        }

        /// <summary>
        /// Builds the category-independent list of every revision definition with its three
        /// sequences, without behaviour assignment data.
        /// </summary>
        private List<VaultRevisionScheme> GetVaultRevisionSchemes()
        {
            List<VaultRevisionScheme> retval = new List<VaultRevisionScheme>();
            RevDefInfos?.RevDefArray?.ToList().ForEach(r =>
            {
                VaultRevisionScheme vrs =
                                new VaultRevisionScheme
                                {
                                    RevisionDefinition = r,
                                    PrimaryRevision = GetRevisionSequence(r.PriSchmId),
                                    SecondaryRevision = GetRevisionSequence(r.SecSchmId),
                                    TertiaryRevision = GetRevisionSequence(r.TerSchmId)
                                };
                retval.Add(vrs);
            });

            return retval.OrderBy(l => l.RevisionDefinition.DispName).ToList();
        }

        /// <summary>
        /// Asks the server again instead of using the Categories cache. It returns null when the
        /// server list is null or holds no category with that id. Any exception is rethrown with
        /// the resource message and the id prepended, keeping only the inner message and not the
        /// inner exception.
        /// </summary>
        internal Vault.Currency.Entities.EntityCategory GetCategoryByEntityClassIdAndId(EntityClassIds entityClassId, long id)
        {
            try
            {
                return
                    VPCCore.Connection.CategoryManager.GetAvailableCategories(entityClassId.ToVaultEntityClassId(), true)
                        ?.ToList().Find(c => c.ID.Equals(id));
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("{0}: {1}. {2}",
                    Resources.ErrorDuringAcquireCategoryId, id, ex.Message));
            }
        }

        /// <summary>
        /// Returns publishingEntityItem as given when nothing differs; otherwise it returns the
        /// EntityItem built from the last server update made.
        /// </summary>
        public EntityItem SynchronizePublishedFile(PublishFile pf, EntityItem sourceEntityItem, EntityItem publishingEntityItem)
        {
            EntityItem retval = publishingEntityItem;
            // Resolves all target values before anything is sent to the server, so a failure while
            // resolving changes nothing.
            SynchronizeInfo synchronizeInfo = GetSynchronizeInfo(pf, sourceEntityItem, publishingEntityItem);
            // A revision scheme mismatch throws here, before any update, so the published file
            // stays untouched.
            CheckSynchronizable(synchronizeInfo);
            if (synchronizeInfo.PublishedFile.CategoryId != synchronizeInfo.SynchronizeCategory.Category.ID)
            {
                retval = SynchronizeCategory(synchronizeInfo);
                // Each step stores its result back into PublishedFile, so the next comparison
                // reads the file as the server returned it after the previous change.
                synchronizeInfo.PublishedFile = retval;
            }
            // When no lifecycle was resolved, the comparison runs against the placeholder
            // definition id 0 set by EnsureDefaultValues.
            if (synchronizeInfo.PublishedFile.LifecycleId != synchronizeInfo.SynchronizeLifecycle.LifecycleDefinition.Id)
            {
                retval = SynchronizeLifeCycle(synchronizeInfo);
                synchronizeInfo.PublishedFile = retval;
            }
            // When no state was resolved, the comparison runs against the placeholder state id -1.
            if (synchronizeInfo.PublishedFile.StateId != synchronizeInfo.SynchronizeLifecycleState.LifeCycleState.Id)
            {
                retval = SynchronizeLifeCycleState(synchronizeInfo);
                synchronizeInfo.PublishedFile = retval;
            }
            // The index is written only when the published file already uses the source entity's
            // revision definition, the resolved index is not blank, and it differs from the
            // published index when case is ignored. For example, published "a" against resolved
            // "A" causes no update. The result is not stored back into PublishedFile because no
            // later step reads it.
            if (synchronizeInfo.PublishedFile.RevisionId == synchronizeInfo.SourceEntity.RevisionId &&
                    !string.IsNullOrWhiteSpace(synchronizeInfo.RevisionIndex) &&
                    !synchronizeInfo.RevisionIndex.Equals(synchronizeInfo.PublishedFile.RevisionIndex, StringComparison.InvariantCultureIgnoreCase))
            {
                retval = SynchronizeRevisionIndex(synchronizeInfo);
            }

            return retval;
        }

        /// <summary>
        /// Changes the category of the file master and wraps the returned file in a new EntityItem
        /// linked to the same source entity. Of the four update steps, only this one writes a log
        /// entry on success. Any failure, including an empty result reaching First(), is rethrown
        /// with the text built by AdminMaster.GetExceptionMessage.
        /// </summary>
        private EntityItem SynchronizeCategory(SynchronizeInfo synchronizeInfo)
        {
            try
            {
                Autodesk.Connectivity.WebServices.File updatedFile =
                VPCCore.Connection.WebServiceManager.DocumentServiceExtensions.UpdateFileCategories(
                    new[] { synchronizeInfo.PublishedFile.VdfEntity.EntityMasterId }, new[] { synchronizeInfo.SynchronizeCategory.Category.ID },
                        string.Format("Synchronize category by {0}.", PublisherConfigurationCore.AppNameStatic)).First();

                EntityItem retval = new EntityItem(new Vault.Currency.Entities.FileIteration(VPCCore.Connection, updatedFile), synchronizeInfo.SourceEntity.SourceVdfEntity);

                VPCCore.VPLogger.Log(string.Format(
                                        "The published file '{0}' file category has been updated to '{1}'.",
                                            synchronizeInfo.PublishedFile, synchronizeInfo.SynchronizeCategory.ToString()), TraceLevel.Info);


                return retval;
            }
            catch (Exception ex)
            {
                string message = Ixsato.EVVETIA.Common4VLT.AdminMaster.GetExceptionMessage(ex, null, null);
                throw new Exception("Error update category." + Environment.NewLine + message);
            }

        }

        private EntityItem SynchronizeLifeCycle(SynchronizeInfo synchronizeInfo)
        {
            try
            {
                // Sends the target state together with the lifecycle definition, so a single call
                // sets both on the file master.
                Autodesk.Connectivity.WebServices.File updatedFile = VPCCore.Connection.WebServiceManager.DocumentServiceExtensions.UpdateFileLifeCycleDefinitions(
                        new[] { synchronizeInfo.PublishedFile.VdfEntity.EntityMasterId }, new[] { synchronizeInfo.SynchronizeLifecycle.LifecycleDefinition.Id },
                            new[] { synchronizeInfo.SynchronizeLifecycleState.LifeCycleState.Id },
                                string.Format("Synchronize lifecycle definition and state by {0}.", PublisherConfigurationCore.AppNameStatic)).First();
                return new EntityItem(new Vault.Currency.Entities.FileIteration(VPCCore.Connection, updatedFile), synchronizeInfo.SourceEntity.SourceVdfEntity);
            }
            catch (Exception ex)
            {
                string message = Ixsato.EVVETIA.Common4VLT.AdminMaster.GetExceptionMessage(ex, null, null);
                throw new Exception("Error update lifeCycle." + Environment.NewLine + message);
            }
        }

        private EntityItem SynchronizeLifeCycleState(SynchronizeInfo synchronizeInfo)
        {
            try
            {
                // Changes only the state on the file master, leaving the lifecycle definition as
                // it is; the result is wrapped as in the other steps.
                Autodesk.Connectivity.WebServices.File updatedFile = VPCCore.Connection.WebServiceManager.DocumentServiceExtensions.UpdateFileLifeCycleStates(
                    new[] { synchronizeInfo.PublishedFile.VdfEntity.EntityMasterId }, new[] { synchronizeInfo.SynchronizeLifecycleState.LifeCycleState.Id },
                        string.Format("Synchronize lifecycle state by {0}.", PublisherConfigurationCore.AppNameStatic)).First();
                return new EntityItem(new Vault.Currency.Entities.FileIteration(VPCCore.Connection, updatedFile), synchronizeInfo.SourceEntity.SourceVdfEntity);
            }
            catch (Exception ex)
            {
                string message = Ixsato.EVVETIA.Common4VLT.AdminMaster.GetExceptionMessage(ex, null, null);
                throw new Exception("Error update lifeCycle state." + Environment.NewLine + message);
            }
        }

        private EntityItem SynchronizeRevisionIndex(SynchronizeInfo synchronizeInfo)
        {
            try
            {
                // Unlike the other updates, this one addresses the file iteration id rather than
                // the master id, and it writes the resolved RevisionIndex string.
                Autodesk.Connectivity.WebServices.File updatedFile = VPCCore.Connection.WebServiceManager.DocumentServiceExtensions.UpdateFileRevisionNumbers(
                        new[] { synchronizeInfo.PublishedFile.VdfEntity.EntityIterationId }, new[] { synchronizeInfo.RevisionIndex },
                            string.Format("Synchronize revision index by {0}.", PublisherConfigurationCore.AppNameStatic)).First();
                return new EntityItem(new Vault.Currency.Entities.FileIteration(VPCCore.Connection, updatedFile), synchronizeInfo.SourceEntity.SourceVdfEntity);
            }
            catch (Exception ex)
            {
                string message = Ixsato.EVVETIA.Common4VLT.AdminMaster.GetExceptionMessage(ex, null, null);
                throw new Exception("Error update revision index." + Environment.NewLine + message);
            }
        }

        /// <summary>
        /// Compares the resolved revision scheme with the source entity's revision definition, and
        /// throws on any difference. A null SynchronizeInfo or the placeholder id 0 passes without a check.
        /// </summary>
        private void CheckSynchronizable(SynchronizeInfo synchronizeInfo)
        {
            if (synchronizeInfo != null)
            {
                if ((synchronizeInfo.SynchronizeRevisionScheme?.RevisionDefinition?.Id ?? 0) != 0)
                {
                    // For example, a resolved scheme with Id 12 and a source entity whose
                    // RevisionId is 15 throw here, which stops the whole synchronization.
                    if (!synchronizeInfo.SynchronizeRevisionScheme.RevisionDefinition.Id.Equals(
                        synchronizeInfo.SourceEntity.RevisionId))
                    {
                        throw new Exception("The revision scheme have to be the same.");
                    }
                }
            }
        }

        /// <summary>
        /// Reads pf.PublishingSettingConfig.PublishingIntoVaultConfig.SynchronizePublishedFiles and
        /// its SynchronizeRevisionIndexBySourceEntity without null checks, so both must be set.
        /// </summary>
        private SynchronizeInfo GetSynchronizeInfo(PublishFile pf, EntityItem sourceEntityItem, EntityItem publishingEntityItem)
        {
            SynchronizePublishedFilesConfiguration synchronizeConfig = pf.PublishingSettingConfig.PublishingIntoVaultConfig.SynchronizePublishedFiles;

            SynchronizeInfo retval = new SynchronizeInfo
            {
                SourceEntity = sourceEntityItem,
                PublishingFile = publishingEntityItem,
                PublishedFile = pf.PublishedFile,

                SourceRevisionIndex = synchronizeConfig.SynchronizeRevisionIndexBySourceEntity.EntityClassId,

                SynchronizeCategory = GetSynchronizedCategory(synchronizeConfig, sourceEntityItem, publishingEntityItem),
                SynchronizeLifecycle = GetSynchronizedLifecycle(synchronizeConfig, sourceEntityItem, publishingEntityItem),
            };

            // Set after the initializer because the state lookup searches the states of
            // retval.SynchronizeLifecycle, which must already be resolved.
            retval.SynchronizeLifecycleState = GetSynchronizedLifecycleState(synchronizeConfig, retval, sourceEntityItem, publishingEntityItem);
            retval.SynchronizeRevisionScheme = GetSynchronizedRevisionScheme(synchronizeConfig, sourceEntityItem, publishingEntityItem);
            retval.RevisionIndex = GetSynchronizedRevisionIndex(synchronizeConfig.SynchronizeRevisionIndexBySourceEntity.EntityClassId, sourceEntityItem, publishingEntityItem);
            // Fills placeholders so that SynchronizePublishedFile and CheckSynchronizable can read
            // ids without null checks; SynchronizeCategory is not defaulted.
            EnsureDefaultValues(retval);
            return retval;
        }

        /// <summary>
        /// With BySourceEntity, a File setting takes the category of the publishing entity and an
        /// Item setting takes that of the source entity, both searched in the Categories cache; no
        /// match gives null. With ByCustomSettings, the configured category is returned directly.
        /// Any other method gives null.
        /// </summary>
        private CategoryItemSettingConfiguration GetSynchronizedCategory(SynchronizePublishedFilesConfiguration config, EntityItem source, EntityItem publishing)
        {
            if (config.SynchronizeMethod == SynchronizeMethods.BySourceEntity && config.SynchronizeCategoryBySourceEntity != null)
            {
                switch (config.SynchronizeCategoryBySourceEntity.EntityClassId)
                {
                    case EntityClassIds.File:
                        return Categories.Find(c => c.Category.ID.Equals(publishing.CategoryId));
                    case EntityClassIds.Item:
                        return Categories.Find(c => c.Category.ID.Equals(source.CategoryId));
                    default:

                        return null;
                }

            }
            if (config.SynchronizeMethod == SynchronizeMethods.ByCustomSettings)
            {
                return config.SynchronizeCategory;
            }
            return null;
        }

        private VaultLifecycle GetSynchronizedLifecycle(SynchronizePublishedFilesConfiguration config, EntityItem source, EntityItem publishing)
        {
            // Under either method, a non-null SynchronizeLifecycleBySourceEntity decides first.
            // Under ByCustomSettings, the custom SynchronizeLifecycle is therefore used only when
            // that setting is null.
            if ((config.SynchronizeMethod == SynchronizeMethods.BySourceEntity && config.SynchronizeLifecycleBySourceEntity != null) ||
                        (config.SynchronizeMethod == SynchronizeMethods.ByCustomSettings && config.SynchronizeLifecycleBySourceEntity != null))
            {
                switch (config.SynchronizeLifecycleBySourceEntity.EntityClassId)
                {
                    case EntityClassIds.File:
                        // Lookups go through VaultLifecycles, so the returned lifecycle carries no
                        // category-specific assignment data.
                        return VaultLifecycles.Find(l => l.LifecycleDefinition.Id.Equals(publishing.LifecycleId));

                    case EntityClassIds.Item:
                        return VaultLifecycles.Find(l => l.LifecycleDefinition.Id.Equals(source.LifecycleId));

                    default:

                        return null;
                }
            }
            if (config.SynchronizeMethod == SynchronizeMethods.ByCustomSettings && config.SynchronizeLifecycle != null)
            {
                return config.SynchronizeLifecycle;
            }
            return null;
        }

        private VaultLifecycleState GetSynchronizedLifecycleState(SynchronizePublishedFilesConfiguration config, SynchronizeInfo retval, EntityItem source, EntityItem publishing)
        {
            // The precedence between the by-source setting and the custom setting is the same as
            // for the lifecycle.
            if ((config.SynchronizeMethod == SynchronizeMethods.BySourceEntity && config.SynchronizeLifecycleStateBySourceEntity != null) ||
                (config.SynchronizeMethod == SynchronizeMethods.ByCustomSettings && config.SynchronizeLifecycleStateBySourceEntity != null))
            {
                switch (config.SynchronizeLifecycleStateBySourceEntity.EntityClassId)
                {
                    case EntityClassIds.File:
                        // Searches only the states of the lifecycle already resolved into retval.
                        // A state id from another lifecycle, or a null lifecycle, yields null.
                        return retval.SynchronizeLifecycle?.LifecycleStates.Find(l => l.LifeCycleState.Id.Equals(publishing.StateId));

                    case EntityClassIds.Item:
                        return retval.SynchronizeLifecycle?.LifecycleStates.Find(l => l.LifeCycleState.Id.Equals(source.StateId));

                    default:

                        return null;
                }
            }
            if (config.SynchronizeMethod == SynchronizeMethods.ByCustomSettings && config.SynchronizeLifecycleState != null)
            {
                return config.SynchronizeLifecycleState;
            }
            return null;
        }

        private VaultRevisionScheme GetSynchronizedRevisionScheme(SynchronizePublishedFilesConfiguration config, EntityItem source, EntityItem publishing)
        {

            // The precedence is the same as for the lifecycle: a non-null by-source setting wins
            // over the custom SynchronizeRevisionScheme under both methods.
            if ((config.SynchronizeMethod == SynchronizeMethods.BySourceEntity && config.SynchronizeRevisionSchemeBySourceEntity != null) ||
               (config.SynchronizeMethod == SynchronizeMethods.ByCustomSettings && config.SynchronizeRevisionSchemeBySourceEntity != null))
            {
                switch (config.SynchronizeRevisionSchemeBySourceEntity.EntityClassId)
                {
                    case EntityClassIds.File:
                        // Matches against the category-independent VaultRevisionSchemes list by
                        // definition id; no match gives null, which EnsureDefaultValues later
                        // replaces.
                        return VaultRevisionSchemes.Find(r => r.RevisionDefinition.Id.Equals(publishing.RevisionId));

                    case EntityClassIds.Item:
                        return VaultRevisionSchemes.Find(r => r.RevisionDefinition.Id.Equals(source.RevisionId));

                    default:
                        return null;
                }
            }
            if (config.SynchronizeMethod == SynchronizeMethods.ByCustomSettings && config.SynchronizeRevisionScheme != null)
            {
                return config.SynchronizeRevisionScheme;
            }
            return null;
        }

        /// <summary>
        /// A File class reads the index from the publishing entity and an Item class reads it from
        /// the source entity. Any other value throws ArgumentOutOfRangeException, which aborts
        /// GetSynchronizeInfo before anything is updated.
        /// </summary>
        private string GetSynchronizedRevisionIndex(EntityClassIds entityClassId, EntityItem source, EntityItem publishing)
        {
            switch (entityClassId)
            {
                case EntityClassIds.File:
                    return publishing.RevisionIndex;
                case EntityClassIds.Item:
                    return source.RevisionIndex;

                default:
                    throw new ArgumentOutOfRangeException(nameof(entityClassId), entityClassId, null);
            }

        }

        /// <summary>
        /// Replaces missing values with placeholders: lifecycle definition id 0, lifecycle state id
        /// -1 and revision definition id 0. The revision definition 0 is what makes
        /// CheckSynchronizable skip its comparison when no scheme was resolved.
        /// </summary>
        private void EnsureDefaultValues(SynchronizeInfo retval)
        {
            if (retval.SynchronizeLifecycle == null)
            {
                retval.SynchronizeLifecycle = new VaultLifecycle();
            }

            // Also covers a lifecycle that exists but has no definition, such as one taken from
            // custom settings, not only a null lifecycle.
            if (retval.SynchronizeLifecycle.LifecycleDefinition == null)
            {
                retval.SynchronizeLifecycle.LifecycleDefinition = new LfCycDef { Id = 0 };
            }

            if (retval.SynchronizeLifecycleState == null)
            {
                retval.SynchronizeLifecycleState = new VaultLifecycleState();
            }

            // Also covers a state object without an inner state, so SynchronizePublishedFile can
            // always read LifeCycleState.Id.
            if (retval.SynchronizeLifecycleState.LifeCycleState == null)
            {
                retval.SynchronizeLifecycleState.LifeCycleState = new LfCycState { Id = -1 };
            }
            if (retval.SynchronizeRevisionScheme == null)
            {
                retval.SynchronizeRevisionScheme = new VaultRevisionScheme();
            }

            if (retval.SynchronizeRevisionScheme.RevisionDefinition == null)
            {
                retval.SynchronizeRevisionScheme.RevisionDefinition = new RevDef { Id = 0 };
            }
        }
    }
}
