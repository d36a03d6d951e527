// Example for the README: prepares the Vault stand-in's store (VAULT_STANDIN_STORE) for publishing copies of native files,
// as an administrator would before the configuration dialog joins. Run as:
//   PublisherConfigExample.exe OUTFOLDER [VAULTFILEPATH...]
// It adds the file category "Released" (when missing), gives it to the named files ("$/Designs/a.txt"), and saves through
// the core's CentralConfigurationIOService a central configuration in which files of that category are copied out to
// OUTFOLDER (in their vault folder layout) and into the vault folder "$/Published", attached to their source file, with the
// "Published files" tab shown. Files of another category are excluded by the configuration's publishing conditions.
using System;
using System.IO;
using System.Linq;
using Autodesk.DataManagement.Client.Framework.Vault;
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Connections;
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Entities;
using EVBERA.FilePathBuilder;
using EVBERA.VaultPublisherConfiguration;
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.Enums;
using StandIns.Vault;
using ACW = Autodesk.Connectivity.WebServices;

namespace Examples.Publisher
{
    public static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("Usage: PublisherConfigExample.exe OUTFOLDER [VAULTFILEPATH...]");
                return 2;
            }
            Connection connection = Library.ConnectionManager.LogIn("localhost", "Vault", "Administrator", "").Connection;
            EntityCategory released = AddCategory(connection, "Released");
            foreach (string path in args.Skip(1))
            {
                ACW.File file = connection.WebServiceManager.DocumentService.FindLatestFilesByPaths(new[] { path }).Single()
                    ?? throw new ArgumentException("No file " + path);
                connection.WebServiceManager.DocumentServiceExtensions.UpdateFileCategories(new[] { file.MasterId }, new[] { released.ID }, "Released");
                Console.WriteLine(path + ": category Released");
            }
            PublisherConfigurationCore core = new PublisherConfigurationCore(connection, InitializationApplications.VaultExplorer);
            core.CentralConfigurationIOServices.SaveConfiguration(CopyNativeFiles(core, Path.GetFullPath(args[0]), released));
            Console.WriteLine("Saved the configuration: copies of native files of category Released, out to " + Path.GetFullPath(args[0]) + " and into $/Published.");
            return 0;
        }

        /// <summary>The file category of that name, added to the store when missing.</summary>
        public static EntityCategory AddCategory(Connection connection, string name)
        {
            VaultStore.Write(d =>
            {
                if (!d.Categories.Any(c => c.Name == name))
                {
                    d.Categories.Add(new StoreCategory { Id = d.NewId(), Name = name, EntClassIds = new[] { "FILE" } });
                }
                return name;
            });
            return connection.CategoryManager.GetAvailableCategories("FILE", true).Single(c => c.Name == name);
        }

        /// <summary>
        /// The current central configuration with two copy-native configurations for files of the
        /// category: out to the folder, and into the vault attached to the source.
        /// </summary>
        public static PublisherConfig CopyNativeFiles(PublisherConfigurationCore core, string outFolder, EntityCategory category)
        {
            PublisherConfig config = core.Config;
            EntityTypeConfiguration files = config.EntityTypesConfigs.Single(c => c.EntityClassId == EntityClassIds.File);
            files.PublishCommandConfig.ShowTabOfPublishedFiles = true;
            files.CopyNativeFiles.Clear();
            files.CopyNativeFiles.Add(new CopyNativeFilesConfiguration
            {
                Id = 1, DisplayName = "Copy out", Enable = true,
                TargetPublicationConfig = new PublishingOutSettingConfiguration { RootPath = outFolder, FolderStructure = TargetStructure.FolderHirearchy },
            });
            files.CopyNativeFiles.Add(new CopyNativeFilesConfiguration
            {
                Id = 2, DisplayName = "Copy into Vault", Enable = true,
                TargetPublicationConfig = new PublishingIntoVaultSettingConfiguration
                {
                    PublishToVaultTargetPathType = PublishToVaultTargetPathTypes.FolderSelection, PathInVault = "$/Published",
                    PublishToVaultFileAttachmentsType = PublishToVaultFilesAttachmentsTypes.StandardAttachment
                },
            });
            files.CopyNativeFiles.ForEach(c => c.CategoryRulesSettings.Add(new CategoryItemSettingConfiguration { Category = category, Assignment = EntityClassIds.File, Checked = true }));
            return config;
        }
    }
}
