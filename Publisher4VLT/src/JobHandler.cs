using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using Autodesk.Connectivity.JobProcessor.Extensibility;
using EVBERA.AutoCadPublisher;
using EVBERA.InventorPublisher;
using EVBERA.OfficePublisher;
using EVBERA.VaultPublisherConfiguration;
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.Enums;
using EVBERA.VaultPublisherConfiguration.Services;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using PendingReporter = EVBERA.VaultCommon.VaultPublisher.PendingReporter;
using VaultCommonKeyWords = EVBERA.VaultCommon.VaultPublisher.PublishersKeyWords;

namespace Publisher4VLT
{
    /// <summary>
    /// The Job Processor handler: publishes the entity of a publishing job with the module of its
    /// job type, delivers the outputs as the central configuration says and queues the follow-on
    /// jobs that the configuration names.
    /// </summary>
    public class JobHandler : IJobHandler
    {
        #region IJobHandler

        /// <summary>
        /// The publishing job types (PublisherJobNames).
        /// </summary>
        public bool CanProcess(string jobType)
        {
            return jobType != null && jobType.ToJobTypeEnum() != PublishingJobTypes.NA;
        }

        /// <summary>
        /// Runs the job; a failure is thrown with its reason, which the Job Processor records.
        /// </summary>
        public JobOutcome Execute(IJobProcessorServices context, IJob job)
        {
            List<PublishingEntity> pes;
            try
            {
                PublisherConfigurationCore vpcCore = new PublisherConfigurationCore(context.Connection, InitializationApplications.JobProcessor);
                vpcCore.Config = new CentralConfigurationMigrationService(vpcCore).Migrate(vpcCore.Config);
                FolderLibrary.ClearTemp();
                pes = GetPublishingEntities(vpcCore, job);
                if (!pes.Any())
                {
                    Console.WriteLine($"Nothing to publish: the configuration gives no '{job.JobType}' publication for this entity.");
                }
                foreach (PublishingEntity pe in pes)
                {
                    pe.Job = job;
                    foreach (PublishingRequest pr in pe.PublishingRequests)
                    {
                        Deliver(vpcCore, pe, pr, Publish(vpcCore, context, pe, pr));
                    }
                    vpcCore.JobServices.ResultMessage = string.Empty;
                    vpcCore.JobServices.CreateCustomJobs(pe);
                    Console.Write(vpcCore.JobServices.ResultMessage);
                }
            }
            catch (Exception ex)
            {
                string reason = $"{GetType().Name}/{MethodBase.GetCurrentMethod().Name}: {ex.Message}";
                try
                {
                    ReportPendingPublication(context, job, JobOutcome.Failure, reason, null);
                }
                catch (Exception reportEx)
                {
                    reason += " " + reportEx.Message;
                }
                throw new Exception(reason, ex);
            }
            finally
            {
                FolderLibrary.ClearTemp();
            }
            ReportPendingPublication(context, job, JobOutcome.Success, null, pes);
            return JobOutcome.Success;
        }

        public void OnJobProcessorStartup(IJobProcessorServices context)
        {
        }

        public void OnJobProcessorShutdown(IJobProcessorServices context)
        {
        }

        public void OnJobProcessorSleep(IJobProcessorServices context)
        {
        }

        public void OnJobProcessorWake(IJobProcessorServices context)
        {
        }

        #endregion

        #region Pipeline

        /// <summary>
        /// The publications of the job's entity that have the job's type, with the target file name
        /// of the job parameters applied.
        /// </summary>
        private static List<PublishingEntity> GetPublishingEntities(PublisherConfigurationCore vpcCore, IJob job)
        {
            PublishingEntityLibrary pel = vpcCore.PublishingEntityServices;
            pel.BaseConfigurationTests();
            Dictionary<string, string> jobParams = new Dictionary<string, string>(job.Params);
            EntityClassIds entityClassId = pel.GetEntityClassIdByParamName(jobParams, PublishersKeyWords.EntityClassId);
            pel.CheckEntityClassId(jobParams, PublishersKeyWords.EntityClassId, entityClassId);
            EntityItem ei = pel.GetEntityItemByJobParams(jobParams, PublishersKeyWords.EntityId, entityClassId);
            PublishingJobTypes jobType = job.JobType.ToJobTypeEnum();
            List<PublishingEntity> pes = (pel.GetPublishingEntitiesByVdfEntity(ei, pel.GetSourceEntityItemByJobParams(jobParams), pel.GetPublisherConfigNamesByJobParams(job)) ?? new List<PublishingEntity>())
                .Where(pe => pe.JobType == jobType).ToList();
            pel.PublishingRequestsByJobParameters(ref pes, job);
            return pes;
        }

        /// <summary>
        /// Downloads the source of a request and publishes it with the module's publisher; returns
        /// the files written.
        /// </summary>
        private static List<string> Publish(PublisherConfigurationCore vpcCore, IJobProcessorServices context, PublishingEntity pe, PublishingRequest pr)
        {
            if (vpcCore.PublishingEntityServices.IsInventorModule(pe.PublishModuleType))
            {
                vpcCore.FileServices.DownloadAllAssociationFiles(pr.PublishingEntityItem);
                vpcCore.FileServices.DownloadInventorProjectFile();
            }
            else
            {
                vpcCore.FileServices.DownloadFileEntity(pr.PublishingEntityItem, pr.SourceFullFileName);
            }
            switch (pe.PublishModuleType)
            {
                case PublishModuleTypes.CopyNativeFiles:
                case PublishModuleTypes.PublishingVisualization:
                    // The published file is the file in Vault (the native file, or its visualization).
                    pr.TempPublishingFullFileNames.ForEach(temp => vpcCore.FileServices.CopyFileToTargetDirectory(pr.SourceFullFileName, temp));
                    return pr.TempPublishingFullFileNames;
                case PublishModuleTypes.OfficePdf:
                    new PdfPublisher().Publishing(new PdfOptions(pr.SourceFullFileName, pr.TempPublishingFullFileNames, (pr.PublishingSettingConfig.BaseSpecificConfig as OfficePdfSpecificConfiguration)?.OnlyActiveSheets ?? false));
                    return pr.TempPublishingFullFileNames;
                case PublishModuleTypes.AutoCadPdf:
                case PublishModuleTypes.AutoCadDwg:
                case PublishModuleTypes.AutoCadRaster:
                    // 009 takes the route of the configured application (AutoCAD by COM, accoreconsole or the
                    // TrueView core console); it refuses raster.
                    AutoCadPublisherCore autoCadPublisher = new AutoCadPublisherCore(vpcCore, pe, vpcCore.VPLogger);
                    try
                    {
                        autoCadPublisher.Publishing(pr);
                    }
                    finally
                    {
                        // Behaviours: AutoCAD applications that the publication left open are closed after it.
                        if (pe.Config.Behaviours.KillAutoCadsPublicationApplications)
                        {
                            autoCadPublisher.ClosePublishingApplication();
                        }
                    }
                    return pr.TempPublishingFullFileNames;
                case PublishModuleTypes.InventorDrawingToAutoCad:
                case PublishModuleTypes.InventorDxf:
                case PublishModuleTypes.InventorPdf:
                case PublishModuleTypes.InventorRaster:
                case PublishModuleTypes.InventorSat:
                case PublishModuleTypes.InventorStep:
                case PublishModuleTypes.InventorStl:
                case PublishModuleTypes.InventorJt:
                case PublishModuleTypes.InventorBom:
                case PublishModuleTypes.InventorGeo:
                    // Inventor Server (the Job Processor's) or Inventor, as the module's configuration picks.
                    InventorPublisherCore inventorPublisher = new InventorPublisherCore(vpcCore, pe, vpcCore.VPLogger, context.InventorObject);
                    inventorPublisher.Publishing(pr);
                    return inventorPublisher.IsTempPublishingFullFileNameUpdated ? inventorPublisher.UpdatedTempPublishingFullFileNames : pr.TempPublishingFullFileNames;
                case PublishModuleTypes.PublishingThumbnail:
                    WriteThumbnail(vpcCore, pr);
                    return pr.TempPublishingFullFileNames;
                case PublishModuleTypes.UpdateVisualization:
                    // Vault's own visualization job of the file is queued at the module's priority; nothing is delivered here.
                    vpcCore.JobServices.CreateVisualizationsJob(pe, pr.PublishingEntityItem, ((UpdateVisualizationSpecificConfiguration)pr.PublishingSettingConfig.BaseSpecificConfig).VisualizationJobs);
                    Console.Write(vpcCore.JobServices.ResultMessage);
                    pr.TargetPublishingFiles.Clear();
                    return new List<string>();
                default:
                    throw new NotSupportedException($"No publisher for the module '{pe.PublishModuleType.GetDescription()}' is in this build.");
            }
        }

        /// <summary>
        /// Writes the file's Vault thumbnail (its Thumbnail property), or the icon of its file type when it has none
        /// and the module says so, as an image of the module's format and size.
        /// </summary>
        private static void WriteThumbnail(PublisherConfigurationCore vpcCore, PublishingRequest pr)
        {
            ThumbnailSpecificConfiguration config = (ThumbnailSpecificConfiguration)pr.PublishingSettingConfig.BaseSpecificConfig;
            long? thumbnailId = vpcCore.Connection.PropertyManager.GetPropertyDefinitionBySystemName("Thumbnail")?.Id;
            byte[] thumbnail = vpcCore.VaultPropertiesServices.GetPropertyValuesByVdfEntity(pr.PublishingEntityItem.VdfEntity).FirstOrDefault(p => p.PropDefId == thumbnailId)?.Val as byte[];
            if (thumbnail == null && !config.WriteIconWhenThumbnailNotAvailable)
            {
                throw new Exception($"'{pr.PublishingEntityItem.Name}' has no thumbnail, and the module writes no icon in its place.");
            }
            using (Image source = thumbnail == null ? IconManager.GetFileIconByFileName(pr.PublishingEntityItem.Name, true).ToBitmap() : Image.FromStream(new MemoryStream(thumbnail)))
            using (Bitmap image = new Bitmap(source, (int)config.RasterSize, (int)config.RasterSize))
            {
                EncoderParameters quality = new EncoderParameters(1);
                quality.Param[0] = new EncoderParameter(Encoder.Quality, (long)config.JepgQuality);
                ImageCodecInfo codec = ImageCodecInfo.GetImageEncoders().First(c => c.FilenameExtension.ToLower().Contains(config.GetRasterExtension));
                pr.TempPublishingFullFileNames.ForEach(file =>
                {
                    FolderLibrary.LocalFolderAvailable(file);
                    image.Save(file, codec, config.RasterFormat == SupportedRasterFormats.JPG ? quality : null);
                });
            }
        }

        /// <summary>
        /// Delivers the published files to the request's targets: copied out to a folder, or added
        /// into Vault (properties copied, category, lifecycle and revision kept in step) and attached
        /// as configured.
        /// </summary>
        private static void Deliver(PublisherConfigurationCore vpcCore, PublishingEntity pe, PublishingRequest pr, List<string> published)
        {
            PublishingIntoVaultSettingConfiguration intoVault = pr.PublishingSettingConfig.PublishingIntoVaultConfig;
            published = SeparatePages(pr, published);
            // Outputs that the publisher split from one publication (a file per sheet or page, named
            // after its temporary file) go to every target, each under the target's name with the same suffix;
            // with a target of each (targets per sheet), one goes to each target in order.
            if (published.Count > 1 && published.Count != pr.TargetPublishingFiles.Count && !published.SequenceEqual(pr.TempPublishingFullFileNames))
            {
                string tempName = Path.GetFileNameWithoutExtension(pr.TempPublishingFullFileNames.First());
                List<PublishFile> targets = pr.TargetPublishingFiles;
                pr.TargetPublishingFiles = targets.SelectMany(pf => published.Select(file => RenamedAsOutput(pf, tempName, file))).ToList();
                published = targets.SelectMany(pf => published).ToList();
            }
            for (int i = 0; i < pr.TargetPublishingFiles.Count; i++)
            {
                PublishFile pf = pr.TargetPublishingFiles[i];
                if (pf.IsFilePublished && pe.Config.Behaviours.DoNotPublishIfPublishedFileAlreadyExists)
                {
                    Console.WriteLine($"Already published: {pf.FullFileName}");
                    continue;
                }
                // One published file per target, else the one file for every target.
                string file = published.Count == pr.TargetPublishingFiles.Count ? published[i] : published.Single();
                if (pf.TargetType == PublishingTargetTypes.PublishingOutFromVault)
                {
                    vpcCore.FileServices.CopyFileToTargetDirectory(file, pf.FullFileName);
                }
                else
                {
                    vpcCore.FileServices.CheckingForVaultFolderExistenceByConfig(intoVault.PublishToVaultTargetPathType, pf.FullFileName);
                    pf.PublishedFile = vpcCore.FileServices.UploadFileEntity(pf.SourceEntity, file, pf.FullFileName, Path.GetFileName(pf.FullFileName), intoVault.PublishToVaultFileAttachmentsType, intoVault.EnableCopyProperties);
                    if (intoVault.SynchronizationOrSetItemPermitionType == SynchronizationOrSetItemPermitionTypes.SynchronizationByCategoryLifecycleRevision
                        && intoVault.SynchronizePublishedFiles.EnableSynchronizeLifecycleRevisions)
                    {
                        pf.PublishedFile = vpcCore.BehaviourServices.SynchronizePublishedFile(pf, pe.SourceEntity, pr.PublishingEntityItem);
                    }
                }
                pf.IsFilePublished = true;
                Console.WriteLine($"Published {pf.FullFileName}");
            }

            List<PublishFile> intoVaultFiles = pr.TargetPublishingFiles.Where(pf => pf.TargetType == PublishingTargetTypes.PublishingIntoVault && pf.PublishedFile != null).ToList();
            if (!intoVaultFiles.Any())
            {
                return;
            }
            switch (intoVault.PublishToVaultFileAttachmentsType)
            {
                case PublishToVaultFilesAttachmentsTypes.StandardAttachment:
                case PublishToVaultFilesAttachmentsTypes.HiddenAttachment:
                    vpcCore.FileServices.SetFilesAsStandardFileAttachment(intoVaultFiles[0].SourceEntity, intoVaultFiles);
                    break;
                case PublishToVaultFilesAttachmentsTypes.CheckInAsFileVisualAttachment:
                case PublishToVaultFilesAttachmentsTypes.CheckInAsHiddenFileVisualAttachment:
                    vpcCore.FileServices.SetVisualizationattachments(pr);
                    break;
            }
            if (intoVault.PublishToVaultItemAttachmentsType != PublishToVaultItemAttachmentsTypes.DoNotAttached)
            {
                vpcCore.ItemServices.SetFilesAsItemAttachment(pr, pe.SourceEntity, out string message);
                Console.Write(message);
            }
        }

        /// <summary>
        /// A job that an outside party queued with "PendingPublication" reports its published files
        /// (full names, and their Vault iteration ids or -1 out of Vault, once published) and outcome
        /// through 006's PendingReporter.
        /// </summary>
        private static void ReportPendingPublication(IJobProcessorServices context, IJob job, JobOutcome outcome, string message, List<PublishingEntity> pes)
        {
            if (!job.Params.TryGetValue(VaultCommonKeyWords.PendingPublication, out string pending) || !Conversions.ToBool(pending))
            {
                return;
            }
            if (pes != null)
            {
                List<PublishFile> published = pes.SelectMany(pe => pe.PublishingRequests).SelectMany(pr => pr.TargetPublishingFiles).Where(pf => pf.IsFilePublished).ToList();
                job.Params[VaultCommonKeyWords.PublishedFullFileNames] = string.Join("|", published.Select(pf => pf.FullFileName));
                job.Params[VaultCommonKeyWords.PublishedEntityIds] = string.Join("|", published.Select(pf => pf.PublishedFile?.IterationId ?? -1));
            }
            new PendingReporter(context.Connection).ReportJob(job, outcome, message);
        }

        /// <summary>
        /// The PDF of an Office, Inventor or AutoCAD PDF module whose "Sheet/Page as separate file" is on, split
        /// into a PDF per page named after it with the page's suffix ("A_List_2" of "A", as the raster pages of
        /// a PDF are named); a PDF of one page stays as it is.
        /// </summary>
        private static List<string> SeparatePages(PublishingRequest pr, List<string> published)
        {
            BaseSpecificConfiguration specific = pr.PublishingSettingConfig.BaseSpecificConfig;
            if (!(specific is OfficePdfSpecificConfiguration || specific is InventorPdfSpecificConfiguration || specific is AutoCadPdfSpecificConfiguration) || !specific.SheetAsSeparateFile)
            {
                return published;
            }
            List<string> pages = new List<string>();
            foreach (string pdf in published)
            {
                using (PdfDocument document = PdfReader.Open(pdf, PdfDocumentOpenMode.Import))
                {
                    if (document.PageCount < 2)
                    {
                        pages.Add(pdf);
                        continue;
                    }
                    for (int i = 0; i < document.PageCount; i++)
                    {
                        string pageFile = Path.Combine(Path.GetDirectoryName(pdf), $"{Path.GetFileNameWithoutExtension(pdf)}_List_{i + 1}{Path.GetExtension(pdf)}");
                        using (PdfDocument page = new PdfDocument())
                        {
                            page.AddPage(document.Pages[i]);
                            page.Save(pageFile);
                        }
                        pages.Add(pageFile);
                    }
                }
            }
            return pages;
        }

        /// <summary>
        /// A copy of the target for one output split from the publication: the output's suffix
        /// after the temporary name ("A_Sheet2" of "A") and its extension on the target's name.
        /// </summary>
        private static PublishFile RenamedAsOutput(PublishFile pf, string tempName, string file)
        {
            string name = Path.GetFileNameWithoutExtension(file);
            string suffix = name.StartsWith(tempName, StringComparison.OrdinalIgnoreCase) ? name.Substring(tempName.Length) : "_" + name;
            string target = Path.GetFileName(pf.FullFileName);
            PublishFile renamed = (PublishFile)pf.Clone();
            renamed.FullFileName = pf.FullFileName.Substring(0, pf.FullFileName.Length - target.Length) + Path.GetFileNameWithoutExtension(target) + suffix + Path.GetExtension(file);
            return renamed;
        }

        #endregion
    }
}
