/*
 * Each test gets its own store through VAULT_STANDIN_STORE, created in the constructor and deleted
 * in Dispose. The constructor signs in, adds an Engineering category and a Designs folder, and
 * adds three files that depend on each other: drawing on assembly, assembly on part. It writes a
 * central configuration with a PDF rule into the vault, a STEP rule to disk and three Pack and Go
 * rules (Folder, ZIP, Named), then places the already published PDF in the vault and the STEP on
 * disk. Tests show a PackAndGoControl, click toolstrip items by name, and answer its modal dialogs
 * through WithDialogs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Text;
using System.Windows.Forms;
using Autodesk.DataManagement.Client.Framework.Vault;
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Connections;
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Entities;
using EVBERA.FilePathBuilder;
using EVBERA.PackAndGo;
using EVBERA.PackAndGo.ConfigControls;
using EVBERA.VaultPublisherConfiguration;
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.ConfigControls;
using EVBERA.VaultPublisherConfiguration.Enums;
using EVBERA.VaultPublisherConfiguration.Forms;
using StandIns.Vault;
using Xunit;
using ACW = Autodesk.Connectivity.WebServices;

namespace Publisher4VLT.Tests
{
    /// <summary>
    /// 010 Pack and Go on a Vault stand-in store: a drawing of an assembly of a part, with a PDF of
    /// the drawing published into the vault and a STEP of the assembly published to disk, and Pack
    /// and Go rules in the central configuration. The dialog is driven through its own buttons.
    /// </summary>
    [Collection("Vault store")]
    public class PackAndGoTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so every test gets its own GUID-named store.
        /// </summary>
        private readonly string store = Path.Combine(Path.GetTempPath(), "packgo-tests-" + Guid.NewGuid());
        private readonly PublisherConfigurationCore core;
        /// <summary>
        /// Holds each added file by name, with its category applied. Add uses it to link a child,
        /// and Open uses it to pick entities.
        /// </summary>
        private readonly Dictionary<string, FileIteration> files = new Dictionary<string, FileIteration>();

        public PackAndGoTests()
        {
            // The variable must be set before signing in, so the sign-in opens this store. Dispose
            // clears it again.
            Environment.SetEnvironmentVariable("VAULT_STANDIN_STORE", Path.Combine(store, "vault"));
            // The core loads the start assembly, Publisher4VLT.dll, from its own folder.
            string start = Path.Combine(Path.GetDirectoryName(typeof(PublisherConfigurationCore).Assembly.Location), "Publisher4VLT.dll");
            if (!File.Exists(start))
            {
                // If the start assembly is absent, an empty dynamic assembly named Publisher4VLT
                // with one module is saved there, so the core finds a file to load.
                AssemblyBuilder ab = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName("Publisher4VLT"), AssemblyBuilderAccess.Save, Path.GetDirectoryName(start));
                ab.DefineDynamicModule("Publisher4VLT", "Publisher4VLT.dll");
                ab.Save("Publisher4VLT.dll");
            }
            Connection connection = Library.ConnectionManager.LogIn("localhost", "Vault", "Administrator", "").Connection;
            core = new PublisherConfigurationCore(connection, InitializationApplications.VaultExplorer);

            // Inside the store write, a new id is taken, an Engineering category for FILE entities
            // is added under it, and the id is returned for the category updates below.
            long category = VaultStore.Write(d => { long id = d.NewId(); d.Categories.Add(new StoreCategory { Id = id, Name = "Engineering", EntClassIds = new[] { "FILE" } }); return id; });
            var ds = connection.WebServiceManager.DocumentService;
            var folder = new Folder(connection, ds.AddFolder("Designs", ds.GetFolderRoot().Id, false));
            // Add takes an optional child name, and that child must already be in files. That is
            // why the part is added before the assembly, and the assembly before the drawing.
            void Add(string name, string child = null)
            {
                // The link uses the child's entity iteration id and the Dependency type.
                var links = child == null ? new ACW.FileAssocParam[0] : new[] { new ACW.FileAssocParam { CldFileId = files[child].EntityIterationId, Typ = ACW.AssociationType.Dependency } };
                FileIteration added;
                using (var contents = new MemoryStream(Encoding.ASCII.GetBytes("native " + name)))
                    added = connection.FileManager.AddFile(folder, name, "", DateTime.Now, links, null, ACW.FileClassification.None, false, contents);
                // UpdateFileCategories returns one file per master id given, so [0] is the file
                // just added, now in the category.
                files[name] = new FileIteration(connection, connection.WebServiceManager.DocumentServiceExtensions.UpdateFileCategories(new[] { added.EntityMasterId }, new[] { category }, "")[0]);
            }
            Add("AB1234-part.ipt");
            Add("AB5678-asm.iam", "AB1234-part.ipt");
            Add("AB5678-asm.idw", "AB5678-asm.iam");

            // Single expects exactly one FILE category, the one just added; the rules below apply
            // only to files that are checked in it.
            var categories = new List<CategoryItemSettingConfiguration> { new CategoryItemSettingConfiguration { Category = connection.CategoryManager.GetAvailableCategories("FILE", true).Single(), Assignment = EntityClassIds.File, Checked = true } };
            PublisherConfig config = core.Config;
            EntityTypeConfiguration fileConfig = config.EntityTypesConfigs.Single(c => c.EntityClassId == EntityClassIds.File);
            // The PDF rule publishes into the source's own vault folder. The STEP rule writes a
            // flat list under store/step.
            fileConfig.InventorPdfs.Add(new InventorPdfConfiguration { Id = 1, DisplayName = "PDF", CategoryRulesSettings = categories, TargetPublicationConfig = new PublishingIntoVaultSettingConfiguration { PublishToVaultTargetPathType = PublishToVaultTargetPathTypes.ToTheSameFolder } });
            fileConfig.InventorSteps.Add(new InventorStepConfiguration { Id = 2, DisplayName = "STEP", CategoryRulesSettings = categories, TargetPublicationConfig = Out("step", TargetStructure.FlatList) });
            var named = new PackAndGoConfiguration { Id = 3, DisplayName = "Named", PublishingOutSetting = Out("named", TargetStructure.FlatList) };
            named.PublishingFileNameSettings.Name.Add(new NamingItem { NamingType = NamingTypes.ByCustomNaming, CustomProjectName = new CustomNamingItem("PKG-") });
            // The Named rule builds names from the literal "PKG-" followed by the file's Vault
            // Name property, so a named target begins with PKG- and then the source file name.
            named.PublishingFileNameSettings.Name.Add(new NamingItem { NamingType = NamingTypes.ByVaultProperty, PropertyProjectName = new PropertyNamingItem { EntityClassId = EntityClassIds.File, Property = core.VaultPropertiesServices.AllProperties.Find(p => p.VdfProperty.SystemName == "Name") } });
            config.PackAndGoConfigs.Add(new PackAndGoConfiguration { Id = 1, DisplayName = "Folder", PublishingOutSetting = Out("folder", TargetStructure.FolderHirearchy) });
            // The ZIP rule packs its files into a zip under store/zip, using the XX\XX folder
            // layout.
            config.PackAndGoConfigs.Add(new PackAndGoConfiguration { Id = 2, DisplayName = "ZIP", PackAndGoPackageType = PackAndGoPackageTypes.ZipPackage, PublishingOutSetting = Out("zip", TargetStructure.XX_XX_XXXXXXXX) });
            config.PackAndGoConfigs.Add(named);
            core.CentralConfigurationIOServices.SaveConfiguration(config);
            // The configuration is saved and loaded back, so the tests run on what the central
            // store returns.
            core.Config = core.CentralConfigurationIOServices.LoadConfiguration();

            // What the publisher wrote for the drawing (into the vault) and the assembly (to disk); the part is not published.
            using (var pdf = new MemoryStream(Encoding.ASCII.GetBytes("pdf")))
                connection.FileManager.AddFile(folder, "AB5678-asm.pdf", "", DateTime.Now, null, null, ACW.FileClassification.None, false, pdf);
            // The STEP goes to the flat root of the STEP rule, where a search is expected to find
            // the assembly's published file.
            Directory.CreateDirectory(Path.Combine(store, "step"));
            File.WriteAllText(Path.Combine(store, "step", "AB5678-asm.stp"), "step");
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("VAULT_STANDIN_STORE", null);
            // An IOException from files still in use is ignored, so the folder may stay behind.
            try { Directory.Delete(store, true); } catch (IOException) { }
        }

        /// <summary>
        /// Every output root lies under the store, so Dispose removes the outputs as well.
        /// </summary>
        private PublishingOutSettingConfiguration Out(string folder, TargetStructure layout) => new PublishingOutSettingConfiguration { RootPath = Path.Combine(store, folder), FolderStructure = layout };

        /// <summary>
        /// The search covers all descendants. Single throws unless exactly one control has the
        /// name, and a control of another type gives null.
        /// </summary>
        private static T Find<T>(Control parent, string name) where T : class => parent.Controls.Find(name, true).Single() as T;

        private static void Click(Control parent, string toolStrip, string item)
        {
            // Flattens nested drop-down items, so menu entries are found as well as top-level
            // buttons.
            IEnumerable<ToolStripItem> All(ToolStripItemCollection items) => items.Cast<ToolStripItem>().SelectMany(i => new[] { i }.Concat(i is ToolStripDropDownItem d ? All(d.DropDownItems) : Enumerable.Empty<ToolStripItem>()));
            All(Find<ToolStrip>(parent, toolStrip).Items).Single(i => i.Name == item).PerformClick();
        }

        /// <summary>
        /// Runs an action that opens modal dialogs; each dialog is handed to answer once it shows,
        /// and a message box is closed after its text is noted.
        /// </summary>
        private static List<string> WithDialogs(Action action, Action<Form> answer = null)
        {
            var messages = new List<string>();
            var seen = new HashSet<Form>();
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    // A form is handled only on the first tick that sees it, because seen.Add
                    // returns false for a form already added.
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && seen.Add(f)).ToList())
                    {
                        if (form is StandardForm)
                        {
                            // Pack and Go dialogs are StandardForm instances and go to the answer
                            // callback. Every other modal form is treated as a message box.
                            answer?.Invoke(form);
                        }
                        else
                        {
                            // The message text is read from a private field; the note is null when
                            // the form has no such field.
                            messages.Add(form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(form) as string);
                            form.Close();
                        }
                    }
                };
                timer.Start();
                // The timer keeps ticking inside the message loops of the modal dialogs that the
                // action opens, and is disposed once the action returns.
                action();
            }
            return messages;
        }

        /// <summary>Opens Pack and Go on the drawing and the assembly, with both modules switched on.</summary>
        private (PackAndGoCore, PackAndGoControl) Open()
        {
            // Only the drawing and the assembly are selected; the part has to come in through the
            // search.
            var pag = new PackAndGoCore(core, new List<EntityItem> { new EntityItem(files["AB5678-asm.idw"]), new EntityItem(files["AB5678-asm.iam"]) }, EntityClassIds.File);
            var control = new PackAndGoControl(pag);
            // The control is placed on a shown form, so it has a live window while the tests click
            // it; the form is never closed.
            new Form { Controls = { control } }.Show();
            pag.PublishingModuleControls.ForEach(m => Find<CheckBox>(m, "chbEnablePublishingModule").Checked = true);
            return (pag, control);
        }

        /// <summary>Publishes through the Publish dialog with the given rule (and layout, if given), with or without the original files.</summary>
        private List<string> Publish(PackAndGoControl control, string rule, string layout = null, bool originals = false)
        {
            // The answer picks the rule by its display name, optionally a layout string, and the
            // original-files choice, and then presses OK. The return value holds the texts of the
            // message boxes that followed.
            return WithDialogs(() => Click(control, "tsPublishing", "tsBtnPublishing"), form =>
            {
                var rules = Find<ComboBox>(form, "cbPackAndGoRules");
                rules.SelectedItem = rules.Items.Cast<PackAndGoConfiguration>().Single(r => r.DisplayName == rule);
                if (layout != null)
                    Find<ComboBox>(form, "cbPathModeSetting").SelectedItem = layout;
                Find<CheckBox>(form, "chbIncludeOriginalFiles").Checked = originals;
                Find<Button>(form, "btnOk").PerformClick();
            });
        }

        [Fact]
        public void PackAndGoListsThePublishedFilesAndWritesThemAsAFolderAndAsAZip()
        {
            (PackAndGoCore pag, PackAndGoControl control) = Open();
            // The search gathers the entities with their children and looks for each one's
            // published files.
            Click(control, "tsPublishing", "tsBtnSearch");

            // The part comes in as a child of the assembly (the local default), without a published file.
            Assert.Equal(new[] { "AB5678-asm.idw", "AB5678-asm.iam", "AB1234-part.ipt" }, pag.PackAndGoEntities.Select(e => e.SourceEntity.Name));
            // The PDF comes from the vault and the STEP from disk; the part has no published file.
            Assert.Equal(new[] { "AB5678-asm.pdf", "AB5678-asm.stp" }, pag.PackAndGoEntities.SelectMany(e => e.FoundedPublishingFiles).Where(f => f.IsFilePublished).Select(f => Path.GetFileName(f.FullFileName)));

            List<string> messages = Publish(control, "Folder");
            // Exactly one message box follows, and it names the rule's target root.
            Assert.Contains(Path.Combine(store, "folder"), messages.Single());
            // The content "pdf" shows the vault copy was written. The Designs folder follows the
            // $/Designs hierarchy.
            Assert.Equal("pdf", File.ReadAllText(Path.Combine(store, "folder", "Designs", "AB5678-asm.pdf")));
            Assert.True(File.Exists(Path.Combine(store, "folder", "Designs", "AB5678-asm.stp")));

            Publish(control, "ZIP");
            using (ZipArchive zip = ZipFile.OpenRead(Directory.GetFiles(Path.Combine(store, "zip"), "*.zip").Single()))
                Assert.Equal(new[] { "AB/56/AB5678-asm.pdf", "AB/56/AB5678-asm.stp" }, zip.Entries.Select(e => e.FullName.Replace('\\', '/')).OrderBy(n => n));
        }

        [Fact]
        public void IncludeOriginalFilesPutsTheNativeFilesInTheZipBesideThePublishedOnes()
        {
            (PackAndGoCore pag, PackAndGoControl control) = Open();
            Click(control, "tsPublishing", "tsBtnSearch");

            Publish(control, "ZIP", originals: true);

            using (ZipArchive zip = ZipFile.OpenRead(Directory.GetFiles(Path.Combine(store, "zip"), "*.zip").Single()))
            {
                // With originals, the native files join the published ones, and the part's
                // "AB1234" goes under AB/12.
                Assert.Equal(new[] { "AB/12/AB1234-part.ipt", "AB/56/AB5678-asm.iam", "AB/56/AB5678-asm.idw", "AB/56/AB5678-asm.pdf", "AB/56/AB5678-asm.stp" }, zip.Entries.Select(e => e.FullName.Replace('\\', '/')).OrderBy(n => n));
                using (var reader = new StreamReader(zip.Entries.Single(e => e.Name == "AB5678-asm.idw").Open()))
                    Assert.Equal("native AB5678-asm.idw", reader.ReadToEnd());
            }
        }

        [Fact]
        public void EveryOfferedLayoutPlacesTheFilesAsTheFolderBuilderDoes()
        {
            (PackAndGoCore pag, PackAndGoControl control) = Open();
            Click(control, "tsPublishing", "tsBtnSearch");
            // Maps each text offered in the layout combo box to the TargetStructure that Builder
            // must agree with.
            var layouts = new Dictionary<string, TargetStructure>
            {
                ["Flat list"] = TargetStructure.FlatList,
                ["Vault folder hierarchy"] = TargetStructure.FolderHirearchy,
                [@"Folder structure XX\XX\XXXXXXXX"] = TargetStructure.XX_XX_XXXXXXXX,
                [@"Folder structure XX\XXXXXXXX"] = TargetStructure.XX_XXXXXXXX,
                [@"Folder structure XXX\XX\XXXXXXXX"] = TargetStructure.XXX_XX,
                [@"Folder structure X\XX\XX\XXXXXXXX"] = TargetStructure.X_XX_XX_XX,
                [@"Folder structure XX\XX\XX\XXXXXXXX"] = TargetStructure.XX_XX_XX_XXXXXXXXX,
            };

            // Built outside a dialog, so that the recomputed targets can be read after each layout
            // change.
            var publishing = new PackAndGoPublishingControl(pag, pag.PackAndGoEntities);
            // Every layout but the ECO number is offered.
            Assert.Equal(layouts.Keys.OrderBy(k => k), Find<ComboBox>(publishing, "cbPathModeSetting").Items.Cast<string>().OrderBy(k => k));
            var rules = Find<ComboBox>(publishing, "cbPackAndGoRules");
            rules.SelectedItem = rules.Items.Cast<PackAndGoConfiguration>().Single(r => r.DisplayName == "Folder");
            foreach (KeyValuePair<string, TargetStructure> layout in layouts)
            {
                Find<ComboBox>(publishing, "cbPathModeSetting").SelectedItem = layout.Key;
                // Choosing a layout recomputes the drawing's single target.
                string target = pag.PackAndGoEntities[0].TargetPublishingFiles.Single().FullFileName;
                // The expected path is Builder's folder for the name without extension, with no
                // number and the vault path $/Designs, followed by the PDF's file name.
                Assert.Equal(Path.Combine(Builder.GetPath(layout.Value, Path.Combine(store, "folder"), "AB5678-asm", null, "$/Designs"), "AB5678-asm.pdf"), target);
            }
        }

        [Fact]
        public void ARuleNamesTheTargetsFromItsNamePartsAndKeepsTheExtension()
        {
            (PackAndGoCore pag, PackAndGoControl control) = Open();
            Click(control, "tsPublishing", "tsBtnSearch");

            Publish(control, "Named");

            // The Name property keeps the source extension, and the published file keeps its own,
            // so the drawing's PDF becomes PKG-AB5678-asm.idw.pdf.
            Assert.Equal(new[] { "PKG-AB5678-asm.iam.stp", "PKG-AB5678-asm.idw.pdf" }, Directory.GetFiles(Path.Combine(store, "named")).Select(Path.GetFileName).OrderBy(n => n));
        }

        [Fact]
        public void CreateJobsQueuesOneJobForTheUnpublishedFile()
        {
            (PackAndGoCore pag, PackAndGoControl control) = Open();
            Click(control, "tsPublishing", "tsBtnSearch");

            // The job dialog is confirmed with OK, and the one message box that follows is noted.
            List<string> messages = WithDialogs(() => Click(control, "tsPublishing", "tsBtnCreateJobs"), form => Find<Button>(form, "btnOk").PerformClick());

            // Single requires exactly one queued job in the store: a STEP publish for the part.
            ACW.Job job = VaultStore.Read(d => d.Jobs.Single());
            Assert.Equal(PublisherJobNames.InventorStepPublish, job.Typ);
            Assert.Contains("AB1234-part.ipt", job.Descr);
            Assert.Contains("AB1234-part.ipt", messages.Single());
        }

        [Fact]
        public void ASearchWithNoEntityCheckedIsRefusedWithItsMessage()
        {
            (PackAndGoCore pag, PackAndGoControl control) = Open();
            // All entities are unchecked before the search.
            Click(control, "tsEdit", "tsBtnUncheckAllEntities");

            var refused = new List<ResultItem>();
            WithDialogs(() => Click(control, "tsPublishing", "tsBtnSearch"), form =>
            {
                // The refusal arrives as a StandardForm hosting a ResultsControl; its items are
                // taken and the form is closed.
                refused.AddRange(((ResultsControl)((StandardForm)form).VaultPublisherControl).ResultItems);
                form.Close();
            });

            Assert.Equal(EVBERA.VaultPublisherConfiguration.Enums.Results.Error, refused.Single().Result);
            Assert.Equal("No entity has been checked for processing.", refused.Single().Message);
            // No entity was searched, so none has any found files.
            Assert.All(pag.PackAndGoEntities, e => Assert.Empty(e.FoundedPublishingFiles));
        }
    }
}
