using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ACW = Autodesk.Connectivity.WebServices;
using ADMVVE = Autodesk.DataManagement.Client.Framework.Vault.Currency.Entities;
using VPCore = EVBERA.VaultPublisherConfiguration.PublisherConfigurationCore;

namespace EVBERA.VaultPublisherConfiguration.Services
{
    /// <summary>
    /// FolderLibrary service.
    /// </summary>
    public class FolderLibrary : BaseService
    {
        #region Constructor
        /// <summary>
        /// Constructor of the FolderLibrary class.
        /// </summary>
        /// <param name="vpcCore">Object type PublisherConfigurationCore.</param>
        public FolderLibrary(PublisherConfigurationCore vpcCore) : base(vpcCore)
        {
        }
        #endregion

        #region VaultServices
        /// <summary>
        /// Method for obtaining the Vault root folder.
        /// </summary>
        /// <returns>>Object type Folder.</returns>
        private ADMVVE.Folder GetRootFolder()
        {
            ADMVVE.Folder vaultFolder = null;

            try
            {
                // Validate the entities required to execute the operation.
                if (VPCCore == null)
                    throw new Exception(Properties.Resources.ObjectVaultPublisherConfigurationCoreIsNull);

                // Root folder.
                ACW.Folder root = VPCCore.Connection.WebServiceManager.DocumentService.GetFolderRoot();
                // A null root from the service gives a null result instead of an exception, so
                // callers of VaultRootFolder must handle null.
                if (root != null)
                {
                    vaultFolder = new ADMVVE.Folder(VPCCore.Connection, root);
                }

                // Returns the value of the defined folder.
                return vaultFolder;
            }
            catch (Exception ex)
            {
                // Every failure, including the missing core check above, is rewrapped with the
                // class and method names, so the caller always sees this single error type.
                throw new Exception(string.Format(Properties.Resources.ErrorGettingVaultRootFolder, GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        /// <summary>
        /// Method for obtaining the folder from a path defined in the vault.
        /// </summary>
        /// <param name="folderPath">A folder path defined in the vault.</param>
        /// <returns>Object type Folder.</returns>
        public ACW.Folder GetFolderByPath(string folderPath)
        {
            try
            {
                // Validate the entities required to execute the operation.
                if (VPCCore == null)
                    throw new Exception(Properties.Resources.ObjectVaultPublisherConfigurationCoreIsNull);
                if (string.IsNullOrWhiteSpace(folderPath))
                    throw new Exception(Properties.Resources.TheFolderPathCannotBeEmpty);

                // Returns the value of the defined folder.
                return VPCCore.Connection.WebServiceManager.DocumentService.GetFolderByPath(folderPath);
            }
            catch (Exception ex)
            {
                string message = string.Format(Properties.Resources.ErrorGettingFolderOutOfPath, GetType().Name, MethodBase.GetCurrentMethod().Name);
                // The path is appended only when it has text, so an empty path does not add empty
                // quotes to the message.
                if (!string.IsNullOrWhiteSpace(folderPath))
                    message += string.Format(" '{0}'.", folderPath);
                message += string.Format(". {0}", ex.Message);
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Method for obtaining the folder from the folder id.
        /// </summary>
        /// <param name="folderId">Iteration identity.</param>
        /// <returns>Object type Folder.</returns>
        public ACW.Folder GetFolderById(long folderId)
        {
            try
            {
                // Validate the entities required to execute the operation.
                if (VPCCore == null)
                    throw new Exception(Properties.Resources.ObjectVaultPublisherConfigurationCoreIsNull);
                // Zero is let through; only negative ids are rejected before the service call.
                if (folderId < 0)
                    throw new Exception(Properties.Resources.FolderIdIsNotValidMustBeGreaterThan);

                // Returns the value of the defined folder.
                return VPCCore.Connection.WebServiceManager.DocumentService.GetFolderById(folderId);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Properties.Resources.ErrorGettingFolderId, GetType().Name, MethodBase.GetCurrentMethod().Name, folderId, ex.Message));
            }
        }

        /// <summary>
        /// Method for obtaining the entity item from the iteration id.
        /// </summary>
        /// <param name="entityId">Entity identity.</param>
        /// <returns>EntityItem type object.</returns>
        public EntityItem GetEntityItemByEntityId(long entityId)
        {
            try
            {
                // Validate the entities required to execute the operation.
                if (VPCCore == null)
                    throw new Exception(Properties.Resources.ObjectVaultPublisherConfigurationCoreIsNull);
                // The id is a folder id; it is passed straight to GetFolderById, which runs its
                // own validation and wraps its own error, so a failure there produces a nested
                // message.
                if (entityId < 0)
                    throw new Exception(Properties.Resources.EntityIdIsNotValidItMustBeGreaterThan);

                // Get ws folder object by the entity id.
                ACW.Folder wsFolder = GetFolderById(entityId);
                if (wsFolder == null)
                    throw new Exception(string.Format(Properties.Resources.ItIsNotPossibleToGetTheVaultFolderFromTheIterationId, entityId));

                // Get the vault folder from the web service folder.
                ADMVVE.Folder vdfFolder = new ADMVVE.Folder(VPCCore.Connection, wsFolder);
                // A constructor never returns null, so this check cannot fire; failures surface as
                // exceptions from the constructor instead.
                if (vdfFolder == null)
                    throw new Exception(string.Format(Properties.Resources.ItIsNotPossibleToGetTheVdfEntitleFromTheIterationId, entityId));
                
                // Returns the value of the defined entity.
                return new EntityItem(vdfFolder, null);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Properties.Resources.ErrorObtainingFolderEntityByIterativeId, GetType().Name, MethodBase.GetCurrentMethod().Name, entityId, ex.Message));
            }
        }

        /// <summary>
        /// Method for obtaining a list of folders based in a folder entity id list.
        /// </summary>
        /// <param name="folderIds">List of folder entity item ids.</param>
        /// <returns>EntityItem type list type object.</returns>
        private List<EntityItem> GetFoldersByIds(List<long> folderIds)
        {
            // The returned items are built in the order the service returned the folders, not in
            // the order of the requested ids.
            var foundedFolders = new List<EntityItem>();
            try
            {
                // Validate the entities required to execute the operation.
                if (VPCCore == null)
                    throw new Exception(Properties.Resources.ObjectVaultPublisherConfigurationCoreIsNull);

                // Get folders list.
                var folders = VPCCore.Connection.WebServiceManager.DocumentService.GetFoldersByIds(folderIds.ToArray());

                // Check the folder list is not null or empty.
                if (folders != null && folders.Any())
                {
                    foreach (var folder in folders)
                    {
                        ADMVVE.IEntity currentVdfFolder = new ADMVVE.Folder(VPCCore.Connection, folder);
                        foundedFolders.Add(new EntityItem(currentVdfFolder, null));
                    }
                }

                // Returns the value of the defined folder.
                return foundedFolders;
            }
            catch (Exception ex)
            {
                throw new Exception($"Obtaing folders error. {ex.Message}");
            }
        }

        /// <summary>
        /// Method for obtaining the entity item from the iteration id.
        /// </summary>
        /// <param name="vdfEntity">Vdf entity.</param>
        /// <returns>EntityItem type object.</returns>
        public EntityItem GetFolderEntityItemByFileEntity(ADMVVE.IEntity vdfEntity)
        {
            try
            {
                // Validate the entities required to execute the operation.
                if (VPCCore == null)
                    throw new Exception(Properties.Resources.ObjectVaultConnectionIsNull);
                if (vdfEntity == null)
                    throw new Exception(Properties.Resources.ObjectVaultPublisherConfigurationCoreIsNull);

                // Cast the a file vdf entity.
                ADMVVE.FileIteration vdfFileIteration = (ADMVVE.FileIteration)vdfEntity;

                // Returns the value of the defined file entity by its folder id.
                return GetEntityItemByEntityId(vdfFileIteration.FolderId);
            }
            catch (Exception ex)
            {
                string message = string.Format(Properties.Resources.ErrorObtainingFolderEntity, GetType().Name, MethodBase.GetCurrentMethod().Name);
                if (vdfEntity != null && !string.IsNullOrWhiteSpace(vdfEntity.EntityName))
                    message += string.Format(" '{0}'", vdfEntity.EntityName);
                message += string.Format(". {0}", ex.Message);
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Method for obtaining a collection of folders associated to a file entity list.
        /// </summary>
        /// <param name="eis">Entity item list.</param>
        /// <returns>Collection type object.</returns>
        public Dictionary<long, EntityItem> GetFoldersByFileEntities(List<EntityItem> eis)
        {
            // Maps each file's iteration id to the folder entity item that holds it. An empty
            // input list returns an empty map without calling the service.
            var foundedFolders = new Dictionary<long, EntityItem>(); // FileEntityItemId - FolderEntityItem

            try
            {
                // Validate the entities required to execute the operation.
                if (eis == null)
                    throw new Exception(Properties.Resources.ObjectVaultPublisherConfigurationCoreIsNull);

                // From the file list, extract a subset to get the folders associated with the files involved,
                // since all the files from a list may belong to different folders.

                // File entities declaration.
                var filesAndFolders = new Dictionary<EntityItem, long>();   // EntityItem - FolderEntityItemId
                // A set is used so that files sharing a folder cause that folder to be requested
                // only once. For example, five files in two folders give a single request for two
                // ids.
                var folderIds = new HashSet<long>();                        // FolderEntityItemIds
                // Every entry must wrap a FileIteration; any other entity type makes the cast
                // throw and fails the whole call.
                eis.ForEach(ei =>
                {
                    // Add the file entity and the folder id to the file list folder subset.
                    var vdfFile = (ADMVVE.FileIteration)ei.VdfEntity;
                    var folderId = vdfFile.FolderId;

                    // Check if the file exits, if not exits in the folder subset, add the file in the subset.
                    if (filesAndFolders.Keys.FirstOrDefault(e => e.IterationId.Equals(ei.IterationId)) == null)
                        filesAndFolders.Add(ei, folderId);
                    
                    // Add the folder id to the folder subset.
                    folderIds.Add(folderId);
                });

                // Check the folder subset is not empty and try to obtain the list of folders for this folder id list.
                if (folderIds.Any())
                {
                    // Get the folders based on the folder id list.
                    var folders = GetFoldersByIds(folderIds.ToList());

                    // Build the entity list.
                    foreach (var file in filesAndFolders)
                    {
                        var folderId = file.Value;

                        // Find returns null when the service did not return a folder for this id,
                        // so the result can map a file to a null folder rather than failing.
                        var folder = folders.Find(f => f.VdfEntity.EntityIterationId.Equals(folderId));

                        // Add to the list.
                        foundedFolders.Add(file.Key.VdfEntity.EntityIterationId, folder);
                    }
                }

                // Returns the value of the defined file entity by its folder id.
                return foundedFolders;
            }
            catch (Exception ex)
            {
                // Only the message is kept here, so the original stack trace and exception type
                // are lost when this is rethrown.
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Method to obtain the path of the Working location from a Vault entity.
        /// </summary>
        /// <param name="folder">Vault folder type object.</param>
        /// <returns>String type value.</returns>
        public string GetWorkingSpacePathByVaultFolder(ADMVVE.Folder folder)
        {
            try
            {
                // Check the objects required to perform the operation.
                if (VPCCore == null)
                    throw new Exception(Properties.Resources.ObjectVaultPublisherConfigurationCoreIsNull);
                if (folder == null)
                    throw new Exception(Properties.Resources.TheEntitySelectedForDeletionIsNull);
                // Zero is accepted; only negative ids are refused before the working folder
                // lookup.
                if (folder.Id < 0)
                    throw new Exception(Properties.Resources.EntityIdIsNotValidItMustBeGreaterThan);

                // Returns the value of the defined folder.
                return VPCCore.Connection.WorkingFoldersManager.GetWorkingFolder(folder.FullName).FullPath;
            }
            catch (Exception ex)
            {
                string message = string.Format(Properties.Resources.ErrorGettingPathToWorkingFolder, GetType().Name, MethodBase.GetCurrentMethod().Name);
                if (folder != null && !string.IsNullOrWhiteSpace(folder.FullName))
                    message += string.Format(" '{0}'.", folder.FullName);
                message += string.Format(" {0}", ex.Message);
                throw new Exception(message);
            }
        }
        #endregion

        #region LocalServices
        /// <summary>
        /// Opens the path defined in the windows explorer.
        /// </summary>
        /// <param name="path">Path to the folder.</param>
        public void OpenPathInWindowsExplorer(string path)
        {
            try
            {
                // An empty path or a folder that does not exist is skipped silently; nothing is
                // opened and no error is raised.
                if (!string.IsNullOrWhiteSpace(path))
                {
                    if (Directory.Exists(path))
                        Process.Start("explorer.exe", path);
                }
            }
            catch (Exception ex)
            {
                // This means that the access is denied.
                string message = string.Format(Properties.Resources.CouldNotOpenThePath, GetType().Name, MethodBase.GetCurrentMethod().Name);
                if (!string.IsNullOrWhiteSpace(path))
                    message += string.Format(" '{0}'", path);
                message += string.Format(".\r\n{0}", ex.Message);
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Method for accessing the path to the folder where the files will be contained in the pdf format.
        /// </summary>
        /// <param name="path">Path of the selected folder.</param>
        /// <param name="createFolder">Create folder.</param>
        public static void LocalFolderAvailable(string path, bool createFolder = true)
        {
            try
            {
                // Get the folder from the path.
                string folder = System.IO.Path.GetDirectoryName(path);

                // Create the folder.
                if (!Directory.Exists(folder) & createFolder)
                    Directory.CreateDirectory(folder);
            }
            catch (Exception ex)
            {
                string message = "FolderLibraries/LocalFolderAvailable: Folder access error";
                if (!string.IsNullOrWhiteSpace(path))
                    message += string.Format(" '{0}'.", path);
                message += string.Format(" {0}", ex.Message);
                throw new Exception(message);
            }
        }

        /// <summary>
        /// Method to delete the files in the temporary folder.
        /// </summary>
        public static void ClearTemp()
        {
            try
            {
                // Get a list of the subfolders and files in the root temp folder.
                string[] subFolders = Directory.GetDirectories(GetRootTempFolder, "*.*", SearchOption.AllDirectories);
                string[] files = Directory.GetFiles(GetRootTempFolder);

                // For each root file attempt to remove its attributes and delete it.
                foreach (string file in files)
                {
                    // Each delete is wrapped on its own so one locked or read-only file does not
                    // stop the rest. Failures are swallowed, so a file in use simply stays behind
                    // and the method still returns normally.
                    try
                    {
                        // Reset the file attributes.
                        File.SetAttributes(file, FileAttributes.Normal);

                        // Delete the file.
                        File.Delete(file);
                    }
                    catch (Exception) { }
                }

                // For each sub-folder file attempt to remove its attributes and delete the file.
                foreach (string sf in subFolders)
                {
                    // Get the sub-folder files.
                    var subFolderFiles = Directory.GetFiles(sf);

                    // For each file get its name.
                    foreach (var file in subFolderFiles)
                    {
                        try
                        {
                            // Reset the file attributes.
                            File.SetAttributes(file, FileAttributes.Normal);

                            // Delete the file.
                            File.Delete(file);
                        }
                        catch (Exception) { }
                    }
                }

                // Delete all sub-folders ordered by the longest path first.
                subFolders = subFolders.OrderByDescending(d => d.Length).ToArray();

                // For each sub-folder get its name.
                foreach (var sf in subFolders)
                {
                    // A folder that still holds a file which could not be deleted will fail here
                    // and is left in place, along with every ancestor above it.
                    try
                    {
                        // If the sub-folder exists delete it.
                        if (Directory.Exists(sf))
                            Directory.Delete(sf);
                    }
                    catch (Exception) { }
                }
            }
            catch (Exception) { }
        }
        #endregion

        #region Properties
        /// <summary>
        /// Method for obtaining the Vault root folder entity item.
        /// </summary>
        /// <returns>Object type Folder.</returns>
        public ADMVVE.Folder VaultRootFolder => GetRootFolder();

        /// <summary>
        /// Property to obtain the folder path located in the temporary folder of the application.
        /// </summary>
        public static string GetRootTempFolder => Path.Combine(Path.GetTempPath(), VPCore.InternalAppNameStatic);

        /// <summary>
        /// Property to obtain the path of the folder(unique name) to the folder located in the temporary folder of the application.
        /// The one used to publish the PDFs.
        /// </summary>
        public static string GetPublishingTempFolder => Path.Combine(GetRootTempFolder, GetTempFolderName);

        /// <summary>
        /// Property to obtain the path of view files folder temporary folder where the view files are stored for
        /// the local publishing.
        /// </summary>
        public static string GetViewFilesTempFolderForLocalPublishing => Path.Combine(GetRootTempFolder, "ViewFilesLocalPublishing");

        /// <summary>
        /// Property to obtain the path of view files folder temporary folder where the view files are stored for
        /// the Vault publishing.
        /// </summary>
        public static string GetViewFilesTempFolderForVaultPublishing => Path.Combine(GetRootTempFolder, "ViewFilesVaultPublishing");

        /// <summary>
        /// Property to obtain the path of P&G temporary folder where the P&G are stored for
        /// in order to use their results.
        /// </summary>
        public static string GetPackAndGoTemporaryFolder => Path.Combine(GetRootTempFolder, "PackAndGoTempFolder");

        /// <summary>
        /// Property to obtain a folder with unique name to the folder located in the temporary folder of the application.
        /// </summary>
        private static string GetTempFolderName => System.Guid.NewGuid().ToString();
        #endregion
    }
}
