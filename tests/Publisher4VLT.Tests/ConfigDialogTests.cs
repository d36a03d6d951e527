using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Windows.Forms;
using Autodesk.DataManagement.Client.Framework.Vault;
using EVBERA.VaultPublisherConfiguration;
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.ConfigControls;
using EVBERA.VaultPublisherConfiguration.Enums;
using EVBERA.VaultPublisherConfiguration.Forms;
using EVBERA.VaultPublisherConfiguration.Interfaces;
using StandIns.Vault;
using Xunit;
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
        private readonly string store = Path.Combine(Path.GetTempPath(), "config-dialog-tests-" + Guid.NewGuid());

        public ConfigDialogTests()
        {
            Environment.SetEnvironmentVariable("VAULT_STANDIN_STORE", store);
            // The core loads the start assembly, Publisher4VLT.dll, from its own folder.
            string start = Path.Combine(Path.GetDirectoryName(typeof(PublisherConfigurationCore).Assembly.Location), "Publisher4VLT.dll");
            if (!File.Exists(start))
            {
                AssemblyBuilder ab = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName("Publisher4VLT"), AssemblyBuilderAccess.Save, Path.GetDirectoryName(start));
                ab.DefineDynamicModule("Publisher4VLT", "Publisher4VLT.dll");
                ab.Save("Publisher4VLT.dll");
            }
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("VAULT_STANDIN_STORE", null);
            try { Directory.Delete(store, true); } catch (IOException) { }
        }

        private static PublisherConfigurationCore NewCore(string user = "Administrator", string password = "") =>
            new PublisherConfigurationCore(Library.ConnectionManager.LogIn("localhost", "Vault", user, password).Connection, InitializationApplications.VaultExplorer);

        /// <summary>
        /// The tabs the core creates when the dialog opens.
        /// </summary>
        private static ConfigForm OpenDialog(PublisherConfigurationCore core)
        {
            typeof(PublisherConfigurationCore).GetMethod("CreateConfigControls", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(core, null);
            return new ConfigForm(core);
        }

        private static CheckBox CheckBoxOf(Control control, string text) =>
            control.Controls.Cast<Control>().Select(c => c as CheckBox ?? (c.HasChildren ? CheckBoxOf(c, text) : null)).FirstOrDefault(c => c != null && c.Text == text);

        [Fact]
        public void TheDialogSavesItsTabsAndANewCoreReadsThemBack()
        {
            PublisherConfigurationCore core = NewCore();
            core.Config.EntityTypesConfigs[0].InventorPdfs.Add(new InventorPdfConfiguration { Id = 1, DisplayName = "Drawings as PDF", TargetPublicationConfig = new PublishingOutSettingConfiguration { RootPath = Path.Combine(store, "out") } });
            using (ConfigForm form = OpenDialog(core))
            {
                // Workgroup: General, File, Pack and Go, Publisher jobs, Behaviours.
                Assert.Equal(new[] { ConfigControlType.General, ConfigControlType.EntityType, ConfigControlType.PackAndGo, ConfigControlType.PublisherJobs, ConfigControlType.Behaviours },
                    core.ConfigControls.Select(c => c.CfgControlType).ToArray());
                Assert.Equal(5, form.tabControl.TabCount);
                CheckBoxOf(core.ConfigControls.Single(c => c.CfgControlType == ConfigControlType.Behaviours).BaseControl, "End the Inventor applications used for publishing").Checked = true;
                CheckBoxOf(core.ConfigControls.Single(c => c.CfgControlType == ConfigControlType.EntityType).BaseControl, "Show the tab of published files").Checked = true;
                core.CentralConfigurationIOServices.SaveConfiguration(form.GetValues());
            }

            PublisherConfig read = NewCore().Config;
            Assert.True(read.Behaviours.KillInventorsPublicationApplications);
            EntityTypeConfiguration file = read.EntityTypesConfigs.Single(c => c.EntityClassId == EntityClassIds.File);
            Assert.True(file.PublishCommandConfig.ShowTabOfPublishedFiles);
            Assert.Equal(Path.Combine(store, "out"), file.InventorPdfs.Single(m => m.DisplayName == "Drawings as PDF").PublishingOutConfig.RootPath);
        }

        [Fact]
        public void ANonAdministratorSeesTheDialogButCannotSave()
        {
            VaultStore.AddUser("designer", "designer", false);
            PublisherConfigurationCore core = NewCore("designer", "designer");
            using (ConfigForm form = OpenDialog(core))
            {
                Assert.False(form.Controls.Find("btnOk", true).Single().Enabled);
                PublisherConfig config = form.GetValues();
                config.Behaviours.KillInventorsPublicationApplications = true;
                core.CentralConfigurationIOServices.SaveConfiguration(config);
            }
            Assert.False(NewCore().Config.Behaviours.KillInventorsPublicationApplications);
        }

        [Fact]
        public void PublishingTargetsRefuseAMissingOrARelativePath()
        {
            PublisherConfigurationCore core = NewCore();
            var outOfVault = new PublishOutSettingControl(core, new PublishingOutSettingConfiguration { RootPath = " " });
            Assert.False(outOfVault.ValidateValues());
            Assert.Equal(Res.PublicationPathIsNotDefined, outOfVault.ResultItems.Single().Message);

            var intoVault = new PublishingIntoVaultSettingConfiguration { PublishToVaultTargetPathType = PublishToVaultTargetPathTypes.FolderSelection, PathInVault = "Designs/PDF" };
            var intoVaultControl = new PublishToVaultSettingControl(core, intoVault, EntityClassIds.File);
            Assert.False(intoVaultControl.ValidateValues());
            Assert.Equal("Path have to start with '$' or '/'!", intoVaultControl.ResultItems.Single().Message);
            intoVault.PathInVault = "$/Designs/PDF";
            Assert.True(new PublishToVaultSettingControl(core, intoVault, EntityClassIds.File).ValidateValues());
        }

        [Fact]
        public void AModuleIsRefusedUnderTheNameOfAModuleOfAnotherType()
        {
            PublisherConfigurationCore core = NewCore();
            core.Config.EntityTypesConfigs[0].InventorDxfs.Add(new InventorDxfConfiguration { Id = 1, DisplayName = "Drawings" });
            var pdf = new InventorPdfConfiguration { Id = 1, DisplayName = "drawings", TargetPublicationConfig = new PublishingOutSettingConfiguration { RootPath = store } };
            var settings = new SettingsControl(core, pdf, EntityClassIds.File);
            Assert.False(settings.ValidateValues());
            Assert.Contains("must be unique", settings.ResultItems.Single().Message);
        }

        [Fact]
        public void PublisherJobsRefuseANegativePriority()
        {
            PublisherConfigurationCore core = NewCore();
            var jobs = new JobsSettingControl(core, new List<PublisherJobItem> { new PublisherJobItem(PublisherJobNames.InventorPdfPublish, -1) }, core.Utils.PublishersJobs);
            Assert.False(jobs.ValidateValues());
            Assert.Equal(string.Format(Res.PriorityOfTheJobMustBePositive, PublisherJobNames.InventorPdfPublish), jobs.ResultItems.Single().Message);
        }
    }
}
