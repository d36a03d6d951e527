/*
 * Runs the publisher add-in end to end against a fresh Vault store kept in a temporary folder of
 * its own. The constructor logs in, adds two three-byte files to a Designs folder, and puts only
 * a.txt into a Released category. It then saves a central configuration that copies native files
 * of that category to store/out. Tests either click the Explorer command through RunCommand, which
 * reads and closes the dialogs it opens, or make jobs through PublisherConfigurationCore and hand
 * the reserved job to JobHandler. The class itself serves as application, command context and job
 * processor services.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Connectivity.Explorer.Extensibility;
using Autodesk.Connectivity.JobProcessor.Extensibility;
using Autodesk.DataManagement.Client.Framework.Vault;
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Connections;
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Entities;
using EVBERA.FilePathBuilder;
using EVBERA.VaultPublisherConfiguration;
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.Enums;
using StandIns.Vault;
using Examples.Publisher;
using Xunit;
using ACW = Autodesk.Connectivity.WebServices;

namespace Publisher4VLT.Tests
{
    /// <summary>
    /// The start on a fresh Vault stand-in store: the Explorer command queues the jobs that the configuration
    /// gives a file, or shows why it gives none, and the job handler delivers a copy of the native file.
    /// </summary>
    [Collection("Vault store")]
    public class StartTests : IDisposable, IApplication, ICommandContext, IJobProcessorServices
    {
        /// <summary>
        /// A new folder per instance, so no test sees files or configuration left by another.
        /// </summary>
        private readonly string store = Path.Combine(Path.GetTempPath(), "start-tests-" + Guid.NewGuid());
        /// <summary>
        /// released is put into the Released category in the constructor; draft gets no category,
        /// so the saved configuration does not publish it.
        /// </summary>
        private readonly ACW.File released, draft;

        public StartTests()
        {
            // Set before the log-in, so the connection opens this instance's folder. The variable
            // is process-wide, which is why the class belongs to the "Vault store" collection:
            // xUnit does not run the tests of one collection in parallel.
            Environment.SetEnvironmentVariable("VAULT_STANDIN_STORE", store);
            Connection = Library.ConnectionManager.LogIn("localhost", "Vault", "Administrator", "").Connection;
            ACW.Folder designs = Connection.WebServiceManager.DocumentService.AddFolder("Designs", Connection.WebServiceManager.DocumentService.GetFolderRoot().Id, false);
            released = Add(designs, "a.txt");
            draft = Add(designs, "b.txt");
            // The returned category is used twice: as the file's category and as the category rule
            // of the copy configuration.
            EntityCategory category = Program.AddCategory(Connection, "Released");
            Connection.WebServiceManager.DocumentServiceExtensions.UpdateFileCategories(new[] { released.MasterId }, new[] { category.ID }, "");
            PublisherConfigurationCore core = new PublisherConfigurationCore(Connection, InitializationApplications.VaultExplorer);
            // Copies go under store/out. The tests below find them at out/Designs/a.txt, so by
            // default the Vault folder is kept below the root path.
            core.CentralConfigurationIOServices.SaveConfiguration(Program.CopyNativeFiles(core, Path.Combine(store, "out"), category));
        }

        public void Dispose()
        {
            // Cleared so that a later test class does not open this folder.
            Environment.SetEnvironmentVariable("VAULT_STANDIN_STORE", null);
            // An IOException while deleting is swallowed, so the folder is left behind and the
            // teardown still passes.
            try { Directory.Delete(store, true); } catch (IOException) { }
        }

        private ACW.File Add(ACW.Folder folder, string name)
        {
            // Every added file holds the bytes 1, 2, 3, which the copy test compares byte for
            // byte.
            using (var contents = new MemoryStream(new byte[] { 1, 2, 3 }))
                return Connection.FileManager.AddFile(new Folder(Connection, folder), name, "", DateTime.Now, null, null, ACW.FileClassification.None, false, contents);
        }

        public Connection Connection { get; }
        /// <summary>
        /// No Inventor server object is offered to commands or handlers.
        /// </summary>
        public object InventorObject => null;
        public IApplication Application => this;
        /// <summary>
        /// Set by RunCommand before the command runs, so the command reads it as the Explorer
        /// selection.
        /// </summary>
        public IEnumerable<ISelection> CurrentSelectionSet { get; private set; }

        /// <summary>
        /// Runs an Explorer command on a file as a click does; returns the texts of the dialogs it shows, which are closed.
        /// </summary>
        private List<string> RunCommand(string commandId, ACW.File file)
        {
            // OnLogOn receives this test as the application, and so its Connection, before the
            // command sites are read.
            var extension = new ExplorerExtension();
            extension.OnLogOn(this);
            CurrentSelectionSet = new[] { new Selection { Id = file.MasterId, Label = file.Name } };
            var shown = new List<string>();
            // A Windows Forms timer ticks on the UI thread, so it also fires inside the message
            // loop of a modal dialog opened by the command. Closing that form lets Run return.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) => System.Windows.Forms.Application.OpenForms.Cast<Form>().ToList().ForEach(f =>
            {
                // Every cell of every grid on the form is read. Cells whose value is not a string
                // give null, which is why the tests check for null before Contains.
                shown.AddRange(Controls(f).OfType<DataGridView>().SelectMany(g => g.Rows.Cast<DataGridViewRow>()).SelectMany(r => r.Cells.Cast<DataGridViewCell>()).Select(c => c.Value as string));
                f.Close();
            });
            timer.Start();
            // Single throws when no command, or more than one, has this id.
            extension.CommandSites().SelectMany(s => s.Commands).Single(c => c.Id == commandId).Run(this);
            timer.Stop();
            return shown;
        }

        /// <summary>
        /// Depth-first: a control comes before its children, so the form itself is included.
        /// </summary>
        private static IEnumerable<Control> Controls(Control c) => c.Controls.Cast<Control>().SelectMany(Controls).Prepend(c);

        /// <summary>
        /// Gives zero or one job. Single therefore checks that exactly one job was waiting, and
        /// Empty that none was. Each read reserves a job, so a second read reaches the next one.
        /// </summary>
        private ACW.Job[] Queue => Connection.WebServiceManager.JobService.ReserveNextJob(null) is ACW.Job job ? new[] { job } : new ACW.Job[0];

        [Fact]
        public void CreatePublishingJobsQueuesTheCopyJobOfAConfiguredFile()
        {
            // The command id is the publishing command keyword followed by ".File".
            List<string> shown = RunCommand(PublishersKeyWords.JobPublishingCommand + ".File", released);

            ACW.Job job = Queue.Single();
            Assert.Equal(PublisherJobNames.CopyNativeFile, job.Typ);
            // The EntityId parameter holds the id of the latest version, not the master id the
            // file was selected by.
            Assert.Contains(job.ParamArray, p => p.Name == PublishersKeyWords.EntityId && p.Val == Connection.WebServiceManager.DocumentService.GetLatestFilesByMasterIds(new[] { released.MasterId })[0].Id.ToString());
            // The queued job's name appears in a cell of the dialog the command shows.
            Assert.Contains(shown, t => t != null && t.Contains(PublisherJobNames.CopyNativeFile));
        }

        [Fact]
        public void AFileTheConfigurationExcludesGetsNoJobAndTheReasonIsShown()
        {
            // draft has no category, so the Released rule excludes it.
            List<string> shown = RunCommand(PublishersKeyWords.JobPublishingCommand + ".File", draft);

            Assert.Empty(Queue);
            Assert.Contains(shown, t => t != null && t.Contains("does not meet the publishing conditions"));
        }

        [Fact]
        public void TheJobHandlerCopiesTheFileOutToTheFolderAndIntoTheVaultAttached()
        {
            PublisherConfigurationCore core = new PublisherConfigurationCore(Connection, InitializationApplications.VaultExplorer);
            // Makes the jobs directly, with no command and no dialog.
            core.JobServices.CreatePublishingJobs(core.EntityService.GetEntityItemsBySelection(new[] { new Selection { Id = released.MasterId } }));
            var handler = new JobHandler();
            ACW.Job job = Queue.Single();
            Assert.True(handler.CanProcess(job.Typ));

            Assert.Equal(JobOutcome.Success, handler.Execute(this, new QueuedJob(job)));

            // The path is root, then the Vault folder Designs, then the file name. The contents
            // are the three bytes written by Add.
            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(Path.Combine(store, "out", "Designs", "a.txt")));
            // Besides the copy on disk, a second copy lands in Vault at $/Published.
            ACW.File copy = Connection.WebServiceManager.DocumentService.FindLatestFilesByPaths(new[] { "$/Published/a.txt" }).Single();
            ACW.File source = Connection.WebServiceManager.DocumentService.GetLatestFilesByMasterIds(new[] { released.MasterId }).Single();
            // Asks only for attachment links whose parent is the source version. Single checks
            // that there is exactly one.
            ACW.FileAssocLite attachment = Connection.WebServiceManager.DocumentService.GetFileAssociationLitesByIds(new[] { source.Id }, ACW.FileAssocAlg.Actual, ACW.FileAssociationTypeEnum.None, false, ACW.FileAssociationTypeEnum.Attachment, false, false, false, false).Single();
            Assert.Equal((copy.Id, ACW.AssociationType.Attachment), (attachment.CldFileId, attachment.Typ));
        }

        [Fact]
        public void TheJobHandlerNamesTheCopyWithTheReplacementStringForACharacterThatFileNamesCannotHold()
        {
            PublisherConfigurationCore core = new PublisherConfigurationCore(Connection, InitializationApplications.VaultExplorer);
            core.Config.Behaviours.ReplacementString = "-";
            // '/' cannot appear in a file name. With replacement string "-", the custom name "a
            // 1/2" becomes "a 1-2", and the source's .txt extension is kept.
            core.Config.EntityTypesConfigs.Single(c => c.EntityClassId == EntityClassIds.File).CopyNativeFiles[0].PublishingFileNameSettings.Name.Add(new NamingItem { NamingType = NamingTypes.ByCustomNaming, CustomProjectName = new CustomNamingItem("a 1/2") });
            core.CentralConfigurationIOServices.SaveConfiguration(core.Config);
            core.JobServices.CreatePublishingJobs(core.EntityService.GetEntityItemsBySelection(new[] { new Selection { Id = released.MasterId } }));

            Assert.Equal(JobOutcome.Success, new JobHandler().Execute(this, new QueuedJob(Queue.Single())));

            // Only the renamed copy is written; no file named a.txt is there as well.
            Assert.Equal(new[] { "a 1-2.txt" }, Directory.GetFiles(Path.Combine(store, "out", "Designs")).Select(Path.GetFileName));
        }

        [Fact]
        public void AFileLinkedToAChangeOrderIsPublishedUnderItsNumberInTheEcoNumberLayout()
        {
            // Written straight into the store: change order CO-0042, linked to the file's master
            // id. Write needs a return value, here the new id.
            VaultStore.Write(d => { long id = d.NewId(); d.ChangeOrders.Add(new ACW.ChangeOrder { Id = id, MasterId = id, Num = "CO-0042", LastModDate = DateTime.Now }); d.ChangeOrderLinks.Add(new StoreChangeOrderLink { ChangeOrderId = id, FileMasterId = released.MasterId }); return id; });
            PublisherConfigurationCore core = new PublisherConfigurationCore(Connection, InitializationApplications.VaultExplorer);
            // With EcoNumber the copy goes under a folder named after the change order number,
            // giving out/CO-0042/a.txt, not under Designs.
            core.Config.EntityTypesConfigs.Single(c => c.EntityClassId == EntityClassIds.File).CopyNativeFiles[0].PublishingOutConfig.FolderStructure = TargetStructure.EcoNumber;
            core.CentralConfigurationIOServices.SaveConfiguration(core.Config);
            core.JobServices.CreatePublishingJobs(core.EntityService.GetEntityItemsBySelection(new[] { new Selection { Id = released.MasterId } }));

            Assert.Equal(JobOutcome.Success, new JobHandler().Execute(this, new QueuedJob(Queue.Single())));

            Assert.True(File.Exists(Path.Combine(store, "out", "CO-0042", "a.txt")));
        }

        [Fact]
        public void AJobQueuedForPendingPublicationReportsItsPublishedFilesThroughThePendingReporter()
        {
            PublisherConfigurationCore core = new PublisherConfigurationCore(Connection, InitializationApplications.VaultExplorer);
            core.JobServices.CreatePublishingJobs(core.EntityService.GetEntityItemsBySelection(new[] { new Selection { Id = released.MasterId } }));
            var job = new QueuedJob(Queue.Single());
            // Set on the job's parameters after it is reserved, so only this handler call sees it.
            job.Params["PendingPublication"] = "Yes";

            // The reporting database (SQL Server) cannot be had here: the reporter refuses the job for its missing connection.
            Exception ex = Assert.ThrowsAny<Exception>(() => new JobHandler().Execute(this, job));

            // The handler has written both parameters to the job before it throws, so they can
            // still be checked.
            Assert.Contains("DI_Cn", ex.Message);
            // The copy out of Vault has no Vault id; the copy into Vault has its own.
            Assert.Equal(new[] { "$/Published/a.txt", Path.Combine(store, "out", "Designs", "a.txt") }, job.Params["PublishedFullFileNames"].Split('|').OrderBy(n => n));
            // Of the two ids, one is -1. OrderBy puts false before true and Reverse turns that
            // into true, false, whatever order the handler wrote them in.
            Assert.Equal(new[] { true, false }, job.Params["PublishedEntityIds"].Split('|').Select(id => id == "-1").OrderBy(b => b).Reverse());
        }

        [Fact]
        public void AThumbnailJobWritesTheFilesVaultThumbnailInTheModulesFormatAndSize()
        {
            // The thumbnail is stored as a property of this version, not of the master.
            long version = Connection.WebServiceManager.DocumentService.GetLatestFilesByMasterIds(new[] { released.MasterId })[0].Id;
            using (var red = new Bitmap(30, 20))
            using (var png = new MemoryStream())
            {
                Graphics.FromImage(red).Clear(Color.Red);
                // A 30 × 20 red PNG, which the job must scale to 32 × 32.
                red.Save(png, ImageFormat.Png);
                // Stored under the system property named Thumbnail. The 0 is returned only because
                // Write expects a value.
                VaultStore.Write(d => { d.PropValues.Add(new ACW.PropInst { EntityId = version, PropDefId = d.PropDefs.Single(p => p.SysName == "Thumbnail").Id, Val = png.ToArray() }); return 0; });
            }
            PublisherConfigurationCore core = new PublisherConfigurationCore(Connection, InitializationApplications.VaultExplorer);
            var thumbnail = new ThumbnailConfiguration { Id = 3, DisplayName = "Thumbnail", Enable = true, TargetPublicationConfig = new PublishingOutSettingConfiguration { RootPath = Path.Combine(store, "thumbs") } };
            ((ThumbnailSpecificConfiguration)thumbnail.BaseSpecificConfig).RasterSize = RasterSize.WH32;
            thumbnail.CategoryRulesSettings.Add(new CategoryItemSettingConfiguration { Category = Program.AddCategory(Connection, "Released"), Assignment = EntityClassIds.File, Checked = true });
            // Single holds because at this point the configuration has only the file entity type.
            core.Config.EntityTypesConfigs.Single().PublishingThumbnails.Add(thumbnail);
            core.CentralConfigurationIOServices.SaveConfiguration(core.Config);
            core.JobServices.CreatePublishingJobs(core.EntityService.GetEntityItemsBySelection(new[] { new Selection { Id = released.MasterId } }));
            // Filtered to the thumbnail type, because the copy configuration from the constructor
            // also queues a job for this Released file.
            ACW.Job job = Connection.WebServiceManager.JobService.ReserveNextJob(new[] { PublisherJobNames.PublishThumbnail });

            Assert.Equal(JobOutcome.Success, new JobHandler().Execute(this, new QueuedJob(job)));

            using (var image = new Bitmap(Path.Combine(store, "thumbs", "Designs", "a.png")))
                Assert.Equal((32, 32, Color.Red.ToArgb()), (image.Width, image.Height, image.GetPixel(16, 16).ToArgb()));
        }

        [Fact]
        public void AnItemsUpdateVisualizationJobQueuesVaultsVisualizationJobOfItsDrawingAtTheConfiguredPriority()
        {
            VaultStore.SetEdition("Professional");
            ACW.File dwg = Add(Connection.WebServiceManager.DocumentService.GetFolderRoot(), "House.dwg");
            // This local hides the field released.
            EntityCategory released = Program.AddCategory(Connection, "Released");
            Connection.WebServiceManager.DocumentServiceExtensions.UpdateFileCategories(new[] { dwg.MasterId }, new[] { released.ID }, "");
            long dwgVersion = Connection.WebServiceManager.DocumentService.GetLatestFilesByMasterIds(new[] { dwg.MasterId })[0].Id;
            // Written straight into the store: an item in a new ITEM category named Base, whose
            // primary file link points to the drawing's version.
            ACW.Item item = VaultStore.Write(d =>
            {
                var category = new StoreCategory { Id = d.NewId(), Name = "Base", EntClassIds = new[] { "ITEM" } };
                var added = new ACW.Item { Id = d.NewId(), MasterId = d.NewId(), ItemNum = "100", RevNum = "A", VerNum = 1, CatId = category.Id, CatName = category.Name };
                d.Categories.Add(category);
                d.Items.Add(added);
                d.ItemFileAssocs.Add(new ACW.ItemFileAssoc { ParItemId = added.Id, CldFileId = dwgVersion, Typ = ACW.ItemFileLnkTyp.Primary });
                return added;
            });
            PublisherConfigurationCore core = new PublisherConfigurationCore(Connection, InitializationApplications.VaultExplorer);
            var update = new UpdateVisualizationConfiguration { Id = 3, DisplayName = "Update visualization", Enable = true, TargetPublicationConfig = new PublishingOutSettingConfiguration { RootPath = store } };
            ((UpdateVisualizationSpecificConfiguration)update.BaseSpecificConfig).VisualizationJobs.Add(new PublisherJobItem(PublisherJobNames.DwgToDwf, 42));
            update.CategoryRulesSettings.Add(new CategoryItemSettingConfiguration { Category = released, Assignment = EntityClassIds.File, Checked = true });
            // Base is the only ITEM category, so Single finds it. The item passes this rule and
            // its drawing passes the file rule.
            update.CategoryRulesSettings.Add(new CategoryItemSettingConfiguration { Category = Connection.CategoryManager.GetAvailableCategories("ITEM", true).Single(), Assignment = EntityClassIds.Item, Checked = true });
            var items = new EntityTypeConfiguration(EntityClassIds.Item);
            items.UpdateVisualisations.Add(update);
            core.Config.EntityTypesConfigs.Add(items);
            core.CentralConfigurationIOServices.SaveConfiguration(core.Config);
            // Id is the item's id, not its master id, with TypeId set to Item.
            core.JobServices.CreatePublishingJobs(core.EntityService.GetEntityItemsBySelection(new[] { new Selection { Id = item.Id, TypeId = SelectionTypeId.Item } }));

            // The first read reserves the item's update-visualization job. Handling it queues a
            // further job for the drawing.
            Assert.Equal(JobOutcome.Success, new JobHandler().Execute(this, new QueuedJob(Queue.Single())));

            // The second read reserves the job the handler queued.
            ACW.Job visualization = Queue.Single();
            Assert.Equal((PublisherJobNames.DwgToDwf, 42), (visualization.Typ, visualization.Priority));
            // The job names the drawing's version id that the item links to.
            Assert.Contains(visualization.ParamArray, p => p.Name == PublishersKeyWords.FileVersionId && p.Val == dwgVersion.ToString());
        }
    }
}
