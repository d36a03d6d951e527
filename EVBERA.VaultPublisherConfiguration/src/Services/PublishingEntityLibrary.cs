/*
 * Collects what must be published for a Vault source entity. Each PublishingEntity pairs one
 * source (a file or an item) with one publish module, and holds PublishingRequests that carry
 * target files, their publish status and temporary file names. The source is first read from job
 * parameters through GetSourceEntityItemByJobParams.
 * GetPublishingIdsByVdfEntityAndAssociationsLevelConfig then walks the source's associations in
 * batch and sets target status afterwards, while GetPublishingEntitiesByVdfEntity handles one
 * entity and checks each target as it builds it. Both paths filter by module fitness, item-file
 * link types and publishing conditions, expand drawing targets per sheet, and clear and refill the
 * shared Results.
 */
using ADC.Common4VLT;
using EVBERA.FilePathBuilder;
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using Autodesk.Connectivity.JobProcessor.Extensibility;
using Autodesk.Connectivity.WebServices;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;

namespace EVBERA.VaultPublisherConfiguration.Services
{
    /// <summary>
    /// Builds publishing data from Vault entities; VPCCore, handed to BaseService, supplies the
    /// configuration, the file, item, folder and job services, the naming builder and the verbose
    /// logger that every method here reads.
    /// </summary>
    public class PublishingEntityLibrary : BaseService
    {
        public PublishingEntityLibrary(PublisherConfigurationCore vpcCore)
            : base(vpcCore)
        {
            // Results is created once per instance; the two entry points clear its items instead
            // of replacing the object, so code holding this reference sees only the messages of
            // the latest run.
            Results = new Results(VPCCore, "");
        }

        /// <summary>
        /// Gets the publish module type by using the job type.
        /// </summary>
        /// <param name="jobType"> Vault Publisher Configuration job type.</param>
        /// <returns></returns>
        private Enums.PublishModuleTypes GetPublishModuleByJobType(Enums.PublishingJobTypes jobType)
        {
            // NA is only the starting value: every job type with a case below replaces it, and NA
            // or any job type without a case throws, so the method never returns NA. For example
            // InventorRasterJobOld yields InventorRaster, the same module as InventorRasterJob.
            Enums.PublishModuleTypes retTypes = Enums.PublishModuleTypes.NA;
            switch (jobType)
            {
                case Enums.PublishingJobTypes.AutoCadPdfPublishJob:
                    retTypes = Enums.PublishModuleTypes.AutoCadPdf;
                    break;

                case Enums.PublishingJobTypes.AutoCadDwgPublishJob:
                    retTypes = Enums.PublishModuleTypes.AutoCadDwg;
                    break;

                case Enums.PublishingJobTypes.AutoCadRasterPublishJob:
                    retTypes = Enums.PublishModuleTypes.AutoCadRaster;
                    break;

                case Enums.PublishingJobTypes.OfficePdfPublishJob:
                    retTypes = Enums.PublishModuleTypes.OfficePdf;
                    break;

                case Enums.PublishingJobTypes.InventorPdfPublishJob:
                    retTypes = Enums.PublishModuleTypes.InventorPdf;
                    break;

                case Enums.PublishingJobTypes.InventorStepPublishJob:
                    retTypes = Enums.PublishModuleTypes.InventorStep;
                    break;

                case Enums.PublishingJobTypes.InventorSatPublishJob:
                    retTypes = Enums.PublishModuleTypes.InventorSat;
                    break;

                case Enums.PublishingJobTypes.InventorDxfPublishJob:
                    retTypes = Enums.PublishModuleTypes.InventorDxf;
                    break;

                case Enums.PublishingJobTypes.InventorDrawingToAutoCadPublishPublishJob:
                    retTypes = Enums.PublishModuleTypes.InventorDrawingToAutoCad;
                    break;

                // Two job types share one module, so raster jobs of either kind are handled by the
                // single InventorRaster path.
                case Enums.PublishingJobTypes.InventorRasterJob:
                case Enums.PublishingJobTypes.InventorRasterJobOld:
                    retTypes = Enums.PublishModuleTypes.InventorRaster;
                    break;

                case Enums.PublishingJobTypes.InventorGeoPublishJob:
                    retTypes = Enums.PublishModuleTypes.InventorGeo;
                    break;

                case Enums.PublishingJobTypes.InventorStlPublishJob:
                    retTypes = Enums.PublishModuleTypes.InventorStl;
                    break;

                case Enums.PublishingJobTypes.InventorJtPublishJob:
                    retTypes = Enums.PublishModuleTypes.InventorJt;
                    break;

                case Enums.PublishingJobTypes.InventorBomPublishJob:
                    retTypes = Enums.PublishModuleTypes.InventorBom;
                    break;

                case Enums.PublishingJobTypes.Inventor3dPdfPublishJob:
                    retTypes = Enums.PublishModuleTypes.Inventor3dPdf;
                    break;

                case Enums.PublishingJobTypes.CopyNativeFilesJob:
                    retTypes = Enums.PublishModuleTypes.CopyNativeFiles;
                    break;

                case Enums.PublishingJobTypes.UpdateVisualization:
                    retTypes = Enums.PublishModuleTypes.UpdateVisualization;
                    break;

                case Enums.PublishingJobTypes.PublishEplanJob:
                    retTypes = Enums.PublishModuleTypes.Eplan;
                    break;

                case Enums.PublishingJobTypes.PublishVisualizationJob:
                    retTypes = Enums.PublishModuleTypes.PublishingVisualization;
                    break;

                case Enums.PublishingJobTypes.PublishThumbnailJob:
                    retTypes = Enums.PublishModuleTypes.PublishingThumbnail;
                    break;

                // A job type added to the enum without a case here ends in this ArgumentException,
                // with the job type formatted into the resource message.
                case Enums.PublishingJobTypes.NA:
                default:
                    throw new ArgumentException(string.Format(Properties.Resources.NotSupportedJobType, jobType));
            }

            return retTypes;
        }

        /// <summary>
        /// Gets the entity item defined by the entity identifier in the job parameters.
        /// </summary>
        /// <param name="jobParams">Job parameters.</param>
        /// <param name="paramName">Specific parameter name in the job settings to extract from the entity.</param>
        /// <param name="entityClassId">Entity class you are looking for in the job parameters.</param>
        /// <returns>Returns EntityItem</returns>
        public EntityItem GetEntityItemByJobParams(
            Dictionary<string, string> jobParams,
            string paramName,
            Enums.EntityClassIds entityClassId)
        {
            EntityItem retEntityItem = null;
            try
            {
                // A missing parameter returns null instead of throwing, so callers must treat null
                // as "no entity given"; GetSourceEntityItemByJobParams relies on this to pass null
                // on.
                if (!jobParams.Keys.Contains(paramName))
                {
                    return retEntityItem;
                }

                VPCCore.VPLogger.Log(string.Format(Properties.Resources.GettingParameterByJobParamsObject, paramName), TraceLevel.Verbose);
                // GetEntityIdByJobParams gives -1 for a blank or whitespace value and throws for
                // text that is not a number; -1 becomes a RankException here. For example a value
                // of "  " gives -1, then this exception, which the catch below turns into a plain
                // Exception.
                var id = GetEntityIdByJobParams(jobParams, paramName);
                if (id < 0)
                {
                    throw new RankException(
                        string.Format(Properties.Resources.ItWasNotPossibleToRecognizeAnEntityIdFromTheJobParametersJobParameterValueIs, paramName, jobParams[paramName]));
                }

                VPCCore.VPLogger.Log(string.Format(Properties.Resources.ParameterValueIs, paramName, id), TraceLevel.Verbose);
                // The number is read as an iteration identifier (FileIdTypes.IterationId), so it
                // selects one specific version of the entity of the given class.
                retEntityItem = VPCCore.EntityIdentity.GetEntityItemByEntityClassIdAndEntityId(entityClassId, id, Enums.FileIdTypes.IterationId);
                return retEntityItem;
            }
            catch (Exception ex)
            {
                // Every failure in the block, including the RankException above, leaves as a plain
                // Exception whose text joins this class name, this method name and the inner
                // message; the inner exception object is not attached, so callers can only match
                // on text.
                throw new Exception(string.Format(Properties.Resources.ErrorGettingVaultPublisherConfigurationEntityItemFromJobParameters, GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        /// <summary>
        /// Gets the entity class identifier via specific parameter name from the job parameters.
        /// </summary>
        /// <param name="jobParams">Job parameters.</param>
        /// <param name="paramName">Specific parameter name in the job settings to extract from the entity.</param>
        /// <returns>Returns Enums.EntityClassIds</returns>
        public Enums.EntityClassIds GetEntityClassIdByParamName(Dictionary<string, string> jobParams, string paramName)
        {
            Enums.EntityClassIds retEntityClassId = Enums.EntityClassIds.NA;
            try
            {
                // Without the parameter the result is NA, which GetSourceEntityItemByJobParams
                // treats as "no source" and CheckEntityClassId rejects with an ArgumentException.
                if (!jobParams.Keys.Contains(paramName))
                {
                    return retEntityClassId;
                }

                string id = jobParams[paramName];
                if (!string.IsNullOrWhiteSpace(id))
                {
                    // The value is upper-cased before conversion to the class enum; a blank value
                    // never reaches the conversion and leaves the result at NA.
                    retEntityClassId = id.ToUpper().ToEntityClassIdByVaultClassId();
                }

                // This log line is written only after a conversion that did not throw; a throwing
                // conversion goes to the catch below, whose message names the parameter.
                VPCCore.VPLogger.Log(string.Format(Properties.Resources.GettingParameterByJobParamsObject, paramName), TraceLevel.Verbose);
                return retEntityClassId;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(
                    Properties.Resources.ErrorGettingFromJobParameters,
                    GetType().Name,
                    MethodBase.GetCurrentMethod().Name,
                    paramName,
                    ex.Message));
            }
        }

        /// <summary>
        /// Gets the entity identifier via specific parameter name from the job parameters.
        /// </summary>
        /// <param name="jobParams">Job parameters.</param>
        /// <param name="paramName">Specific parameter name in the job settings to extract from the entity.</param>
        /// <returns>Returns long</returns>
        private long GetEntityIdByJobParams(Dictionary<string, string> jobParams, string paramName)
        {
            // -1 marks a blank value; GetEntityItemByJobParams turns it into an error rather than
            // looking up an entity with that id.
            long retEntityId = -1;
            try
            {
                // The indexer throws KeyNotFoundException when the key is absent; the public
                // caller tests for the key first, so the key is expected to exist here.
                string id = jobParams[paramName];
                if (!string.IsNullOrWhiteSpace(id))
                {
                    // long.Parse throws for text such as "12a" or for numbers past the range of
                    // long; those errors are wrapped by the catch, with the parameter name in the
                    // message.
                    retEntityId = long.Parse(id);
                }

                return retEntityId;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(
                    Properties.Resources.ErrorGettingFromJobParameters,
                    GetType().Name,
                    MethodBase.GetCurrentMethod().Name,
                    paramName,
                    ex.Message));
            }
        }

        /// <summary>
        /// Check entity class identifier.
        /// </summary>
        /// <param name="jobParams">Job parameters.</param>
        /// <param name="entityClassIdParamName">Specific entity class parameter name in the job settings to extract from the entity.</param>
        /// <param name="entityClassId">Entity class you are looking for in the job parameters.</param>
        public void CheckEntityClassId(Dictionary<string, string> jobParams, string entityClassIdParamName, Enums.EntityClassIds entityClassId)
        {
            // NA is tested first, so a missing or blank class parameter reports that no entity was
            // recognized rather than that publishing for it is not implemented.
            if (entityClassId == Enums.EntityClassIds.NA)
            {
                throw new ArgumentException(string.Format(Properties.Resources.ItWasNotPossibleToRecognizeAnEntityFromTheJobParametersJobParameterEntityClassIdValueIs, entityClassIdParamName));
            }

            // A recognized class can still be refused: VPCCore decides which classes may be
            // published, and a refused class raises NotImplementedException carrying the class
            // description.
            if (!VPCCore.IsEntityClassIdPublishable(entityClassId))
            {
                throw new NotImplementedException(string.Format(Properties.Resources.PublishingForEntityIsNotImplemented, entityClassId.GetDescription()));
            }
        }

        /// <summary>
        /// Gets the source entity item by job parameters.
        /// </summary>
        /// <param name="jobParams">Job parameters.</param>
        /// <returns>Returns EntityItem</returns>
        public EntityItem GetSourceEntityItemByJobParams(Dictionary<string, string> jobParams)
        {
            try
            {
                // The class parameter is read first; when it is missing or blank the method
                // returns null without reading the identifier parameter. Otherwise the identifier
                // is resolved as an iteration of that class, and any error is wrapped again with
                // this method's name.
                var sourceEntityClassId = GetEntityClassIdByParamName(jobParams, PublishersKeyWords.SourceEntityClassId);
                return sourceEntityClassId == Enums.EntityClassIds.NA ? null : GetEntityItemByJobParams(jobParams, PublishersKeyWords.SourceEntityId, sourceEntityClassId);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Properties.Resources.ErrorGettingSourceEntityItemFromJobParameters, GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        /// <summary>
        /// Gets all the publishing entities by the VDF entity.
        /// </summary>
        /// <param name="sourceEntity">The source entity.</param>
        /// <param name="associationsLevels">The association levels.</param>
        /// <param name = "publisherConfigNames" > List of configuration names used for the job. Configurations must be enabled in Vault Publisher settings.</param>
        /// <returns>Returns a list of publishable entities</returns>
        public List<PublishingEntity> GetPublishingIdsByVdfEntityAndAssociationsLevelConfig(EntityItem sourceEntity, EntityAssociationsLevelsConfig associationsLevels, List<string> publisherConfigNames = null)
        {
            // Results is cleared at the start of every call, so messages left by a previous call,
            // from either entry point, are gone once this runs.
            Results.ClearResultItems();
            List<PublishingEntity> retEntities = null;
            // Only File and Item produce entities; Folder, ChangeOrder and CustomEntity end in
            // NotImplementedException from their handlers, and the remaining classes return null
            // rather than an empty list, so callers must allow for null.
            switch (sourceEntity.EntityClassId)
            {
                case Enums.EntityClassIds.File:
                    retEntities = GetAllPublishingEntitiesByFileVdfEntity(sourceEntity, associationsLevels, publisherConfigNames);
                    break;

                case Enums.EntityClassIds.Folder:
                    retEntities = GetPublishingEntitiesByFolderVdfEntity(sourceEntity, associationsLevels, publisherConfigNames);
                    break;

                case Enums.EntityClassIds.Item:
                    retEntities = GetAllPublishingEntitiesByItemVdfEntity(sourceEntity, associationsLevels, publisherConfigNames);
                    break;

                case Enums.EntityClassIds.ChangeOrder:
                    retEntities = GetPublishingEntitiesByChangeOrderVdfEntity(sourceEntity, associationsLevels, publisherConfigNames);
                    break;

                case Enums.EntityClassIds.CustomEntity:
                    retEntities = GetPublishingEntitiesByCustomEntityVdfEntity(sourceEntity, associationsLevels, publisherConfigNames);
                    break;

                case Enums.EntityClassIds.NA:
                case Enums.EntityClassIds.Category:
                case Enums.EntityClassIds.Job:
                case Enums.EntityClassIds.Keywords:
                case Enums.EntityClassIds.Unsecure:
                default:
                    break;
            }

            return retEntities;
        }

        /// <summary>
        /// Gets all the publishing entities by the file VDF entity.
        /// </summary>
        /// <param name="sourceEntity">The source entity.</param>
        /// <param name="associationsLevels">The association levels.</param>
        /// <param name = "publisherConfigNames" > List of configuration names used for the job. Configurations must be enabled in Vault Publisher settings.</param>
        private List<PublishingEntity> GetAllPublishingEntitiesByFileVdfEntity(EntityItem sourceEntity, EntityAssociationsLevelsConfig associationsLevels, List<string> publisherConfigNames)
        {
            // Requests here come from the batch path, which does not check whether targets already
            // exist; the status of every target is set afterwards by the two update calls, once
            // the requests are split by direction.
            List<PublishingEntity> retEntities = new List<PublishingEntity>();

            // 1. Getting all associated files.
            List<EntityItem> sourceEntities = VPCCore.FileServices.GetAllAssociatedEntityItemsByVdfEntity(sourceEntity.VdfEntity, associationsLevels);

            // shared between entities
            retEntities.AddRange(GetPublishingEntitiesByFileVdfEntityForPackAndGo(sourceEntities, publisherConfigNames));

            // Requests are split by where they publish: Item1 holds those leaving Vault, Item2
            // those written back into Vault, because each direction has its own existence test.
            var requests = CategorizePublishingRequests(retEntities);
            var requestsOut = requests.Item1;
            var requestsIn = requests.Item2;

            // 8.Setting published files - PublishingRequests.TargetPublishingFiles for requests 
            var publishedFilesWithPublishingRequests = GetPublishedFiles(requestsOut);
            // Targets published out of Vault count as published when the file is present on the
            // local disk at its full path.
            UpdatePublishedFilesStatus(publishedFilesWithPublishingRequests);

            // 9. Setting published files - PublishingRequests.TargetPublishingFiles for publishing into vault
            var publishedFilesWithPublishingIntoVaultRequests = GetPublishedFiles(requestsIn);
            // Targets published into Vault are looked up in Vault with one batch query covering
            // all of them, rather than one query per file.
            UpdateIntoVaultPublishedFilesStatus(publishedFilesWithPublishingIntoVaultRequests);

            return retEntities;
        }

        /// <summary>
        /// A request is placed by its configuration's target type; a request whose type is neither
        /// direction lands in neither list and so gets no status update.
        /// </summary>
        private (List<PublishingRequest>, List<PublishingRequest>) CategorizePublishingRequests(List<PublishingEntity> publishingEntities)
        {
            // 2. Publishing to
            var requestsOut = new List<PublishingRequest>();

            // 3. Publishing into
            var requestsIn = new List<PublishingRequest>();

            // 4. Distribute publishable entities by publishing direction
            publishingEntities.ForEach(e =>
            {
                // Both filters read PublishingSettingConfig.PublishingTargetType of each request,
                // so every request of one configuration goes the same way regardless of its files.
                requestsOut.AddRange(e.PublishingRequests.Where(r => r.PublishingSettingConfig.PublishingTargetType == Enums.PublishingTargetTypes.PublishingOutFromVault).ToList());
                requestsIn.AddRange(e.PublishingRequests.Where(r => r.PublishingSettingConfig.PublishingTargetType == Enums.PublishingTargetTypes.PublishingIntoVault).ToList());
            });

            return (requestsOut, requestsIn);
        }

        /// <summary>
        /// Flattens the PublishedFiles of all given requests into one list; the PublishFile objects
        /// themselves are put in the list, so setting their status later is seen through the
        /// requests too.
        /// </summary>
        private List<PublishFile> GetPublishedFiles(List<PublishingRequest> requests)
        {
            var publishedFiles = new List<PublishFile>();

            requests.ForEach(r => publishedFiles.AddRange(r.PublishedFiles));

            return publishedFiles;
        }

        /// <summary>
        /// A file is only ever set to published here, never reset; a file already marked published
        /// keeps that mark even when it is missing on disk.
        /// </summary>
        private void UpdatePublishedFilesStatus(List<PublishFile> publishedFiles)
        {
            // 4. Setting published files - PublishingRequests.TargetPublishingFiles
            publishedFiles.ForEach(pf =>
            {
                // 5. Check file existence on local PC for publishing out
                if (System.IO.File.Exists(pf.FullFileName)) { pf.IsFilePublished = true; }

                // 6. The file does not exist. Defining an unsuccessful result
                if (!pf.IsFilePublished)
                {
                    // A missing target is not an error: it is marked with a Warning whose message
                    // names its full path, and publishing goes on.
                    pf.ResultItm.Message = string.Format(Properties.Resources.FileWasNotFound, pf.FullFileName);
                    pf.ResultItm.Result = Enums.Results.Warning;
                }
            });
        }

        private void UpdateIntoVaultPublishedFilesStatus(List<PublishFile> publishedFiles)
        {
            // 5. Check file existence into vault for publishing into vault
            // Get entities for all
            var fullFileNames = publishedFiles.Select(pf => pf.FullFileName).ToList();
            // All full names go to Vault in one call; the returned entities are then matched back
            // to the targets one by one below.
            var entityItems = VPCCore.FileServices.GetPublishedEntityItemsByFullFileNames(fullFileNames);
            foreach (var pf in publishedFiles)
            {
                var fileName = Path.GetFileName(pf.FullFileName);
                // Matching is by file name alone, case-insensitively, with the folder ignored, and
                // the first match wins; two targets with the same name in different folders
                // receive the same found entity.
                var foundEntityItem = entityItems.Find(f => f.Name.Equals(fileName, StringComparison.InvariantCultureIgnoreCase));
                if (foundEntityItem != null)
                {
                    pf.PublishedFile = foundEntityItem;
                    // With DoNotPublishIfPublishedFileAlreadyExists, a found file counts only when
                    // it was made from the latest source version (see
                    // CheckIsPublishedFileExistForLastSourceFileVersion); without it, finding the
                    // file is enough.
                    pf.IsFilePublished = VPCCore.Config.Behaviours.DoNotPublishIfPublishedFileAlreadyExists
                                         ? CheckIsPublishedFileExistForLastSourceFileVersion(pf.SourceEntity, foundEntityItem)
                                         : pf.PublishedFile != null;
                }

                // 6. The file does not exist. Defining an unsuccessful result
                if (!pf.IsFilePublished)
                {
                    // Same warning as for local files; a target with no match leaves
                    // IsFilePublished untouched, so it keeps any mark it already had.
                    pf.ResultItm.Message = string.Format(Properties.Resources.FileWasNotFound, pf.FullFileName);
                    pf.ResultItm.Result = Enums.Results.Warning;
                }
            }
        }

        /// <summary>
        /// Gets all the publishing entities used in a Vault item.
        /// </summary>
        /// <param name="sourceEntity">The VDF source entity.</param>
        /// <param name="associationsLevels">The association levels.</param>
        /// <param name = "publisherConfigNames" > List of configuration names used for the job. Configurations must be enabled in Vault Publisher settings.</param>
        private List<PublishingEntity> GetAllPublishingEntitiesByItemVdfEntity(EntityItem sourceEntity, EntityAssociationsLevelsConfig associationsLevels, List<string> publisherConfigNames)
        {
            // Same flow as the file variant, but the sources are the items reached through the BOM
            // up to the configured association levels, and their linked and attached files are
            // what gets published.
            List<PublishingEntity> retEntities = new List<PublishingEntity>();

            // 1. Getting all associated files.
            List<EntityItem> sourceEntities = VPCCore.ItemServices.GetAllBomAssociatedEntityItemsByVdfEntity(sourceEntity.VdfEntity, associationsLevels);

            // Entities come from the batch item path, which sets no publish status; the two update
            // calls below set it per direction.
            retEntities.AddRange(GetPublishingEntitiesByItemVdfEntityForPackAndGo(sourceEntities, publisherConfigNames));

            var requests = CategorizePublishingRequests(retEntities);
            var requestsOut = requests.Item1;
            var requestsIn = requests.Item2;

            // 8.Setting published files - PublishingRequests.TargetPublishingFiles for requests 
            var publishedFilesWithPublishingRequests = GetPublishedFiles(requestsOut);
            UpdatePublishedFilesStatus(publishedFilesWithPublishingRequests);

            // 9. Setting published files - PublishingRequests.TargetPublishingFiles for publishing into vault
            var publishedFilesWithPublishingIntoVaultRequests = GetPublishedFiles(requestsIn);
            UpdateIntoVaultPublishedFilesStatus(publishedFilesWithPublishingIntoVaultRequests);

            return retEntities;
        }

        /// <summary>
        /// Gets the publishing entities by VDF entity.
        /// </summary>
        /// <param name="publishingEntity">The entity for which publication is being obtained.</param>
        /// <param name="sourceEntity">The source entity.</param>
        /// <param name = "publisherConfigNames" > List of configuration names used for the job. Configurations must be enabled in Vault Publisher settings.</param>
        /// <returns></returns>
        public List<PublishingEntity> GetPublishingEntitiesByVdfEntity(EntityItem publishingEntity, EntityItem sourceEntity = null, List<string> publisherConfigNames = null)
        {
            // Clearing here means Results holds only the Info messages of this single-entity run.
            Results.ClearResultItems();
            List<PublishingEntity> retEntities = null;
            // Without a separate source the entity publishes itself; with one, such as an item
            // whose linked files are published, the source decides which handler runs.
            if (sourceEntity == null)
                sourceEntity = publishingEntity;
            // The handler is chosen from the Vault entity class of the source's VdfEntity,
            // converted to the local enum, not from the EntityClassId property.
            switch (sourceEntity.VdfEntity.EntityClass.Id.ToEntityClassIdByVaultClassId())
            {
                case Enums.EntityClassIds.File:
                    // Files use only the publishing entity; the source argument is not passed on.
                    retEntities = GetPublishingEntitiesByFileVdfEntity(publishingEntity, publisherConfigNames);
                    break;

                case Enums.EntityClassIds.Folder:
                    retEntities = GetPublishingEntitiesByFolderVdfEntity(publishingEntity, null, publisherConfigNames);
                    break;

                case Enums.EntityClassIds.Item:
                    // Items get both the publishing entity and the source item, whose linked files
                    // are read per module.
                    retEntities = GetPublishingEntitiesByItemVdfEntity(publishingEntity, sourceEntity, publisherConfigNames);
                    break;

                case Enums.EntityClassIds.ChangeOrder:
                    retEntities = GetPublishingEntitiesByChangeOrderVdfEntity(publishingEntity, null, publisherConfigNames);
                    break;

                case Enums.EntityClassIds.CustomEntity:
                    retEntities = GetPublishingEntitiesByCustomEntityVdfEntity(publishingEntity, null, publisherConfigNames);
                    break;

                case Enums.EntityClassIds.NA:
                case Enums.EntityClassIds.Category:
                case Enums.EntityClassIds.Job:
                case Enums.EntityClassIds.Keywords:
                case Enums.EntityClassIds.Unsecure:
                default:
                    break;
            }

            return retEntities;
        }

        /// <summary>
        /// Gets the publishing entities by file VDF entity.
        /// </summary>
        /// <param name="sourceEntity">Source VDF entity.</param>
        /// <param name = "publisherConfigNames" > List of configuration names used for the job. Configurations must be enabled in Vault Publisher settings.</param>
        /// <returns>Returns a list of publishable entities</returns>
        private List<PublishingEntity> GetPublishingEntitiesByFileVdfEntity(EntityItem sourceEntity, List<string> publisherConfigNames)
        {
            // This single-entity path checks each target for an existing published file while
            // building it, unlike the batch path, which sets status afterwards.
            List<PublishingEntity> retPublishingEntities = new List<PublishingEntity>();

            // With this behaviour on, the latest version within the file's current revision
            // replaces the given entity, so all requests and names below use that version.
            if (VPCCore.Config.Behaviours.LatestEntityVersionInRevisionForPubliation)
            {
                sourceEntity = VPCCore.FileServices.GetLastFileEntityRevision(sourceEntity);
            }

            VPCCore.VPLogger.Log(string.Format(
                Properties.Resources.ObtainingSourcePublishingEntities,
                sourceEntity.EntityInfo), TraceLevel.Verbose);

            // Getting file entity type configuration
            var fileConfig = VPCCore.Config.EntityTypesConfigs.Where(e => e.EntityClassId.Equals(Enums.EntityClassIds.File));
            // Each File entity type configuration is walked, and for each, every module type, so
            // the same module can yield one entity per File configuration.
            foreach (var fe in fileConfig)
            {
                // Enum.GetValues walks every declared module type, including ones no File
                // configuration uses; those are dropped by CheckAnyEnabledConfiguration and
                // logged.
                foreach (Enums.PublishModuleTypes pm in Enum.GetValues(typeof(Enums.PublishModuleTypes)))
                {
                    // Skipping unnecessary job type options
                    if (pm.Equals(Enums.PublishModuleTypes.NA) || pm.Equals(Enums.PublishModuleTypes.UpdateVisualization))
                    {
                        // NA and UpdateVisualization never produce file entities; the log line
                        // names the entity and its class.
                        VPCCore.VPLogger.Log(string.Format(
                                                 Properties.Resources.ObtainingPublishingEntitiesWereSkippedForPublishingModuleTypeAndEntityClassId,
                                                 sourceEntity.EntityInfo, sourceEntity.EntityClassId.GetDescription()), TraceLevel.Verbose);
                        continue;
                    }

                    // Returns the configurations of this module, narrowed to the given names when
                    // a name list is supplied.
                    var configs = fe.GetBaseEntityConfigsByPublishingModule(VPCCore, pm, publisherConfigNames);
                    if (CheckAnyEnabledConfiguration(configs))
                    {
                        // The module decides whether the file type fits, e.g. InventorDxf only
                        // takes sheet metal parts; a misfit is logged by the check and yields no
                        // entity.
                        if (IsEntityPublishableByModule(pm, sourceEntity))
                        {
                            #region Setting entity for publishing

                            // JobType is set here from the module; the batch path leaves it unset
                            // on its entities.
                            PublishingEntity pe = new PublishingEntity()
                            {
                                Config = VPCCore.Config,
                                SourceEntity = sourceEntity,
                                PublishModuleType = pm,
                                JobType = VPCCore.JobServices.GetPublishingJobTypeByPublishingModule(pm)
                            };
                            // For the Eplan module and a .zw1 file the requests come from the
                            // related zip and pdf files rather than the file itself.
                            GetPublishingRequestsByPublishingModule(pe, sourceEntity, configs).ForEach(pr =>
                            {
                                // Requests that fail the publishing conditions are not kept; the
                                // reason goes to Results as Info, against the source entity, and
                                // to the verbose log.
                                if (!pr.IsEntityPublishableByPublishingConditions)
                                {
                                    var message = string.Format(Properties.Resources.EntityDoesNotMeetThePublishingConditionsByConfiguration, pr.PublishingEntityItem, pr.PublishingSettingConfig.DisplayName);
                                    Results.AddResult(pe.SourceEntity.VdfEntity, message, Enums.Results.Info, null);
                                    VPCCore.VPLogger.Log(message, System.Diagnostics.TraceLevel.Verbose);
                                    return;
                                }

                                pe.PublishingRequests.Add(pr);
                            });

                            // Skipping unnecessary job type options
                            if (pm != Enums.PublishModuleTypes.UpdateVisualization && CheckAnyPublishingRequest(pe))
                            {
                                // An entity enters the result only with at least one request, so a
                                // file whose configurations all fail yields no entity at all.
                                retPublishingEntities.Add(pe);
                            }

                            #endregion Setting entity for publishing
                        }
                    }
                    else
                    {
                        VPCCore.VPLogger.Log(string.Format(
                            Properties.Resources.NoNonfigurationIsEnabledForModule,
                            pm.GetDescription()), TraceLevel.Verbose);
                    }
                }
            }

            return retPublishingEntities;
        }

        /// <summary>
        /// Gets the publishing entities by folder VDF entity. Currently not implemented.
        /// </summary>
        /// <param name="sourceEntity">The source entity.</param>
        /// <param name="associationsLevels">The association levels.</param>
        /// <param name = "publisherConfigNames" > List of configuration names used for the job. Configurations must be enabled in Vault Publisher settings.</param>
        /// <exception cref="System.NotImplementedException">Currently not implemented.</exception>
        private List<PublishingEntity> GetPublishingEntitiesByFolderVdfEntity(EntityItem sourceEntity, EntityAssociationsLevelsConfig associationsLevels, List<string> publisherConfigNames)
        {
            throw new NotImplementedException(string.Format(Properties.Resources.IsNotImplementedGettingPublishingEntityFor, sourceEntity.VdfEntity.EntityClass.Id.ToEntityClassIdByVaultClassId().GetDescription()));
        }

        /// <summary>
        /// Gets the publishing entities by item VDF entity.
        /// </summary>
        /// <param name="publishingEntity">Entity from the BOM which becomes a publish source. Define a BOM's publishing entity based on PublishingModuleConfiguration and item link settings from EntityItem.</param>
        /// <param name="sourceEntity">Entity for which publication is obtained.</param>
        /// <param name = "publisherConfigNames" > List of configuration names used for the job. Configurations must be enabled in Vault Publisher settings.</param>
        /// <returns>Returns a list of publishable entities</returns>
        private List<PublishingEntity> GetPublishingEntitiesByItemVdfEntity(EntityItem publishingEntity, EntityItem sourceEntity, List<string> publisherConfigNames)
        {
            // Same structure as the file path, but the modules come from the item configuration
            // and the processed entities are the item's linked and attached files chosen per
            // module.
            List<PublishingEntity> retPublishingEntities = new List<PublishingEntity>();
            // With this behaviour on, the source item is replaced by its latest version within its
            // revision, and the files are then read from that version.
            if (VPCCore.Config.Behaviours.LatestEntityVersionInRevisionForPubliation)
            {
                sourceEntity = VPCCore.ItemServices.GetLastItemEntityRevision(sourceEntity);
            }

            VPCCore.VPLogger.Log(string.Format("Obtaining publishing entities for the Source {0}...", sourceEntity.EntityInfo), TraceLevel.Verbose);

            // Getting item entity type configuration
            var itemConfig = VPCCore.Config.EntityTypesConfigs.Where(e => e.EntityClassId.Equals(Enums.EntityClassIds.Item));
            // Module types are taken from enabled module configurations and deduplicated, so two
            // enabled configurations of one module give one entity holding requests from both.
            foreach (var fe in itemConfig)
            {
                // setting unique publishing modules. We are deleting duplicates.
                foreach (var pm in fe.AllPublishingModuleConfigurations.Where(w => w.Enable).Select(s => s.PublishModuleType).Distinct())
                {
                    // Skipping unnecessary job type options
                    if (pm.Equals(Enums.PublishModuleTypes.NA))
                    {
                        // Only NA is skipped here; UpdateVisualization is allowed for items,
                        // unlike for files.
                        continue;
                    }

                    // The configurations of the module are narrowed again by the given names; if
                    // none of those is enabled, no entity is made.
                    var configs = fe.GetBaseEntityConfigsByPublishingModule(VPCCore, pm, publisherConfigNames);
                    if (CheckAnyEnabledConfiguration(configs))
                    {
                        #region Setting entity for publishing

                        PublishingEntity pe = new PublishingEntity()
                        {
                            Config = VPCCore.Config,
                            SourceEntity = sourceEntity,
                            PublishModuleType = pm,
                            JobType = VPCCore.JobServices.GetPublishingJobTypeByPublishingModule(pm)
                        };

                        // The link types read depend on the module, e.g. InventorPdf reads only
                        // secondary links; see GetAssociatedFilesByPublishModule.
                        var ents = GetAssociatedFilesByPublishModule(sourceEntity.VdfEntity, pm);
                        foreach (var e in ents)
                        {
                            // Each associated file is tested against the module on its own; a file
                            // that does not fit adds no requests but does not stop the others.
                            if (IsEntityPublishableByModule(pm, e))
                            {
                                // GetPublishingRequests is called directly, so the Eplan zip and
                                // pdf expansion used on the file path does not apply here.
                                GetPublishingRequests(pe, e, configs).ForEach(pr =>
                                {
                                    if (!pr.IsEntityPublishableByPublishingConditions)
                                    {
                                        // The message names the file that failed and the
                                        // configuration, and is recorded against the item as the
                                        // source.
                                        var message = string.Format(Properties.Resources.EntityDoesNotMeetThePublishingConditionsByConfiguration, pr.PublishingEntityItem, pr.PublishingSettingConfig.DisplayName);
                                        Results.AddResult(pe.SourceEntity.VdfEntity, message, Enums.Results.Info, null);
                                        VPCCore.VPLogger.Log(message, System.Diagnostics.TraceLevel.Verbose);
                                        return;
                                    }

                                    pe.PublishingRequests.Add(pr);
                                });
                            }
                        }

                        // Entities with no surviving request are dropped, as on the file path.
                        if (CheckAnyPublishingRequest(pe))
                        {
                            retPublishingEntities.Add(pe);
                        }

                        #endregion Setting entity for publishing
                    }
                }
            }

            return retPublishingEntities;
        }

        /// <summary>
        /// Gets the associated files by publish module.
        /// </summary>
        /// <param name="vdfEntity">The VDF entity.</param>
        /// <param name="pm">The pm.</param>
        /// <returns>List&lt;EntityItem&gt;.</returns>
        public List<EntityItem> GetAssociatedFilesByPublishModule(Autodesk.DataManagement.Client.Framework.Vault.Currency.Entities.IEntity vdfEntity, Enums.PublishModuleTypes pm)
        {
            // Each module reads a fixed set of item-file link types plus the item's attachments;
            // only PublishingThumbnail skips attachments, and NA reads nothing. A file that is
            // both linked and attached is returned twice. The table matches
            // GetItemFileLinkTypOption, so the two must change together.
            List<EntityItem> retEntities = new List<EntityItem>();
            VPCCore.VPLogger.Log(string.Format(
                                     "Obtaining associations for entity '{0}' and publishing type '{1}'.",
                                     vdfEntity.EntityName, pm.GetDescription()), TraceLevel.Verbose);
            Autodesk.Connectivity.WebServices.ItemFileLnkTypOpt itemFileLinkType;
            switch (pm)
            {
                case Enums.PublishModuleTypes.AutoCadDwg:
                case Enums.PublishModuleTypes.AutoCadPdf:
                case Enums.PublishModuleTypes.AutoCadRaster:

                    // The AutoCad modules read the primary link and its sub-links.
                    itemFileLinkType = ItemFileLnkTypOpt.Primary | ItemFileLnkTypOpt.PrimarySub;

                    retEntities.AddRange(VPCCore.ItemServices.GetAssociationEntityItemsByItemVdfEntity(vdfEntity, itemFileLinkType));
                    retEntities.AddRange(VPCCore.ItemServices.GetAttachmentEntityItemsByItemVdfEntity(vdfEntity));

                    break;

                case Enums.PublishModuleTypes.InventorDrawingToAutoCad:
                case Enums.PublishModuleTypes.InventorPdf:

                    // InventorDrawingToAutoCad and InventorPdf read only secondary links, not
                    // primary ones.
                    itemFileLinkType =
                        ItemFileLnkTypOpt.Secondary;

                    retEntities.AddRange(VPCCore.ItemServices.GetAssociationEntityItemsByItemVdfEntity(vdfEntity, itemFileLinkType));
                    retEntities.AddRange(VPCCore.ItemServices.GetAttachmentEntityItemsByItemVdfEntity(vdfEntity));

                    break;

                case Enums.PublishModuleTypes.InventorRaster:

                    // Raster reads primary, primary sub and secondary links, but not SecondarySub.
                    itemFileLinkType =
                        ItemFileLnkTypOpt.Primary | ItemFileLnkTypOpt.PrimarySub | ItemFileLnkTypOpt.Secondary;

                    retEntities.AddRange(VPCCore.ItemServices.GetAssociationEntityItemsByItemVdfEntity(vdfEntity, itemFileLinkType));
                    retEntities.AddRange(VPCCore.ItemServices.GetAttachmentEntityItemsByItemVdfEntity(vdfEntity));

                    break;

                case Enums.PublishModuleTypes.InventorDxf:
                case Enums.PublishModuleTypes.InventorSat:
                case Enums.PublishModuleTypes.InventorStep:
                case Enums.PublishModuleTypes.InventorGeo:
                case Enums.PublishModuleTypes.InventorStl:
                case Enums.PublishModuleTypes.InventorJt:
                case Enums.PublishModuleTypes.InventorBom:

                    // These model exports read primary links and both sub-link kinds, but not
                    // plain secondary links.
                    itemFileLinkType =
                        ItemFileLnkTypOpt.Primary | ItemFileLnkTypOpt.PrimarySub | ItemFileLnkTypOpt.SecondarySub;

                    retEntities.AddRange(VPCCore.ItemServices.GetAssociationEntityItemsByItemVdfEntity(vdfEntity, itemFileLinkType));
                    retEntities.AddRange(VPCCore.ItemServices.GetAttachmentEntityItemsByItemVdfEntity(vdfEntity));

                    break;

                case Enums.PublishModuleTypes.OfficePdf:

                    itemFileLinkType =
                        ItemFileLnkTypOpt.Primary | ItemFileLnkTypOpt.PrimarySub;

                    retEntities.AddRange(VPCCore.ItemServices.GetAssociationEntityItemsByItemVdfEntity(vdfEntity, itemFileLinkType));
                    retEntities.AddRange(VPCCore.ItemServices.GetAttachmentEntityItemsByItemVdfEntity(vdfEntity));

                    break;

                case Enums.PublishModuleTypes.Eplan:

                    itemFileLinkType =
                        ItemFileLnkTypOpt.Primary | ItemFileLnkTypOpt.PrimarySub;

                    retEntities.AddRange(VPCCore.ItemServices.GetAssociationEntityItemsByItemVdfEntity(vdfEntity, itemFileLinkType));
                    retEntities.AddRange(VPCCore.ItemServices.GetAttachmentEntityItemsByItemVdfEntity(vdfEntity));

                    break;

                case Enums.PublishModuleTypes.CopyNativeFiles:

                    // Native copies read every link kind, so every linked file is a candidate.
                    itemFileLinkType =
                        ItemFileLnkTypOpt.Primary | ItemFileLnkTypOpt.PrimarySub | ItemFileLnkTypOpt.Secondary | ItemFileLnkTypOpt.SecondarySub;

                    retEntities.AddRange(VPCCore.ItemServices.GetAssociationEntityItemsByItemVdfEntity(vdfEntity, itemFileLinkType));
                    retEntities.AddRange(VPCCore.ItemServices.GetAttachmentEntityItemsByItemVdfEntity(vdfEntity));

                    break;

                case Enums.PublishModuleTypes.UpdateVisualization:
                case Enums.PublishModuleTypes.PublishingVisualization:

                    // Both visualization modules read every link kind as well.
                    itemFileLinkType =
                        ItemFileLnkTypOpt.Primary | ItemFileLnkTypOpt.PrimarySub | ItemFileLnkTypOpt.Secondary | ItemFileLnkTypOpt.SecondarySub;

                    retEntities.AddRange(VPCCore.ItemServices.GetAssociationEntityItemsByItemVdfEntity(vdfEntity, itemFileLinkType));
                    retEntities.AddRange(VPCCore.ItemServices.GetAttachmentEntityItemsByItemVdfEntity(vdfEntity));

                    break;

                case Enums.PublishModuleTypes.PublishingThumbnail:

                    // Thumbnails read the primary link only, and no attachments are added.
                    itemFileLinkType =
                        ItemFileLnkTypOpt.Primary;

                    retEntities.AddRange(VPCCore.ItemServices.GetAssociationEntityItemsByItemVdfEntity(vdfEntity, itemFileLinkType));

                    break;

                // NA and any module without a case return an empty list.
                case Enums.PublishModuleTypes.NA:
                default:
                    break;
            }

            return retEntities;
        }

        /// <summary>
        /// Gets the publishing entities by change order VDF entity. Currently not implemented.
        /// </summary>
        /// <param name="sourceEntity">The source entity.</param>
        /// <param name="associationsLevels">The association levels.</param>
        /// <param name = "publisherConfigNames" > List of configuration names used for the job. Configurations must be enabled in Vault Publisher settings.</param>
        /// <exception cref="System.NotImplementedException">Currently not implemented.</exception>
        private List<PublishingEntity> GetPublishingEntitiesByChangeOrderVdfEntity(EntityItem sourceEntity, EntityAssociationsLevelsConfig associationsLevels, List<string> publisherConfigNames)
        {
            throw new NotImplementedException(string.Format(Properties.Resources.IsNotImplementedGettingPublishingEntityFor, sourceEntity.VdfEntity.EntityClass.Id.ToEntityClassIdByVaultClassId().GetDescription()));
        }

        /// <summary>
        /// Gets the publishing entities by custom entity VDF entity. Currently not implemented.
        /// </summary>
        /// <param name="sourceEntity">The source entity.</param>
        /// <param name="associationsLevels">The association levels.</param>
        /// <param name = "publisherConfigNames" > List of configuration names used for the job. Configurations must be enabled in Vault Publisher settings.</param>
        /// <exception cref="System.NotImplementedException">Currently not implemented.</exception>
        private List<PublishingEntity> GetPublishingEntitiesByCustomEntityVdfEntity(EntityItem sourceEntity, EntityAssociationsLevelsConfig associationsLevels, List<string> publisherConfigNames)
        {
            throw new NotImplementedException(string.Format(Properties.Resources.IsNotImplementedGettingPublishingEntityFor, sourceEntity.VdfEntity.EntityClass.Id.ToEntityClassIdByVaultClassId().GetDescription()));
        }

        #region Section of creating data for publishing

        /// <summary>
        /// Clones the configuration.
        /// </summary>
        /// <returns>Returns a cloned configuration.</returns>
        /// <exception cref="System.Exception">Error while cloning configuration.</exception>
        internal PublisherConfig CloneConfiguration()
        {
            try
            {
                // The clone is cast with as, so a Clone result of another type yields null instead
                // of throwing; errors raised while cloning are wrapped with the class and method
                // name.
                return VPCCore.Config.Clone() as PublisherConfig;
            }
            catch (Exception e)
            {
                throw new Exception(string.Format(Properties.Resources.CloneConfigurationError, GetType().Name, MethodBase.GetCurrentMethod().Name, e.Message));
            }
        }

        /// <summary>
        /// Gets the publishing requests by publishing module.
        /// </summary>
        /// <param name="pe">Publishing entity.</param>
        /// <param name="ei">Entity item.</param>
        /// <param name="configs">Module configurations.</param>
        /// <returns>Returns a list of publishing requests.</returns>
        private List<PublishingRequest> GetPublishingRequestsByPublishingModule(PublishingEntity pe, EntityItem ei, List<PublishingModuleConfiguration> configs)
        {
            // For the Eplan module and a File entity with the .zw1 extension (compared
            // case-insensitively), the .zw1 itself gets no request: the related files with the zip
            // and pdf extensions, found with '_' as separator, are published instead. Any other
            // entity gets its requests directly.
            List<PublishingRequest> retPublishingRequests = new List<PublishingRequest>();

            // Specific solution for Eplan. Forming additional entities for processing.
            if (pe.PublishModuleType == Enums.PublishModuleTypes.Eplan &&
                ei.SourceVdfEntity.EntityClass.Id == Enums.EntityClassIds.File.ToVaultEntityClassId() &&
                Path.GetExtension(ei.Name).Equals(Enums.EplanPublishingFiles.Zw1.GetFileExtension(), StringComparison.InvariantCultureIgnoreCase))
            {
                foreach (EntityItem eplanZip in
                    VPCCore.FileServices.GetEplanFileEntitySourceEntityAndExtension(ei, Enums.EplanPublishingFiles.Zip.GetFileExtension(), '_'))
                {
                    retPublishingRequests.AddRange(GetPublishingRequests(pe, eplanZip, configs));
                }

                foreach (EntityItem eplanPdf in
                    VPCCore.FileServices.GetEplanFileEntitySourceEntityAndExtension(ei, Enums.EplanPublishingFiles.Pdf.GetFileExtension(), '_'))
                {
                    retPublishingRequests.AddRange(GetPublishingRequests(pe, eplanPdf, configs));
                }
            }
            else
            {
                retPublishingRequests = GetPublishingRequests(pe, ei, configs);
            }

            return retPublishingRequests;
        }

        /// <summary>
        /// Gets the publishing requests.
        /// </summary>
        /// <param name="pe">Publishing entity.</param>
        /// <param name="ei">Entity item.</param>
        /// <param name="configs">Module configurations.</param>
        /// <returns>Returns a list of publishing requests.</returns>
        /// <exception cref="Exception">Unable to retrieve files for publication from the entity.</exception>
        private List<PublishingRequest> GetPublishingRequests(PublishingEntity pe, EntityItem ei, List<PublishingModuleConfiguration> configs)
        {
            List<PublishingRequest> retPublishingRequests = new List<PublishingRequest>();

            try
            {
                VPCCore.VPLogger.Log(string.Format(
                    Properties.Resources.ObtainingPublishingRequestsFor,
                    ei.EntityInfo), TraceLevel.Verbose);

                // A null publishing entity leaves nothing to attach requests to, so an empty list
                // is returned.
                if (pe == null || ei == null)
                {
                    return retPublishingRequests;
                }

                // One request comes from each enabled configuration in the list; disabled ones are
                // logged and skipped.
                foreach (var pmc in configs)
                {
                    if (!pmc.Enable)
                    {
                        VPCCore.VPLogger.Log(string.Format(
                            Properties.Resources.ObtainingPublishingRequestsWereSkippedConfigurationIsNotEnabled,
                            pmc.DisplayName), TraceLevel.Verbose);
                        continue;
                    }

                    // Eplan configurations carry an EplanSpecificConfiguration; a file is
                    // published only by those whose FileLinkToItem equals the file's own link to
                    // its item.
                    if (pe.PublishModuleType == Enums.PublishModuleTypes.Eplan &&
                       ei.ItemFileLink != (pmc.BaseSpecificConfig as EplanSpecificConfiguration).FileLinkToItem)
                    {
                        VPCCore.VPLogger.Log(
                            string.Format(
                                Properties.Resources.ObtainingPublishingRequestsWereSkippedLinkBetweenFileAndItemIsNotLinkTypeInConfiguration,
                                ei.ItemFileLink.GetDescription(),
                                (pmc.BaseSpecificConfig as EplanSpecificConfiguration)
                                .FileLinkToItem.GetDescription(), pmc.DisplayName),
                            TraceLevel.Verbose);

                        continue;
                    }

                    // The request's source is the entity's source, the item on the item path,
                    // while the publishing entity item set below is the file actually processed.
                    PublishingRequest pr = new PublishingRequest()
                    {
                        SourceEntityItem = pe.SourceEntity,
                        PublishingSettingConfig = pmc
                    };

                    if (pe.PublishModuleType == Enums.PublishModuleTypes.PublishingVisualization)
                    {
                        // For visualization the processed entity becomes the visualization of the
                        // file, which may be null; the file itself stays as ei for the condition
                        // check.
                        pr.PublishingEntityItem = VPCCore.FileServices.GetVisualization(ei);

                        var extension = GetRightExtension(pmc, pr);
                        (pr.PublishingSettingConfig as PublishingVisualizationConfiguration).SetVisualizationExtensions = extension;
                    }
                    else
                    {
                        pr.PublishingEntityItem = ei;
                    }

                    if (pr.PublishingEntityItem != null)
                    {
                        // The source path joins the root temp folder and the Vault entity name,
                        // e.g. that folder plus "Part1.ipt"; it stays unset when there is no
                        // publishing entity item.
                        pr.SourceFullFileName = System.IO.Path.Combine(FolderLibrary.GetRootTempFolder, pr.PublishingEntityItem.VdfEntity.EntityName);

                        VPCCore.VPLogger.Log(
                            string.Format(
                                Properties.Resources.SetPublishingSourceFullFileName,
                                pr.SourceFullFileName),
                            TraceLevel.Verbose);
                    }

                    // The flag decides below whether targets are built; a failing request still
                    // leaves this method with the flag false, so callers can report it.
                    pr.IsEntityPublishableByPublishingConditions = IsEntityPublishable(pr, ei);

                    #region Preparing publishing data

                    // Targets, existence checks and temp names are built only for requests that
                    // pass.
                    if (pr.IsEntityPublishableByPublishingConditions)
                    {
                        // The naming builder gets no folder and no property values here, while the
                        // batch path passes preloaded ones; GetTargetsPerSheet may then turn one
                        // name into one per drawing sheet.
                        var pfCollection = GetTargetsPerSheet(pr, VPCCore.NamingBuilder.GetPublishingFullFileNames(
                            pr.PublishingSettingConfig,
                            ei,
                            pe.SourceEntity,
                            pr.PublishingEntityItem,
                            null,
                            null, null));

                        List<PublishFile> retPublishedFiles = new List<PublishFile>();
                        foreach (var pf in pfCollection)
                        {
                            // Defining file publishing status
                            bool isPublishedFileExist = VPCCore.PublishingEntityServices.FindPublishedFileByStandardPublishingModules(
                                pr,
                                pf,
                                pe.Config.Behaviours.DoNotPublishIfPublishedFileAlreadyExists,
                                out EntityItem publishedFileEntity);

                            // Setting published file status
                            pf.IsFilePublished = isPublishedFileExist;

                            // Setting published file entity item
                            pf.PublishedFile = publishedFileEntity;

                            // Setting published file configuration
                            pf.PublishingSettingConfig = pr.PublishingSettingConfig;

                            // Setting published file result item
                            if (!pf.IsFilePublished)
                            {
                                // A target not yet published gets a Warning naming its path;
                                // publishing still runs for it.
                                pf.ResultItm.Message = string.Format(Properties.Resources.FileWasNotFound, pf.FullFileName);
                                pf.ResultItm.Result = Enums.Results.Warning;
                            }

                            retPublishedFiles.Add(pf);
                        }

                        // Targets are stored before the temp names are worked out, because
                        // GetTemporaryFileNames reads TargetPublishingFiles for the bitmap raster
                        // method.
                        pr.TargetPublishingFiles.AddRange(retPublishedFiles.ToArray());

                        pr.TempPublishingFullFileNames.AddRange(GetTemporaryFileNames(pr, ei));
                    }

                    #endregion Preparing publishing data

                    // Requests that fail the publishing conditions are returned too: the callers report why.
                    retPublishingRequests.Add(pr);
                }

                return retPublishingRequests;
            }
            catch (Exception e)
            {
                // The message includes the source's class description; the null-conditional access
                // keeps message building from failing when pe or its source is null.
                throw new Exception(string.Format(Properties.Resources.UnableToRetrieveFilesForPublicationFromEntity,GetType().Name, MethodBase.GetCurrentMethod().Name, pe?.SourceEntity?.EntityClassId.GetDescription(), e.Message));
            }
        }

        /// <summary>
        /// Gets the file extension. If the short file extension is not present, then the full file extension is defined automatically.
        /// </summary>
        /// <param name="pmc">The publishing module configuration.</param>
        /// <param name="pr">The publishing request.</param>
        /// <returns>Returns a file extension</returns>
        private static string GetRightExtension(PublishingModuleConfiguration pmc, PublishingRequest pr)
        {
            // The compound extension is used unless the naming includes the system property
            // "Extension". Example: a visualization named "Part1.ipt.dwf" gives ".ipt" + ".dwf" =
            // ".ipt.dwf"; with the Extension property in the naming it gives ".dwf". Either result
            // is lower-cased.
            var fileNameSettings = pmc.PublishingFileNameSettings;
            var isShortExtReqiered = true;
            string retExtension = null;

            // If the naming is not configured, then the default naming is used, so the short extension is always necessary.
            if (fileNameSettings.Name.Count == 0)
            {
                // With no naming items the default naming applies and the compound extension is
                // kept.
                isShortExtReqiered = true;
            }
            else
            {
                //Define a full or short extension by configuration naming.
                foreach (var nItem in fileNameSettings.Name)
                {
                    // Only naming items of type ByVaultProperty that point at a system property
                    // are looked at; one whose system name is "Extension" switches to the single
                    // extension, and nothing switches it back.
                    if (nItem.NamingType == Enums.NamingTypes.ByVaultProperty && nItem.PropertyProjectName.Property.VdfProperty.IsSystem)
                    {
                        if (nItem.PropertyProjectName.Property.VdfProperty.SystemName == "Extension")
                            isShortExtReqiered = false;
                    }
                }
            }

            // Without a publishing entity item, as when no visualization was found, the result
            // stays null.
            if (pr.PublishingEntityItem != null)
            {
                retExtension = (isShortExtReqiered ? Path.GetExtension(Path.GetFileNameWithoutExtension(pr.PublishingEntityItem?.Name)) + Path.GetExtension(pr.PublishingEntityItem?.Name) : Path.GetExtension(pr.PublishingEntityItem?.Name)).ToLower();
            }

            return retExtension;
        }

        /// <summary>
        /// The targets of a drawing whose names hold a sheet part (the drawing's sheet number or
        /// name), or that the bitmap raster prints a file per sheet for: one per sheet in the module's
        /// range, the part replaced by that sheet's number or name as Apprentice reads them from the
        /// downloaded drawing. A bitmap name without a sheet part takes the "_List_N" suffix that the
        /// PDF method gives its pages. Other targets stay as they are.
        /// </summary>
        /// <param name="pr">The publishing request.</param>
        /// <param name="targets">The targets that the naming built.</param>
        /// <returns>Returns a list of target files</returns>
        private List<PublishFile> GetTargetsPerSheet(PublishingRequest pr, List<PublishFile> targets)
        {
            // A target name containing either of these two key words is treated as having a sheet
            // part, to be replaced by a sheet number or sheet name.
            string number = PublishersKeyWords.TemporaryInventorDrawingNumberOfSheet, name = PublishersKeyWords.TemporaryInventorDrawingNameOfSheet;
            // Only an InventorRasterSpecificConfiguration using BitmapMethod counts as bitmap; any
            // other specific configuration, or none, gives false.
            bool bitmap = pr.PublishingSettingConfig.BaseSpecificConfig is InventorRasterSpecificConfiguration { RasterPublicationMethod: Enums.RasterPublicationMethods.BitmapMethod };
            // Targets come back unchanged when neither the bitmap method nor a sheet key word is
            // present, or when the processed entity is not an Inventor drawing;
            // PublishingEntityItem must be non-null to reach the drawing test.
            if (!(bitmap || targets.Exists(pf => pf.FullFileName.Contains(number) || pf.FullFileName.Contains(name))) || !VPCCore.FileServices.IsInventorDrawing(pr.PublishingEntityItem.VdfEntity))
            {
                return targets;
            }

            // The drawing is downloaded to the root temp folder under its entity name, the same
            // path as the request's SourceFullFileName, and opened to read its sheets.
            var inventorApprenticeServices = new InventorApprenticeServices();
            inventorApprenticeServices.OpenDocument(VPCCore.FileServices.DownloadFileEntity(pr.PublishingEntityItem, Path.Combine(FolderLibrary.GetRootTempFolder, pr.PublishingEntityItem.VdfEntity.EntityName)));
            List<DrawingSheetName> sheets = inventorApprenticeServices.GetSheetNames(Enums.SheetNameExtensions.NumberOfSheet);
            // The server is closed as soon as the sheet list is read. Past this point every target
            // is repeated once per sheet. Example, three sheets and target "A.bmp" without a key
            // word: "A_List_1.bmp", "A_List_2.bmp", "A_List_3.bmp". With one sheet left after the
            // range filter the name stays "A.bmp". The name key word becomes the sheet name, with
            // the number added only where another sheet has the same name.
            inventorApprenticeServices.CloseApprenticeServer();
            // A raster range runs from its first page to its last, as the bitmap raster prints it.
            if (pr.PublishingSettingConfig.BaseSpecificConfig is InventorRasterSpecificConfiguration raster && raster.PublishingRange == Enums.InventorDrawingPublishRanges.SheetRange)
            {
                // The range is inclusive at both ends: pages 2 to 3 keep sheets 2 and 3. It is
                // applied before the sheet count test, so a range of a single sheet adds no
                // suffix.
                sheets = sheets.FindAll(s => s.ListNumber >= raster.PublishFromPage && s.ListNumber <= raster.PublishToPage);
            }

            // Sheet names are made unique as the DWG publisher names its sheets.
            return targets.SelectMany(pf => sheets.Select(s => new PublishFile(
                (pf.FullFileName.Contains(number) || pf.FullFileName.Contains(name) || sheets.Count < 2 ? pf.FullFileName : pf.FullFileName.Insert(pf.FullFileName.Length - Path.GetExtension(pf.FullFileName).Length, "_List_" + number))
                .Replace(number, s.ListNumber.ToString()).Replace(name, s.IsExistDuplicateSheetName ? s.NormalizedListNameWithListNumber : s.NormalizedListNameWithoutListNumber),
                pf.TargetType, pf.PublishModuleType) { SourceEntity = pf.SourceEntity })).ToList();
        }

        /// <summary>
        /// Gets the temporary file names.
        /// </summary>
        /// <param name="pr">The publishing request.</param>
        /// <param name="ei">The entity item.</param>
        /// <returns>Returns a list of temporary file names</returns>
        private List<string> GetTemporaryFileNames(PublishingRequest pr, EntityItem ei)
        {
            // The raster format accepts several files at the same time.
            List<string> retval = new List<string>();
            // Most modules get one temp name; the InventorRaster module can get several, one per
            // distinct target file name.
            VPCCore.VPLogger.Log(string.Format(Properties.Resources.ObtainTemporaryPublishingFullFileNamesForEntity, ei.Name), TraceLevel.Verbose);
            string temporaryFullFileName;
            var tempFolderPath = FolderLibrary.GetPublishingTempFolder;
            // Any module other than InventorRaster gets exactly one temp name in the publishing
            // temp folder and returns at once.
            if (pr.PublishingSettingConfig.PublishModuleType != Enums.PublishModuleTypes.InventorRaster)
            {
                // AutoCadDwg takes the file name of a fresh Path.GetTempFileName result, which
                // also creates an empty file in the user temp folder; other modules reuse the
                // entity name. Example: entity "Part1.ipt" with ".stp" from GetExtensions gives
                // the temp folder plus "Part1.stp".
                var fileName = pr.PublishingSettingConfig.PublishModuleType ==
                               Enums.PublishModuleTypes.AutoCadDwg ?
                               Path.GetFileName(Path.GetTempFileName()) :
                               ei.VdfEntity.EntityName;

                temporaryFullFileName = Path.Combine(tempFolderPath, Path.ChangeExtension(fileName, VPCCore.FileServices.GetExtensions(pr.PublishingSettingConfig, ei)));
                retval.Add(temporaryFullFileName);
                VPCCore.VPLogger.Log(string.Format(Properties.Resources.AddPublishingTemporaryFullFileName, temporaryFullFileName), TraceLevel.Verbose);
                return retval;
            }

            // A raster configuration without an InventorRasterSpecificConfiguration gets no temp
            // names at all.
            if (pr.PublishingSettingConfig.BaseSpecificConfig is not InventorRasterSpecificConfiguration pmcInventorRaster)
            {
                return retval;
            }

            temporaryFullFileName = string.Empty;

            // Bitmap: one temp name per target file name, placed in the temp folder; names
            // differing only in case are added once. This relies on TargetPublishingFiles being
            // filled first.
            if (pmcInventorRaster.RasterPublicationMethod == Enums.RasterPublicationMethods.BitmapMethod)
            {
                pr.TargetPublishingFiles.ForEach(pf =>
                {
                    temporaryFullFileName = Path.Combine(tempFolderPath, Path.GetFileName(pf.FullFileName));
                    if (!retval.Exists(p => p.Equals(temporaryFullFileName, StringComparison.InvariantCultureIgnoreCase)))
                    {
                        retval.Add(temporaryFullFileName);
                        VPCCore.VPLogger.Log(string.Format(Properties.Resources.AddPublishingTemporaryFullFileName, temporaryFullFileName), TraceLevel.Verbose);
                    }
                });
            }

            // Single sheet
            else if (pmcInventorRaster.RasterPublicationMethod == Enums.RasterPublicationMethods.PdfMethod)
            {
                // PDF method: one PDF named after the entity, e.g. "Drawing1.idw" becomes
                // "Drawing1.pdf" in the temp folder. Any other raster method returns an empty
                // list.
                temporaryFullFileName = Path.Combine(tempFolderPath, Path.ChangeExtension(ei.VdfEntity.EntityName, ".pdf"));
                retval.Add(temporaryFullFileName);
                VPCCore.VPLogger.Log(string.Format(Properties.Resources.AddPublishingTemporaryFullFileName, temporaryFullFileName), TraceLevel.Verbose);
            }

            return retval;
        }

        /// <summary>
        /// Check the publishability of the entity.
        /// </summary>
        /// <param name="pr">The publishing request.</param>
        /// <param name="sourceFileForVisualization">The source file for visualization.</param>
        /// <returns>Returns bool</returns>
        private bool IsEntityPublishable(PublishingRequest pr, EntityItem sourceFileForVisualization)
        {
            bool isPublishingEntityPublishable = false;

            // Visualization publishing
            if (pr.PublishingSettingConfig.PublishModuleType == Enums.PublishModuleTypes.PublishingVisualization)
            {
                // The visualization must pass its configuration check against its source file, and
                // the publishing conditions are then checked with the source file, not with the
                // visualization.
                isPublishingEntityPublishable = VPCCore.PublishingConditionServices.IsVisualizationPublishableByConfig(sourceFileForVisualization, pr.PublishingEntityItem, pr.PublishingSettingConfig)
                                                && IsEntityPublishableByPublishingConditions(pr.SourceEntityItem, sourceFileForVisualization, pr.PublishingSettingConfig);
            }

            // Inventor raster
            else if (pr.PublishingSettingConfig.PublishModuleType == Enums.PublishModuleTypes.InventorRaster)
            {
                // Raster configurations must carry an InventorRasterSpecificConfiguration; this
                // direct cast throws for any other type, and the error is wrapped by
                // GetPublishingRequests.
                InventorRasterSpecificConfiguration irc = (InventorRasterSpecificConfiguration)pr.PublishingSettingConfig.BaseSpecificConfig;

                // && binds before ||, so this rejects a model when the configuration wants
                // drawings, or a drawing when it wants models. Example: a part under a Drawing
                // configuration gives false without checking conditions.
                if (CheckEntityIsInventorModel(pr.PublishingEntityItem) && irc.SourceDocumentType == Enums.RasterSourceDocumentTypes.Drawing
                    || CheckEntityIsInventorDrawing(pr.PublishingEntityItem) && irc.SourceDocumentType == Enums.RasterSourceDocumentTypes.Model)
                {
                    isPublishingEntityPublishable = false;
                }
                else
                {
                    isPublishingEntityPublishable = IsEntityPublishableByPublishingConditions(pr.SourceEntityItem, pr.PublishingEntityItem, pr.PublishingSettingConfig);
                }
            }

            // Other Modules
            else
            {
                // All other modules rely only on the state and revision conditions of the source
                // and the processed entity.
                isPublishingEntityPublishable = IsEntityPublishableByPublishingConditions(pr.SourceEntityItem, pr.PublishingEntityItem, pr.PublishingSettingConfig);
            }

            return isPublishingEntityPublishable;
        }

        /// <summary>
        /// Check the publishability of the entity according to its state and revision.
        /// </summary>
        /// <param name="sourceEntityItem">The source entity item.</param>
        /// <param name="publishingEntityItem">The publishing entity item.</param>
        /// <param name="pmc">The publishing module configuration.</param>
        /// <returns>Returns bool</returns>
        public bool IsEntityPublishableByPublishingConditions(EntityItem sourceEntityItem, EntityItem publishingEntityItem, PublishingModuleConfiguration pmc)
        {
            VPCCore.VPLogger.Log(Properties.Resources.EntityPublishableCheck, TraceLevel.Verbose);

            // Both entities must pass, and the processed entity is checked only when it is a
            // different version. Example: an item source and its linked file have different
            // iteration ids, so both are checked; a file publishing itself is checked once.
            bool isEntityPublishable = false;
            bool isPublishingEntityPublishable = true;

            // Define the publishability of the source entity
            bool isSourceEntityPublishable = VPCCore.PublishingConditionServices.IsEntityPublishable(sourceEntityItem, pmc);

            // If the publishable item is not in the same revision as the check item, then checking the publishability of the publishable item.
            if (sourceEntityItem.VdfEntity.EntityIterationId != publishingEntityItem?.VdfEntity.EntityIterationId)
            {
                // Check the publishability of the second entity
                isPublishingEntityPublishable = VPCCore.PublishingConditionServices.IsEntityPublishable(publishingEntityItem, pmc);
            }

            // If both entities are publishable, then the comparison state is correct, and the entity is publishable
            if (isSourceEntityPublishable & isPublishingEntityPublishable)
            {
                VPCCore.VPLogger.Log(Properties.Resources.EntityPublishableCheckWasSuccessful, TraceLevel.Verbose);
                isEntityPublishable = true;
            }

            return isEntityPublishable;
        }

        /// <summary>
        /// Check the publishability of the entity according by publishing module.
        /// </summary>
        /// <param name="pm">The publishing module.</param>
        /// <param name="sourceEntity">The source entity.</param>
        /// <returns>Returns bool</returns>
        public bool IsEntityPublishableByModule(Enums.PublishModuleTypes pm, EntityItem sourceEntity)
        {
            // Every module maps to one file-type test; a failing test logs its own reason, and
            // only a pass is logged here.
            bool retVal = false;

            switch (pm)
            {
                case Enums.PublishModuleTypes.AutoCadDwg:
                case Enums.PublishModuleTypes.AutoCadPdf:
                case Enums.PublishModuleTypes.AutoCadRaster:
                    retVal = CheckEntityIsAutoCadDrawing(sourceEntity);
                    break;

                case Enums.PublishModuleTypes.InventorDrawingToAutoCad:
                case Enums.PublishModuleTypes.InventorPdf:
                    retVal = CheckEntityIsInventorDrawing(sourceEntity);
                    break;

                case Enums.PublishModuleTypes.InventorRaster:
                    retVal = CheckEntityIsInventorDocumentForRaster(sourceEntity);
                    break;

                case Enums.PublishModuleTypes.InventorDxf:
                case Enums.PublishModuleTypes.InventorGeo:
                    retVal = CheckEntityIsInventorSheetMetalPart(sourceEntity);
                    break;

                case Enums.PublishModuleTypes.InventorSat:
                case Enums.PublishModuleTypes.InventorStep:
                case Enums.PublishModuleTypes.InventorStl:
                case Enums.PublishModuleTypes.InventorJt:
                    retVal = CheckEntityIsInventorModel(sourceEntity);
                    break;

                case Enums.PublishModuleTypes.InventorBom:
                    retVal = CheckEntityIsInventorAssembly(sourceEntity);
                    break;

                case Enums.PublishModuleTypes.OfficePdf:
                    retVal = CheckEntityIsOfficeDocument(sourceEntity);
                    break;

                case Enums.PublishModuleTypes.Eplan:
                    retVal = CheckEntityIsEplanDocument(sourceEntity);
                    break;

                // These two modules accept any entity, whatever its file type.
                case Enums.PublishModuleTypes.CopyNativeFiles:
                case Enums.PublishModuleTypes.PublishingThumbnail:
                    retVal = true;
                    break;

                case Enums.PublishModuleTypes.UpdateVisualization:
                case Enums.PublishModuleTypes.PublishingVisualization:
                    retVal = CheckEntityIsDocumentSupportDwf(sourceEntity);
                    break;

                // NA and modules without a case, such as Inventor3dPdf, return false, so such
                // entities never get requests from this check.
                case Enums.PublishModuleTypes.NA:
                default:
                    break;
            }

            if (retVal)
            {
                VPCCore.VPLogger.Log(
                    string.Format(Properties.Resources.EntityIsPublishableByPublishingModule,
                    sourceEntity.Name, pm.GetDescription()), TraceLevel.Verbose);
            }

            return retVal;
        }

        /// <summary>
        /// Check the publishability of the entity according to the attribute 'a publish multi sheets option'.
        /// </summary>
        public bool IsMultiSheetPublishingModule(Enums.PublishModuleTypes publishModuleType)
        {
            // Only InventorDrawingToAutoCad and InventorRaster count as multi-sheet modules.
            return publishModuleType == Enums.PublishModuleTypes.InventorDrawingToAutoCad || publishModuleType == Enums.PublishModuleTypes.InventorRaster;
        }

        /// <summary>
        /// Check the publishability of the entity according to the attribute 'a publish modules which wotk through Inventor or AutoCad'.
        /// </summary>
        public bool IsModuleAllowedApplicationProcesses(Enums.PublishModuleTypes publishModuleType)
        {
            // True for the three AutoCad modules and every Inventor module listed; OfficePdf,
            // Eplan, CopyNativeFiles and the visualization and thumbnail modules give false.
            return publishModuleType == Enums.PublishModuleTypes.AutoCadDwg ||
                   publishModuleType == Enums.PublishModuleTypes.AutoCadPdf ||
                   publishModuleType == Enums.PublishModuleTypes.AutoCadRaster ||
                   publishModuleType == Enums.PublishModuleTypes.InventorDrawingToAutoCad ||
                   publishModuleType == Enums.PublishModuleTypes.InventorDxf ||
                   publishModuleType == Enums.PublishModuleTypes.InventorPdf ||
                   publishModuleType == Enums.PublishModuleTypes.InventorRaster ||
                   publishModuleType == Enums.PublishModuleTypes.InventorSat ||
                   publishModuleType == Enums.PublishModuleTypes.InventorStep ||
                   publishModuleType == Enums.PublishModuleTypes.InventorGeo ||
                   publishModuleType == Enums.PublishModuleTypes.InventorStl ||
                   publishModuleType == Enums.PublishModuleTypes.InventorJt ||
                   publishModuleType == Enums.PublishModuleTypes.InventorBom ||
                   publishModuleType == Enums.PublishModuleTypes.Inventor3dPdf;
        }

        public bool IsInventorModule(Enums.PublishModuleTypes publishModuleType)
        {
            // The same list as IsModuleAllowedApplicationProcesses without the three AutoCad
            // modules.
            return publishModuleType == Enums.PublishModuleTypes.InventorDrawingToAutoCad ||
                   publishModuleType == Enums.PublishModuleTypes.InventorDxf ||
                   publishModuleType == Enums.PublishModuleTypes.InventorPdf ||
                   publishModuleType == Enums.PublishModuleTypes.InventorRaster ||
                   publishModuleType == Enums.PublishModuleTypes.InventorSat ||
                   publishModuleType == Enums.PublishModuleTypes.InventorStep ||
                   publishModuleType == Enums.PublishModuleTypes.InventorGeo ||
                   publishModuleType == Enums.PublishModuleTypes.InventorStl ||
                   publishModuleType == Enums.PublishModuleTypes.InventorJt ||
                   publishModuleType == Enums.PublishModuleTypes.InventorBom ||
                   publishModuleType == Enums.PublishModuleTypes.Inventor3dPdf;
        }

        /// <summary>
        /// Check the publishability of the entity according to the attribute 'PDF module'.
        /// </summary>
        public bool IsPdfPublicationModule(Enums.PublishModuleTypes publishModuleType)
        {
            // The four PDF modules; InventorRaster using the PDF method is not among them.
            return publishModuleType == Enums.PublishModuleTypes.AutoCadPdf ||
                   publishModuleType == Enums.PublishModuleTypes.InventorPdf ||
                   publishModuleType == Enums.PublishModuleTypes.Inventor3dPdf ||
                   publishModuleType == Enums.PublishModuleTypes.OfficePdf;
        }

        /// <summary>
        /// Checking the completeness of the Publisher Configuration objects.
        /// </summary>
        /// <exception cref="System.Exception"></exception>
        public void BaseConfigurationTests()
        {
            try
            {
                // VPCCore and its Config are read by nearly every method here; a null in either is
                // reported through the wrapped Exception, with the class and method name.
                if (VPCCore == null)
                {
                    throw new Exception(Properties.Resources.TheVaultPublisherConfigurationCoreObjectIsNull);
                }

                if (VPCCore.Config == null)
                {
                    throw new Exception(Properties.Resources.TheVaultPublisherConfigurationSettingsObjectIsNull);
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Properties.Resources.BaseConfigurationTestError, GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        /// <summary>
        /// Check if the publishing entity contains at least any one publishing request.
        /// </summary>
        /// <param name="pe">The publishing entity.</param>
        private bool CheckAnyPublishingRequest(PublishingEntity pe)
        {
            // Any() on the request list: an entity with zero requests is not returned by the
            // single-entity paths.
            return pe.PublishingRequests.Any();
        }

        private bool CheckEntityIsAutoCadDrawing(EntityItem sourceEntity)
        {
            // Starts as publishable and is turned off only when the file service does not see an
            // AutoCad drawing; the reason is logged.
            bool isEntityToPublish = true;
            if (!VPCCore.FileServices.IsAutoCadDrawing(sourceEntity.VdfEntity))
            {
                var txtMessage = string.Format(Properties.Resources.IsNotAutoCadDrawing, sourceEntity.Name);
                VPCCore.VPLogger.Log(txtMessage, TraceLevel.Verbose);
                isEntityToPublish = false;
            }

            return isEntityToPublish;
        }

        /// <summary>
        /// True when at least one configuration is enabled; an empty list gives false.
        /// </summary>
        private bool CheckAnyEnabledConfiguration(List<PublishingModuleConfiguration> configs)
        {
            return configs.Any(a => a.Enable);
        }

        private bool CheckEntityIsInventorDrawing(EntityItem sourceEntity)
        {
            bool isEntityToPublish = true;

            if (!VPCCore.FileServices.IsInventorDrawing(sourceEntity.VdfEntity))
            {
                var txtMessage = string.Format(Properties.Resources.IsNotInventorDrawing, sourceEntity.Name);
                VPCCore.VPLogger.Log(txtMessage, TraceLevel.Verbose);
                isEntityToPublish = false;
            }

            return isEntityToPublish;
        }

        private bool CheckEntityIsInventorSheetMetalPart(EntityItem sourceEntity)
        {
            bool isEntityToPublish = true;

            if (!VPCCore.FileServices.IsInventorSheetMetalPart(sourceEntity.VdfEntity))
            {
                var txtMessage = string.Format(Properties.Resources.IsNotInventorSheetMetalPart, sourceEntity.Name);
                VPCCore.VPLogger.Log(txtMessage, TraceLevel.Verbose);
                isEntityToPublish = false;
            }

            return isEntityToPublish;
        }

        /// <summary>
        /// Assemblies and parts both count as models; anything else is logged and refused.
        /// </summary>
        private bool CheckEntityIsInventorModel(EntityItem sourceEntity)
        {
            bool isEntityToPublish = true;

            if (!VPCCore.FileServices.IsInventorAssembly(sourceEntity.VdfEntity) &&
                !VPCCore.FileServices.IsInventorPart(sourceEntity.VdfEntity))
            {
                var txtMessage = string.Format(Properties.Resources.IsNotInventorModel, sourceEntity.Name);
                VPCCore.VPLogger.Log(txtMessage, TraceLevel.Verbose);
                isEntityToPublish = false;
                return isEntityToPublish;
            }

            return isEntityToPublish;
        }

        private bool CheckEntityIsInventorAssembly(EntityItem sourceEntity)
        {
            // A non-assembly is reported with the same resource text as a non-model.
            if (!VPCCore.FileServices.IsInventorAssembly(sourceEntity.VdfEntity))
            {
                var txtMessage = string.Format(Properties.Resources.IsNotInventorModel, sourceEntity.Name);
                VPCCore.VPLogger.Log(txtMessage, TraceLevel.Verbose);
                return false;
            }

            return true;
        }

        private bool CheckEntityIsInventorDocumentForRaster(EntityItem sourceEntity)
        {
            // Assemblies, parts and drawings are all accepted, because the raster configuration
            // later picks model or drawing sources.
            bool isEntityToPublish = true;

            if (!VPCCore.FileServices.IsInventorAssembly(sourceEntity.VdfEntity) &&
                !VPCCore.FileServices.IsInventorPart(sourceEntity.VdfEntity) &&
                !VPCCore.FileServices.IsInventorDrawing(sourceEntity.VdfEntity))
            {
                var txtMessage = string.Format(Properties.Resources.IsNotInventorModelOrInventorDrawing, sourceEntity.Name);
                VPCCore.VPLogger.Log(txtMessage, TraceLevel.Verbose);
                isEntityToPublish = false;
            }

            return isEntityToPublish;
        }

        private bool CheckEntityIsOfficeDocument(EntityItem sourceEntity)
        {
            bool isEntityToPublish = true;

            if (!VPCCore.FileServices.IsMsOfficeDocument(sourceEntity.VdfEntity))
            {
                var txtMessage = string.Format(Properties.Resources.IsNotMicrosoftOfficeDocument, sourceEntity.Name);
                VPCCore.VPLogger.Log(txtMessage, TraceLevel.Verbose);
                isEntityToPublish = false;
            }

            return isEntityToPublish;
        }

        private bool CheckEntityIsDocumentSupportDwf(EntityItem sourceEntity)
        {
            bool isEntityToPublish = true;

            if (!VPCCore.FileServices.IsDocumentSupportedDwf(sourceEntity.VdfEntity))
            {
                var txtMessage = string.Format(Properties.Resources.DocumentDoesNotSupportTheDwfVisualizationAttachment, sourceEntity.Name);
                VPCCore.VPLogger.Log(txtMessage, TraceLevel.Verbose);
                isEntityToPublish = false;
            }

            return isEntityToPublish;
        }

        private bool CheckEntityIsEplanDocument(EntityItem sourceEntity)
        {
            bool isEntityToPublish = true;

            if (!VPCCore.FileServices.IsEplanDocument(sourceEntity.VdfEntity))
            {
                var txtMessage = string.Format(Properties.Resources.IsNotEplanDocument, sourceEntity.Name);
                VPCCore.VPLogger.Log(txtMessage, TraceLevel.Verbose);
                isEntityToPublish = false;
            }

            return isEntityToPublish;
        }

        /// <summary>
        /// Finds a published file by standard publishing modules.
        /// </summary>
        /// <param name="pr">The publishing request object.</param>
        /// <param name="pf">Publishing file class object.</param>
        /// <param name="doNotPublishIfPublishedFileAlreadyExists">A configure option for Publishing into Vault module 'doNotPublishIfPublishedFileAlreadyExists'.</param>
        /// <param name="publishedFileEntity">The published file entity.</param>
        /// <returns>Returns the existence of the file</returns>
        /// <exception cref="System.ArgumentOutOfRangeException"> pf.TargetType - The publish direction type is not supported. </exception>
        /// <exception cref="System.Exception">f.Message</exception>
        private bool FindPublishedFileByStandardPublishingModules(PublishingRequest pr, PublishFile pf, bool doNotPublishIfPublishedFileAlreadyExists, out EntityItem publishedFileEntity)
        {
            // The direction is taken from the file's own TargetType; the out parameter stays null
            // for files published out of Vault.
            var isPublishedFileExist = false;
            publishedFileEntity = null;
            try
            {
                VPCCore.VPLogger.Log(string.Format(
                    Properties.Resources.CheckIfExistAPublishedFileForEntity,
                    pr.PublishingEntityItem), TraceLevel.Verbose);

                switch (pf.TargetType)
                {
                    // Publishing OUT
                    case Enums.PublishingTargetTypes.PublishingOutFromVault:
                        // Out-of-Vault targets are checked only on the file system at their full
                        // path.
                        isPublishedFileExist = System.IO.File.Exists(pf.FullFileName);
                        if (isPublishedFileExist)
                        {
                            VPCCore.VPLogger.Log(
                                string.Format(
                                    Properties.Resources.PublishedFileWasFoundInLocalPath,
                                    pf.FullFileName), TraceLevel.Verbose);
                        }

                        break;
                    // Publishing IN
                    case Enums.PublishingTargetTypes.PublishingIntoVault:
                        // In-Vault targets are looked up by the source's class; see
                        // GetPublishedEntityItemByEntityClassId.
                        publishedFileEntity = GetPublishedEntityItemByEntityClassId(pr, pf.FullFileName);
                        // With DoNotPublishIfPublishedFileAlreadyExists, the found file must also
                        // come from the latest source version; otherwise finding it is enough.
                        isPublishedFileExist = doNotPublishIfPublishedFileAlreadyExists
                                               ? CheckIsPublishedFileExistForLastSourceFileVersion(pf.SourceEntity, publishedFileEntity)
                                               : publishedFileEntity != null;
                        if (isPublishedFileExist && publishedFileEntity != null)
                        {
                            VPCCore.VPLogger.Log(
                                string.Format(
                                    Properties.Resources.PublishedFileWasFoundInVault,
                                    publishedFileEntity.EntityInfo), TraceLevel.Verbose);
                        }

                        break;
                    // NA and unlisted directions throw; the catch below passes on only the message
                    // text as a new plain Exception.
                    case Enums.PublishingTargetTypes.NA:
                    default:
                        throw new ArgumentOutOfRangeException(string.Format(Properties.Resources.TheDirectionTypeIsNotSupported, pf.TargetType));
                }

                return isPublishedFileExist;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Check the existence of the file according to the last version.
        /// A configure option for Publishing into Vault module 'doNotPublishIfPublishedFileAlreadyExists'.
        /// </summary>
        /// <param name="sourceEntity"></param>
        /// <param name="publishedEntity"></param>
        /// <returns></returns>
        public bool CheckIsPublishedFileExistForLastSourceFileVersion(EntityItem sourceEntity, EntityItem publishedEntity)
        {
            // The published file's comment is read for the iteration id it was made from; a null
            // published file gives false at once.
            var retVal = false;
            if (publishedEntity == null)
            {
                return retVal;
            }

            long id = GetFileIdByCommentString(publishedEntity.Comment);

            var fileHistory = VPCCore.FileServices.GetFileHistory(sourceEntity);
            // True when that id equals the source's current iteration, or when history index 1 has
            // that id and the comment at index 0 contains "Attachments modified by '" with this
            // application's name. Example: comment id 1234, source now at 1240, history[1] id
            // 1234, history[0] comment from this application: true. Fewer than two history entries
            // leave only the first test.
            if (sourceEntity.VdfEntity.EntityIterationId.Equals(id) || (fileHistory.Count >= 2 && fileHistory[1].VdfEntity.EntityIterationId.Equals(id) && fileHistory[0].Comment.Contains($"Attachments modified by '{PublisherConfigurationCore.AppNameStatic}")))
            {
                retVal = true;
            }

            return retVal;
        }

        private long GetFileIdByCommentString(string commnet)
        {
            // Returns -1 for a blank comment or for one without the "Iteration ID:" label.
            long retVal = -1;
            if (string.IsNullOrWhiteSpace(commnet))
            {
                return retVal;
            }

            // Example: "Published, Iteration ID: [1234]" splits into "Published" and " Iteration
            // ID: [1234]".
            var foundObjects = commnet.Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries);
            if (foundObjects != null && foundObjects.Any())
            {
                var commentParts = foundObjects.ToList();
                // The first comma-separated part containing the label is used.
                var index = commentParts.FindIndex(i => i.Contains("Iteration ID:"));
                if (index > -1)
                {
                    // That part is split on ":" and its second piece trimmed of spaces and
                    // brackets: " [1234]" becomes "1234", parsed to 1234. A non-numeric value
                    // makes long.Parse throw.
                    retVal = long.Parse(foundObjects[index].Split(new[] { ":" }, StringSplitOptions.RemoveEmptyEntries)[1].Trim().TrimStart('[').TrimEnd(']'));
                }
            }

            return retVal;
        }

        /// <summary>
        /// Gets the published entity item by entity class identifier.
        /// </summary>
        /// <param name = "pr" > The publishing request.</param>
        /// <param name="pfFullFileName">The full name of the publishing file.</param>
        /// <returns>Returns the entity item</returns>
        /// <exception cref="System.ArgumentOutOfRangeException"></exception>
        private EntityItem GetPublishedEntityItemByEntityClassId(PublishingRequest pr, string pfFullFileName)
        {
            // Only File and Item sources are searched, each through its own service; every other
            // class throws ArgumentOutOfRangeException.
            EntityItem eiRetval = null;
            switch (pr.SourceEntityItem.EntityClassId)
            {
                case Enums.EntityClassIds.File:
                    eiRetval = VPCCore.FileServices.GetPublishedEntityItemByConfig(pr, pfFullFileName);
                    break;

                case Enums.EntityClassIds.Item:
                    eiRetval = VPCCore.ItemServices.GetEntityItemByFullFileName(pr, pfFullFileName);
                    break;

                case Enums.EntityClassIds.NA:
                case Enums.EntityClassIds.Folder:
                case Enums.EntityClassIds.Category:
                case Enums.EntityClassIds.ChangeOrder:
                case Enums.EntityClassIds.CustomEntity:
                case Enums.EntityClassIds.Job:
                case Enums.EntityClassIds.Keywords:
                case Enums.EntityClassIds.Unsecure:
                default:
                    throw new ArgumentOutOfRangeException(string.Format(Properties.Resources.TheEntityTypeIsNotSupported, pr.SourceEntityItem));
            }

            return eiRetval;
        }

        /// <summary>
        /// Excludes irrelevant publications.
        /// </summary>
        /// <param name="publishingEntities">The publishing entities.</param>
        /// <param name="outOfContextCommand">if set to <c>true</c> [out of context command].</param>
        public List<PublishingEntity> ExcludeNoncompliantPublications(List<PublishingEntity> publishingEntities, bool outOfContextCommand = true)
        {
            // The entities are changed in place and the same list is returned; entities left with
            // no requests stay in the list.
            try
            {
                foreach (var publishingEntity in publishingEntities)
                {
                    //Create new requests list without use target file name option
                    IEnumerable<PublishingRequest> retList = publishingEntity.PublishingRequests.Where(w => !w.PublishingSettingConfig.TargetPublicationConfig.UseParameterTargetFileName);

                    // For UpdateVisualization jobs run outside the command context, all requests
                    // are removed, whatever their configuration.
                    if (publishingEntity.JobType == Enums.PublishingJobTypes.UpdateVisualization & outOfContextCommand)
                    {
                        retList = new List<PublishingRequest>();
                    }

                    // Requests whose configuration takes the target name from the job parameter
                    // are dropped; PublishingRequestsByJobParameters handles those.
                    publishingEntity.PublishingRequests = retList.ToList();
                }

                return publishingEntities;
            }
            catch (Exception e)
            {
                throw new Exception($"{GetType().Name}/{MethodBase.GetCurrentMethod().Name}: {e.Message}");
            }
        }

        /// <summary>
        /// Excludes irrelevant publications of PublishingModuleConfiguration.
        /// </summary>
        public PublishingModuleConfiguration ExcludeNoncompliantPublications(PublishingModuleConfiguration publishingModuleConfiguration)
        {
            try
            {
                // A configuration that takes its target name from the job parameter is excluded by
                // returning null, so callers must test the result for null.
                if (publishingModuleConfiguration.TargetPublicationConfig.UseParameterTargetFileName)
                {
                    return null;
                }

                return publishingModuleConfiguration;
            }
            catch (Exception e)
            {
                throw new Exception($"{GetType().Name}/{MethodBase.GetCurrentMethod().Name}: {e.Message}");
            }
        }

        /// <summary>
        /// Gets the tool tip extension.
        /// </summary>
        /// <param name="ei">EntityItem object.</param>
        /// <returns>Returns string.</returns>
        public string GetToolTipExtension(EntityItem ei)
        {
            // Non-files show their class description; files show the extension of their string
            // form.
            if (ei.EntityClassId != Enums.EntityClassIds.File)
            {
                return ei.EntityClassId.GetDescription();
            }

            return Path.GetExtension(ei.ToString());
        }

        public List<string> GetPublisherConfigNamesByJobParams(IJob job)
        {
            // A missing parameter gives an empty list, which
            // GetEnabledConfigurationsByEntityClassId treats as "no name filter".
            List<string> retList = new List<string>();
            if (job.Params.Keys.Contains(PublishersKeyWords.ConfigNames))
            {
                retList = job.Params[PublishersKeyWords.ConfigNames].SeparateStringToList();
            }

            return retList;
        }

        /// <summary>
        /// Change requests by job parameters.
        /// </summary>
        /// <param name="publishingEntities">Publishing entities.</param>
        /// <param name="job">Job object.</param>
        public void PublishingRequestsByJobParameters(ref List<PublishingEntity> publishingEntities, IJob job)
        {
            // The list passed by ref is not replaced; the target files of its requests are renamed
            // in place.
            try
            {
                foreach (var pe in publishingEntities)
                {
                    foreach (var pr in pe.PublishingRequests)
                    {
                        // Only configurations flagged UseParameterTargetFileName are renamed; all
                        // others keep their built names.
                        if (!pr.PublishingSettingConfig.TargetPublicationConfig.UseParameterTargetFileName)
                        {
                            continue;
                        }

                        VPCCore.VPLogger.Log("The '" + pr.PublishingSettingConfig.DisplayName + "' configuration requires renaming the published file according to the '" + PublishersKeyWords.TargetFileName + "' job parameter.", TraceLevel.Verbose);
                        // A flagged configuration without the parameter, or with an empty value,
                        // stops the whole call with an Exception, even if earlier requests were
                        // already renamed.
                        if (!job.Params.TryGetValue(PublishersKeyWords.TargetFileName, out string pubFullFileName))
                        {
                            throw new Exception("The '" + PublishersKeyWords.TargetFileName + "' job parameter is missing.");
                        }

                        if (string.IsNullOrEmpty(pubFullFileName))
                        {
                            throw new Exception("The '" + PublishersKeyWords.TargetFileName + "' job parameter is empty.");
                        }

                        //Change the destination path
                        foreach (PublishFile f in pr.TargetPublishingFiles)
                        {
                            // Every target of the request gets the same full name, so a request
                            // with one target per sheet ends with all of them pointing at one
                            // path.
                            f.FullFileName = pubFullFileName;
                            VPCCore.VPLogger.Log("The full file name has changed to '" + f.FullFileName + "'.", TraceLevel.Verbose);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw new Exception($"{GetType().Name}/{MethodBase.GetCurrentMethod().Name}: {e.Message}");
            }
        }

        /// <summary>
        /// Filled with Info messages about requests that fail their conditions, and cleared at the
        /// start of each entry point.
        /// </summary>
        public Results Results { get; set; }

        /// <summary>
        /// All four link kinds: the batch item path reads every link once and filters by module
        /// later with IsEntityHasCorrectItemFileLinkByConfig.
        /// </summary>
        private Autodesk.Connectivity.WebServices.ItemFileLnkTypOpt GetBaseItemFileTypOpts
            => ItemFileLnkTypOpt.Primary | ItemFileLnkTypOpt.PrimarySub | ItemFileLnkTypOpt.Secondary | ItemFileLnkTypOpt.SecondarySub;


        /// <summary>
        /// Gets publishing entities for the shared file.
        /// </summary>
        /// <param name="sourceEntities">The shared entities.</param>
        /// <param name="publisherConfigNames">Publishing configuration name</param>
        /// <returns></returns>
        private List<PublishingEntity> GetPublishingEntitiesByFileVdfEntityForPackAndGo(List<EntityItem> sourceEntities, List<string> publisherConfigNames)
        {
            var retValue = new List<PublishingEntity>();

            // Only the first entity type config for File is read here, unlike
            // GetPublishingEntitiesByFileVdfEntity, which walks all of them. publisherConfigNames
            // narrows the enabled configurations by name.
            var moduleConfigs = GetEnabledConfigurationsByEntityClassId(Enums.EntityClassIds.File, publisherConfigNames);

            // No enabled File configurations, after the name filter, means no entities.
            if (!moduleConfigs.Any())
            {
                return retValue;
            }

            //1. Initialize base publishing entities
            var publishingEntities =
                GetBasePublishingEntitiesForFile(sourceEntities, moduleConfigs);

            // Create a hash set between iteration id and iteration id
            var hashIterationIds = GetIterationIdsByEntityItems(sourceEntities);

            // Get domain dependent properties identifiers
            var propertyIds = GetFilePropertyIdsByConfigNamings(moduleConfigs);

            // Load domain dependent property values
            var propInsts = GetFilesPropInsts(propertyIds, hashIterationIds,
                Enums.EntityClassIds.File);

            // Get parent folders to file
            var folders = VPCCore.FolderServices.GetFoldersByFileEntities(sourceEntities);

            // 3. We define a publishable configuration for the entity
            foreach (PublishingEntity pe in publishingEntities)
            {
                // Folders are keyed by iteration id; a source missing from the lookup throws
                // KeyNotFoundException.
                var parentFolder = folders[pe.SourceEntity.VdfEntity.EntityIterationId];

                // One call per entity, passing the preloaded folder and file property values; item
                // values are null for file sources.
                GetPublishingRequestsByPublishingModuleForPackAndGo(pe, pe.SourceEntity, moduleConfigs, parentFolder, propInsts, null).ForEach(pr =>
                {
                    // Only passing requests are kept, and unlike the single-entity path no Info
                    // message is written for the others.
                    if (pr.IsEntityPublishableByPublishingConditions)
                    {
                        pe.PublishingRequests.Add(pr);
                    }
                });

                // Entities are added even with no requests, unlike the single-entity path, which
                // drops them.
                retValue.Add(pe);
            }

            return retValue;
        }

        /// <summary>
        /// Gets base publishing entities for files.
        /// </summary>
        /// <param name="sourceEntities">The source entities.</param>
        /// <param name="configs">The module configurations.</param>
        /// <returns>Returns a list of PublishingEntities</returns>
        private List<PublishingEntity> GetBasePublishingEntitiesForFile(List<EntityItem> sourceEntities, List<PublishingModuleConfiguration> configs)
        {
            var retValue = new List<PublishingEntity>();

            // A null source or configuration list gives an empty list.
            if ((sourceEntities == null) || (configs == null))
            {
                return retValue;
            }

            // 1. We separate configurations by entity types.
            foreach (var sourceEntity in sourceEntities)
            {
                var validConfigs = GetValidFileConfigs(configs, sourceEntity);

                // One entity per source and fitting module; JobType is not set. Example: a drawing
                // with two InventorPdf configurations and one CopyNativeFiles configuration gives
                // two entities.
                retValue.AddRange(validConfigs.Select(config => new PublishingEntity()
                {
                    Config = VPCCore.Config,
                    SourceEntity = sourceEntity,
                    PublishModuleType = config.PublishModuleType
                }).ToList());
            }

            return retValue;
        }

        /// <summary>
        /// Gets base publishing entities for items.
        /// </summary>
        /// <param name="sourceEntities">The source entities.</param>
        /// <param name="associatedEntities">The associated entities.</param>
        /// <param name="configs">The module configurations.</param>
        /// <returns>Returns a list of PublishingEntities</returns>
        private List<PublishingEntity> GetBasePublishingEntitiesForItem(List<EntityItem> sourceEntities, List<EntityItem> associatedEntities, List<PublishingModuleConfiguration> configs)
        {
            var retValue = new List<PublishingEntity>();

            // Any null list gives an empty result.
            if ((sourceEntities == null) || (associatedEntities == null) || (configs == null))
            {
                return retValue;
            }

            // 1. We separate configurations by entity types.
            foreach (var associatedEntity in associatedEntities)
            {
                var validConfigs = GetValidItemConfigs(configs, associatedEntity);

                // The source item is the one whose iteration id matches the file's source item;
                // with no match it is null.
                var sourceEntity = sourceEntities.FirstOrDefault(ei => ei.IterationId.Equals(associatedEntity.SourceVdfEntity.EntityIterationId));

                // An item gets one entity per module, even when several of its files fit that
                // module: the test checks entities from files already handled, and each file's
                // configurations are already one per module.
                retValue.AddRange(validConfigs.Where(config => !retValue.Exists(pe => pe.SourceEntity == sourceEntity && pe.PublishModuleType == config.PublishModuleType)).Select(config => new PublishingEntity()
                {
                    Config = VPCCore.Config,
                    SourceEntity = sourceEntity,
                    PublishModuleType = config.PublishModuleType
                }).ToList());
            }

            return retValue;
        }

        private List<PublishingModuleConfiguration> GetValidFileConfigs(List<PublishingModuleConfiguration> configs, EntityItem sourceEntity)
        {
            if (configs == null)
            {
                return new List<PublishingModuleConfiguration>();
            }

            // NA and UpdateVisualization are dropped, as are modules the file does not fit;
            // GroupBy keeps the first configuration of each module, so the result has at most one
            // per module.
            return configs.Where(config => config.PublishModuleType != Enums.PublishModuleTypes.NA && config.PublishModuleType != Enums.PublishModuleTypes.UpdateVisualization && IsEntityPublishableByModule(config.PublishModuleType, sourceEntity)).GroupBy(config => config.PublishModuleType).Select(group => group.First()).ToList();
        }

        private List<PublishingModuleConfiguration> GetValidItemConfigs(List<PublishingModuleConfiguration> configs, EntityItem sourceEntity)
        {
            if (configs == null)
            {
                return new List<PublishingModuleConfiguration>();
            }

            // Same rules as GetValidFileConfigs, applied to a file linked to an item.
            return configs.Where(config => config.PublishModuleType != Enums.PublishModuleTypes.NA && config.PublishModuleType != Enums.PublishModuleTypes.UpdateVisualization && IsEntityPublishableByModule(config.PublishModuleType, sourceEntity)).GroupBy(config => config.PublishModuleType).Select(group => group.First()).ToList();
        }

        private HashSet<long> GetIterationIdsByEntityItems(List<EntityItem> sourceEntities)
        {
            var retVal = new HashSet<long>();
            // A null list gives an empty set; the set holds each iteration id once.
            sourceEntities?.ForEach(e => retVal.Add(e.IterationId));
            return retVal;
        }

        private List<PublishingModuleConfiguration> GetEnabledConfigurationsByEntityClassId(Enums.EntityClassIds entityClassId, List<string> publisherConfigNames)
        {
            // Only the first entity type configuration of the class is used.
            var config = VPCCore.Config.EntityTypesConfigs.FirstOrDefault(c => c.EntityClassId.Equals(entityClassId));

            if (config == null)
            {
                return new List<PublishingModuleConfiguration>();
            }

            // A null or empty name list keeps all enabled configurations; otherwise DisplayName
            // must match one of the names, case-insensitively.
            return config.GetEnabledBaseEntityConfigs().Where(c => publisherConfigNames == null || !publisherConfigNames.Any() || publisherConfigNames.Exists(d => d.Equals(c.DisplayName, StringComparison.InvariantCultureIgnoreCase))).ToList();
        }

        private List<long> GetFilePropertyIdsByConfigNamings(List<PublishingModuleConfiguration> configs)
        {
            HashSet<long> proertyIds = new HashSet<long>();
            configs?.ForEach(pmc =>
            {
                // Property ids used by the naming of all configurations are collected once each,
                // so a property shared by several namings is loaded once.
                pmc.PublishingFileNameSettings?.FilePropertyIds?.ForEach(i =>
                    {
                        proertyIds.Add(i);
                    });
            });

            return proertyIds.ToList();
        }

        private List<long> GetItemPropertyIdsByConfigNamings(List<PublishingModuleConfiguration> configs)
        {
            HashSet<long> proertyIds = new HashSet<long>();
            configs?.ForEach(pmc =>
            {
                pmc.PublishingFileNameSettings?.ItemPropertyIds?.ForEach(i =>
                {
                    proertyIds.Add(i);
                });
            });

            return proertyIds.ToList();
        }

        private List<PropInst> GetFilesPropInsts(List<long> propertyIds, HashSet<long> entityIterationIds, Enums.EntityClassIds entityClassId)
        {
            // Any null or empty input returns an empty list without calling Vault.
            if ((propertyIds == null) || (entityIterationIds == null) || (!propertyIds.Any()) || (!entityIterationIds.Any()))
            {
                return new List<PropInst>();
            }

            // One PropertyService.GetProperties call loads every requested property for every
            // iteration; a null result becomes an empty list.
            return
                VPCCore.Connection.WebServiceManager.PropertyService.GetProperties(
                    entityClassId.ToVaultEntityClassId(),
                    entityIterationIds.ToArray(),
                    propertyIds.ToArray())?.ToList() ?? new List<PropInst>();
        }

        /// <summary>
        /// Gets the publishing requests by publishing module for service get files.
        /// </summary>
        /// <param name="pe">The publishing entity.</param>
        /// <param name="ei">The entity item.</param>
        /// <param name="configs">The configurations.</param>
        /// <param name="folder">The folder.</param>
        /// <param name="filePropInsts">The file property insts.</param>
        /// <param name="itemPropInsts">The item property insts.</param>
        /// <returns>Returns a list of publishing requests</returns>
        private List<PublishingRequest> GetPublishingRequestsByPublishingModuleForPackAndGo(PublishingEntity pe, EntityItem ei, List<PublishingModuleConfiguration> configs, EntityItem folder, List<PropInst> filePropInsts, List<PropInst> itemPropInsts)
        {
            List<PublishingRequest> retPublishingRequests = new List<PublishingRequest>();

            // Specific solution for Eplan. Forming additional entities for processing.
            if (pe.PublishModuleType == Enums.PublishModuleTypes.Eplan &&
                ei.SourceVdfEntity.EntityClass.Id == Enums.EntityClassIds.File.ToVaultEntityClassId() &&
                Path.GetExtension(ei.Name).Equals(Enums.EplanPublishingFiles.Zw1.GetFileExtension(), StringComparison.InvariantCultureIgnoreCase))
            {
                // Same Eplan expansion as GetPublishingRequestsByPublishingModule, carrying the
                // preloaded folder and property values along.
                foreach (EntityItem eplanZip in VPCCore.FileServices.GetEplanFileEntitySourceEntityAndExtension(ei, Enums.EplanPublishingFiles.Zip.GetFileExtension(), '_'))
                {
                    retPublishingRequests.AddRange(GetPublishingRequestsForPackAndGo(pe, eplanZip, configs, folder, filePropInsts, itemPropInsts));
                }
                foreach (EntityItem eplanPdf in VPCCore.FileServices.GetEplanFileEntitySourceEntityAndExtension(ei, Enums.EplanPublishingFiles.Pdf.GetFileExtension(), '_'))
                {
                    retPublishingRequests.AddRange(GetPublishingRequestsForPackAndGo(pe, eplanPdf, configs, folder, filePropInsts, itemPropInsts));
                }
            }
            else
            {
                retPublishingRequests = GetPublishingRequestsForPackAndGo(pe, ei, configs, folder, filePropInsts, itemPropInsts);
            }

            return retPublishingRequests;
        }

        /// <summary>
        /// Gets the publishing requests for service get files.
        /// </summary>
        /// <param name="pe">The publishing entity.</param>
        /// <param name="ei">The entity item.</param>
        /// <param name="configs">The publisher config.</param>
        /// <param name="folder">The folder.</param>
        /// <param name="filePropInsts">The file property insts.</param>
        /// <param name="itemPropInsts">The item property insts.</param>
        /// <returns>Returns a list of publishing requests</returns>
        /// <exception cref="Exception">Unable to retrieve files for publication from the entity.</exception>
        private List<PublishingRequest> GetPublishingRequestsForPackAndGo(PublishingEntity pe, EntityItem ei, List<PublishingModuleConfiguration> configs, EntityItem folder, List<PropInst> filePropInsts, List<PropInst> itemPropInsts)
        {
            List<PublishingRequest> retPublishingRequests = new List<PublishingRequest>();

            try
            {
                if ((pe == null) || (ei == null))
                {
                    return retPublishingRequests;
                }

                // Only configurations of the entity's module are used, so each entity gets
                // requests from its own module alone.
                foreach (var pmc in configs.Where(c => c.PublishModuleType.Equals(pe.PublishModuleType)))
                {
                    if (!pmc.Enable)
                    {
                        continue;
                    }

                    if (pe.PublishModuleType == Enums.PublishModuleTypes.Eplan &&
                                           ei.ItemFileLink != (pmc.BaseSpecificConfig as EplanSpecificConfiguration).FileLinkToItem)
                    {
                        continue;
                    }

                    // Module fitness is tested again on the processed entity, which for Eplan is
                    // the zip or pdf file rather than the .zw1.
                    if (!IsEntityPublishableByModule(pmc.PublishModuleType, ei))
                    {
                        continue;
                    }

                    PublishingRequest pr = new PublishingRequest()
                    {
                        SourceEntityItem = pe.SourceEntity,
                        PublishingSettingConfig = pmc
                    };

                    if (pe.PublishModuleType == Enums.PublishModuleTypes.PublishingVisualization)
                    {
                        pr.PublishingEntityItem = VPCCore.FileServices.GetVisualization(ei);

                        //The publishing operation requests the visualization file.
                        var extension = GetRightExtension(pmc, pr);
                        (pr.PublishingSettingConfig as PublishingVisualizationConfiguration).SetVisualizationExtensions = extension;
                    }
                    else
                    {
                        pr.PublishingEntityItem = ei;
                    }

                    // Failing requests are not returned at all here, unlike GetPublishingRequests;
                    // the callers' own filter therefore sees only passing ones.
                    pr.IsEntityPublishableByPublishingConditions = IsEntityPublishable(pr, ei);
                    #region Preparing publishing data

                    if (pr.IsEntityPublishableByPublishingConditions)
                    {
                        // Folder and preloaded property values are passed to the naming builder,
                        // and GetTargetsPerSheet may expand names per sheet.
                        var pfCollection = GetTargetsPerSheet(pr, VPCCore.NamingBuilder.GetPublishingFullFileNames(
                            pr.PublishingSettingConfig,
                            ei,
                            pe.SourceEntity,
                            pr.PublishingEntityItem,
                            folder,
                            filePropInsts,
                            itemPropInsts));

                        // Existence, temp names and SourceFullFileName are not set here; the batch
                        // callers set the publish status afterwards.
                        pfCollection.ForEach(
                            pf => { pf.PublishingSettingConfig = pr.PublishingSettingConfig; });

                        pr.TargetPublishingFiles.AddRange(pfCollection.ToArray());

                        retPublishingRequests.Add(pr);
                    }

                    #endregion Preparing publishing data
                }

                return retPublishingRequests;
            }
            catch (Exception e)
            {
                throw new Exception(string.Format(Properties.Resources.UnableToRetrieveFilesForPublicationFromEntity, GetType().Name, MethodBase.GetCurrentMethod().Name, pe?.SourceEntity?.EntityClassId.GetDescription(), e.Message));
            }
        }

        /// <summary>
        /// Gets the publishing entities of items for service get files.
        /// </summary>
        /// <param name="sourceEntities">The shared entities.</param>
        /// <param name="publisherConfigNames">Publishing configuration name</param>
        private List<PublishingEntity> GetPublishingEntitiesByItemVdfEntityForPackAndGo(List<EntityItem> sourceEntities, List<string> publisherConfigNames)
        {
            var retValue = new List<PublishingEntity>();

            // Getting entity module configs
            var moduleConfigs = GetEnabledConfigurationsByEntityClassId(Enums.EntityClassIds.Item, publisherConfigNames);

            if (!moduleConfigs.Any())
            {
                return retValue;
            }

            // Every linked and attached file of all source items is read in two batched calls,
            // before any filtering by module.
            var files = GetAssociatedFilesByPublishModules(sourceEntities, moduleConfigs);

            // Files that no configuration accepts are removed, and the rest sorted by name, which
            // orders the entities and requests built from them.
            var publishableFiles = GetAssociatedFilesByPublishableConfigs(files, moduleConfigs).OrderBy(f => f.Name).ToList();

            //1. Initialize base publishing entities
            var publishingEntities =
                GetBasePublishingEntitiesForItem(sourceEntities, publishableFiles,
                    moduleConfigs);

            // Prepare source data for reading and getting domain dependent property values
            var hashSourceIterationIds = GetIterationIdsByEntityItems(sourceEntities);

            // Get domain dependent properties identifiers
            var sourcePropertyIds = GetItemPropertyIdsByConfigNamings(moduleConfigs);

            // Load domain dependent property values
            var sourcePropInsts = GetFilesPropInsts(sourcePropertyIds, hashSourceIterationIds,
                Enums.EntityClassIds.Item);

            // Get all identifiers for file entities
            var hashFileIterationIds = GetIterationIdsByEntityItems(publishableFiles);

            // Get domain dependent properties identifiers
            var filePropertyIds = GetFilePropertyIdsByConfigNamings(moduleConfigs);

            // Load domain dependent property values
            var filePropInsts = GetFilesPropInsts(filePropertyIds, hashFileIterationIds,
                Enums.EntityClassIds.File);

            // Get parent folders to file
            var folders = VPCCore.FolderServices.GetFoldersByFileEntities(publishableFiles);

            // 3. We define a publishable configuration for the entity
            foreach (PublishingEntity pe in publishingEntities)
            {
                // Getting entities for the module
                var entitiesForModule = publishableFiles.Where(f => f.SourceVdfEntity.EntityIterationId.Equals(pe.SourceEntity.IterationId)).ToList();
                foreach (var e in entitiesForModule)
                {
                    // Folders are keyed by file iteration id; a file missing from the lookup
                    // throws KeyNotFoundException.
                    var folder = folders[e.IterationId];
                    // File names may use both the files' property values and the source items'
                    // property values.
                    GetPublishingRequestsByPublishingModuleForPackAndGo(pe, e, moduleConfigs, folder, filePropInsts, sourcePropInsts).ForEach(pr =>
                    {
                        if (pr.IsEntityPublishableByPublishingConditions)
                        {
                            pe.PublishingRequests.Add(pr);
                        }
                    });
                }

                retValue.Add(pe);
            }

            return retValue;
        }

        private List<EntityItem> GetAssociatedFilesByPublishableConfigs(List<EntityItem> files, List<PublishingModuleConfiguration> configs)
        {
            // A file is kept when at least one configuration allows its link type and its module
            // fits it. Duplicates are judged by file iteration, link type and source item
            // together, so a file linked to two items is kept twice.
            var publishableFiles = new List<EntityItem>();
            foreach (EntityItem file in files)
            {
                foreach (var config in configs)
                {
                    if (!IsEntityHasCorrectItemFileLinkByConfig(config.PublishModuleType, file))
                    {
                        continue;
                    }

                    if (!IsEntityPublishableByModule(config.PublishModuleType, file))
                    {
                        continue;
                    }

                    //Check exclusion of duplicates
                    if (!publishableFiles.Exists(f => f.IterationId.Equals(file.IterationId) && f.ItemFileLink.Equals(file.ItemFileLink) && f.SourceVdfEntity.EntityIterationId.Equals(file.SourceVdfEntity.EntityIterationId)))
                    {
                        publishableFiles.Add(file);
                    }
                }
            }

            return publishableFiles;
        }

        private bool IsEntityHasCorrectItemFileLinkByConfig(Enums.PublishModuleTypes publishModuleType, EntityItem sourceEntity)
        {
            Autodesk.Connectivity.WebServices.ItemFileLnkTypOpt allowedLinkTypes = GetItemFileLinkTypOption(publishModuleType);
            // The file's link must lie inside the allowed set. Example: a Secondary link under
            // InventorPdf (allowed Secondary) passes; a Primary link fails because Primary &
            // Secondary is zero. GetItemFileLinkTypOption throws for NA and modules without a
            // case, such as Inventor3dPdf.
            return (allowedLinkTypes & Extensions.ToItemFileLnkTypOpt(sourceEntity.ItemFileLink)) == Extensions.ToItemFileLnkTypOpt(sourceEntity.ItemFileLink);
        }

        private List<EntityItem> GetAssociatedFilesByPublishableConfigs2(List<EntityItem> files, List<PublishingModuleConfiguration> publishableConfigs)
        {
            var fileIdsHash = new HashSet<long>();
            var retList = new List<EntityItem>();
            foreach (EntityItem file in files)
            {
                // Keeps files that fit any configuration's module, with no link-type test, one per
                // file iteration id.
                if (!publishableConfigs.Exists(config =>
                        IsEntityPublishableByModule(config.PublishModuleType, file)))
                {
                    continue;
                }

                if (fileIdsHash.Add(file.IterationId))
                {
                    retList.Add(file);
                }
            }

            return retList;
        }

        public List<EntityItem> GetAssociatedFilesByPublishModules(List<EntityItem> sourceEntities, List<PublishingModuleConfiguration> configs)
        {
            List<EntityItem> retEntities = new List<EntityItem>();

            // All four link kinds are read; narrowing by module happens afterwards.
            Autodesk.Connectivity.WebServices.ItemFileLnkTypOpt itemFileLinkType = GetBaseItemFileTypOpts;

            retEntities.AddRange(VPCCore.ItemServices.GetItemFileAssociations(sourceEntities, itemFileLinkType));
            retEntities.AddRange(VPCCore.ItemServices.GetItemAttachments(sourceEntities));

            return retEntities;
        }

        private Autodesk.Connectivity.WebServices.ItemFileLnkTypOpt GetItemFileLinkTypOption(Enums.PublishModuleTypes publishModuleType)
        {
            // Same table as GetAssociatedFilesByPublishModule, returned as a flag set; change both
            // together.
            switch (publishModuleType)
            {
                case Enums.PublishModuleTypes.AutoCadDwg:
                case Enums.PublishModuleTypes.AutoCadPdf:
                case Enums.PublishModuleTypes.AutoCadRaster:

                    return ItemFileLnkTypOpt.Primary | ItemFileLnkTypOpt.PrimarySub;

                case Enums.PublishModuleTypes.InventorDrawingToAutoCad:
                case Enums.PublishModuleTypes.InventorPdf:

                    return ItemFileLnkTypOpt.Secondary;

                case Enums.PublishModuleTypes.InventorRaster:

                    return ItemFileLnkTypOpt.Primary | ItemFileLnkTypOpt.PrimarySub | ItemFileLnkTypOpt.Secondary;

                case Enums.PublishModuleTypes.InventorDxf:
                case Enums.PublishModuleTypes.InventorSat:
                case Enums.PublishModuleTypes.InventorStep:
                case Enums.PublishModuleTypes.InventorGeo:
                case Enums.PublishModuleTypes.InventorStl:
                case Enums.PublishModuleTypes.InventorJt:
                case Enums.PublishModuleTypes.InventorBom:

                    return ItemFileLnkTypOpt.Primary | ItemFileLnkTypOpt.PrimarySub | ItemFileLnkTypOpt.SecondarySub;

                case Enums.PublishModuleTypes.OfficePdf:

                    return ItemFileLnkTypOpt.Primary | ItemFileLnkTypOpt.PrimarySub;

                case Enums.PublishModuleTypes.Eplan:

                    return ItemFileLnkTypOpt.Primary | ItemFileLnkTypOpt.PrimarySub;

                case Enums.PublishModuleTypes.CopyNativeFiles:

                    return ItemFileLnkTypOpt.Primary | ItemFileLnkTypOpt.PrimarySub | ItemFileLnkTypOpt.Secondary | ItemFileLnkTypOpt.SecondarySub;

                case Enums.PublishModuleTypes.UpdateVisualization:
                case Enums.PublishModuleTypes.PublishingVisualization:

                    return ItemFileLnkTypOpt.Primary | ItemFileLnkTypOpt.PrimarySub | ItemFileLnkTypOpt.Secondary | ItemFileLnkTypOpt.SecondarySub;

                case Enums.PublishModuleTypes.PublishingThumbnail:

                    return ItemFileLnkTypOpt.Primary;

                case Enums.PublishModuleTypes.NA:
                default:
                    // NA and modules without a case, such as Inventor3dPdf, throw an
                    // ArgumentException that carries no message.
                    throw new ArgumentException();
            }
        }

        #endregion Section of creating data for publishing
    }
}
