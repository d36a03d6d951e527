/*
 * Tests PublisherConfigurationCore, built for the Job Processor, against its own temporary store.
 * The tests cover the defaults of a fresh store, the saving of a configuration and its reading
 * back by a new core, an XML round trip through SerializePublisherConfig, the mapping between job
 * types and job names, and the target names NamingBuilder derives. Each test gets a new store
 * folder through VAULT_STANDIN_STORE and a Publisher4VLT.dll beside the core's assembly. Every
 * NewCore call logs in again and reads whatever the store holds at that moment.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using Autodesk.DataManagement.Client.Framework.Vault;
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Connections;
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Entities;
using EVBERA.FilePathBuilder;
using EVBERA.VaultPublisherConfiguration;
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.Enums;
using Ixsato.EVVETIA.Common4VLT;
using Xunit;
using ACW = Autodesk.Connectivity.WebServices;

namespace Publisher4VLT.Tests
{
    /// <summary>
    /// The publisher's core (008) on a fresh Vault stand-in store: configuration, job types and target names.
    /// </summary>
    [Collection("Vault store")]
    public class CoreTests : IDisposable
    {
        /// <summary>
        /// A new GUID per test instance keeps each test's store apart.
        /// </summary>
        private readonly string store = Path.Combine(Path.GetTempPath(), "core-tests-" + Guid.NewGuid());

        public CoreTests()
        {
            // Set before any test logs in, and cleared again in Dispose.
            Environment.SetEnvironmentVariable("VAULT_STANDIN_STORE", store);
            // The core loads the start assembly, Publisher4VLT.dll, from its own folder; the
            // configuration is kept under that assembly's name.
            string start = Path.Combine(Path.GetDirectoryName(typeof(PublisherConfigurationCore).Assembly.Location), "Publisher4VLT.dll");
            // An existing file of this name is kept; only a missing one is written.
            if (!File.Exists(start))
            {
                // An empty assembly bearing the expected name, saved into the folder of the core's
                // assembly.
                AssemblyBuilder ab = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName("Publisher4VLT"), AssemblyBuilderAccess.Save, Path.GetDirectoryName(start));
                ab.DefineDynamicModule("Publisher4VLT", "Publisher4VLT.dll");
                ab.Save("Publisher4VLT.dll");
            }
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("VAULT_STANDIN_STORE", null);
            // DirectoryNotFoundException is an IOException, so a folder never created is ignored
            // as well.
            try { Directory.Delete(store, true); } catch (IOException) { }
        }

        /// <summary>
        /// Administrator with an empty password on server "localhost", vault "Vault".
        /// </summary>
        private static Connection SignIn() => Library.ConnectionManager.LogIn("localhost", "Vault", "Administrator", "").Connection;

        private static PublisherConfigurationCore NewCore() => new PublisherConfigurationCore(SignIn(), InitializationApplications.JobProcessor);

        [Fact]
        public void FreshStoreGivesDefaultsAndASavedConfigurationIsReadBackByANewCore()
        {
            PublisherConfigurationCore core = NewCore();
            // A fresh store yields exactly one entity type configuration, for files, and no job
            // priorities.
            Assert.Equal(EntityClassIds.File, core.Config.EntityTypesConfigs.Single().EntityClassId);
            Assert.Empty(core.Config.PublishersJobsConfig.Jobs);

            PublisherConfig changed = core.Config;
            changed.Behaviours.KillInventorsPublicationApplications = true;
            // Three parts of the configuration are changed: a behaviour, a job priority of 4, and
            // a PDF module with an empty out-of-vault target.
            changed.PublishersJobsConfig.Jobs.Add(new PublisherJobItem(PublisherJobNames.InventorPdfPublish, 4));
            changed.EntityTypesConfigs[0].InventorPdfs.Add(new InventorPdfConfiguration { Id = 1, DisplayName = "PDF to disk", TargetPublicationConfig = new PublishingOutSettingConfiguration() });
            core.CentralConfigurationIOServices.SaveConfiguration(changed);

            PublisherConfig read = NewCore().Config;
            Assert.True(read.Behaviours.KillInventorsPublicationApplications);
            // The job is found by its type name, so its priority must come back as 4.
            Assert.Equal(4, read.PublishersJobsConfig.Jobs.Single(j => j.JobType == PublisherJobNames.InventorPdfPublish).Priority);
            Assert.Equal("PDF to disk", read.EntityTypesConfigs[0].InventorPdfs.Single().DisplayName);
        }

        [Fact]
        public void ConfigurationRoundTripsThroughXml()
        {
            // The core is used only by ToPublisherConfig, which rebuilds the runtime
            // configuration; the round trip itself touches no store.
            PublisherConfigurationCore core = NewCore();
            var geo = new InventorGeoConfiguration { Id = 3, DisplayName = "Flat pattern", Enable = false };
            geo.TargetPublicationConfig = new PublishingOutSettingConfiguration { RootPath = @"C:\Out", FolderStructure = TargetStructure.XX_XX_XXXXXXXX };
            // A GEO module's BaseSpecificConfig is its GEO-specific settings, so the cast picks
            // the object the module will save.
            var geoSpecific = (InventorGeoSpecificConfiguration)geo.BaseSpecificConfig;
            geoSpecific.InnerLineColor = ColorEnum.Red;
            geoSpecific.SketchMarkerSketchNames = new[] { "a", "b" };
            geo.PublishingFileNameSettings.Name.Add(new NamingItem { NamingType = NamingTypes.ByCustomNaming, CustomProjectName = new CustomNamingItem("GEO-") });
            PublisherConfig config = new PublisherConfig();
            config.EntityTypesConfigs.Add(new EntityTypeConfiguration(EntityClassIds.File));
            config.EntityTypesConfigs[0].InventorGeos.Add(geo);

            // Runtime configuration to serializable form to an XML string, then the reverse, with
            // nothing in between.
            string xml = new SerializePublisherConfig().Serialize(config.ToSerializablePublisherConfig());
            PublisherConfig read = new SerializePublisherConfig().Deserialize(xml).ToPublisherConfig(core);

            PublishingModuleConfiguration readGeo = read.EntityTypesConfigs.Single().InventorGeos.Single();
            // One tuple compares Id, name and Enable together, so Enable = false must survive too.
            Assert.Equal((3, "Flat pattern", false), (readGeo.Id, readGeo.DisplayName, readGeo.Enable));
            // Set through TargetPublicationConfig and checked through PublishingOutConfig.
            Assert.Equal(TargetStructure.XX_XX_XXXXXXXX, readGeo.PublishingOutConfig.FolderStructure);
            Assert.Equal(ColorEnum.Red, ((InventorGeoSpecificConfiguration)readGeo.BaseSpecificConfig).InnerLineColor);
            Assert.Equal(new[] { "a", "b" }, ((InventorGeoSpecificConfiguration)readGeo.BaseSpecificConfig).SketchMarkerSketchNames);
            Assert.Equal("GEO-", readGeo.PublishingFileNameSettings.Name.Single().CustomProjectName.Value);
        }

        [Fact]
        public void EntityNamingsWithAndWithoutTheirEntityAreSavedAndReadBack()
        {
            PublisherConfigurationCore core = NewCore();
            var pdf = new InventorPdfConfiguration { Id = 1, DisplayName = "PDF", TargetPublicationConfig = new PublishingOutSettingConfiguration() };
            // The entity item of the vault's root folder, used as the entity of the second naming
            // part.
            EntityItem root = core.EntityIdentity.GetEntityItemByEntityClassIdAndEntityId(EntityClassIds.Folder, core.Connection.WebServiceManager.DocumentService.GetFolderRoot().Id);
            pdf.PublishingFileNameSettings.Name.Add(new NamingItem { NamingType = NamingTypes.ByEntityPropInstance });
            // Two parts of the same type: the first has no EntityName set, the second names the
            // root folder.
            pdf.PublishingFileNameSettings.Name.Add(new NamingItem { NamingType = NamingTypes.ByEntityPropInstance, EntityName = new EntityNamingItem { EntityItem = root } });
            core.Config.EntityTypesConfigs[0].InventorPdfs.Add(pdf);
            core.CentralConfigurationIOServices.SaveConfiguration(core.Config);

            List<NamingItem> read = NewCore().Config.EntityTypesConfigs[0].InventorPdfs.Single().PublishingFileNameSettings.Name;
            // n.EntityName is dereferenced without ?., so the first part must come back with an
            // EntityNamingItem whose EntityItem is null. The second must come back naming "$", the
            // root folder.
            Assert.Equal(new[] { null, "$" }, read.Select(n => n.EntityName.EntityItem?.VdfEntity.EntityName));
        }

        [Fact]
        public void JobTypeNamesAreDistinctAndMapBackToTheirJobTypes()
        {
            // Job types whose name is empty are left out, as they have no job of their own.
            var jobTypes = Enum.GetValues(typeof(PublishingJobTypes)).Cast<PublishingJobTypes>().Where(t => t.JobTypeToString() != string.Empty).ToList();
            // Equal counts before and after Distinct mean no two job types share a name.
            Assert.Equal(jobTypes.Count, jobTypes.Select(t => t.JobTypeToString()).Distinct().Count());
            // Each name must map back through ToJobTypeEnum to the type it came from.
            Assert.All(jobTypes, t => Assert.Equal(t, t.JobTypeToString().ToJobTypeEnum()));
            // The exact names are pinned, as jobs already queued are found by these strings.
            Assert.Equal("Ixsato.VaultPublisher.Inventor.Bom", PublishingJobTypes.InventorBomPublishJob.JobTypeToString());
            Assert.Equal("Ixsato.VaultPublisher.Inventor.Pdf", PublisherJobNames.InventorPdfPublish);
            Assert.Equal("Ixsato.VaultPublisher.ExportPostProcess", JobMaster.GetJobTypeStringByJobTypeEnum(JobMaster.JobTypes.ExportPostProcess));
        }

        [Fact]
        public void NamingBuilderNamesTargetsOutOfAndIntoTheVault()
        {
            PublisherConfigurationCore core = NewCore();
            // A "Parts" folder under the root, so the vault target below is $/Parts.
            ACW.Folder folder = core.Connection.WebServiceManager.DocumentService.AddFolder("Parts", core.Connection.WebServiceManager.DocumentService.GetFolderRoot().Id, false);
            FileIteration file;
            using (var contents = new MemoryStream(new byte[] { 1 }))
                file = core.Connection.FileManager.AddFile(new Folder(core.Connection, folder), "AB1234.idw", "", DateTime.Now, null, null, ACW.FileClassification.None, false, contents);
            var pdf = new InventorPdfConfiguration();
            // The name is built from the parts in order: custom text, then the sheet number.
            pdf.PublishingFileNameSettings.Name.Add(new NamingItem { NamingType = NamingTypes.ByCustomNaming, CustomProjectName = new CustomNamingItem("AB1234 sheet ") });
            pdf.PublishingFileNameSettings.Name.Add(new NamingItem { NamingType = NamingTypes.ByInventorDrawingSheet, InventorDrawingSheetName = new InventorDrawingSheetNamingItem { InventorSheetNamingType = InventorDrawingSheetNamingTypes.ByNumberOfSheet } });
            // The same file entity is passed in all three entity positions.
            var ei = new EntityItem(file);

            pdf.TargetPublicationConfig = new PublishingOutSettingConfiguration { RootPath = Path.Combine(store, "out"), FolderStructure = TargetStructure.XX_XX_XXXXXXXX };
            // Single requires exactly one target name for the drawing.
            PublishFile outOfVault = core.NamingBuilder.GetPublishingFullFileNames(pdf, ei, ei, ei, null, null, null).Single();
            // XX_XX_XXXXXXXX builds folders from the leading pairs of the name: "AB1234" gives
            // out/AB/12. The sheet part stays as the @NumberOfSheet@ placeholder, and ".pdf" is
            // appended.
            Assert.Equal(Path.Combine(store, "out", "AB", "12", "AB1234 sheet @NumberOfSheet@.pdf"), outOfVault.FullFileName);

            // ToTheSameFolder places the target in the source file's vault folder, $/Parts, and
            // marks it PublishingIntoVault.
            pdf.TargetPublicationConfig = new PublishingIntoVaultSettingConfiguration { PublishToVaultTargetPathType = PublishToVaultTargetPathTypes.ToTheSameFolder };
            PublishFile intoVault = core.NamingBuilder.GetPublishingFullFileNames(pdf, ei, ei, ei, null, null, null).Single();
            Assert.Equal(("$/Parts/AB1234 sheet @NumberOfSheet@.pdf", PublishingTargetTypes.PublishingIntoVault), (intoVault.FullFileName, intoVault.TargetType));
        }
    }
}
