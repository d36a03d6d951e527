/*
 * Exercises the configuration dialog and its setting panels against a fresh Vault store, which
 * each test instance selects through the VAULT_STANDIN_STORE environment variable and which
 * Dispose clears again. NewCore logs in anew and builds a PublisherConfigurationCore for Vault
 * Explorer. OpenDialog makes that core build its config controls before a ConfigForm is created
 * over them. Saving goes through the core's central configuration services, and a second core
 * built afterwards reads the stored configuration back, so each round trip is checked end to end.
 * The panel tests build one control at a time and check ValidateValues, ResultItems and GetValues.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Windows.Forms;
using Autodesk.DataManagement.Client.Framework.Vault;
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Connections;
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Entities;
using EVBERA.VaultPublisherConfiguration;
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.ConfigControls;
using EVBERA.VaultPublisherConfiguration.Enums;
using EVBERA.VaultPublisherConfiguration.Forms;
using EVBERA.VaultPublisherConfiguration.Interfaces;
using StandIns.Vault;
using Xunit;
using ACW = Autodesk.Connectivity.WebServices;
using Res = EVBERA.VaultPublisherConfiguration.Properties.Resources;

namespace Publisher4VLT.Tests
{
    /// <summary>
    /// The configuration dialog (008) on a fresh Vault stand-in store: its tabs save what they show,
    /// and the rules of its panels refuse what they must.
    /// </summary>
    [Collection("Vault store")]
    public class ConfigDialogTests : IDisposable
    {
        /// <summary>
        /// xUnit creates one instance per test, so each test gets its own store folder, and the
        /// Guid keeps runs from sharing or reusing one.
        /// </summary>
        private readonly string store = Path.Combine(Path.GetTempPath(), "config-dialog-tests-" + Guid.NewGuid());

        public ConfigDialogTests()
        {
            // The variable is process wide, so it isolates stores only because tests in the "Vault
            // store" collection run one at a time.
            Environment.SetEnvironmentVariable("VAULT_STANDIN_STORE", store);
            // The core loads the start assembly, Publisher4VLT.dll, from its own folder.
            string start = Path.Combine(Path.GetDirectoryName(typeof(PublisherConfigurationCore).Assembly.Location), "Publisher4VLT.dll");
            // If the start assembly is absent, an empty assembly of that name is emitted into the
            // core's folder so that the core has a file to load; an existing file is left
            // untouched.
            if (!File.Exists(start))
            {
                // With AssemblyBuilderAccess.Save and a directory, Save writes the file into that
                // folder; the module has to be defined under the same file name before Save can
                // write it.
                AssemblyBuilder ab = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName("Publisher4VLT"), AssemblyBuilderAccess.Save, Path.GetDirectoryName(start));
                ab.DefineDynamicModule("Publisher4VLT", "Publisher4VLT.dll");
                ab.Save("Publisher4VLT.dll");
            }
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("VAULT_STANDIN_STORE", null);
            // Deleting throws IOException while a file in the store is still open; the folder is
            // then left behind rather than failing the test.
            try { Directory.Delete(store, true); } catch (IOException) { }
        }

        /// <summary>
        /// Every call logs in again, so a core built after a save reads the configuration from the
        /// store and not from another core's memory.
        /// </summary>
        private static PublisherConfigurationCore NewCore(string user = "Administrator", string password = "") =>
            new PublisherConfigurationCore(Library.ConnectionManager.LogIn("localhost", "Vault", user, password).Connection, InitializationApplications.VaultExplorer);

        /// <summary>
        /// The tabs the core creates when the dialog opens.
        /// </summary>
        private static ConfigForm OpenDialog(PublisherConfigurationCore core)
        {
            // CreateConfigControls is non-public, so it is invoked by reflection. It has to run
            // before ConfigForm is built: the first test expects five controls and five tabs.
            typeof(PublisherConfigurationCore).GetMethod("CreateConfigControls", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(core, null);
            return new ConfigForm(core);
        }

        /// <summary>
        /// Depth-first search: a child that is a CheckBox is taken as is, and any other child with
        /// children is searched recursively. The first non-null result whose Text matches wins, or
        /// null if none does.
        /// </summary>
        private static CheckBox CheckBoxOf(Control control, string text) =>
            control.Controls.Cast<Control>().Select(c => c as CheckBox ?? (c.HasChildren ? CheckBoxOf(c, text) : null)).FirstOrDefault(c => c != null && c.Text == text);

        [Fact]
        public void TheDialogSavesItsTabsAndANewCoreReadsThemBack()
        {
            PublisherConfigurationCore core = NewCore();
            // The PDF module is added before the dialog opens, so it survives only if the form's
            // GetValues carries it through to the save.
            core.Config.EntityTypesConfigs[0].InventorPdfs.Add(new InventorPdfConfiguration { Id = 1, DisplayName = "Drawings as PDF", TargetPublicationConfig = new PublishingOutSettingConfiguration { RootPath = Path.Combine(store, "out") } });
            using (ConfigForm form = OpenDialog(core))
            {
                // Workgroup: General, File, Pack and Go, Publisher jobs, Behaviours.
                Assert.Equal(new[] { ConfigControlType.General, ConfigControlType.EntityType, ConfigControlType.PackAndGo, ConfigControlType.PublisherJobs, ConfigControlType.Behaviours },
                    core.ConfigControls.Select(c => c.CfgControlType).ToArray());
                Assert.Equal(5, form.tabControl.TabCount);
                // The boxes are found by their visible text, so these lines break if the captions
                // shown on the Behaviours or File tab change.
                CheckBoxOf(core.ConfigControls.Single(c => c.CfgControlType == ConfigControlType.Behaviours).BaseControl, "End the Inventor applications used for publishing").Checked = true;
                CheckBoxOf(core.ConfigControls.Single(c => c.CfgControlType == ConfigControlType.EntityType).BaseControl, "Show the tab of published files").Checked = true;
                // The form's values are saved, not core.Config, which proves the tabs write their
                // own state back.
                core.CentralConfigurationIOServices.SaveConfiguration(form.GetValues());
            }

            PublisherConfig read = NewCore().Config;
            Assert.True(read.Behaviours.KillInventorsPublicationApplications);
            // Single throws if the read configuration holds no File entity type, or more than one.
            EntityTypeConfiguration file = read.EntityTypesConfigs.Single(c => c.EntityClassId == EntityClassIds.File);
            Assert.True(file.PublishCommandConfig.ShowTabOfPublishedFiles);
            Assert.Equal(Path.Combine(store, "out"), file.InventorPdfs.Single(m => m.DisplayName == "Drawings as PDF").PublishingOutConfig.RootPath);
        }

        [Fact]
        public void ANonAdministratorSeesTheDialogButCannotSave()
        {
            // The account is added with false as its last argument, which this test treats as a
            // user without administrator rights.
            VaultStore.AddUser("designer", "designer", false);
            PublisherConfigurationCore core = NewCore("designer", "designer");
            using (ConfigForm form = OpenDialog(core))
            {
                // The OK button is found by name through all nested controls; Single throws if
                // there is none, or more than one.
                Assert.False(form.Controls.Find("btnOk", true).Single().Enabled);
                PublisherConfig config = form.GetValues();
                config.Behaviours.KillInventorsPublicationApplications = true;
                // The save service is still called directly with a changed value. The
                // administrator core below must still read false, so the service itself refuses
                // the save, and not only the disabled button.
                core.CentralConfigurationIOServices.SaveConfiguration(config);
            }
            Assert.False(NewCore().Config.Behaviours.KillInventorsPublicationApplications);
        }

        [Fact]
        public void PublishingTargetsRefuseAMissingOrARelativePath()
        {
            PublisherConfigurationCore core = NewCore();
            // A RootPath of a single space counts as undefined and yields exactly one result item.
            var outOfVault = new PublishOutSettingControl(core, new PublishingOutSettingConfiguration { RootPath = " " });
            Assert.False(outOfVault.ValidateValues());
            Assert.Equal(Res.PublicationPathIsNotDefined, outOfVault.ResultItems.Single().Message);

            var intoVault = new PublishingIntoVaultSettingConfiguration { PublishToVaultTargetPathType = PublishToVaultTargetPathTypes.FolderSelection, PathInVault = "Designs/PDF" };
            // With FolderSelection, the path in Vault must start with '$' or '/'. "Designs/PDF"
            // fails with that message, while a new control over the same object, once the path is
            // "$/Designs/PDF", passes.
            var intoVaultControl = new PublishToVaultSettingControl(core, intoVault, EntityClassIds.File);
            Assert.False(intoVaultControl.ValidateValues());
            Assert.Equal("Path have to start with '$' or '/'!", intoVaultControl.ResultItems.Single().Message);
            intoVault.PathInVault = "$/Designs/PDF";
            Assert.True(new PublishToVaultSettingControl(core, intoVault, EntityClassIds.File).ValidateValues());
        }

        [Fact]
        public void AModuleIsRefusedUnderTheNameOfAnotherModuleOfAnyType()
        {
            PublisherConfigurationCore core = NewCore();
            core.Config.EntityTypesConfigs[0].InventorDxfs.Add(new InventorDxfConfiguration { Id = 1, DisplayName = "Drawings" });
            core.Config.EntityTypesConfigs[0].InventorPdfs.Add(new InventorPdfConfiguration { Id = 2, DisplayName = "Sheets" });
            // The existing modules are a DXF "Drawings" and a PDF "Sheets". The new PDF reuses Id
            // 1 and writes "drawings" in lower case, so the uniqueness check ignores case and
            // spans module types. The second check clashes with the PDF of the same type.
            var pdf = new InventorPdfConfiguration { Id = 1, DisplayName = "drawings", TargetPublicationConfig = new PublishingOutSettingConfiguration { RootPath = store } };
            var settings = new SettingsControl(core, pdf, EntityClassIds.File);
            Assert.False(settings.ValidateValues());
            Assert.Contains("must be unique", settings.ResultItems.Single().Message);
            pdf.DisplayName = "sheets";
            Assert.False(new SettingsControl(core, pdf, EntityClassIds.File).ValidateValues());
        }

        [Fact]
        public void TheStlSettingsKeepASavedBrepResolution()
        {
            var stl = new InventorStlSpecificSettingControl(NewCore(), new InventorStlSpecificConfiguration());
            // A configuration with its defaults must come back from GetValues with the BREP
            // resolution.
            Assert.Equal(StlResolution.BREP, ((InventorStlSpecificConfiguration)stl.GetValues()).Resolution);
        }

        [Fact]
        public void TheWatermarkTextKeepsItsSavedColorAndTakesAColorPickedByName()
        {
            // ColorItem.ToString yields the color's name, "Red" for this one.
            var config = new WatermarkTextConfiguration { Color = new ColorItem(System.Drawing.Color.Red) };
            var control = new WatermarkTextSettingControl(NewCore(), config, new List<PaperFormat>(), EntityClassIds.File);
            Assert.Equal("Red", ((WatermarkTextConfiguration)control.GetValues()).Color.ToString());

            // the plain names follow the color items
            var colors = (ComboBox)control.Controls.Find("cbColors", true).Single();
            // The last entry of cbColors is picked; the color from GetValues must print as that
            // entry, so the combo's names and color items stay in the same order.
            colors.SelectedIndex = colors.Items.Count - 1;
            Assert.Equal(colors.Items[colors.Items.Count - 1], ((WatermarkTextConfiguration)control.GetValues()).Color.ToString());
        }

        [Fact]
        public void AnItemModuleWithTheItemAndFileRulesOfTheItemTabQueuesAJobForTheItem()
        {
            // The edition is set on the store before the login below.
            VaultStore.SetEdition("Professional");
            Connection connection = Library.ConnectionManager.LogIn("localhost", "Vault", "Administrator", "").Connection;
            ACW.File file;
            // A one-byte file a.txt is added in the root folder.
            using (var contents = new MemoryStream(new byte[] { 1 }))
                file = connection.FileManager.AddFile(new Folder(connection, connection.WebServiceManager.DocumentService.GetFolderRoot()), "a.txt", "", DateTime.Now, null, null, ACW.FileClassification.None, false, contents);
            // The item 100-001 of category Released, a.txt (category Base) its primary link.
            long item = VaultStore.Write(d =>
            {
                // Three fresh store ids: a category for items, a category for files, and the item,
                // whose id also serves as its master and revision id.
                long released = d.NewId(), fileBase = d.NewId(), id = d.NewId();
                d.Categories.Add(new StoreCategory { Id = released, Name = "Released", EntClassIds = new[] { "ITEM" } });
                d.Categories.Add(new StoreCategory { Id = fileBase, Name = "Base", EntClassIds = new[] { "FILE" } });
                d.Files.Single(f => f.Id == file.Id).Cat = new ACW.Cat { CatId = fileBase, CatName = "Base" };
                d.Items.Add(new ACW.Item { Id = id, MasterId = id, RevId = id, ItemNum = "100-001", RevNum = "A", VerNum = 1, CatId = released, CatName = "Released" });
                // The Primary link from the item to a.txt lets the item's rules on file categories
                // apply to this file.
                d.ItemFileAssocs.Add(new ACW.ItemFileAssoc { ParItemId = id, CldFileId = file.Id, Typ = ACW.ItemFileLnkTyp.Primary });
                return id;
            });
            PublisherConfigurationCore core = NewCore();
            // The item rules control lists categories as "Name (Class)". Both labels are checked;
            // if a label were absent, FindIndex would return -1 and SetItemChecked would throw.
            var rules = new CategoryRulesSettingControl(core, null, EntityClassIds.Item);
            CheckedListBox categories = rules.Controls[0].Controls.OfType<CheckedListBox>().Single();
            foreach (string rule in new[] { "Released (Item)", "Base (File)" })
                categories.SetItemChecked(categories.Items.Cast<object>().ToList().FindIndex(c => categories.GetItemText(c) == rule), true);
            // The cast needs GetValues to return the checked rules as a List of
            // CategoryItemSettingConfiguration.
            core.Config.EntityTypesConfigs.Single(c => c.EntityClassId == EntityClassIds.Item).CopyNativeFiles.Add(new CopyNativeFilesConfiguration
            {
                Id = 1, DisplayName = "Copy out", Enable = true, CategoryRulesSettings = (List<CategoryItemSettingConfiguration>)rules.GetValues(),
                TargetPublicationConfig = new PublishingOutSettingConfiguration { RootPath = Path.Combine(store, "out") }
            });
            core.CentralConfigurationIOServices.SaveConfiguration(core.Config);

            // A separate core queues jobs for the item, looked up by its master id.
            PublisherConfigurationCore explorer = NewCore();
            explorer.JobServices.CreatePublishingJobs(new List<EntityItem> { explorer.EntityIdentity.GetEntityItemByEntityClassIdAndEntityId(EntityClassIds.Item, item, FileIdTypes.MasterId) });

            // ?. turns an empty queue into a null type, so the assertion fails instead of
            // throwing.
            Assert.Equal(PublisherJobNames.CopyNativeFile, connection.WebServiceManager.JobService.ReserveNextJob(null)?.Typ);
        }

        [Fact]
        public void PublisherJobsRefuseANegativePriority()
        {
            PublisherConfigurationCore core = NewCore();
            // A priority of -1 for the PDF publish job must fail, with one message formatted with
            // that job's name.
            var jobs = new JobsSettingControl(core, new List<PublisherJobItem> { new PublisherJobItem(PublisherJobNames.InventorPdfPublish, -1) }, core.Utils.PublishersJobs);
            Assert.False(jobs.ValidateValues());
            Assert.Equal(string.Format(Res.PriorityOfTheJobMustBePositive, PublisherJobNames.InventorPdfPublish), jobs.ResultItems.Single().Message);
        }
    }
}
