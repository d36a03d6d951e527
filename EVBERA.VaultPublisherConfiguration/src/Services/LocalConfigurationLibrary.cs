/*
 * Reads and writes UTF-8 text files for the publisher on the local machine: one login history
 * file, and one configuration file per module, server and vault. All paths start at
 * VaultPublisherCommonPath, which is the shared documents folder followed by two fixed folder
 * names and the Vault version from PublisherConfigurationCore, so each Vault version keeps
 * separate files. Module files sit in a server and vault subfolder under that root, with the
 * server name reduced by GetServerName to a string usable as a folder name. Every method except
 * GetServerName catches any exception and throws a new Exception whose text comes from a resource
 * format string with the original message inserted.
 */
#define TRACE
using EVBERA.VaultPublisherConfiguration;
using EVBERA.VaultPublisherConfiguration.Properties;
using System;
using System.IO;
using System.Text;

namespace EVBERA.VaultPublisherConfiguration.Services
{
    public class LocalConfigurationLibrary
    {
        internal static string LoadLoginHistory()
        {
            string result = string.Empty;
            try
            {
                string loginHistoryPath = GetLoginHistoryPath();
                // A missing history file is not an error and gives an empty string.
                FolderLibrary.LocalFolderAvailable(loginHistoryPath, true);
                if (!FileLibrary.IsExistingFileInLocalDirectory(loginHistoryPath, false))
                {
                    return result;
                }
                using (StreamReader streamReader = new StreamReader(loginHistoryPath, Encoding.UTF8))
                {
                    result = streamReader.ReadToEnd();
                    streamReader.Close();
                }
                return result;
            }
            catch (Exception ex)
            {
                string msg = string.Format(Resources.ErrorLoadingLoginHistoryFileStatic, ex.Message);
                throw new Exception(msg);
            }
        }

        public static string Load(string appName, string serverName, string vault)
        {
            string result = string.Empty;
            try
            {
                // A blank server or vault means no module file can be named, so an empty string is
                // returned without touching the disk. GetLocalConfigPathByModule makes the same
                // check.
                if (string.IsNullOrWhiteSpace(serverName) || string.IsNullOrWhiteSpace(vault))
                {
                    return result;
                }
                string localConfigPathByModule = GetLocalConfigPathByModule(appName, serverName, vault);
                FolderLibrary.LocalFolderAvailable(localConfigPathByModule, true);
                if (!FileLibrary.IsExistingFileInLocalDirectory(localConfigPathByModule, false))
                {
                    return result;
                }
                using (StreamReader streamReader = new StreamReader(localConfigPathByModule, Encoding.UTF8))
                {
                    result = streamReader.ReadToEnd();
                    streamReader.Close();
                }
                return result;
            }
            catch (Exception ex)
            {
                string msg = string.Format(Resources.ErrorLoadingLocalModuleConfiguration, appName, ex.Message);
                throw new Exception(msg);
            }
        }

        internal static void SaveLoginHistory(string xmlConfig)
        {
            try
            {
                string loginHistoryPath = GetLoginHistoryPath();
                FolderLibrary.LocalFolderAvailable(loginHistoryPath, true);
                // Any existing file is deleted before writing, and the writer is also opened with
                // append set to false. The saved text therefore fully replaces the old content.
                if (File.Exists(loginHistoryPath))
                {
                    File.Delete(loginHistoryPath);
                }
                using (StreamWriter streamWriter = new StreamWriter(loginHistoryPath, false, Encoding.UTF8))
                {
                    streamWriter.Write(xmlConfig);
                    streamWriter.Close();
                }
            }
            catch (Exception ex)
            {
                string msg = string.Format(Resources.ErrorSavingLastLoginFileStatic, ex.Message);
                throw new Exception(msg);
            }
        }

        public static void Save(string serializedLocalConfiguration, string appName, string serverName, string vault)
        {
            try
            {
                // Without a server and a vault the save is skipped silently rather than failing.
                if (string.IsNullOrWhiteSpace(serverName) || string.IsNullOrWhiteSpace(vault))
                {
                    return;
                }
                string localConfigPathByModule = GetLocalConfigPathByModule(appName, serverName, vault);
                FolderLibrary.LocalFolderAvailable(localConfigPathByModule, true);
                if (File.Exists(localConfigPathByModule))
                {
                    File.Delete(localConfigPathByModule);
                }
                using (StreamWriter streamWriter = new StreamWriter(localConfigPathByModule, false, Encoding.UTF8))
                {
                    streamWriter.Write(serializedLocalConfiguration);
                    streamWriter.Close();
                }
            }
            catch (Exception ex)
            {
                // Format arguments are the module, server, vault and the caught message, in that
                // order.
                string msg = string.Format(Resources.ErrorWhileSavingLocalConfigurationForModule, new object[]
                {
                    appName,
                    serverName,
                    vault,
                    ex.Message
                });
                throw new Exception(msg);
            }
        }

        internal static string GetLoginHistoryPath()
        {
            try
            {
                string path = "VaultPublisherLoginHistory.xml";
                return Path.Combine(VaultPublisherCommonPath, path);
            }
            catch (Exception ex)
            {
                string message = string.Format(Resources.UnableToBuildTheFilenameOfTheLastLoginToTheVault, ex.Message);
                throw new Exception(message);
            }
        }

        public static string GetLocalConfigPathByModule(string appName, string serverName, string vault)
        {
            string result = string.Empty;
            try
            {
                if (string.IsNullOrWhiteSpace(serverName) || string.IsNullOrWhiteSpace(vault))
                {
                    return result;
                }
                // This throw is caught by the method's own catch block. Callers therefore see the
                // UnableToBuildLocalConfigurationFileNameForModule message, with the required-name
                // text embedded as its detail.
                if (string.IsNullOrWhiteSpace(appName))
                {
                    throw new Exception(Resources.TheModuleNameForSpecifyingTheLocalConfigurationNameMustNotBeEmptyOrNull);
                }
                string path = string.Format("{0}.local.config", appName);
                serverName = GetServerName(serverName);
                result = Path.Combine(VaultPublisherCommonPath, serverName, vault, path);
                return result;
            }
            catch (Exception ex)
            {
                string message = string.Format(Resources.UnableToBuildLocalConfigurationFileNameForModule, appName, ex.Message);
                throw new Exception(message);
            }
        }

        internal static string GetServerName(string serverName)
        {
            int lastSlashIndex = serverName.LastIndexOf('/');
            int lastBackslashIndex = serverName.LastIndexOf('\\');
            serverName = ((lastSlashIndex > lastBackslashIndex) ? serverName.Substring(lastSlashIndex + 1) : serverName.Substring(lastBackslashIndex + 1));
            return serverName.Replace(":", "_");
        }

        /// <summary>
        /// Recomputed on each access. CommonDocuments is the shared public documents folder of the
        /// machine, so these files are shared by all users.
        /// </summary>
        public static string VaultPublisherCommonPath
        {
            get
            {
                return Path.Combine(new string[]
                {
                    Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments),
                    "IxsatoSystems",
                    "Publisher4VLT",
                    PublisherConfigurationCore.VaultVersion
                });
            }
        }
    }
}
