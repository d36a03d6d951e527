/*
 * Turns selected Vault entities into job-queue submissions for publishing. Each entity item is
 * expanded into publishing entities and filtered, and each one with a job type and at least one
 * publishing request becomes a job item carrying a type, description, priority and named
 * parameters. Custom follow-up jobs come from each request's post-process settings, and
 * visualization jobs are chosen by file extension. CreateJob is where every job is submitted and
 * where queue errors are translated. Outcomes build up as text in ResultMessage, which some entry
 * points reset and others only append to, so callers should read it right after the call they care
 * about.
 */
using Autodesk.Connectivity.WebServices;
using Autodesk.Connectivity.WebServicesTools;
using Autodesk.DataManagement.Client.Framework.Library;
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Entities;
using EVBERA.VaultCommon.VaultPublisher;
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.Enums;
using EVBERA.VaultPublisherConfiguration.Properties;
using System.Collections.Generic;
using System;
using System.Linq;
using System.Security.Cryptography;
using System.IO;
using System.Reflection;
using System.Drawing.Imaging;
using System.Diagnostics;

namespace EVBERA.VaultPublisherConfiguration.Services
{
    /// <summary>
    /// JobServices: Class to manage the creation of the publishing jobs and get job parameters
    /// </summary>
    public class JobServices: BaseService
    {
        #region Public Methods & Properties

        public JobServices(PublisherConfigurationCore vpcCore)
            : base(vpcCore)
        { }

        /// <summary>
        /// CreatePublishingJobs
        /// - Get publishing job items
        /// - Create jobs
        /// - Save the result message
        /// </summary>
        /// <param name="eis"></param>
        public void CreatePublishingJobs(List<EntityItem> eis)
        {
            // Reset first so the message covers only this call. If CreateJob throws, the exception
            // leaves the ForEach. The remaining items are then not submitted, and ResultMessage
            // keeps only the lines for jobs added before the failure.
            ResultMessage = string.Empty;
            // Passing null for the configuration names means no name restriction. It also means
            // GetPublishingJobsByEntityItem skips the optional parameters (target file names,
            // config names, published ids).
            GetPublishingJobItems(eis, null).ForEach(ji =>
            {
                CreateJob(ji);
                ResultMessage += string.Format(Resources.EntityJobWasSuccessfulAdded, ji.PublishEntity.SourceEntity, ji.JobType);
            });
            // Only an empty or whitespace message triggers this. That happens when no job item was
            // produced, because each submitted job appends a formatted line.
            if (string.IsNullOrWhiteSpace(ResultMessage))
                ResultMessage = Resources.ItWasNotPossibleToAddAJobByConfigurationForSelectedEntities;
        }

        /// <summary>
        /// Get publishing job items from the selected Entities
        /// - Get PublishingEntity list by each vdf entity
        /// - Create a new publishing parent job
        /// - Create a new job item base on PublishingEntity
        /// - Create the job params
        /// - Include the job params identified in publishing entity (PublishFileIds, EntityClassId ...)
        /// </summary>
        /// <param name="eis">Selected items</param>
        /// <param name="publisherConfigNames">Publisher configuration names to restrict the publications</param>
        /// <returns>Job item list to create</returns>
        public List<PublisherJobItem> GetPublishingJobItems(List<EntityItem> eis, List<string> publisherConfigNames)
        {
            // The result is flattened in input order: all job items of the first entity item, then
            // those of the second, and so on.
            List<PublisherJobItem> retval = new List<PublisherJobItem>();
            eis.ForEach(ei =>
            {
                retval.AddRange(GetPublishingJobsByEntityItem(ei, publisherConfigNames));
            });
            return retval;
        }
        private List<PublisherJobItem> GetPublishingJobsByEntityItem(EntityItem ei, List<string> publisherConfigNames)
        {
            List<PublisherJobItem> retval = new List<PublisherJobItem>();
            // The configuration names are handed through so the publishing entity services can
            // narrow the publications. A null or empty result short-circuits to an empty list
            // below.
            List<PublishingEntity> pes = VPCCore.PublishingEntityServices.GetPublishingEntitiesByVdfEntity(ei, null, publisherConfigNames);
            if (pes != null && pes.Any())
            {
                // Noncompliant publications are removed before any job is built. Only the filtered
                // list is turned into job items.
                pes = VPCCore.PublishingEntityServices.ExcludeNoncompliantPublications(pes, false);
                pes.ForEach(pe =>
                {
                    //- Create a new job item base on PublishingEntity
                    if (pe.JobType.Equals(Enums.PublishingJobTypes.NA) == false)
                    {
                        // A publishing entity with no requests yields no job. This also guarantees
                        // that the First() calls in GetPublishingEntityIdJobParam and
                        // GetPublishingEntityClassIdJobParam see a non-empty list on this path.
                        if (pe.PublishingRequests != null && pe.PublishingRequests.Count > 0)
                        {
                            //- Create the job item
                            PublisherJobItem ji = new PublisherJobItem
                            {
                                JobType = pe.JobType.JobTypeToString(),
                                Description = string.Format("{0}: {1} '{2}'. {3} {4}", pe.JobType.JobTypeToString(), ei.EntityClassId.GetDescription().ToUpper(), ei, Resources.RequestedBy, VPCCore.Connection.UserName),
                                Priority = GetPriorityByPublishingJobType(pe.JobType),
                                PublishEntity = pe
                            };

                            //- Msnsatory job params: EntityClassId, EntityId, PublishingEntityClassId, and PublishingEntityId
                            ji.JobParams.Add(GetEntityClassIdJobParam(pe.SourceEntity.VdfEntity, PublishersKeyWords.EntityClassId));
                            // The id sent is the entity's iteration id (the specific version), not
                            // a master id.
                            ji.JobParams.Add(GetEntityIdJobParam(pe.SourceEntity.VdfEntity, PublishersKeyWords.EntityId));
                            // Both publishing-entity parameters read only the first publishing
                            // request, so later requests do not influence these two values.
                            ji.JobParams.Add(GetPublishingEntityIdJobParam(pe));
                            ji.JobParams.Add(GetPublishingEntityClassIdJobParam(pe));

                            //- Optional params: ConfigNames, PublishedEntityIds, ExpectedPublishedFileName
                            if (publisherConfigNames != null && publisherConfigNames.Any())
                            {
                                // The target-name and published-id parameters walk the same
                                // request and target-file loops, so their i-th pipe-separated
                                // entries describe the same target file. The thumbnail parameter
                                // stays aligned only when every request carries a thumbnail
                                // configuration.
                                ji.JobParams.Add(GetTargetsFileNamesJobParam(pe, PublishersKeyWords.PromisedFullFileNames));
                                ji.JobParams.Add(GetConfigNamesJobParam(pe));
                                ji.JobParams.Add(GetPublishedIdsJobParam(pe));
                                // This parameter is added only for thumbnail publications and only
                                // inside the config-restricted branch, so unrestricted calls never
                                // send it.
                                if (pe.PublishModuleType == PublishModuleTypes.PublishingThumbnail)
                                    ji.JobParams.Add(GetUseIconWhenThumbVoidJoParam(pe));
                            }

                            retval.Add(ji);
                        }
                    }
                });
            }            
            return retval;
        }
        /// <summary>
        /// Maps a publishing module to its job type. Any module not listed falls through to NA, the
        /// same value GetPublishingJobsByEntityItem treats as "no job".
        /// </summary>
        internal PublishingJobTypes GetPublishingJobTypeByPublishingModule(PublishModuleTypes publishModule)
        {
            PublishingJobTypes retval = PublishingJobTypes.NA;
            switch (publishModule)
            {
                case PublishModuleTypes.AutoCadDwg: retval = PublishingJobTypes.AutoCadDwgPublishJob; break;
                case PublishModuleTypes.AutoCadPdf: retval = PublishingJobTypes.AutoCadPdfPublishJob; break;
                case PublishModuleTypes.AutoCadRaster: retval = PublishingJobTypes.AutoCadRasterPublishJob; break;
                case PublishModuleTypes.InventorDrawingToAutoCad: retval = PublishingJobTypes.InventorDrawingToAutoCadPublishPublishJob; break;
                case PublishModuleTypes.InventorDxf: retval = PublishingJobTypes.InventorDxfPublishJob; break;
                case PublishModuleTypes.InventorPdf: retval = PublishingJobTypes.InventorPdfPublishJob; break;
                case PublishModuleTypes.InventorRaster: retval = PublishingJobTypes.InventorRasterJob; break;
                case PublishModuleTypes.InventorSat: retval = PublishingJobTypes.InventorSatPublishJob; break;
                case PublishModuleTypes.InventorStep: retval = PublishingJobTypes.InventorStepPublishJob; break;
                case PublishModuleTypes.InventorGeo: retval = PublishingJobTypes.InventorGeoPublishJob; break;
                case PublishModuleTypes.InventorStl: retval = PublishingJobTypes.InventorStlPublishJob; break;
                case PublishModuleTypes.InventorJt: retval = PublishingJobTypes.InventorJtPublishJob; break;
                case PublishModuleTypes.InventorBom: retval = PublishingJobTypes.InventorBomPublishJob; break;
                case PublishModuleTypes.Inventor3dPdf: retval = PublishingJobTypes.Inventor3dPdfPublishJob; break;
                case PublishModuleTypes.OfficePdf: retval = PublishingJobTypes.OfficePdfPublishJob; break;
                case PublishModuleTypes.Eplan: retval = PublishingJobTypes.PublishEplanJob; break;
                case PublishModuleTypes.CopyNativeFiles: retval = PublishingJobTypes.CopyNativeFilesJob; break;
                case PublishModuleTypes.UpdateVisualization: retval = PublishingJobTypes.UpdateVisualization; break;
                case PublishModuleTypes.PublishingThumbnail: retval = PublishingJobTypes.PublishThumbnailJob; break;
                case PublishModuleTypes.PublishingVisualization: retval = PublishingJobTypes.PublishVisualizationJob; break;
                default: break;
            }
            return retval;
        }
        private int GetPriorityByPublishingJobType(PublishingJobTypes jobType)
        {
            // The default priority is 9. It is used when the job type string is blank or when no
            // configured job has the same type.
            int retval = 9;
            string itemJobType = jobType.JobTypeToString();
            if (string.IsNullOrWhiteSpace(itemJobType) == false)
            {
                // The match ignores case, and Find returns the first configured job that matches.
                // For example, if the configured jobs hold a matching type with Priority 5, the
                // result is 5; if none matches, it is 9.
                PublisherJobItem existingJI = VPCCore.Config.PublishersJobsConfig.Jobs.Find(j => j.JobType.Equals(itemJobType, StringComparison.OrdinalIgnoreCase));
                if (existingJI != null)
                    retval = existingJI.Priority;
            }            
            return retval;
        }
        public JobParam GetEntityClassIdJobParam(Autodesk.DataManagement.Client.Framework.Vault.Currency.Entities.IEntity vdfEntity, string jobParamName)
        {
            try
            {
                // Any exception, such as one from a null entity, is replaced by a new exception
                // built from the resource format with class, method and parameter name plus the
                // original message. The original exception is not attached as the inner exception.
                return new JobParam { Name = jobParamName, Val = vdfEntity.EntityClass.Id };
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.ErrorObtainJobParameter, GetType().Name, MethodInfo.GetCurrentMethod().Name, jobParamName,ex.Message));
            }
        }
        public JobParam GetEntityIdJobParam(Autodesk.DataManagement.Client.Framework.Vault.Currency.Entities.IEntity vdfEntity, string jobParamName)
        {
            try
            {
                // Sends the iteration id as text. For example, an iteration id of 1234 becomes Val
                // "1234".
                return new JobParam { Name = jobParamName, Val = vdfEntity.EntityIterationId.ToString() };
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.ErrorObtainJobParameter, GetType().Name, MethodInfo.GetCurrentMethod().Name, jobParamName, ex.Message));
            }
        }
        public JobParam GetPublishingEntityIdJobParam(PublishingEntity pe)
        {
            try
            {
                // Falls back to -1 when the request list is null or the first request has no
                // publishing entity item. An empty list makes First() throw, which is rewrapped
                // below.
                long longVal = (pe.PublishingRequests != null && pe.PublishingRequests.First().PublishingEntityItem != null) ? pe.PublishingRequests.First().PublishingEntityItem.VdfEntity.EntityIterationId : -1;
                return new JobParam { Name = PublishersKeyWords.PublishingEntityId, Val = longVal.ToString() };
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.ErrorObtainJobParameter, GetType().Name, MethodInfo.GetCurrentMethod().Name, PublishersKeyWords.PublishingEntityId, ex.Message));
            }
        }
        public JobParam GetPublishingEntityClassIdJobParam(PublishingEntity pe)
        {
            try
            {
                // Falls back to the name of EntityClassIds.NA under the same conditions that give
                // -1 for the publishing entity id.
                string vdfEntityClassId = (pe.PublishingRequests != null && pe.PublishingRequests.First().PublishingEntityItem != null) ? pe.PublishingRequests?.First().PublishingEntityItem.VdfEntity.EntityClass.Id : EntityClassIds.NA.ToString();
                return new JobParam { Name = PublishersKeyWords.PublishingEntityClassId, Val = vdfEntityClassId };
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.ErrorObtainJobParameter, GetType().Name, MethodInfo.GetCurrentMethod().Name, PublishersKeyWords.PublishingEntityClassId, ex.Message));
            }
        }
        public JobParam GetConfigNamesJobParam(PublishingEntity pe)
        {
            try
            {
                List<string> configNames = new List<string>();
                // One display name is collected per request, in request order, and duplicates are
                // kept. A null entity or a null request list gives an empty list instead of an
                // exception.
                pe?.PublishingRequests?.ForEach(pr => { configNames.Add(pr.PublishingSettingConfig.DisplayName); });
                // The names are joined through Common.ListToSeparatedString with "|" as the
                // separator. The job reading this parameter has to split on the same character.
                var strVal = Common.ListToSeparatedString(configNames, "|");
                return new JobParam { Name = PublishersKeyWords.ConfigNames, Val = strVal };
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.ErrorObtainJobParameter, GetType().Name, MethodInfo.GetCurrentMethod().Name, PublishersKeyWords.ConfigNames,ex.Message));
            }
        }
        public JobParam GetTargetsFileNamesJobParam(PublishingEntity pe, string jobParamName)
        {
            try
            {
                List<string> publishedFileIds = new List<string>();
                pe?.PublishingRequests?.ForEach(pr =>
                {
                    // Collects one full file name per target file, flattened across all requests.
                    // A request with a null target list contributes nothing.
                    pr.TargetPublishingFiles?.ForEach(pf => { publishedFileIds.Add(pf.FullFileName); });
                });
                var strVal = Common.ListToSeparatedString(publishedFileIds, "|");
                return new JobParam { Name = jobParamName, Val = strVal };
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.ErrorObtainJobParameter, GetType().Name, MethodInfo.GetCurrentMethod().Name, jobParamName, ex.Message));
            }
        }
        public JobParam GetPublishedIdsJobParam(PublishingEntity pe)
        {
            try
            {
                List<string> publishedFileIds = new List<string>();
                pe?.PublishingRequests?.ForEach(pr =>
                {
                    pr.TargetPublishingFiles?.ForEach( pf => {
                        // A target file that is not yet published, or has no published file
                        // object, contributes -1. The list therefore keeps one entry per target
                        // file, in the same order as the target file names parameter.
                        long longVal = (pf.IsFilePublished && pf.PublishedFile != null) ? pf.PublishedFile.VdfEntity.EntityIterationId : -1;
                        publishedFileIds.Add(longVal.ToString());
                    });
                });
                var strVal = Common.ListToSeparatedString(publishedFileIds, "|");
                return new JobParam { Name = PublishersKeyWords.PublishedEntityIds, Val = strVal };
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.ErrorObtainJobParameter, GetType().Name, MethodInfo.GetCurrentMethod().Name, PublishersKeyWords.PublishedEntityIds, ex.Message));
            }
        }
        private JobParam GetUseIconWhenThumbVoidJoParam(PublishingEntity pe)
        {
            try
            {
                List<string> writeIconWhenThumbnailNotAvailableValues = new List<string>();
                pe?.PublishingRequests?.ForEach(pr =>
                {
                    pr.TargetPublishingFiles?.ForEach(pf => {
                        // The cast depends only on the request but runs once per target file. A
                        // thumbnail request with two target files whose setting is true adds
                        // "True" twice. Requests with another configuration type add nothing.
                        var thumbSpecifValues = pr.PublishingSettingConfig.BaseSpecificConfig as ThumbnailSpecificConfiguration;
                        if (thumbSpecifValues != null)
                            writeIconWhenThumbnailNotAvailableValues.Add(thumbSpecifValues.WriteIconWhenThumbnailNotAvailable.ToString());
                    });
                });
                var strVals = Common.ListToSeparatedString(writeIconWhenThumbnailNotAvailableValues, "|");
                return new JobParam { Name = EVBERA.VaultCommon.VaultPublisher.PublishersKeyWords.UseIconWhenThumbVoid, Val = strVals };
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.ErrorObtainJobParameter, GetType().Name, MethodInfo.GetCurrentMethod().Name, EVBERA.VaultCommon.VaultPublisher.PublishersKeyWords.UseIconWhenThumbVoid, ex.Message));
            }
        }
        /// <summary>
        /// Works as an upsert on the job's parameter collection. An existing key has its value
        /// replaced, and a new key is added. A null jobParam or a missing Job ends up in the
        /// rethrown error, which then shows an empty parameter name when jobParam is null.
        /// </summary>
        public void UpdateJobParameter(ref PublishingEntity publishingEntity, JobParam jobParam)
        {
            try
            {
                if (publishingEntity.Job.Params.Keys.Contains(jobParam.Name))
                    publishingEntity.Job.Params[jobParam.Name] = jobParam.Val;
                else
                    publishingEntity.Job.Params.Add(jobParam.Name, jobParam.Val);

            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.ErrorUpdatingJobParameters, GetType().Name, MethodInfo.GetCurrentMethod().Name, (jobParam != null) ? jobParam.Name : string.Empty, ex.Message));
            }
        }
        public void CreateCustomJobs(PublishingEntity pe)
        {
            // The duplicate check below covers only items built in this call. Jobs created by
            // earlier calls are not consulted.
            var jobItems = new List<PublisherJobItem>();
            // A null publishing entity returns at once, without touching ResultMessage.
            if (pe == null) return;
            pe.PublishingRequests?.ForEach(pr =>
            {
                // Every enabled custom job of every request's post-process settings becomes a
                // candidate item. Disabled entries are skipped without any message.
                pr.PublishingSettingConfig.CustomProcessesSettings.PostProcess.CustomJobs.ForEach(tj => 
                {
                    if (tj.Enable)
                    {
                        var newItem = new PublisherJobItem
                        {
                            Description = string.Format("{0}: {1} '{2}'. {3} {4}", tj.Name, pe.SourceEntity.EntityClassId.GetDescription().ToUpper(), pe.SourceEntity, Resources.JobWasCreatedIn, PublisherConfigurationCore.AppNameStatic),
                            JobParams = GetCustomJobParams(tj, pr),
                            JobType = tj.Name.Trim(),
                            Priority = tj.Priority,
                            PublishEntity = pe
                        };
                        //Avoid to create duplicate jobs for the same entity and statefull job
                        if (!jobItems.Exists(j => j.GetHashCode().Equals(newItem.GetHashCode())))
                            jobItems.Add(newItem);
                    }
                });
            });

            // Unlike CreatePublishingJobs, ResultMessage is not reset here, so these lines are
            // appended to whatever an earlier call left. A CreateJob failure stops the remaining
            // custom jobs and propagates to the caller.
            jobItems.ForEach(ji =>
            {
                CreateJob(ji);
                ResultMessage += string.Format(Resources.EntityJobWasSuccessfulAdded, ji.PublishEntity.SourceEntity, ji.JobType);
            });
        }
        /// <summary>
        /// Builds one parameter for each internal parameter name, starting with an empty value and
        /// filling it by name matching. Names that match no branch keep an empty string. The custom
        /// job's own parameters are appended after all internal ones.
        /// </summary>
        private List<Autodesk.Connectivity.WebServices.JobParam> GetCustomJobParams(TrainJobItem tj, PublishingRequest pr)
        {
            List<JobParam> retval = new List<JobParam>();
            PublishersKeyWords.GetCustomJobInternalParameters().ForEach(tp => 
            {
                JobParam jp = new JobParam { Name = tp.Name.Trim(), Val = string.Empty };
                // The Source variants and the plain variants receive the same values from the
                // request's source entity item, so jobs can read either name.
                if (tp.Name.Equals(PublishersKeyWords.SourceEntityClassId))
                    jp.Val = pr.SourceEntityItem.EntityClassId.ToVaultEntityClassId();

                if (tp.Name.Equals(PublishersKeyWords.EntityClassId))
                    jp.Val = pr.SourceEntityItem.EntityClassId.ToVaultEntityClassId();

                if (tp.Name.Equals(PublishersKeyWords.SourceEntityId))
                    jp.Val = pr.SourceEntityItem.VdfEntity.EntityIterationId.ToString();

                if (tp.Name.Equals(PublishersKeyWords.EntityId))
                    jp.Val = pr.SourceEntityItem.VdfEntity.EntityIterationId.ToString();

                // The publishing-entity pair comes from the request's publishing entity item, not
                // from the source.
                if (tp.Name.Equals(PublishersKeyWords.PublishingEntityClassId))
                    jp.Val = pr.PublishingEntityItem.EntityClassId.ToVaultEntityClassId();

                if (tp.Name.Equals(PublishersKeyWords.PublishingEntityId))
                    jp.Val = pr.PublishingEntityItem.VdfEntity.EntityIterationId.ToString();

                if (tp.Name.Equals(PublishersKeyWords.PublishedFullFileNames))
                {
                    // Each name is appended with a trailing "|" and the last one is trimmed off.
                    // Names a and b become "a|b|", which trims to "a|b". With no target files the
                    // value stays empty.
                    pr.TargetPublishingFiles?.ForEach(pf => { jp.Val += string.Format("{0}|", pf.FullFileName); });
                    jp.Val = jp.Val.TrimEnd(new char[] { '|' });
                }

                //TargetIsVaultEntity
                if (pr.PublishingSettingConfig.TargetPublicationConfig.PublishingTargetType == PublishingTargetTypes.PublishingIntoVault)
                {
                    // The literal "FILE" class id is set only when the publication goes into
                    // Vault. For other target types this parameter stays empty.
                    if (tp.Name.Equals(PublishersKeyWords.PublishedEntityClassId))
                       jp.Val = "FILE";
                    if (tp.Name.Equals(PublishersKeyWords.PublishedEntityIds))
                    {
                        // Ids come from the request's published files, not from its target files,
                        // and are joined with the same trailing-separator trim as the file names
                        // above.
                        pr.PublishedFiles?.ForEach(pf => { jp.Val += string.Format("{0}|", pf.PublishedFile.VdfEntity.EntityIterationId); });
                        jp.Val = jp.Val.TrimEnd(new char[] { '|' });
                    }

                    // When the custom job should continue with the published file, EntityId and
                    // PublishingEntityId become the first published file's id when at least one
                    // file was published. With no published files, both keep their values set above.
                    if (tj.ContinueWithTargetEntity)
                    {
                        if ((tp.Name.Equals(PublishersKeyWords.EntityId) || tp.Name.Equals(PublishersKeyWords.PublishingEntityId)) && pr.PublishedFiles?.Count > 0)
                            jp.Val = pr.PublishedFiles.First().PublishedFile.VdfEntity.EntityIterationId.ToString();
                    }
                }
                retval.Add(jp);
            });

            // The custom job's configured parameters are converted with ToAwsJobParams and
            // appended as given. Names repeated from the internal list are not merged.
            retval.AddRange(tj.Parameters.ToAwsJobParams());

            return retval;
        }
        public void CreateVisualizationsJob(PublishingEntity pe, EntityItem ei, List<PublisherJobItem> jobItems)
        {
            // The reset happens before the item is built, so the unsupported-extension note that
            // GetVisulizationJobType appends stays in ResultMessage.
            ResultMessage = string.Empty;
            List<PublisherJobItem> jis = GetVisualizationsJobItem(pe, ei, jobItems);
            jis.ForEach(ji =>
            {
                try
                {
                    // Submission failures are caught and logged at Verbose level only. One failing
                    // job does not stop the others, and nothing is rethrown to the caller.
                    CreateJob(ji);
                    VPCCore.VPLogger.Log(string.Format(Resources.EntityVisualizationJobWasSuccessfulAdded, ji.PublishEntity.SourceEntity, ji.JobType), TraceLevel.Verbose);
                }
                catch (Exception ex)
                {
                    VPCCore.VPLogger.Log(ex.Message, TraceLevel.Verbose);
                }
            });
        }
        private List<PublisherJobItem> GetVisualizationsJobItem(PublishingEntity pe, EntityItem ei, List<PublisherJobItem> jobItems)
        {
            List<PublisherJobItem> publisherJobItems = new List<PublisherJobItem>();
            // Nothing is built unless the entity can be published by the publishing entity's
            // module. In that case the result is an empty list.
            if (VPCCore.PublishingEntityServices.IsEntityPublishableByModule(pe.PublishModuleType, ei))
            {
                var visJobItem =
                    new PublisherJobItem
                    {
                        JobType = GetVisulizationJobType(ei)
                    };

                // An empty job type means the extension was unsupported, so no item is added and
                // only the note in ResultMessage remains.
                if (string.IsNullOrEmpty(visJobItem.JobType) == false)
                {
                    //Visualization Description = "DWF Create" to keep compatibility with DWF Manager (the event handler that manages the DWX creation job)
                    visJobItem.Description = string.Format("DWF Create: {0}", ei);
                    // The priority is looked up in the caller-supplied job list rather than in the
                    // central configuration.
                    visJobItem.Priority = GetPriorityByVisualizationJobType(visJobItem.JobType, jobItems);
                    visJobItem.PublishEntity = pe;
                    // EntityClassId and EntityId come from the publishing entity's source entity,
                    // while FileVersionId below comes from the passed entity item.
                    visJobItem.JobParams.Add(GetEntityClassIdJobParam(pe.SourceEntity.VdfEntity, PublishersKeyWords.EntityClassId));
                    visJobItem.JobParams.Add(GetEntityIdJobParam(pe.SourceEntity.VdfEntity, PublishersKeyWords.EntityId));
                    visJobItem.JobParams.Add(GetVisualizationJobParam(ei.VdfEntity));

                    publisherJobItems.Add(visJobItem);
                }
            }
            return publisherJobItems;
        }
        private int GetPriorityByVisualizationJobType(string jobType, List<PublisherJobItem> jobItems)
        {
            // The default priority is 130. A case-insensitive match in jobItems overrides it with
            // that job's Priority. For example, a listed job of the same type with Priority 20
            // gives 20.
            int retval = 130;
            if (jobItems.Any())
            {
                PublisherJobItem existingJI = jobItems.Find(j => j.JobType.Equals(jobType, StringComparison.OrdinalIgnoreCase));
                if (existingJI != null)
                    retval = existingJI.Priority;
            }
            return retval;
        }
        private string GetVisulizationJobType(EntityItem ei)
        {
            string retval = string.Empty;
            // The name is lowercased before the extension is taken, so "Part.IPT" matches ".ipt".
            // A name without an extension gives an empty string and falls to the default branch.
            switch (Path.GetExtension(ei.VdfEntity.EntityName.ToLower()))
            {
                case ".iam": retval = PublisherJobNames.IamToDwf; break;
                case ".ipt": retval = PublisherJobNames.IptToDwf; break;
                case ".idw": retval = PublisherJobNames.IdwToDwf; break;
                case ".dwg": retval = PublisherJobNames.DwgToDwf; break;
                case ".ipn": retval = PublisherJobNames.IpnToDwf; break;
                case ".rvt": retval = PublisherJobNames.RvtToDwf; break;
                case ".rfa": retval = PublisherJobNames.RfaToDwf; break;
                case ".rte": retval = PublisherJobNames.RteToDwf; break;
                default:
                    // The note is appended rather than assigned, so several unsupported entities
                    // leave several notes in ResultMessage.
                    ResultMessage += string.Format(Resources.NotSupportedDwfDwfx_VisualizationFileForEntity, ei.VdfEntity.EntityName);
                    break;
            }
            return retval;
        }
        private JobParam GetVisualizationJobParam(Autodesk.DataManagement.Client.Framework.Vault.Currency.Entities.IEntity vdfEntity)
        {
            return new JobParam { Name = PublishersKeyWords.FileVersionId, Val = vdfEntity.EntityIterationId.ToString() };
        }

        public void CreateJob(PublisherJobItem ji)
        {
            try
            {
                // The job is submitted with its type, description, parameter array and priority
                // exactly as built by the callers.
                VPCCore.Connection.WebServiceManager.JobService.AddJob(ji.JobType, ji.Description, ji.JobParams.ToArray(), ji.Priority);
            }
            catch (Exception ex)
            {
                // The service error code is read as a string, and only two codes get a dedicated
                // message.
                string exErrorCode = ExceptionParser.GetErrorCode(ex);
                string msg;
                switch (exErrorCode)
                {
                    // This code maps to the already-queued message, which includes the job's
                    // description.
                    case "237": msg = string.Format(Resources.JobIsAlreadyInTheQueueCheckProcessingStatus, ji.Description); break;
                    // This code yields the literal text "JobQueueDisabled", not a formatted
                    // resource string.
                    case "240": msg = "JobQueueDisabled"; break;
                    default: msg = string.Format(Resources.CreateJobError, GetType().Name, MethodBase.GetCurrentMethod().Name, ji.Description, ex.Message); break;
                }
                // Callers receive a new exception carrying only the message. The original
                // exception and its error code are not attached.
                throw new Exception(msg);
            }
        }

        /// <summary>
        /// Shared by every method in this class. It is reset only by CreatePublishingJobs and
        /// CreateVisualizationsJob; other paths only append to it.
        /// </summary>
        public string ResultMessage { get; set; }

        #endregion
    }
}
