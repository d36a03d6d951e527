/*
 * Wraps the Vault web services and file manager for publishing. It resolves file entities by
 * iteration id, master id, name or Vault path, downloads them with their references into the local
 * temp folder, uploads published output as a new file or as a new version of an existing one, and
 * links that output back to its source as a standard or design-visualization attachment. Every
 * Vault call goes through the connection, logger and sibling services of the core held by the base
 * class, and results pass between methods as EntityItem wrappers around VDF entities. The Is*
 * methods sort files by extension, by the Provider property or, for sheet metal, by downloading
 * and opening the part. Attaching published files expects them to be uploaded already, because
 * their Vault iteration ids go into the association parameters. Many methods catch failures and
 * rethrow a new Exception whose message names this class, the method and the inputs.
 */
using EVBERA.FilePathBuilder;
using Autodesk.Connectivity.WebServices;
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Entities;
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Properties;
using Autodesk.DataManagement.Client.Framework.Vault.Results;
using Autodesk.DataManagement.Client.Framework.Vault.Settings;
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.Enums;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Connections;
using Folder = Autodesk.Connectivity.WebServices.Folder;
using VdfFolder = Autodesk.DataManagement.Client.Framework.Vault.Currency.Entities.Folder;
using File = System.IO.File;
using VaultFile = Autodesk.Connectivity.WebServices.File;
using Autodesk.DataManagement.Client.Framework.Library;
using Autodesk.DataManagement.Client.Framework.Currency;

namespace EVBERA.VaultPublisherConfiguration.Services
{
    /// <summary>
    /// Instance methods reach Vault through VPCCore, which comes from the base class. The static
    /// helpers (help file and link, local file test, zip name, id lookup by file name) work without
    /// this instance's state.
    /// </summary>
    public class FileLibrary : BaseService
    {
        /// <summary>
        /// Lazy caches behind the extension-list properties further down. Each stays null until its
        /// property is first read. The property hands out the list itself, so a caller that adds an
        /// entry changes the test for every later call on this instance.
        /// </summary>
        private List<string> lvMsOfficeWordExtensions;
        private List<string> lvMsOfficeExcelExtensions;
        private List<string> lvFileExtensionsSupportsDwf;
        private List<string> lvVisualizationFileExtensions;
        private List<string> lvEplanExtensions;

        /// <summary>
        /// The core passed here is what VPCCore returns in every instance method below, so it must
        /// carry a live connection before any Vault lookup is made.
        /// </summary>
        public FileLibrary(PublisherConfigurationCore vpcCore) : base(vpcCore) { }

        /// <summary>
        /// Help file opening
        /// </summary>
        public static void OpenHelpFile()
        {
            // The help documents are looked up next to the executing assembly. If no directory can
            // be derived from its location, the method returns without opening anything or showing
            // an error.
            string exePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            if (!string.IsNullOrWhiteSpace(exePath))
            {
                CultureInfo ci = Thread.CurrentThread.CurrentCulture;
                // The current thread culture picks the document. A culture name beginning with
                // "cs" (for example "cs-CZ") selects the localized PDF; any other culture uses the
                // file name from the resources. Both live in the "Doc" subfolder.
                string fullExeFileName = Path.Combine(exePath, "Doc", ci.Name.StartsWith("cs") ? "Vault Publisher 2G (cz).pdf" : Properties.Resources.FileNameHelpFile);
                try
                {
                    // The path is handed to Process.Start, so whether it opens depends on the
                    // shell knowing a program for PDF files. A missing file or association ends up
                    // in the catch below.
                    Process.Start(fullExeFileName);
                }
                catch (Exception ex)
                {
                    // Failures are only shown to the user and are not rethrown, so callers cannot
                    // tell whether the help opened.
                    Messages.ShowErrorMessageBox(string.Format("Error opening file '{0}'.\r\n{1}",
                        fullExeFileName, ex.Message), string.Empty, MessageBoxButtons.OK);
                }
            }
        }

        /// <summary>
        /// Help link opening
        /// </summary>
        public static void OpenHelpLink()
        {
            // The address is fixed in code. If the shell cannot open it, the message below shows
            // the address together with the exception text.
            string urlLink = @"https://help.vendor.example/p4v";
            try
            {
                Process.Start(urlLink);
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format("Error opening link '{0}'.\r\n{1}",
                    urlLink, ex.Message), string.Empty, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// File opening
        /// </summary>
        /// <param name="fileName">Filename for opening</param>
        public void OpenFile(string fileName)
        {
            try
            {
                // Whatever Process.Start can open is accepted: a document, an executable or an
                // address. Errors reach the user only as a message box holding the bare exception
                // text, without the file name.
                Process.Start(fileName);
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(ex.Message, string.Empty, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Returns true when the file existed at the moment of the call, even if it was then
        /// deleted. With question set, the user is asked and Yes deletes the file; the result is
        /// still true. Without question, nothing is ever deleted. Null, blank or missing paths give
        /// false. Example: an existing file, question true, answer No, means the file is kept and
        /// the result is true.
        /// </summary>
        public static bool IsExistingFileInLocalDirectory(string fullFileName, bool question = false)
        {
            bool retval = false;
            // Starts at None so that the delete below cannot run when no question was asked.
            DialogResult vLastDialogResult = DialogResult.None;
            try
            {
                if (string.IsNullOrWhiteSpace(fullFileName))
                {
                    return retval;
                }

                if (!File.Exists(fullFileName))
                {
                    return retval;
                }

                if (question)
                {
                    vLastDialogResult = Messages.ShowQuestionMessageBox(string.Format(Properties.Resources.FileAlreadyExistsDoYouWantToDeleteIt, fullFileName, Path.GetDirectoryName(fullFileName)), string.Empty, MessageBoxButtons.YesNo);
                }

                if (vLastDialogResult == DialogResult.Yes)
                {
                    File.Delete(fullFileName);
                }

                retval = true;
                return retval;
            }
            catch (Exception ex)
            {
                // Only the delete can realistically fail here, so the message is built around the
                // resource text for a failed delete, followed by the path (when known) and the
                // original error text.
                string strMessage = Properties.Resources.CanNotDeleteFileStatic;
                if (!string.IsNullOrWhiteSpace(fullFileName))
                {
                    strMessage += string.Format(" '{0}'", fullFileName);
                }
                strMessage += string.Format(". {0}", ex.Message);
                throw new Exception(strMessage);
            }
        }

        /// <summary>
        /// Geting Zip file name by entity name
        /// </summary>
        /// <param name="rootPath">Root path</param>
        /// <param name="entityName">Name of entity</param>
        /// <returns></returns>
        public static string GetZipFileNameByEntityName(string rootPath, string entityName)
        {
            // Only the base name of the entity is used. Example: rootPath "C:\Temp" with
            // entityName "Part1.ipt" gives "C:\Temp\Part1.zip". A folder part in entityName is
            // dropped, so "A/B/Part1.ipt" gives the same result.
            string strFilename = string.Format("{0}.zip", Path.GetFileNameWithoutExtension(entityName));
            return Path.Combine(rootPath, strFilename);
        }

        /// <summary>
        /// Copy source file with full path into a target file with full path
        /// </summary>
        /// <param name="sourceFullFileName">Source full file name with path</param>
        /// <param name="targetFullFileName">Target full file name with path</param>
        public void CopyFileToTargetDirectory(string sourceFullFileName, string targetFullFileName)
        {
            try
            {
                // FolderLibrary checks the target location before the copy, and its return value
                // is not looked at here. An existing target file is overwritten by the copy
                // because the overwrite flag is true.
                FolderLibrary.LocalFolderAvailable(targetFullFileName, true);
                // Source and target are compared without regard to case, matching Windows path
                // rules. Equal paths raise an exception, which the catch below wraps again, so the
                // caller sees the same-path text inside the general copy-error message.
                if (!sourceFullFileName.Equals(targetFullFileName, StringComparison.OrdinalIgnoreCase))
                {
                    File.Copy(sourceFullFileName, targetFullFileName, true);
                }
                else
                {
                    throw new Exception(string.Format(Properties.Resources.TheSourceAndTheTargetPathsAreTheSame, sourceFullFileName, targetFullFileName));
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Properties.Resources.ErrorWhileCopyingAFileFromTo, sourceFullFileName, targetFullFileName, ex.Message));
            }
        }

        /// <summary>
        /// Getting file entity by collection of file ids
        /// </summary>
        /// <param name="entityIds">Collection of file ids</param>
        /// <param name="fileIdType">File Id type</param>
        /// <returns>File entity</returns>
        internal List<EntityItem> GetFileEntityByEntityIds(IEnumerable<long> entityIds, FileIdTypes fileIdType = FileIdTypes.IterationId)
        {
            try
            {
                List<EntityItem> retval = new List<EntityItem>();
                if (VPCCore == null)
                {
                    throw new ArgumentNullException(Properties.Resources.ObjectVaultPublisherConfigurationCoreIsNull);
                }

                if (entityIds == null)
                {
                    throw new ArgumentNullException(Properties.Resources.ListOfEntitiesIdsisNull);
                }

                if (entityIds.Any())
                {
                    VaultFile[] vzFiles = null;
                    // Only the two id types below are handled. Any other FileIdTypes value leaves
                    // vzFiles null and ends in the exception a few lines down.
                    switch (fileIdType)
                    {
                        case FileIdTypes.IterationId:
                            vzFiles = VPCCore.Connection.WebServiceManager.DocumentService.GetFilesByIds(entityIds.ToArray());
                            break;
                        case FileIdTypes.MasterId:
                            vzFiles = VPCCore.Connection.WebServiceManager.DocumentService.GetLatestFilesByMasterIds(entityIds.ToArray());
                            break;
                    }
                    if (vzFiles == null)
                    {
                        throw new Exception(Properties.Resources.ItIsNotPossibleToGetTheVaultFilesByTheListOfIterationIds);
                    }

                    vzFiles.ToList().ForEach(f =>
                    {
                        IEntity vdfEntity = new FileIteration(VPCCore.Connection, f);
                        // Duplicates are removed by a linear scan of the items collected so far.
                        // Two master ids that resolve to the same latest iteration, or a repeated
                        // iteration id, therefore yield a single item.
                        if (!retval.Exists(e => e.VdfEntity.EntityIterationId.Equals(vdfEntity.EntityIterationId)))
                        {
                            retval.Add(new EntityItem(vdfEntity));
                        }
                    });
                }
                return retval;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Properties.Resources.ErrorObtainingFileEntitiesByListOfFiles,
                    GetType().Name, MethodBase.GetCurrentMethod().Name, fileIdType.GetDescription(), ex.Message));
            }
        }

        /// <summary>
        /// Getting file entity by entityId
        /// </summary>
        /// <param name="entityId">General identifier of entity</param>
        /// <returns>File entity</returns>
        internal EntityItem GetFileEntityByEntityId(long entityId, FileIdTypes fileIdType = FileIdTypes.IterationId)
        {
            EntityItem retval = null;
            try
            {
                if (VPCCore == null)
                {
                    throw new Exception(Properties.Resources.ObjectVaultPublisherConfigurationCoreIsNull);
                }

                if (entityId < 0)
                {
                    throw new Exception(Properties.Resources.EntityIdIsNotValidItMustBeGreaterThan);
                }

                VaultFile vzFile = null;
                switch (fileIdType)
                {
                    case FileIdTypes.IterationId:
                        vzFile = VPCCore.Connection.WebServiceManager.DocumentService.GetFileById(entityId);
                        break;
                    case FileIdTypes.MasterId:
                        // LastOrDefault gives null for an empty result array, so a master without
                        // files is reported by the null check that follows.
                        vzFile = VPCCore.Connection.WebServiceManager.DocumentService.GetFilesByMasterId(entityId).LastOrDefault();
                        break;
                }
                if (vzFile == null)
                {
                    throw new Exception(string.Format(Properties.Resources.ItIsNotPossibleToGetTheVaultFileFromTheIterationId, entityId));
                }

                FileIteration vdfEntity = new FileIteration(VPCCore.Connection, vzFile);
                if (vdfEntity == null)
                {
                    throw new Exception(string.Format(Properties.Resources.ItIsNotPossibleToGetTheVdfEntitleFromTheIterationId, entityId));
                }

                retval = new EntityItem(vdfEntity);

                VPCCore.VPLogger.Log(string.Format("{0} {1}.", Properties.Resources.Getting, retval.EntityInfo), TraceLevel.Verbose);
                return retval;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Properties.Resources.ErrorObtainingFileEntityByFile,
                    GetType().Name, MethodBase.GetCurrentMethod().Name, fileIdType.GetDescription(), entityId, ex.Message));
            }
        }

        /// <summary>
        /// Getting published entity item into vault by publishing configuration
        /// </summary>
        /// <param name="pr">Publish settings</param>
        /// <param name="vaultFullFileName">Vault file with path to attachment</param>
        /// <returns></returns>
        public EntityItem GetPublishedEntityItemByConfig(PublishingRequest pr, string vaultFullFileName)
        {
            try
            {
                EntityItem retval = null;
                if (pr.PublishingSettingConfig.PublishingIntoVaultConfig == null)
                {
                    return retval;
                }

                switch (pr.PublishingSettingConfig.PublishingIntoVaultConfig.PublishToVaultFileAttachmentsType)
                {
                    case PublishToVaultFilesAttachmentsTypes.DoNotAttached:
                    case PublishToVaultFilesAttachmentsTypes.HiddenFile:
                        retval = GetPublishedEntityItemByFullFileName(vaultFullFileName);
                        break;
                    case PublishToVaultFilesAttachmentsTypes.CheckInAsFileVisualAttachment:
                    case PublishToVaultFilesAttachmentsTypes.CheckInAsHiddenFileVisualAttachment:
                    case PublishToVaultFilesAttachmentsTypes.StandardAttachment:
                    case PublishToVaultFilesAttachmentsTypes.HiddenAttachment:
                        retval = GetPublishedEntityItemBySourceEntityAttachment(pr, vaultFullFileName);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException(string.Format(Properties.Resources.TypeOfFileAttachmentIsNotSupported, pr.SourceEntityItem));
                }
                return retval;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Properties.Resources.ErrorObtainingFileEntityByConfiguration,
                    GetType().Name, MethodBase.GetCurrentMethod().Name, pr.PublishingSettingConfig, ex.Message));
            }
        }

        /// <summary>
        /// Getting file entity inti Vault by source enntity and vault file with path
        /// </summary>
        /// <param name="pr">Source entity of file</param>
        /// <param name="vaultFullFileName">Vault file with path</param>
        /// <returns></returns>
        private EntityItem GetPublishedEntityItemBySourceEntityAttachment(PublishingRequest pr, string vaultFullFileName)
        {
            try
            {
                EntityItem retval = null;
                if (pr.PublishingSettingConfig.PublishingIntoVaultConfig == null)
                {
                    return retval;
                }

                string fileName = Path.GetFileName(vaultFullFileName);
                // The hidden flag derived from the attachment type is passed into the association
                // query. Hidden attachment types are therefore searched with that flag set.
                bool hidden = GetHiddenFlagByFileAttachmentsType(pr.PublishingSettingConfig.PublishingIntoVaultConfig.PublishToVaultFileAttachmentsType);
                FileAssocArray[] fileAssocArray = VPCCore.Connection.WebServiceManager.DocumentService.GetLatestFileAssociationsByMasterIds(new long[] { pr.SourceEntityItem.VdfEntity.EntityMasterId }
                                                                                                                                          , FileAssociationTypeEnum.Attachment
                                                                                                                                          , false
                                                                                                                                          , FileAssociationTypeEnum.All
                                                                                                                                          , true
                                                                                                                                          , false
                                                                                                                                          , hidden
                                                                                                                                          , false);
                // Only element zero is read because exactly one master id was sent. Names are
                // compared case-insensitively. If several attachments share the name, the last one
                // in the list wins, and each match costs a further lookup by iteration id.
                if (fileAssocArray?[0].FileAssocs != null)
                {
                    foreach (FileAssoc fa in fileAssocArray[0].FileAssocs)
                    {
                        if (fa.CldFile.Name.Equals(fileName, StringComparison.InvariantCultureIgnoreCase))
                        {
                            retval = GetFileEntityByEntityId(fa.CldFile.Id);
                        }
                    }
                }

                return retval;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Properties.Resources.ErrorObtainingAssociationsToSourceFile,
                    GetType().Name, MethodBase.GetCurrentMethod().Name, pr.SourceEntityItem, ex.Message));
            }
        }

        /// <summary>
        /// Getting list of file entities by EPLAN source entity and extension
        /// </summary>
        /// <param name="sourceFileEntity">Source file entity</param>
        /// <param name="extension">Required file extension</param>
        /// <param name="separator">Separator ending the base file name</param>
        /// <returns></returns>
        public List<EntityItem> GetEplanFileEntitySourceEntityAndExtension(EntityItem sourceFileEntity, string extension, char separator)
        {
            try
            {
                List<EntityItem> retval = new List<EntityItem>();
                VdfFolder vzFolder = (VdfFolder)VPCCore.FolderServices.GetFolderEntityItemByFileEntity(sourceFileEntity.VdfEntity).VdfEntity;
                string fileName = Path.GetFileNameWithoutExtension(sourceFileEntity.Name);

                // If the separator does not occur, IndexOf returns -1 and the whole name without
                // extension is used as the base.
                int indexSeparator = fileName.IndexOf(separator);

                if (indexSeparator > -1)
                {
                    fileName = fileName.Substring(0, indexSeparator);
                }

                // Only the latest version of each file in the folder is considered. A null array
                // is treated as an empty folder and reported with the folder's full name.
                VaultFile[] vzFiles = VPCCore.Connection.WebServiceManager.DocumentService.GetLatestFilesByFolderId(vzFolder.Id, false);
                if (vzFiles == null)
                {
                    throw new Exception(string.Format(Properties.Resources.ThereIsNoFileInFolder, vzFolder.FullName));
                }

                foreach (VaultFile vzFile in vzFiles)
                {
                    if (vzFile.Name.ToLower().Contains(fileName.ToLower()) &&
                        Path.GetExtension(vzFile.Name).Equals(extension, StringComparison.InvariantCultureIgnoreCase))
                    {
                        FileIteration vdfEntity = new FileIteration(VPCCore.Connection, vzFile);
                        retval.Add(new EntityItem(vdfEntity));
                    }
                }

                return retval;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Properties.Resources.ErrorObtainingFileEntityByFileName,
                    GetType().Name, MethodBase.GetCurrentMethod().Name, sourceFileEntity, ex.Message));
            }
        }

        /// <summary>
        /// Getting file entity by full file name with path
        /// </summary>
        /// <param name="vaultFullFileName">Full file name with path</param>
        /// <returns></returns>
        public EntityItem GetPublishedEntityItemByFullFileName(string vaultFullFileName)
        {
            try
            {
                EntityItem retval = null;

                string fileName = Path.GetFileName(vaultFullFileName);

                FilePathArray[] filePathArrays = VPCCore.Connection.WebServiceManager.DocumentService.GetLatestFilePathsByNames(new string[] { fileName });
                if (filePathArrays == null)
                {
                    return retval;
                }

                foreach (FilePathArray filePathArray in filePathArrays)
                {
                    // When FilePaths is null, the comparison with a null length is false, so the
                    // inner loop is skipped for that entry instead of throwing.
                    for (int j = 0; j < filePathArray.FilePaths?.Length; j++)
                    {
                        if (filePathArray.FilePaths[j].Path.Equals(vaultFullFileName, StringComparison.OrdinalIgnoreCase))
                        {
                            retval = GetFileEntityByEntityId(filePathArray.FilePaths[j].File.Id);
                        }
                    }
                }

                return retval;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Properties.Resources.ErrorObtainingFileEntityByPath,
                    GetType().Name, MethodBase.GetCurrentMethod().Name, vaultFullFileName, ex.Message));
            }
        }

        /// <summary>
        /// Getting list of files by collection of fool path and file names
        /// </summary>
        /// <param name="fullFileNames">List of full file names with paths</param>
        /// <returns></returns>
        public List<EntityItem> GetPublishedEntityItemsByFullFileNames(List<string> fullFileNames)
        {
            try
            {
                List<EntityItem> retval = new List<EntityItem>();
                if (fullFileNames != null && fullFileNames.Any())
                {
                    List<string> vaultFileNames = new List<string>();
                    fullFileNames.ForEach(n =>
                    {
                        vaultFileNames.Add(Path.GetFileName(n));
                    });

                    FilePathArray[] filePathArrays = VPCCore.Connection.WebServiceManager.DocumentService.GetLatestFilePathsByNames(vaultFileNames.ToArray());
                    if (filePathArrays == null)
                    {
                        return retval;
                    }

                    List<long> entityIds = new List<long>();
                    foreach (FilePathArray filePathArray in filePathArrays)
                    {
                        for (int j = 0; j < filePathArray.FilePaths?.Length; j++)
                        {
                            // A name found in several folders yields one path per folder. Only
                            // paths present in the caller's list are kept, so same-named files
                            // elsewhere are ignored.
                            if (fullFileNames.Contains(filePathArray.FilePaths[j].Path))
                            {
                                entityIds.Add(filePathArray.FilePaths[j].File.Id);
                            }
                        }
                    }

                    retval = GetFileEntityByEntityIds(entityIds);
                }
                return retval;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("{0}/{1} Eroor obtaining files by path.\r\n{2}",
                    GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        /// <summary>
        /// Finds the newest version that keeps the source's revision label and lifecycle state. The
        /// candidates are all previous revision versions of the source iteration, filtered by
        /// case-insensitive equality of revision label and state name, then ordered by version
        /// number. Example: versions 3 (rev A, Released), 5 (rev A, Released) and 6 (rev A, Work in
        /// Progress) with a source at rev A, Released give version 5. A null history result returns
        /// the source unchanged.
        /// </summary>
        internal EntityItem GetLastFileEntityRevision(EntityItem sourceEntity)
        {
            try
            {
                EntityItem retval = sourceEntity;

                VPCCore.VPLogger.Log(string.Format("Trying to get the latest version of file '{0}'...", sourceEntity.EntityInfo), TraceLevel.Verbose);
                FileArray[] fileArray = VPCCore.Connection.WebServiceManager.DocumentService.GetFilesByHistoryType(new long[] { sourceEntity.VdfEntity.EntityIterationId }, FileHistoryTypeOptions.AllPreviousRevisionVersions);
                if (fileArray != null)
                {
                    var files = fileArray[0].Files.Where(f => f.FileRev.Label.Equals(sourceEntity.RevisionIndex, StringComparison.InvariantCultureIgnoreCase) && f.FileLfCyc.LfCycStateName.Equals(sourceEntity.StateName, StringComparison.InvariantCultureIgnoreCase)).OrderByDescending(o => o.VerNum).ToList();
                    retval = new EntityItem(new FileIteration(VPCCore.Connection, files.FirstOrDefault()));
                }
                VPCCore.VPLogger.Log(string.Format("The last version file for publication is '{0}'.", retval.EntityInfo), TraceLevel.Verbose);
                return retval;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Properties.Resources.ErrorObtainingLastVersionFileInRevision,
                    GetType().Name, MethodBase.GetCurrentMethod().Name, sourceEntity, sourceEntity.RevisionIndex, ex.Message));
            }
        }

        /// <summary>
        /// Lists the versions the history query returns for the source iteration, newest version
        /// number first, each wrapped as an EntityItem. A null result gives an empty list. Errors
        /// reuse the last-version message resource.
        /// </summary>
        internal List<EntityItem> GetFileHistory(EntityItem sourceEntity)
        {
            try
            {
                List<EntityItem> retval = new List<EntityItem>();
                FileArray[] fileArray = VPCCore.Connection.WebServiceManager.DocumentService.GetFilesByHistoryType(new long[] { sourceEntity.VdfEntity.EntityIterationId }, FileHistoryTypeOptions.None);
                if (fileArray != null)
                {
                    var files = fileArray[0].Files.OrderByDescending(o => o.VerNum).ToList();
                    foreach (var file in files)
                    {
                        FileIteration f = new FileIteration(VPCCore.Connection, file);
                        retval.Add(new EntityItem(f));
                    }
                }
                return retval;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Properties.Resources.ErrorObtainingLastVersionFileInRevision,
                    GetType().Name, MethodBase.GetCurrentMethod().Name, sourceEntity, sourceEntity.RevisionIndex, ex.Message));
            }
        }

        /// <summary>
        /// Getting visualization file by source entity
        /// </summary>
        /// <param name="sourceEntity">File entity</param>
        /// <returns>File entity</returns>
        internal EntityItem GetVisualization(EntityItem sourceEntity)
        {
            EntityItem retval = null;
            try
            {
                VPCCore.VPLogger.Log(string.Format("Obtaining a visualization file for entity '{0}'.", sourceEntity.EntityInfo), TraceLevel.Verbose);

                if (!IsDocumentSupportedDwf(sourceEntity.VdfEntity))
                {
                    return retval;
                }

                if (VPCCore.InitializationApplication == InitializationApplications.JobProcessor)
                {
                    int attempt = 0;
                    int wait = 3200;
                    // The sleep also follows the third failed attempt, because attempt is only
                    // compared once the loop comes round again.
                    while (retval == null && attempt < 3)
                    {
                        retval = GetVisualizationByVdfEntity(sourceEntity);
                        if (retval == null)
                        {
                            VPCCore.VPLogger.Log("Visualization file not found, trying again...", TraceLevel.Verbose);
                            Thread.Sleep(wait);
                            attempt++;
                        }
                    }
                }
                else
                {
                    retval = GetVisualizationByVdfEntity(sourceEntity);
                }

                VPCCore.VPLogger.Log(retval == null ? string.Format("Visualization file not found for entity '{0}'.", sourceEntity.Name) : string.Format("Obtaining a visualization file is '{0}' for entity '{1}'.", retval.EntityInfo, sourceEntity.Name), TraceLevel.Verbose);

                return retval;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Properties.Resources.VisualizationFileCouldNotBeObtainedForEntity, GetType().Name, MethodBase.GetCurrentMethod().Name, sourceEntity, ex.Message));
            }
        }

        /// <summary>
        /// Asks for the source's direct children, attachments and hidden entities, without
        /// recursion, and keeps the last association whose extension is .dwf or .dwfx. If none
        /// qualifies, null is returned.
        /// </summary>
        private EntityItem GetVisualizationByVdfEntity(EntityItem sourceEntity)
        {
            EntityItem retval = null;
            GetFileAssociationsByVdfEntity(sourceEntity.VdfEntity, false, true, true, true, false, false, false, false)?.ForEach(ei =>
            {
                if (IsVisualizationFile(ei.VdfEntity))
                {
                    retval = ei;
                }
            });
            return retval;
        }


        /// <summary>
        /// Downloading a file entity with all associations from the Vault to the Tmp folder
        /// </summary>
        /// <param name="ei">File entity</param>
        public void DownloadAllAssociationFiles(EntityItem ei)
        {
            List<EntityItem> aei = new List<EntityItem>();

            try
            {
                if (ei == null)
                {
                    throw new ArgumentException(Properties.Resources.EntityForDownloadIsNull);
                }

                aei.Add(ei);
                // The argument order is parents, children, attachments, hidden, related docs,
                // library contents, recurse parents, recurse children, so only children and
                // library contents are gathered, with child recursion on.
                aei.AddRange(GetFileAssociationsByVdfEntity(ei.VdfEntity, false, true, false, false, false, true, false, true));

                if (aei.Any())
                {
                    foreach (EntityItem associatedEntity in aei)
                    {
                        string entityFullFileName = Path.Combine(FolderLibrary.GetRootTempFolder, associatedEntity.VdfEntity.EntityName);
                        DownloadFileEntity(associatedEntity, entityFullFileName);
                        FileInfo fileInfo = new FileInfo(entityFullFileName);
                        // The read-only flag is cleared on the expected path so that later steps
                        // can overwrite or delete the downloaded files.
                        fileInfo.IsReadOnly = false;
                    }
                }
            }
            catch (Exception ex)
            {
                string errMsg = string.Format(Properties.Resources.DownloadFileError, GetType().Name, MethodBase.GetCurrentMethod().Name);
                if (ei != null)
                {
                    errMsg += string.Format(Properties.Resources.ForEntity, ei);
                }
                errMsg += string.Format(". {0}", ex.Message);
                throw new Exception(errMsg);
            }
        }

        /// <summary>
        /// Downloading a file entity from the Vault to the desired path
        /// </summary>
        /// <param name="ei">File entity</param>
        /// <param name="fullFileName">Full file name with path</param>
        public string DownloadFileEntity(EntityItem ei, string fullFileName)
        {
            try
            {
                string retval = string.Empty;

                if (ei == null)
                {
                    throw new ArgumentException(Properties.Resources.EntityForDownloadIsNull);
                }

                if (string.IsNullOrWhiteSpace(fullFileName))
                {
                    throw new ArgumentException(string.Format(Properties.Resources.PathForDownloadOfEntityIsNullorEmpty, ei));
                }

                FileIteration vdfEntity = ei.VdfEntity as FileIteration;
                if (vdfEntity == null)
                {
                    throw new ArgumentException(string.Format(Properties.Resources.EntityIsNotFile, ei));
                }

                var acquireSettings = new AcquireFilesSettings(VPCCore.Connection, true);
                acquireSettings.LocalPath = new FolderPathAbsolute(Path.GetDirectoryName(fullFileName));
                acquireSettings.AddFileToAcquire(vdfEntity, AcquireFilesSettings.AcquisitionOption.Download);
                // The settings always sync with the remote site and force-overwrite any local
                // copy, so an older or locally changed file at the target is replaced without a
                // prompt.
                acquireSettings.OptionsResolution.SyncWithRemoteSiteSetting = AcquireFilesSettings.SyncWithRemoteSite.Always;
                acquireSettings.OptionsResolution.OverwriteOption = AcquireFilesSettings.AcquireFileResolutionOptions.OverwriteOptions.ForceOverwriteAll;

                VPCCore.VPLogger.Log(string.Format(Properties.Resources.DownloadFileToPath, ei, fullFileName), TraceLevel.Verbose);

                AcquireFilesResults result = VPCCore.Connection.FileManager.AcquireFiles(acquireSettings);
                if (result?.FileResults.First() != null)
                {
                    retval = result.FileResults.First().LocalPath.FullPath;
                    // The attributes are reset to Normal so the downloaded copy is writable for
                    // later processing.
                    File.SetAttributes(retval, FileAttributes.Normal);
                }

                return retval;
            }
            catch (Exception ex)
            {
                string errMsg = string.Format(Properties.Resources.DownloadFileError, GetType().Name, MethodBase.GetCurrentMethod().Name);
                if (ei != null)
                {
                    errMsg += string.Format(Properties.Resources.ForEntity, ei);
                }
                if (!string.IsNullOrWhiteSpace(fullFileName))
                {
                    errMsg += string.Format(Properties.Resources.ToPath, fullFileName);
                }
                errMsg += string.Format(". {0}", ex.Message);
                throw new Exception(errMsg);
            }
        }

        /// <summary>
        /// Upload file from the local folder to the Vault
        /// </summary>
        /// <param name="sourceEntity">Source entity</param>
        /// <param name="sourceFullFileName">Local file to upload (with path)</param>
        /// <param name="targetFullFileName">Full target path in the Vault (Publishing settings)</param>
        /// <param name="publishingFileName">Publishing file name in the Vault</param>
        /// <param name="publishToVaultFileAttachmentsType">Type of file attachment</param>
        /// <param name="copyProperties">Flag to copy properties from the source entity</param>
        public EntityItem UploadFileEntity(EntityItem sourceEntity, string sourceFullFileName, string targetFullFileName, string publishingFileName, PublishToVaultFilesAttachmentsTypes publishToVaultFileAttachmentsType, bool copyProperties)
        {
            EntityItem retval = null;
            try
            {
                if (sourceEntity == null)
                {
                    throw new ArgumentException(Properties.Resources.EntityForDownloadIsNull);
                }

                if (string.IsNullOrWhiteSpace(sourceFullFileName))
                {
                    throw new ArgumentException(Properties.Resources.SourceFullFileNameForUploadIntoTheVaultIsNullOrEmplty);
                }

                if (string.IsNullOrWhiteSpace(publishingFileName))
                {
                    throw new ArgumentException(Properties.Resources.PublishingFullFileNameForUploadIntoTheVaultIsNullOrEmplty);
                }

                VaultFile sourceFile = (VaultFile)(sourceEntity.VdfEntity as FileIteration);
                if (sourceFile == null)
                {
                    throw new ArgumentException(string.Format(Properties.Resources.EntityIsNotFile, sourceEntity));
                }
                var vaultComment = string.Format("The file was created by '{0}' from the original file: [{1}], Version: [{2}], Revision: [{3}], Iteration ID: [{4}], Master ID [{5}].", PublisherConfigurationCore.AppNameStatic, sourceFile.Name, sourceFile.VerNum, sourceFile.FileRev.Label, sourceFile.Id, sourceFile.MasterId);

                // Vault folder paths use forward slashes, so backslashes from the configured path
                // are converted before the folder lookup.
                string vaultFolder = Path.GetDirectoryName(targetFullFileName)?.Replace("\\", "/");
                Folder vzFolder = VPCCore.Connection.WebServiceManager.DocumentService.GetFolderByPath(vaultFolder);
                Autodesk.Connectivity.WebServices.FileClassification fileType = GetFileClassificationByFileAttachmentsType(publishToVaultFileAttachmentsType);
                bool hidden = GetHiddenFlagByFileAttachmentsType(publishToVaultFileAttachmentsType);

                // Either adds a new file or checks in a new version, depending on where files with
                // this name already exist; see FileUploadedIntoAdmsFolder.
                retval = FileUploadedIntoAdmsFolder(sourceFullFileName, publishingFileName, vzFolder.Id, fileType, hidden, vaultComment);

                if (copyProperties)
                {
                    retval = VPCCore.VaultPropertiesServices.CopyProperties(sourceEntity, retval);
                }

                return retval;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Set file as StandardFileAttachment in Vault
        /// </summary>
        /// <param name="sourceEntity">Source file entity</param>
        /// <param name="publishingFiles">List of publishing files settings</param>
        /// <returns></returns>
        public EntityItem SetFilesAsStandardFileAttachment(EntityItem sourceEntity, List<PublishFile> publishingFiles)
        {
            try
            {
                if (sourceEntity == null)
                {
                    throw new ArgumentException(Properties.Resources.EntityForDownloadIsNull);
                }

                FileIteration vdfEntity = sourceEntity.VdfEntity as FileIteration;
                if (vdfEntity == null)
                {
                    throw new ArgumentException(string.Format(Properties.Resources.EntityIsNotFile, sourceEntity));
                }

                if (publishingFiles != null && publishingFiles.Any())
                {
                    string comment = GetAddAttachmentComent(publishingFiles);

                    VPCCore.VPLogger.Log(string.Format("Check out '{0}' file.", vdfEntity), TraceLevel.Verbose);
                    var acquireSettings = new AcquireFilesSettings(VPCCore.Connection, false);
                    acquireSettings.DefaultAcquisitionOption = AcquireFilesSettings.AcquisitionOption.Checkout;
                    acquireSettings.AddFileToAcquire(vdfEntity, AcquireFilesSettings.AcquisitionOption.Checkout);
                    // The check-in must use the iteration returned by the checkout, not the one
                    // passed in, so vdfEntity is replaced here.
                    vdfEntity = VPCCore.Connection.FileManager.AcquireFiles(acquireSettings).FileResults.FirstOrDefault().NewFileIteration;

                    List<FileAssocParam> fileAssocParam = GetFileAssociationParameters(sourceEntity, publishingFiles);
                    // The new association list is built only after the checkout, from the source's
                    // existing links, so the check-in carries the current links together with the
                    // new attachments.
                    vdfEntity = VPCCore.Connection.FileManager.CheckinFile(vdfEntity, comment, false, DateTime.Now, fileAssocParam.ToArray(), null, true, vdfEntity.EntityName, vdfEntity.FileClassification, vdfEntity.IsHidden, (Stream)null);
                }
                return new EntityItem(vdfEntity);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Getting comment for add attachment item into vault
        /// </summary>
        /// <param name="publishingFiles">List of publishing files</param>
        /// <returns></returns>
        private string GetAddAttachmentComent(List<PublishFile> publishingFiles)
        {
            string retval = string.Empty;
            if (publishingFiles != null && publishingFiles.Any())
            {
                StringBuilder publishedFileNames = new StringBuilder();
                for (int i = 0; i < publishingFiles.Count; i++)
                {
                    publishedFileNames.Append(publishingFiles[i].PublishedFile.Name);
                    if (publishingFiles.Count - 1 > i)
                    {
                        publishedFileNames.Append(" | ");
                    }
                }
                retval = "Attachments modified by '" + PublisherConfigurationCore.AppNameStatic + "'. Added attachment with published " + ((publishingFiles.Count > 1 ? "files" : "file")) + ": " + publishedFileNames.ToString() + " ";
            }
            return retval;
        }

        /// <summary>
        /// Getting file association parameters
        /// </summary>
        /// <param name="sourceEntity">Source entity</param>
        /// <param name="publishingFiles">List of publishing files</param>
        /// <returns>List of file association parameters</returns>
        private List<FileAssocParam> GetFileAssociationParameters(EntityItem sourceEntity, List<PublishFile> publishingFiles)
        {
            try
            {
                List<FileAssocParam> fileAssocParams = new List<FileAssocParam>();
                // The query uses the actual association algorithm, no parent associations and
                // every child association type, so it returns the source's own outgoing links,
                // including library contents and hidden files.
                FileAssocLite[] fileAssocLites = VPCCore.Connection.WebServiceManager.DocumentService.GetFileAssociationLitesByIds(new long[] { sourceEntity.SourceVdfEntity.EntityIterationId }, FileAssocAlg.Actual, FileAssociationTypeEnum.None, false, FileAssociationTypeEnum.All, false, true, false, true);
                if (fileAssocLites != null)
                {
                    foreach (var fileAssociation in fileAssocLites)
                    {
                        if (!publishingFiles.Exists(pf => pf.FullFileName.Equals(fileAssociation.ExpectedVaultPath, StringComparison.InvariantCultureIgnoreCase)))
                        {
                            FileAssocParam fap = new FileAssocParam()
                            {
                                CldFileId = fileAssociation.CldFileId,
                                RefId = fileAssociation.RefId,
                                Source = fileAssociation.Source,
                                Typ = fileAssociation.Typ,
                                ExpectedVaultPath = fileAssociation.ExpectedVaultPath
                            };
                            fileAssocParams.Add(fap);
                        }
                    }
                }

                if (publishingFiles != null && publishingFiles.Any())
                {
                    foreach (PublishFile pf in publishingFiles)
                    {
                        FileAssocParam fap = new FileAssocParam()
                        {
                            CldFileId = pf.PublishedFile.VdfEntity.EntityIterationId,
                            RefId = string.Empty,
                            Source = string.Empty,
                            Typ = AssociationType.Attachment,
                            ExpectedVaultPath = pf.FullFileName
                        };
                        VPCCore.VPLogger.Log("Create association parameter for file '" + pf.PublishedFile.Name + "' file.", TraceLevel.Verbose);
                        fileAssocParams.Add(fap);
                    }
                }

                return fileAssocParams;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Getting file clasification
        /// </summary>
        /// <param name="publishToVaultFileAttachmentsType">Type of file attachment</param>
        /// <returns></returns>
        private FileClassification GetFileClassificationByFileAttachmentsType(PublishToVaultFilesAttachmentsTypes publishToVaultFileAttachmentsType)
        {
            FileClassification retval = FileClassification.None;
            if (publishToVaultFileAttachmentsType == PublishToVaultFilesAttachmentsTypes.CheckInAsFileVisualAttachment ||
                publishToVaultFileAttachmentsType == PublishToVaultFilesAttachmentsTypes.CheckInAsHiddenFileVisualAttachment)
            {
                retval = FileClassification.DesignVisualization;
            }

            return retval;
        }

        /// <summary>
        /// Getting hidden flag by type of file attachment
        /// </summary>
        /// <param name="publishToVaultFileAttachmentsType">Type of file attachment</param>
        /// <returns></returns>
        public bool GetHiddenFlagByFileAttachmentsType(PublishToVaultFilesAttachmentsTypes publishToVaultFileAttachmentsType)
        {
            bool retval = false;
            if (publishToVaultFileAttachmentsType == PublishToVaultFilesAttachmentsTypes.CheckInAsHiddenFileVisualAttachment ||
                publishToVaultFileAttachmentsType == PublishToVaultFilesAttachmentsTypes.HiddenFile ||
                publishToVaultFileAttachmentsType == PublishToVaultFilesAttachmentsTypes.HiddenAttachment)
            {
                retval = true;
            }
            return retval;
        }

        /// <summary>
        /// Vault file uploaded into destination folder. If vault file exist check out, update and check in vault file
        /// </summary>
        /// <param name="sourceFullFileName">Source file fullpath</param>
        /// <param name="vaultFileName">Vault file name</param>
        /// <param name="folderId">Id of destination folder</param>
        /// <param name="fileType">Type of file(default is none)</param>
        /// <param name="hidden">Flag if is hidden in vault</param>
        /// <param name="vaultComment">Vault comment for history</param>
        /// <returns>Entity item of uploaded file</returns>
        private EntityItem FileUploadedIntoAdmsFolder(string sourceFullFileName, string vaultFileName, long folderId, FileClassification fileType, bool hidden, string vaultComment = "")
        {
            EntityItem retval = null;
            bool addIntoVault = false;
            // Each step sets stage before it runs, so the rethrown message names the failing step,
            // for example "...Upload file error. verify target folder: target folder does not
            // exist".
            string stage = "init";
            try
            {
                // 2, Source file existence test
                stage = "verify source file";
                if (!File.Exists(sourceFullFileName))
                    throw new Exception("file not found: " + sourceFullFileName);
                // The local last-write time is passed to AddFile as the file's date when a new
                // file is created.
                DateTime fileLastWriteTime = File.GetLastWriteTime(sourceFullFileName);
                // 3a, prepare target folder
                stage = "verify target folder";
                Folder vFi = null;
                try
                {
                    // Any failure of the folder lookup, whatever its cause, is reported as a
                    // missing target folder.
                    vFi = VPCCore.Connection.WebServiceManager.DocumentService.GetFolderById(folderId);
                }
                catch
                {
                    throw new Exception("target folder does not exist");
                }

                VdfFolder vFo = new VdfFolder(VPCCore.Connection, vFi);
                // 3b, vault unique file name test
                //  - is there folder including the file?
                //  - is the folder including the file the same required? else test/throw depending on config
                stage = "get folders containing file";
                List<VdfFolder> flds = GetFoldersContainingFileByFileName(vaultFileName);
                stage = "contain file in folder tests";
                if (flds.Count == 0)
                    addIntoVault = true;
                else if (flds.Exists(f => f.EntityIterationId.Equals(folderId)))
                {
                    // nothing 4 do, upload will occur
                }
                else
                {
                    // 3c, test config constraints
                    if (VPCCore.Connection.WebServiceManager.DocumentService.GetUniqueFileNameRequired())
                    { // complicated error cause due to the configuration, so give specific advice
                        throw new Exception(string.Format("The file '{0}' found in another folder '{1}' but Vault require unique file name."
                            , vaultFileName, flds[0].FullName));
                    }
                    // no configuration constraints -> upload will occur
                    addIntoVault = true;
                }

                if (addIntoVault)
                {
                    // 4.a upload file (Add)
                    stage = "upload file (Add)";
                    // The stream is opened read-only, so another program may still hold the local
                    // file open for reading.
                    var addFileSourceFileStream = File.Open(sourceFullFileName, FileMode.Open, FileAccess.Read);
                    FileIteration fi = VPCCore.Connection.FileManager.AddFile(vFo, vaultFileName, vaultComment, fileLastWriteTime, null, null, fileType, hidden, addFileSourceFileStream);
                    addFileSourceFileStream.Dispose();
                    retval = new EntityItem(fi);
                }
                else
                {
                    // 4.b upload file (replace): check out, upload, check in
                    stage = "upload file (checkout the old version)";
                    // The existing file is located by the target folder's full name plus the Vault
                    // file name, which is the same file the folder search found in that folder.
                    VaultFile vzFile = VPCCore.Connection.WebServiceManager.DocumentService.FindLatestFilesByPaths(new string[] { vFo.FullName + "/" + vaultFileName }).FirstOrDefault();
                    FileIteration newFile = new FileIteration(VPCCore.Connection, vzFile);
                    // A checkout held by the current user is reused as it stands; a checkout held
                    // by anyone else stops the upload before any change is made.
                    if (newFile.IsCheckedOut)
                    {
                        if (newFile.CheckedOutUserId != VPCCore.Connection.UserID)
                        {
                            throw new Exception(newFile.EntityName + " file checkedout by another user");
                        }
                    }
                    else
                    {
                        FileIteration vdfEntity = new FileIteration(VPCCore.Connection, vzFile);
                        AcquireFilesSettings acquireSettings = new AcquireFilesSettings(VPCCore.Connection, true);
                        acquireSettings.DefaultAcquisitionOption = AcquireFilesSettings.AcquisitionOption.Checkout;
                        acquireSettings.AddFileToAcquire(vdfEntity, AcquireFilesSettings.AcquisitionOption.Checkout);
                        AcquireFilesResults oAcquireFilesResults = VPCCore.Connection.FileManager.AcquireFiles(acquireSettings);
                        if (oAcquireFilesResults.IsCancelled)
                        {
                            throw new Exception("file cannot be checkedout");
                        }
                        newFile = oAcquireFilesResults.FileResults.FirstOrDefault().NewFileIteration;
                    }
                    stage = "upload file (checkin)";
                    // The check-in uploads the local file's content and applies the name,
                    // classification and hidden flag requested for this upload, so an existing
                    // file can change classification or visibility here.
                    retval = new EntityItem(VPCCore.Connection.FileManager.CheckinFile(newFile, vaultComment, false, null, null, true,
                        vaultFileName, fileType, hidden, new FilePathAbsolute(sourceFullFileName)));
                }
                return retval;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("{0}/{1}: Upload file error. {2}: {3}", GetType().Name, MethodBase.GetCurrentMethod().Name,
                    stage, ex.Message));
            }
        }

        /// <summary>
        /// Geting folders containing a file by file name
        /// </summary>
        /// <param name="fileName">File name</param>
        /// <returns></returns>
        public List<VdfFolder> GetFoldersContainingFileByFileName(string fileName)
        {
            List<VdfFolder> retval = new List<VdfFolder>();
            try
            {
                PropertyDefinition propDef = VPCCore.Connection.PropertyManager.GetPropertyDefinitionBySystemName("ClientFileName");
                SrchCond[] srchConds = new SrchCond[1];
                srchConds[0] = new SrchCond();
                srchConds[0].PropDefId = propDef.Id;
                srchConds[0].PropTyp = PropertySearchType.SingleProperty;
                srchConds[0].SrchOper = 3; // 3=is exactly to
                srchConds[0].SrchTxt = fileName;

                string bookmark = string.Empty;
                SrchStatus status = null;

                List<FileFolder> foundFolders = new List<FileFolder>();
                // Starting at the root folder with folder recursion on covers the whole vault;
                // latest-only restricts hits to current versions.
                long[] folderIds = new long[] { VPCCore.Connection.WebServiceManager.DocumentService.GetFolderRoot().Id };
                while (status == null || foundFolders.Count < status.TotalHits)
                {
                    FileFolder[] filesInFolder = VPCCore.Connection.WebServiceManager.DocumentService.FindFileFoldersBySearchConditions(
                            srchConds, null, folderIds, true, true, ref bookmark, out status);

                    if (filesInFolder != null)
                    {
                        foundFolders.AddRange(filesInFolder);
                        for (int i = 0; i < filesInFolder.Length; i++)
                        {
                            VdfFolder folder = new VdfFolder(VPCCore.Connection, filesInFolder[i].Folder);
                            retval.Add(folder);
                        }
                    }
                }

                return retval;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Properties.Resources.ErrorDuringFoldersContainingPublishingFileTests,
                    GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        /// <summary>
        /// Setting visualization attachment
        /// </summary>
        /// <param name="publishingRequest">Request for publishing</param>
        public void SetVisualizationattachments(PublishingRequest publishingRequest)
        {
            bool hidden;

            try
            {
                if (publishingRequest == null)
                {
                    throw new ArgumentException(Properties.Resources.PublishingRequestIsNULL);
                }

                if (publishingRequest.PublishingSettingConfig.PublishingIntoVaultConfig == null)
                {
                    return;
                }

                hidden = GetHiddenFlagByFileAttachmentsType(publishingRequest.PublishingSettingConfig.PublishingIntoVaultConfig.PublishToVaultFileAttachmentsType);

                publishingRequest.TargetPublishingFiles.Where(f => f.TargetType == PublishingTargetTypes.PublishingIntoVault).ToList().ForEach(pf =>
                {
                    SetVisualizationattachment(publishingRequest.PublishingEntityItem, pf.PublishedFile, hidden);
                });
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Setting visualization attachment
        /// </summary>
        /// <param name="sourceEntity">Source file enttity</param>
        /// <param name="visualizationEntity">Entity of visualization file</param>
        /// <param name="hidden">Flag</param>
        private void SetVisualizationattachment(EntityItem sourceEntity, EntityItem visualizationEntity, bool hidden)
        {
            try
            {
                if (VPCCore == null)
                {
                    throw new ArgumentNullException(Properties.Resources.ObjectVaultPublisherConfigurationCoreIsNull);
                }

                if (sourceEntity == null)
                {
                    throw new ArgumentException(Properties.Resources.EntityForDownloadIsNull);
                }

                if (visualizationEntity == null)
                {
                    throw new ArgumentException(string.Format(Properties.Resources.VisualizationEntityIsNullForSourceFile, sourceEntity));
                }

                // After this call, visualizationEntity holds the checked-in iteration whenever a
                // reclassification took place.
                CheckFileIsClassificationType(ref visualizationEntity, FileClassification.DesignVisualization, hidden);
                FileAssocParam vzFileAssoc = GetFileAssociationParameter(sourceEntity, visualizationEntity);
                VPCCore.Connection.WebServiceManager.DocumentService.AddDesignVisualizationFileAttachment(sourceEntity.VdfEntity.EntityIterationId, vzFileAssoc);
                VPCCore.Connection.WebServiceManager.DocumentService.SetDesignVisualizationAttachmentStatusById(sourceEntity.VdfEntity.EntityIterationId, DesignVisualizationAttachmentStatus.UsesExternalAttachment);
            }
            catch (Exception ex)
            {
                string errMsg = string.Format(Properties.Resources.VisualizationAssociationSettingError, GetType().Name, MethodBase.GetCurrentMethod().Name);
                if (sourceEntity != null)
                {
                    errMsg += string.Format(Properties.Resources.ForEntity, sourceEntity);
                }
                if (visualizationEntity != null)
                {
                    errMsg += string.Format(Properties.Resources.andVisualizationEntity, visualizationEntity);
                }
                errMsg += string.Format(". {0}", ex.Message);
                throw new Exception(errMsg);
            }
        }

        /// <summary>
        /// Setting Vault file as visualization
        /// </summary>
        /// <param name="sourceEntity">Source file enttity</param>
        /// <param name="visualizationEntity">Entity of visualization file</param>
        /// <param name="hidden">Is hidden flag</param>
        private void SetEntityAsDesignRepresentation(EntityItem sourceEntity, EntityItem visualizationEntity, bool hidden)
        {
            try
            {
                CheckFileIsClassificationType(ref visualizationEntity, FileClassification.DesignVisualization, hidden);
                FileAssocParam vzFileAssoc = GetFileAssociationParameter(sourceEntity, visualizationEntity);
                VPCCore.Connection.WebServiceManager.DocumentService.AddDesignVisualizationFileAttachment(sourceEntity.VdfEntity.EntityIterationId, vzFileAssoc);
                VPCCore.Connection.WebServiceManager.DocumentService.SetDesignVisualizationAttachmentStatusById(sourceEntity.VdfEntity.EntityIterationId, DesignVisualizationAttachmentStatus.UsesExternalAttachment);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Properties.Resources.CannotSetFileAsDesignRepresentationToSourceEntity,
                                    GetType().Name, MethodBase.GetCurrentMethod().Name, visualizationEntity, sourceEntity, ex.Message));
            }
        }

        /// <summary>
        /// Flag vizualisation exist
        /// </summary>
        /// <param name="sourceEntity">Source entity</param>
        /// <param name="visualizationEntity">Visualization entity</param>
        /// <returns>Flag vizualisation exist</returns>
        private bool IsExistAttachemet(EntityItem sourceEntity, EntityItem visualizationEntity)
        {
            bool retval = false;

            try
            {
                FileAssocArray[] fileAssocArray = VPCCore.Connection.WebServiceManager.DocumentService.GetFileAssociationsByIds(new long[] { sourceEntity.VdfEntity.EntityIterationId }, FileAssociationTypeEnum.Attachment, false, FileAssociationTypeEnum.All, false, true, true);
                if (fileAssocArray != null && fileAssocArray[0].FileAssocs != null)
                {
                    foreach (FileAssoc fileAssoc in fileAssocArray[0].FileAssocs)
                    {
                        if (fileAssoc.CldFile.Name.Equals(visualizationEntity.VdfEntity.EntityName, StringComparison.OrdinalIgnoreCase))
                        {
                            retval = true;
                        }
                    }
                }
                return retval;
            }
            catch (Exception ex)
            {
                string errMsg = string.Format(Properties.Resources.ErrorFindingAssociatedFiles, GetType().Name, MethodBase.GetCurrentMethod().Name);
                if (sourceEntity != null)
                {
                    errMsg += string.Format(Properties.Resources.ForEntity, sourceEntity);
                }
                errMsg += string.Format(". {0}", ex.Message);
                throw new Exception(errMsg);
            }
        }

        /// <summary>
        /// Setting class file type
        /// </summary>
        /// <param name="visualizationEntity">File entity for check type</param>
        /// <param name="fileClassification">Type of file classification</param>
        /// <param name="hidden">Is hidden flag</param>
        private void CheckFileIsClassificationType(ref EntityItem visualizationEntity, FileClassification fileClassification, bool hidden)
        {
            try
            {
                FileIteration fileIteration = (FileIteration)visualizationEntity.VdfEntity;

                if (fileIteration.FileClassification == fileClassification)
                {
                    return;
                }

                string setComment = Properties.Resources.ChangeTheFileToDesignRepresentation_;
                AcquireFilesSettings vzAcquireFilesSettings = new AcquireFilesSettings(VPCCore.Connection, true);
                vzAcquireFilesSettings.AddFileToAcquire(fileIteration, AcquireFilesSettings.AcquisitionOption.Checkout);
                AcquireFilesResults vzAcquireFilesResults = VPCCore.Connection.FileManager.AcquireFiles(vzAcquireFilesSettings);
                // A cancelled checkout stops the method before a check-in is attempted, so no
                // version is created.
                if (vzAcquireFilesResults.IsCancelled)
                {
                    throw new Exception(Properties.Resources.TheFileCannotBeCheckOut);
                }
                fileIteration = vzAcquireFilesResults.FileResults.FirstOrDefault().NewFileIteration;
                fileIteration = VPCCore.Connection.FileManager.CheckinFile(fileIteration, setComment, false, DateTime.Now, null, null, false, fileIteration.EntityName, fileClassification, hidden, (Stream)null);
                visualizationEntity.VdfEntity = fileIteration;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Properties.Resources.CannotSetOrChangeFileToDesignRepresentationClasification,
                    GetType().Name, MethodBase.GetCurrentMethod().Name, visualizationEntity, ex.Message));
            }
        }

        /// <summary>
        /// Getting file association parameter
        /// </summary>
        /// <param name="sourceEntity">Source entity</param>
        /// <param name="visualizationEntity">Visualization entity</param>
        /// <returns>File association parameter</returns>
        private FileAssocParam GetFileAssociationParameter(EntityItem sourceEntity, EntityItem visualizationEntity)
        {
            EntityItem sfe = VPCCore.FolderServices.GetFolderEntityItemByFileEntity(sourceEntity.VdfEntity);
            FileAssocParam retval = new FileAssocParam
            {
                CldFileId = visualizationEntity.VdfEntity.EntityIterationId,
                RefId = null,
                Source = null,
                ExpectedVaultPath = ((Autodesk.DataManagement.Client.Framework.Vault.Currency.Entities.Folder)sfe.VdfEntity).FolderPath,
                Typ = AssociationType.Attachment
            };

            return retval;
        }

        /// <summary>
        /// Undo check out file
        /// </summary>
        /// <param name="entityItem">Entity</param>
        public void UndoCheckoutFile(EntityItem entityItem)
        {
            try
            {
                FileIteration fileIteration = GetFileEntityByEntityId(entityItem.VdfEntity.EntityMasterId, FileIdTypes.MasterId).VdfEntity as FileIteration;
                if (fileIteration != null && fileIteration.IsCheckedOut)
                {
                    VPCCore.Connection.WebServiceManager.DocumentService.UndoCheckoutFile(fileIteration.EntityMasterId, out ByteArray byteArray);
                    VPCCore.VPLogger.Log(string.Format("Undo check out file '{0}'.", entityItem), TraceLevel.Verbose);
                }
            }
            catch
            {
                VPCCore.VPLogger.Log(string.Format("The file '{0}' could not be undo checked out.", entityItem), TraceLevel.Verbose);
            }
        }

        /// <summary>
        /// Geting autocad drawing flat by entity
        /// </summary>
        /// <param name="vdfEntity">Vault file entity</param>
        /// <returns>Is autocad drawing</returns>
        public bool IsAutoCadDrawing(IEntity vdfEntity)
        {
            bool retval = false;
            if (vdfEntity == null)
            {
                throw new ArgumentException(Properties.Resources.VdfEntityIsNull);
            }

            if (!(vdfEntity is FileIteration))
            {
                throw new ArgumentException(Properties.Resources.VdfEntityIsNotFile);
            }

            if (Path.GetExtension(vdfEntity.EntityName).Equals(".dwg", StringComparison.OrdinalIgnoreCase) && IsProviderVaultPropertyContainsValue(vdfEntity, "AutoCAD"))
            {
                retval = true;
            }
            return retval;
        }

        /// <summary>
        /// Getting inventor assembly flat by entity
        /// </summary>
        /// <param name="vdfEntity">Vault file entity</param>
        /// <returns>Is inventor assembly</returns>
        public bool IsInventorAssembly(IEntity vdfEntity)
        {
            bool retval = false;
            if (vdfEntity == null)
            {
                throw new ArgumentException(Properties.Resources.VdfEntityIsNull);
            }

            if (!(vdfEntity is FileIteration))
            {
                throw new ArgumentException(Properties.Resources.VdfEntityIsNotFile);
            }

            if (Path.GetExtension(vdfEntity.EntityName).Equals(".iam", StringComparison.OrdinalIgnoreCase))
            {
                retval = true;
            }
            return retval;
        }

        /// <summary>
        /// Getting inventor part flat by entity
        /// </summary>
        /// <param name="vdfEntity">Vault file entity</param>
        /// <returns>Is part</returns>
        public bool IsInventorPart(IEntity vdfEntity)
        {
            bool retval = false;
            if (vdfEntity == null)
            {
                throw new ArgumentException(Properties.Resources.VdfEntityIsNull);
            }

            if (!(vdfEntity is FileIteration))
            {
                throw new ArgumentException(Properties.Resources.VdfEntityIsNotFile);
            }

            if (Path.GetExtension(vdfEntity.EntityName).Equals(".ipt", StringComparison.OrdinalIgnoreCase))
            {
                retval = true;
            }
            return retval;
        }

        /// <summary>
        /// Getting inventor sheet metal part by vdf entity
        /// </summary>
        /// <param name="vdfEntity">Vault file entity</param>
        /// <returns>Is sheet metal part</returns>
        internal bool IsInventorSheetMetalPart(IEntity vdfEntity)
        {
            bool retval = false;
            if (vdfEntity == null)
            {
                throw new ArgumentException(Properties.Resources.VdfEntityIsNull);
            }

            if (!(vdfEntity is FileIteration))
            {
                throw new ArgumentException(Properties.Resources.VdfEntityIsNotFile);
            }

            if (!IsInventorPart(vdfEntity))
            {
                return retval;
            }

            InventorApprenticeServices inventorApprenticeServices = new InventorApprenticeServices();
            string entityFullFileName = Path.Combine(FolderLibrary.GetRootTempFolder, vdfEntity.EntityName);

            // The download lands under the Vault entity name in the temp root, which is the same
            // path given to OpenDocument below, because entityFullFileName is built from that
            // name.
            DownloadFileEntity(new EntityItem(vdfEntity), entityFullFileName);

            inventorApprenticeServices.OpenDocument(entityFullFileName);

            retval = inventorApprenticeServices.IsSheetmetal();

            return retval;
        }

        /// <summary>
        /// Getting inventor drawing by vdf entity
        /// </summary>
        /// <param name="vdfEntity">Vault file entity</param>
        /// <returns>Is inventor drawing</returns>
        public bool IsInventorDrawing(IEntity vdfEntity)
        {
            bool retval = false;
            if (vdfEntity == null)
            {
                throw new ArgumentException(Properties.Resources.VdfEntityIsNull);
            }

            if (!(vdfEntity is FileIteration))
            {
                throw new ArgumentException(Properties.Resources.VdfEntityIsNotFile);
            }

            string extension = Path.GetExtension(vdfEntity.EntityName);
            if (extension.Equals(".idw", StringComparison.OrdinalIgnoreCase) ||
                (
                extension.Equals(".dwg", StringComparison.OrdinalIgnoreCase) &&
                IsProviderVaultPropertyContainsValue(vdfEntity, "Inventor")
                )
                )
            {
                retval = true;
            }
            return retval;
        }

        /// <summary>
        /// Getting supported MS office document by vdf entity
        /// </summary>
        /// <param name="vdfEntity">Vault file entity</param>
        /// <returns>Is supported MS office document</returns>
        public bool IsMsOfficeDocument(IEntity vdfEntity)
        {
            bool retval = false;
            if (vdfEntity == null)
            {
                throw new ArgumentException(Properties.Resources.VdfEntityIsNull);
            }

            if (!(vdfEntity is FileIteration))
            {
                throw new ArgumentException(Properties.Resources.VdfEntityIsNotFile);
            }

            if (IsMsOfficeWordDocument(vdfEntity) || IsMsOfficeExcelDocument(vdfEntity))
            {
                retval = true;
            }
            return retval;
        }

        /// <summary>
        /// Getting supported MS office word document by vdf entity
        /// </summary>
        /// <param name="vdfEntity">Vault file entity</param>
        /// <returns>Is supported MS office word document</returns>
        public bool IsMsOfficeWordDocument(IEntity vdfEntity)
        {
            bool retval = false;
            if (vdfEntity == null)
            {
                throw new ArgumentException(Properties.Resources.VdfEntityIsNull);
            }

            if (!(vdfEntity is FileIteration))
            {
                throw new ArgumentException(Properties.Resources.VdfEntityIsNotFile);
            }

            string extension = Path.GetExtension(vdfEntity.EntityName);
            // The extension is lower-cased before the lookup, so every entry in the extension
            // lists must be written in lower case with its leading dot.
            if (MsOfficeWordExtensions.Contains(extension.ToLower()))
            {
                retval = true;
            }
            return retval;
        }

        /// <summary>
        /// Getting supported MS office excel document by vdf entity
        /// </summary>
        /// <param name="vdfEntity">Vault file entity</param>
        /// <returns>Is supported MS office excel document</returns>
        public bool IsMsOfficeExcelDocument(IEntity vdfEntity)
        {
            bool retval = false;
            if (vdfEntity == null)
            {
                throw new ArgumentException(Properties.Resources.VdfEntityIsNull);
            }

            if (!(vdfEntity is FileIteration))
            {
                throw new ArgumentException(Properties.Resources.VdfEntityIsNotFile);
            }

            string extension = Path.GetExtension(vdfEntity.EntityName);
            if (MsOfficeExcelExtensions.Contains(extension.ToLower()))
            {
                retval = true;
            }
            return retval;
        }

        /// <summary>
        /// Getting document supported dwf by vdf entity
        /// </summary>
        /// <param name="vdfEntity">Vault file entity</param>
        /// <returns>Is document supported dwf</returns>
        public bool IsDocumentSupportedDwf(IEntity vdfEntity)
        {
            bool retval = false;
            if (vdfEntity == null)
            {
                throw new ArgumentException(Properties.Resources.VdfEntityIsNull);
            }

            if (!(vdfEntity is FileIteration))
            {
                throw new ArgumentException(Properties.Resources.VdfEntityIsNotFile);
            }

            string extension = Path.GetExtension(vdfEntity.EntityName);
            if (FileSupportsFileExtensionsSupportsDwf.Contains(extension.ToLower()))
            {
                retval = true;
            }
            return retval;
        }

        /// <summary>
        /// Getting visualization file flag by vault entity
        /// </summary>
        /// <param name="vdfEntity">Vault file entity</param>
        /// <returns>Visualization file (autodesk view)</returns>
        public bool IsVisualizationFile(IEntity vdfEntity)
        {
            bool retval = false;
            if (vdfEntity == null)
            {
                throw new ArgumentException(Properties.Resources.VdfEntityIsNull);
            }

            if (!(vdfEntity is FileIteration))
            {
                throw new ArgumentException(Properties.Resources.VdfEntityIsNotFile);
            }

            string extension = Path.GetExtension(vdfEntity.EntityName);
            if (VisualizationFileExtensions.Contains(extension.ToLower()))
            {
                retval = true;
            }
            return retval;
        }

        /// <summary>
        /// Getting bool value about if source file has supported eplan extensions
        /// </summary>
        /// <param name="vdfEntity">Source entity</param>
        /// <returns>bool value</returns>
        internal bool IsEplanDocument(IEntity vdfEntity)
        {
            bool retval = false;
            if (vdfEntity == null)
            {
                throw new ArgumentException(Properties.Resources.VdfEntityIsNull);
            }

            if (!(vdfEntity is FileIteration))
            {
                throw new ArgumentException(Properties.Resources.VdfEntityIsNotFile);
            }

            string extension = Path.GetExtension(vdfEntity.EntityName);
            if (EplanExtensions.Contains(extension.ToLower()))
            {
                retval = true;
            }
            return retval;
        }

        /// <summary>
        /// Metoda vracející příznak, že daný objekt obsahuje hodnotu providerVaultProperty pod názvem Provider
        /// </summary>
        /// <param name="vdfEntity">Vault file entity</param>
        /// <param name="providerValue">Provider value</param>
        /// <returns>Is provider vault property contains value</returns>
        private bool IsProviderVaultPropertyContainsValue(IEntity vdfEntity, string providerValue)
        {
            bool retval = false;
            if (vdfEntity == null)
            {
                throw new ArgumentException(Properties.Resources.VdfEntityIsNull);
            }

            if (!(vdfEntity is FileIteration))
            {
                throw new ArgumentException(Properties.Resources.VdfEntityIsNotFile);
            }

            object oPropertyValue = GetPropertyValueBySystemName(vdfEntity, "Provider");
            if (oPropertyValue != null)
            {
                if (oPropertyValue.ToString().ToLower().Contains(providerValue.ToLower()))
                {
                    retval = true;
                }
            }
            return retval;
        }

        /// <summary>
        /// Getting property value by system name of propery and entity
        /// </summary>
        /// <param name="vdfEntity">Entity</param>
        /// <param name="propertySystemName">System name of property</param>
        /// <returns>Property value</returns>
        private object GetPropertyValueBySystemName(IEntity vdfEntity, string propertySystemName)
        {
            object retval = null;
            try
            {
                if (vdfEntity == null)
                {
                    throw new ArgumentException(Properties.Resources.EntityForGettingPropertyValueIsNull);
                }

                if (string.IsNullOrWhiteSpace(propertySystemName))
                {
                    throw new ArgumentException(Properties.Resources.SystemPropertyNameForGettingPropertyValueIsNullOrEmpty);
                }

                PropertyDefinition pDef = VPCCore.Connection.PropertyManager.GetPropertyDefinitionBySystemName(propertySystemName);
                if (pDef != null)
                {
                    PropertyValueSettings propertyValueSettings = new PropertyValueSettings();
                    retval = VPCCore.Connection.PropertyManager.GetPropertyValue(vdfEntity, pDef, propertyValueSettings);
                }
                return retval;
            }
            catch (Exception ex)
            {
                string errMsg = string.Format(Properties.Resources.ErrorGettingPropertyValue,
                    GetType().Name, MethodBase.GetCurrentMethod().Name);
                if (!string.IsNullOrWhiteSpace(propertySystemName))
                {
                    errMsg += string.Format(Properties.Resources.ForProperty, propertySystemName);
                }
                if (vdfEntity != null)
                {
                    errMsg += string.Format(Properties.Resources.AndEntity, vdfEntity.EntityName);
                }
                errMsg += string.Format(". {0}", ex.Message);
                throw new Exception(errMsg);
            }
        }

        /// <summary>
        /// Unzip published files
        /// </summary>
        /// <param name="path">Directory path</param>
        public void UnzipPublishedFiles(string path)
        {
            try
            {
                string[] zipFiles = Directory.GetFiles(path, "*.zip", SearchOption.TopDirectoryOnly);
                if (zipFiles != null && zipFiles.Any())
                {
                    foreach (string zipFile in zipFiles)
                    {
                        ZipFile.ExtractToDirectory(zipFile, path);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Properties.Resources.UnzipPublishedFilesErrorInPath, GetType().Name, MethodBase.GetCurrentMethod().Name, path, ex.Message));
            }
        }

        /// <summary>
        /// Getting extensions
        /// </summary>
        /// <param name="pmc">Config node</param>
        /// <param name="publishedEntityItem">Entity item</param>
        /// <returns>Vytvořené podle pravidel pravidel</returns>
        public string GetExtensions(PublishingModuleConfiguration pmc, EntityItem publishedEntityItem)
        {
            string retval = pmc.GetPublishingExtension;
            if (pmc.PublishModuleType.Equals(PublishModuleTypes.CopyNativeFiles) || pmc.PublishModuleType.Equals(PublishModuleTypes.Eplan))
            {
                retval = Path.GetExtension(publishedEntityItem.ToString());
            }
            else if (pmc.PublishModuleType.Equals(PublishModuleTypes.AutoCadDwg))
            {
                if (((AutoCadDwgSpecificConfiguration)pmc.BaseSpecificConfig).TargetAutoCadDwgVersion.ToString().StartsWith("DXF"))
                {
                    retval = ".dxf";
                }
            }
            else if (pmc.PublishModuleType.Equals(PublishModuleTypes.InventorBom) && pmc.BaseSpecificConfig is InventorBomSpecificConfiguration)
            {
                retval = "." + ((InventorBomSpecificConfiguration)pmc.BaseSpecificConfig).GetBomExtension.ToString();
            }
            return retval;
        }

        /// <summary>
        /// Getting list of all associated items by entity item
        /// </summary>
        /// <param name="vdfEntity">Source entity</param>
        /// <param name="associationsLevels">Levels of parent and child associations</param>
        /// <returns>List of entities</returns>
        public List<EntityItem> GetAllAssociatedEntityItemsByVdfEntity(IEntity vdfEntity, EntityAssociationsLevelsConfig associationsLevels)
        {
            try
            {
                if (vdfEntity == null)
                {
                    throw new ArgumentException(Properties.Resources.EntityForGettingAssociationsIsNull);
                }

                HashSet<long> associatedIds = new HashSet<long>();
                HashSet<long> hsParentAssoctiated;
                hsParentAssoctiated = new HashSet<long>();
                associatedIds.Add(vdfEntity.EntityIterationId);

                if (associationsLevels == null)
                {
                    associationsLevels = new EntityAssociationsLevelsConfig
                    {
                        PerentAssociationLevel = AssociationLevels.NoAssociations,
                        ChildAssociationLevel = AssociationLevels.NoAssociations
                    };
                }

                // Any level above NoAssociations, compared by enum value, enables the step;
                // recursion is on only when the level reports itself as all levels.
                if (associationsLevels.ChildAssociationLevel > AssociationLevels.NoAssociations)
                {
                    GetFileAssociationsIdsByVdfEntity(new List<long>() { vdfEntity.EntityIterationId }, false, true, false, false, false, false, false, associationsLevels.ChildAssociationLevel.AssociationsLevelsValueIsAllLevels()).ForEach(entityIterationId =>
                    {
                        associatedIds.Add(entityIterationId);
                    });
                }

                if (associationsLevels.PerentAssociationLevel > AssociationLevels.NoAssociations)
                {
                    // Parents are looked up for every id collected so far, including the children
                    // found above, which is why this step must come after the child step.
                    GetFileAssociationsIdsByVdfEntity(associatedIds, true, false, false, false, false, false, associationsLevels.PerentAssociationLevel.AssociationsLevelsValueIsAllLevels(), false).ForEach(entityIterationId =>
                    {
                        hsParentAssoctiated.Add(entityIterationId);
                    });
                }

                hsParentAssoctiated.ToList().ForEach(entityIterationId =>
                {
                    associatedIds.Add(entityIterationId);
                });

                return GetFileEntityByEntityIds(associatedIds);
            }
            catch (Exception ex)
            {
                string errMsg = string.Format(Properties.Resources.GettingAssociationsError, GetType().Name, MethodBase.GetCurrentMethod().Name);
                if (vdfEntity != null)
                {
                    errMsg += string.Format(Properties.Resources.ForEntity, vdfEntity.EntityName);
                }
                errMsg += string.Format(". {0}", ex.Message);
                throw new Exception(errMsg);
            }
        }

        /// <summary>
        /// Getting list of all associated items by entity item
        /// </summary>
        /// <param name="vdfEntity">Source entity</param>
        /// <returns>List of entities</returns>
        public List<EntityItem> GetFileAssociationsByVdfEntity(IEntity vdfEntity, bool includeParents,
                                                               bool includeChildren, bool includeAttachments,
                                                               bool includeHiddenEntities, bool includeRelatedDocs,
                                                               bool includeLibraryContents, bool recurseParents, bool recurseChildren)
        {
            List<EntityItem> retval = new List<EntityItem>();

            FileRelationshipGatheringSettings fileRelationshipGatheringSettings = new FileRelationshipGatheringSettings
            {
                IncludeChildren = includeChildren,
                IncludeParents = includeParents,
                IncludeAttachments = includeAttachments,
                IncludeHiddenEntities = includeHiddenEntities,
                IncludeRelatedDocumentation = includeRelatedDocs,
                IncludeLibraryContents = includeLibraryContents,
                RecurseParents = recurseParents,
                RecurseChildren = recurseChildren
            };

            VPCCore.VPLogger.Log(string.Format(Properties.Resources.ObtainingAssociationsForEntity, vdfEntity.EntityName), TraceLevel.Verbose);

            var fileAssociations = VPCCore.Connection.FileManager.GetFileAssociationLites(new long[] { vdfEntity.EntityIterationId }, fileRelationshipGatheringSettings).ToList();

            if (fileAssociations.Any())
            {
                List<long> entityIterationIds = new List<long>();
                foreach (FileAssocLite fal in fileAssociations)
                {
                    // Duplicates are filtered with a linear scan, so a file reached through
                    // several links is resolved and returned once.
                    if (includeChildren && !entityIterationIds.Exists(f => f.Equals(fal.CldFileId)))
                    {
                        entityIterationIds.Add(fal.CldFileId);
                    }
                    if (includeParents && !entityIterationIds.Exists(f => f.Equals(fal.ParFileId)))
                    {
                        entityIterationIds.Add(fal.ParFileId);
                    }
                }

                if (entityIterationIds.Any())
                {
                    IDictionary<long, FileIteration> fileIterationIDictionary = VPCCore.Connection.FileManager.GetFilesByIterationIds(entityIterationIds);

                    if (fileIterationIDictionary != null && fileIterationIDictionary.Any())
                    {
                        foreach (KeyValuePair<long, FileIteration> association in fileIterationIDictionary)
                        {
                            retval.Add(new EntityItem(association.Value));
                        }
                    }
                }
            }
            return retval;
        }

        /// <summary>
        /// Getting list of all associated item ids by entity iteration ids
        /// </summary>
        /// <param name="entityIterationIds">Source entity iteration ids</param>
        /// <returns>List of entity iteration ids</returns>
        public List<long> GetFileAssociationsIdsByVdfEntity(IEnumerable<long> entityIterationIds, bool includeParents,
                                                               bool includeChildren, bool includeAttachments,
                                                               bool includeHiddenEntities, bool includeRelatedDocs,
                                                               bool includeLibraryContents, bool recurseParents, bool recurseChildren)
        {
            HashSet<long> retval = new HashSet<long>();

            FileRelationshipGatheringSettings fileRelationshipGatheringSettings = new FileRelationshipGatheringSettings
            {
                IncludeChildren = includeChildren,
                IncludeParents = includeParents,
                IncludeAttachments = includeAttachments,
                IncludeHiddenEntities = includeHiddenEntities,
                IncludeRelatedDocumentation = includeRelatedDocs,
                IncludeLibraryContents = includeLibraryContents,
                RecurseParents = recurseParents,
                RecurseChildren = recurseChildren
            };

            var fileAssociations = VPCCore.Connection.FileManager.GetFileAssociationLites(entityIterationIds, fileRelationshipGatheringSettings).ToList();

            if (fileAssociations.Any())
            {
                foreach (FileAssocLite fal in fileAssociations)
                {
                    if (includeChildren)
                    {
                        retval.Add(fal.CldFileId);
                    }
                    if (includeParents)
                    {
                        retval.Add(fal.ParFileId);
                    }
                }
            }
            return retval.ToList();
        }

        /// <summary>
        /// Checking folder existence
        /// </summary>
        /// <param name="publishToVaultTargetPathType">Type of Vault target path</param>
        /// <param name="fullFileName">Destination file name</param>
        public void CheckingForVaultFolderExistenceByConfig(PublishToVaultTargetPathTypes publishToVaultTargetPathType, string fullFileName)
        {
            if (string.IsNullOrWhiteSpace(fullFileName))
            {
                throw new ArgumentNullException("config");
            }

            string strFullFolderPath = Path.GetDirectoryName(fullFileName)?.Replace("\\", "/");
            if (publishToVaultTargetPathType == PublishToVaultTargetPathTypes.FolderSelection)
            {
                CheckFolderTree(strFullFolderPath);
            }
            else if (publishToVaultTargetPathType == PublishToVaultTargetPathTypes.ToTheSameFolder)
            {
                VPCCore.Connection.WebServiceManager.DocumentService.GetFolderByPath(strFullFolderPath);
            }
        }

        /// <summary>
        /// Checking and creation folder tree
        /// </summary>
        /// <param name="path">Path</param>
        private void CheckFolderTree(string path)
        {
            if (string.IsNullOrWhiteSpace(path))
            {
                return;
            }

            string[] nodeNames = path.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            if (nodeNames.Any())
            {
                string fullName = string.Empty;
                Folder vzFolder = null;
                foreach (var nodeName in nodeNames)
                {
                    // The first segment becomes the name on its own, and every later one is
                    // appended with "/", so the cumulative name matches Vault's path form.
                    fullName = !string.IsNullOrWhiteSpace(fullName) ? fullName + "/" + nodeName : nodeName;
                    try
                    {
                        vzFolder = VPCCore.Connection.WebServiceManager.DocumentService.GetFolderByPath(fullName);
                    }
                    catch (Exception ex)
                    {
                        string errorCode = ExceptionParser.GetErrorCode(ex);
                        if (vzFolder != null)
                        {
                            switch (errorCode)
                            {
                                // After this code is ignored, vzFolder still holds the previous
                                // level, so the next segment's parent becomes that earlier folder.
                                case "1011":
                                    break;
                                case "1024":
                                    // Example: if the lookup of "$/A/B" fails with this code,
                                    // folder "B" is added under "$/A", and the new folder becomes
                                    // the parent for any deeper segment.
                                    vzFolder = VPCCore.Connection.WebServiceManager.DocumentService.AddFolder(nodeName, vzFolder.Id, false);
                                    break;
                                case "303":
                                    throw new Exception("Invalid permissions for transaction");
                                default:
                                    throw new Exception(ex.Message);
                            }
                        }
                        else
                        {
                            throw new Exception("Parent folder is NULL");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Puts the Vault project file into the temp folder under the fixed temporary name. A null
        /// project location does nothing. If the temporary file already exists, it is reused
        /// without a question and without downloading. Otherwise the project file is found by its
        /// full Vault path and downloaded; the downloaded copy is then copied to the temporary
        /// name, and the original is deleted.
        /// </summary>
        public void DownloadInventorProjectFile()
        {
            try
            {
                string fullVaultProjectfileLocation = GetInventorProjectFileLocation();
                if (fullVaultProjectfileLocation != null)
                {
                    string tempFileName = InventorProjectTempFileName();
                    // Called without question, so an existing file is only reported and never
                    // deleted.
                    if (!IsExistingFileInLocalDirectory(tempFileName))
                    {
                        EntityItem entityItemInfo = GetPublishedEntityItemByFullFileName(fullVaultProjectfileLocation);

                        // DownloadFileEntity keeps only the directory of tempFileName, so the file
                        // arrives under its Vault name and is renamed by the copy and delete
                        // below.
                        DownloadFileEntity(entityItemInfo, tempFileName);
                        string downloadedTempFileName = Path.Combine(FolderLibrary.GetRootTempFolder, Path.GetFileName(fullVaultProjectfileLocation));
                        if (File.Exists(downloadedTempFileName))
                        {
                            File.Copy(downloadedTempFileName, tempFileName);
                            File.Delete(downloadedTempFileName);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Error while downloading Inventor project file from Vault to temporary folder '{0}'. {1}", FolderLibrary.GetRootTempFolder, ex.Message));
            }
        }

        internal string GetInventorProjectFileLocation()
        {
            return VPCCore.Connection.WebServiceManager.DocumentService.GetInventorProjectFileLocation();
        }

        public string InventorProjectTempFileName()
        {
            return Path.Combine(FolderLibrary.GetRootTempFolder, InventorProjectTempName);
        }

        /// <summary>
        /// The temporary project name is the application name followed by "_TemporaryProject.ipj",
        /// placed in the root temp folder by InventorProjectTempFileName.
        /// </summary>
        public string InventorProjectTempName { get { return PublisherConfigurationCore.AppNameStatic + "_TemporaryProject.ipj"; } }

        /// <summary>
        /// Extensions for IsMsOfficeWordDocument, stored in lower case with their leading dots to
        /// match the lower-cased result of Path.GetExtension.
        /// </summary>
        public List<string> MsOfficeWordExtensions
        {
            get
            {
                if (lvMsOfficeWordExtensions == null)
                {
                    lvMsOfficeWordExtensions = new List<string>
                    {
                        ".doc",
                        ".docx",
                        ".docm"
                    };
                }
                return lvMsOfficeWordExtensions;
            }
        }

        /// <summary>
        /// Extensions for IsMsOfficeExcelDocument, in the same lower-case, dotted form.
        /// </summary>
        public List<string> MsOfficeExcelExtensions
        {
            get
            {
                if (lvMsOfficeExcelExtensions == null)
                {
                    lvMsOfficeExcelExtensions = new List<string>
                    {
                        ".xls",
                        ".xlsx",
                        ".xlsm"
                    };
                }
                return lvMsOfficeExcelExtensions;
            }
        }

        /// <summary>
        /// File types for which GetVisualization looks for a DWF visualization; any other extension
        /// returns null at once.
        /// </summary>
        public List<string> FileSupportsFileExtensionsSupportsDwf
        {
            get
            {
                if (lvFileExtensionsSupportsDwf == null)
                {
                    lvFileExtensionsSupportsDwf = new List<string>
                    {
                        ".iam",
                        ".ipt",
                        ".idw",
                        ".dwg",
                        ".ipn",
                        ".rvt",
                        ".rfa",
                        ".rte"
                    };
                }
                return lvFileExtensionsSupportsDwf;
            }
        }

        /// <summary>
        /// Extensions IsVisualizationFile accepts as visualization files when a file's associations
        /// are searched.
        /// </summary>
        public List<string> VisualizationFileExtensions
        {
            get
            {
                if (lvVisualizationFileExtensions == null)
                {
                    lvVisualizationFileExtensions = new List<string>
                    {
                        ".dwf",
                        ".dwfx"
                    };
                }
                return lvVisualizationFileExtensions;
            }
        }

        public List<string> EplanExtensions
        {
            get
            {
                if (lvEplanExtensions == null)
                {
                    // Includes .pdf and .zip, which widens IsEplanDocument to all files of those
                    // types.
                    lvEplanExtensions = new List<string> { ".zw1", ".pdf", ".zip" };
                }
                return lvEplanExtensions;
            }
        }

        /// <summary>
        /// Nahrazení lomítek v názvu souboru pro zobrazení v textboxu
        /// </summary>
        /// <param name="sourceFileName">Název souboru z konfigurace</param>
        /// <returns>Název souboru pro textbox</returns>
        public string ReplaceSlashesFromLocalToVault(string sourceFileName)
        {
            string retval = string.Empty;
            if (!string.IsNullOrWhiteSpace(sourceFileName))
            {
                retval = sourceFileName.Replace("\\", "/");
            }
            return retval;
        }

        /// <summary>
        /// Nahrazení lomítek v názvu souboru pro uložení do konfigurace
        /// </summary>
        /// <param name="sourceFileName">Název souboru v texboxu</param>
        /// <returns>Naszev souboru pro konfiguraci</returns>
        public string ReplaceSlashesVaultToLocal(string sourceFileName)
        {
            string retval = string.Empty;
            if (!string.IsNullOrWhiteSpace(sourceFileName))
            {
                retval = sourceFileName.Replace("/", "\\");
            }
            return retval;
        }

        /// <summary>
        /// Získá ID souboru pomocí jména (0 pokud soubor nenajde)
        /// </summary>
        /// <param name="connection">Connection</param>
        /// <param name="fileName">Jméno hledaného souboru</param>
        /// <returns>ID souboru nebo 0</returns>
        private static long GetEntityIdByFileName(Connection connection, string fileName)
        {
            try
            {
                PropDef fileNamePDEF = connection.WebServiceManager.PropertyService.GetPropertyDefinitionsByEntityClassId("FILE").FirstOrDefault(p => p.SysName.Equals("ClientFileName", StringComparison.OrdinalIgnoreCase));
                if (fileNamePDEF == null)
                {
                    return 0;
                }

                SrchCond fileNameCond = new SrchCond()
                {
                    PropDefId = fileNamePDEF.Id,
                    PropTyp = PropertySearchType.SingleProperty,
                    SrchOper = 3,
                    SrchRule = SearchRuleType.May,
                    SrchTxt = fileName
                };

                string bookmark = string.Empty;
                SrchStatus status = null;

                VaultFile[] fileResults = connection.WebServiceManager.DocumentService.FindFilesBySearchConditions(
                    new SrchCond[] { fileNameCond }, null, null, false, true, ref bookmark, out status);

                if (fileResults != null && fileResults.Length > 0)
                {
                    return fileResults[0].Id;
                }
                return 0;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Can not get Entity ID",
                    MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        /// <summary>
        /// Získá hodnotu Vault property v situaci, kdy máme pouze jméno souboru
        /// </summary>
        /// <param name="fileName">Jméno souboru</param>
        /// <param name="propertyName">Jméno Vault Property</param>
        /// <returns>Hodnota property</returns>
        public string GetPropertyValueByFileName(string fileName, string propertyName)
        {
            try
            {
                //Získám informace o všech Vault property
                PropDef[] propdefs = VPCCore.Connection.WebServiceManager.PropertyService.GetPropertyDefinitionsByEntityClassId("FILE");
                //Získám informace o konkrétní Vault property
                PropDef targetProp = propdefs.FirstOrDefault(p => p.SysName.Equals(propertyName, StringComparison.OrdinalIgnoreCase));
                if (targetProp == null)
                {
                    return String.Empty;
                }
                //Získám ID souboru a pomocí něj získám i Vault property soubor
                long fileId = GetEntityIdByFileName(VPCCore.Connection, fileName);
                PropInst propValues = VPCCore.Connection.WebServiceManager.PropertyService.GetPropertiesByEntityIds("FILE", new long[] { fileId })
                    .FirstOrDefault(p => p.PropDefId == targetProp.Id);
                return propValues != null ? propValues.Val.ToString() : string.Empty;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Can not get Property Value by filename",
                    MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }
    }
}
