// Example for the README: the part of a calling Vault add-in that uses 006 (EVBERA.VaultCommon), on the Vault stand-in's
// store (VAULT_STANDIN_STORE), with the publisher installed in the Vault extensions folder. Run as:
//   VaultCommonExample.exe setup OUTFOLDER     prepares the store (see StoreSetup)
//   VaultCommonExample.exe [USER [PASSWORD]]   signs in (Administrator by default) and runs 006's jobs
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Autodesk.DataManagement.Client.Framework.Vault;
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Connections;
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Entities;
using EVBERA.FilePathBuilder;
using EVBERA.VaultCommon;
using EVBERA.VaultCommon.VaultPublisher;
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.Enums;
using StandIns.Vault;
using ACW = Autodesk.Connectivity.WebServices;
using Core = EVBERA.VaultPublisherConfiguration.PublisherConfigurationCore;

namespace Examples.VaultCommon
{
    /// <summary>
    /// Main has two modes: "setup OUTFOLDER" prepares the store and stops, while any other
    /// arguments sign in and show the job list, restriction merging, an ACL entry and the static
    /// restrictions for FilePath. Both modes need the publisher in the extensions folder.
    /// </summary>
    public static class Program
    {
        /// <summary>The configured file and the names of its two publishing modules' configurations.</summary>
        public const string FilePath = "$/Designs/Spec.docx";
        /// <summary>
        /// These repeat the DisplayName values that StoreSetup.Run gives its two modules, because
        /// the jobs are requested by these names; keep both places in step.
        /// </summary>
        public static readonly List<string> ConfigNames = new List<string> { "PDF out", "Copy out" };

        /// <summary>
        /// Main runs on a single-threaded apartment thread, which COM-based and Windows Forms UI
        /// calls need.
        /// </summary>
        [STAThread]
        private static int Main(string[] args)
        {
            // The folder comes from Provider.VpcDllFfn, so the check below and the resolve handler
            // look where the library expects the publisher.
            string extensions = Path.GetDirectoryName(Provider.VpcDllFfn);
            // Both modes need the publisher, so this check comes first; exit code 2 is also used
            // below for a missing file.
            if (!File.Exists(Provider.VpcDllFfn))
            {
                // The folder fills both {1} places, so the printed mkdir/cp line can be pasted as
                // it stands.
                Console.Error.WriteLine("The publisher is not installed in the Vault extensions folder ({0}): after 'dotnet build Publisher4VLT.sln' run\n" +
                                        "    mkdir -p \"{1}\" && cp -r Publisher4VLT/bin/Debug/net48/* \"{1}/\"", Provider.VpcDllFfn, extensions);
                return 2;
            }
            // Setup needs the OUTFOLDER argument as well; "setup" on its own falls through and is
            // taken as a user name at sign-in.
            if (args.Length > 1 && args[0] == "setup")
            {
                // The setup saves the configuration with the installed publisher too.
                AppDomain.CurrentDomain.AssemblyResolve += (s, e) =>
                    File.Exists(Path.Combine(extensions, new AssemblyName(e.Name).Name + ".dll")) ? Assembly.LoadFrom(Path.Combine(extensions, new AssemblyName(e.Name).Name + ".dll")) : null;
                // The handler is registered before StoreSetup.Run is first called, so the
                // publisher assemblies that Run's code needs are found by simple name in the
                // extensions folder; a name not found there returns null and loading fails as
                // usual.
                StoreSetup.Run(Path.GetFullPath(args[1]));
                // Setup mode ends here; it neither signs in for the jobs nor prints them.
                return 0;
            }
            // The user and password come from the arguments and default to Administrator with an
            // empty password; for example, "designer designer" signs in as the non-administrator
            // that setup adds.
            Connection connection = Library.ConnectionManager.LogIn("localhost", "Vault", args.Length > 0 ? args[0] : "Administrator", args.Length > 1 ? args[1] : "").Connection;
            // Single() expects exactly one element for the one path; the null test below treats a
            // null element as a store that was not set up.
            ACW.File file = connection.WebServiceManager.DocumentService.FindLatestFilesByPaths(new[] { FilePath }).Single();
            if (file == null)
            {
                Console.Error.WriteLine("No file " + FilePath + ": run 'VaultCommonExample.exe setup OUTFOLDER' first.");
                return 2;
            }
            // The web-service file is wrapped as an IEntity, the form that the Provider and
            // static-restriction calls take.
            IEntity entity = new FileIteration(connection, file);
            // A Vault administrator holds the ManageSite permission (id 111).
            bool isAdmin = connection.WebServiceManager.AdminService.GetPermissionsByUserId(connection.UserID).Any(p => p.Id == 111);
            Console.WriteLine("Signed in as {0} ({1})", connection.UserName, isAdmin ? "administrator" : "no administrator");

            Console.WriteLine("Publisher jobs for {0}, configurations '{1}':", FilePath, string.Join("', '", ConfigNames));
            // Each job is printed with its parameters joined as key=value pairs separated by "; ".
            foreach (var job in new Provider(connection).GetPublisherJobsByEntityAndConfigNames(entity, ConfigNames))
                    Console.WriteLine("  {0} (priority {1}): {2}\n    {3}", job.JobType, job.Priority, job.Description, string.Join("; ", job.Params.Select(p => p.Key + "=" + p.Value)));

            var restrictions = new Dictionary<string, string>();
            // The same file name is added twice with different reasons, then through a dictionary
            // that repeats it alongside a second file, so the printed line shows how
            // AddToResultList handles a repeated key.
            Restrictions.AddToResultList(ref restrictions, file.Name, "is checked out by another user");
            Restrictions.AddToResultList(ref restrictions, file.Name, "has no approved revision");
            Restrictions.AddToResultList(ref restrictions, new Dictionary<string, string> { { file.Name, "has no approved revision" }, { "Drawing.idw", "is not released" } });
            Console.WriteLine("Restrictions: " + string.Join(" | ", restrictions.Select(r => r.Key + ": " + r.Value)));
            // The returned dictionary replaces the old one, and the next line prints how many
            // entries remain after the administrator decision.
            restrictions = Restrictions.GetAdminDialogResultRestrictions(restrictions, isAdmin);
            Console.WriteLine("Restrictions left after the {0}: {1}", isAdmin ? "dialog" : "check (no dialog for a non-administrator)", restrictions.Count);

            // The four rights are passed in the order Allow, Deny, NotDefined, Allow; the printed
            // list shows which of them become permission entries, and a true Val prints as allow.
            ACW.ACE ace = SecurityMaster.CreateACE(connection.UserID, SecurityMaster.AccessPermissRights.Allow, SecurityMaster.AccessPermissRights.Deny,
                                                   SecurityMaster.AccessPermissRights.NotDefined, SecurityMaster.AccessPermissRights.Allow);
            Console.WriteLine("ACL entry for user {0}: {1}", ace.UserGrpId, string.Join(", ", ace.PermisArray.Select(p => "permission " + p.Id + (p.Val ? " allow" : " deny"))));

            // VaultTools is written out in full because its namespace is not imported and the
            // short name Restrictions already refers to the class used above.
            foreach (ResultItem item in EVBERA.VaultCommon.VaultTools.Restrictions.GetStaticRestrictions(connection, new List<IEntity> { entity }))
                Console.WriteLine("Static restriction ({0}): {1}", item.Result, item);
            return 0;
        }
    }

    /// <summary>
    /// The setup, in a class of its own so that the program itself loads no type of the publisher before 006's Provider.
    /// </summary>
    public static class StoreSetup
    {
        /// <summary>
        /// Prepares the store: the user "designer" (password "designer", no administrator), the file $/Designs/Spec.docx
        /// of category Released, and a configuration in which files of that category get two modules: an Office PDF
        /// ("PDF out") and a copy of the native file ("Copy out"), both out to the folder.
        /// </summary>
        public static void Run(string outFolder)
        {
            // The user is added only when missing, so setup can be run again.
            if (VaultStore.Read(d => !d.Users.Any(u => u.Name == "designer")))
                VaultStore.AddUser("designer", "designer", false);
            // Setup always signs in as Administrator, whatever the arguments.
            Connection connection = Library.ConnectionManager.LogIn("localhost", "Vault", "Administrator", "").Connection;
            ACW.DocumentService documents = connection.WebServiceManager.DocumentService;
            ACW.File file = documents.FindLatestFilesByPaths(new[] { Program.FilePath }).Single();
            // The file is created only when missing, and an existing Designs folder under the root
            // is reused before a new one is added.
            if (file == null)
            {
                long root = documents.GetFolderRoot().Id;
                ACW.Folder designs = documents.GetFoldersByParentId(root, false).FirstOrDefault(f => f.Name == "Designs") ?? documents.AddFolder("Designs", root, false);
                // The stream is disposed once AddFile returns, and AddFile's result replaces the
                // null file, so file.MasterId is set below.
                using (var contents = new MemoryStream(System.Text.Encoding.UTF8.GetBytes("Specification\n")))
                    file = connection.FileManager.AddFile(new Folder(connection, designs), "Spec.docx", "", DateTime.Now, null, null, ACW.FileClassification.None, false, contents);
            }
            // The value the lambda returns is discarded; it only fits Write's delegate type.
            VaultStore.Write(d =>
            {
                if (!d.Categories.Any(c => c.Name == "Released"))
                    d.Categories.Add(new StoreCategory { Id = d.NewId(), Name = "Released", Descr = "", EntClassIds = new[] { "FILE" } });
                return 0;
            });
            // The category is read back after the write so that its ID comes from the store;
            // Single throws unless exactly one category is named Released.
            EntityCategory released = connection.CategoryManager.GetAvailableCategories("FILE", true).Single(c => c.Name == "Released");
            connection.WebServiceManager.DocumentServiceExtensions.UpdateFileCategories(new[] { file.MasterId }, new[] { released.ID }, "Released");

            var core = new Core(connection, InitializationApplications.VaultExplorer);
            PublisherConfig config = core.Config;
            // Single requires exactly one configuration for the file entity class.
            EntityTypeConfiguration files = config.EntityTypesConfigs.Single(c => c.EntityClassId == EntityClassIds.File);
            // Both modules share this one target, so both publish to outFolder in the vault's
            // folder hierarchy.
            var target = new PublishingOutSettingConfiguration { RootPath = outFolder, FolderStructure = TargetStructure.FolderHirearchy };
            // Clearing both lists first means a second setup still leaves one module of each kind,
            // with ids 1 and 2, and no duplicates.
            files.OfficePdfs.Clear();
            files.OfficePdfs.Add(new OfficePdfConfiguration { Id = 1, DisplayName = "PDF out", Enable = true, TargetPublicationConfig = target });
            files.CopyNativeFiles.Clear();
            files.CopyNativeFiles.Add(new CopyNativeFilesConfiguration { Id = 2, DisplayName = "Copy out", Enable = true, TargetPublicationConfig = target });
            // Every module in either list gets the same checked rule for the Released category of
            // files.
            foreach (PublishingModuleConfiguration module in files.OfficePdfs.Concat(files.CopyNativeFiles))
                module.CategoryRulesSettings.Add(new CategoryItemSettingConfiguration { Category = released, Assignment = EntityClassIds.File, Checked = true });
            core.CentralConfigurationIOServices.SaveConfiguration(config);
            Console.WriteLine("{0} (category Released) is configured for 'PDF out' and 'Copy out' to {1}; user designer added.", Program.FilePath, outFolder);
        }
    }
}
