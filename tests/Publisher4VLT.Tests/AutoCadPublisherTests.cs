/*
 * Runs AutoCadPublisherCore on a small text drawing, through each publishing application and
 * range, and checks what the outputs contain. Each test writes that drawing into its own temporary
 * folder, and the constructor points AUTOCAD_INSTALL_PATH at the test binaries so the console
 * routes can start. The Publish helper builds one PublishingRequest, as the job handler does, and
 * PdfLayouts reads page names back out of the written PDF. The job-handler test goes further: it
 * signs in to a store kept inside the test folder, saves a publisher configuration, queues jobs
 * for one file and runs each queued job. The last test checks the DSD text that DsdFileBuilder
 * produces.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Autodesk.Connectivity.Explorer.Extensibility;
using Autodesk.Connectivity.JobProcessor.Extensibility;
using Autodesk.DataManagement.Client.Framework.Vault;
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Connections;
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Entities;
using EVBERA.AutoCadPublisher;
using EVBERA.FilePathBuilder;
using EVBERA.AutoCadPublisher.Pdf.TrueViewCoreConsole;
using EVBERA.VaultPublisherConfiguration;
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.Enums;
using StandIns.AutoCADCom;
using StandIns.Vault;
using Xunit;
using ACW = Autodesk.Connectivity.WebServices;

namespace Publisher4VLT.Tests
{
	/// <summary>
	/// 009: AutoCadPublisherCore publishes a drawing with a model and two layouts through each route: AutoCAD by COM (the
	/// stand-in, found by ProgID), the accoreconsole stand-in running 009's scripts, and the core console with a DSD file.
	/// </summary>
	[Collection("AutoCAD command line")]
	public class AutoCadPublisherTests : IDisposable
	{
		/// <summary>
		/// The drawing is tab-separated text: the current layout, then one line per layout giving
		/// its name, paper and plot device, then a named page setup with A1 paper. The A1 paper
		/// appears only in that page setup, so a test can tell it apart from each layout's own
		/// paper.
		/// </summary>
		private const string Drawing = "AutoCAD stand-in drawing\n" +
			"current\tPlan\n" +
			"layout\tModel\tISO_A4_(210.00_x_297.00_MM)\tNone\n" +
			"layout\tPlan\tISO_A3_(297.00_x_420.00_MM)\tDWG To PDF.pc3\n" +
			"layout\tDetail\tISO_A2_(420.00_x_594.00_MM)\tDWG To PDF.pc3\n" +
			"pagesetup\tDWF Tisk\tISO_A1_(594.00_x_841.00_MM)\tDWG To PDF.pc3\n";

		/// <summary>
		/// xUnit creates a new instance of the class for each Fact, so every test gets a folder of
		/// its own and Dispose removes it.
		/// </summary>
		private readonly string folder = Path.Combine(Path.GetTempPath(), "AutoCadPublisherTests", Guid.NewGuid().ToString("N"));
		private readonly string drawing;

		/// <summary>
		/// AUTOCAD_INSTALL_PATH is process-wide, so running these tests one at a time under the
		/// shared collection keeps one test's value out of another.
		/// </summary>
		public AutoCadPublisherTests()
		{
			// the host loads the COM application stand-in, so that its ProgID is found
			_ = typeof(AcadApplicationClass).Assembly;
			Directory.CreateDirectory(folder);
			drawing = Path.Combine(folder, "House.dwg");
			File.WriteAllText(drawing, Drawing);
			// the accoreconsole stand-in is built beside the tests
			Environment.SetEnvironmentVariable("AUTOCAD_INSTALL_PATH", AppDomain.CurrentDomain.BaseDirectory);
		}

		public void Dispose()
		{
			// The variable is cleared before the folder is deleted, so later tests never see a
			// path into a removed folder.
			Environment.SetEnvironmentVariable("AUTOCAD_INSTALL_PATH", null);
			Directory.Delete(folder, true);
		}

		[Fact]
		public void ComPdf_PublishesTheLayoutsWithThePageSetupAndStyleSheetOfTheCurrentLayout()
		{
			// The COM route with the Layouts range should leave out Model.
			var config = Pdf(AutoCadPublishingApplications.AutoCad, AutoCadPublishRanges.Layouts);
			((AutoCadPdfSpecificConfiguration)config.BaseSpecificConfig).StyleSheetName = "monochrome.ctb";
			string target = Path.Combine(folder, "out", "House.pdf");
			// SECURELOAD is set to a value other than the one the publisher uses for its scripts,
			// so the assertion after Publish proves the value was put back.
			Autodesk.AutoCAD.ApplicationServices.Application.SetSystemVariable("SECURELOAD", 2);

			Publish(config, target);

			Assert.Equal(new[] { "Plan", "Detail" }, PdfLayouts(target));
			// the secure load that the publisher turns off for its scripts is set back
			Assert.Equal((short)2, Autodesk.AutoCAD.ApplicationServices.Application.GetSystemVariable("SECURELOAD"));
			// Everything before the Detail marker belongs to the Plan page, so the next two checks
			// apply to Plan alone.
			string plan = PdfText(target).Split(new[] { "Layout: Detail" }, StringSplitOptions.None)[0];
			// Assert.Contains matches plain text, not a regex; the backslashes are there because
			// PDF literal strings escape parentheses. The expected A1 paper comes from the page
			// setup entry, not from Plan's own A3.
			Assert.Contains(@"Paper: ISO_A1_\(594.00_x_841.00_MM\)", plan);
			Assert.Contains("Plot style table: monochrome.ctb", plan);
		}

		[Fact]
		public void ConsolePdf_EachRangeRunsItsCommand()
		{
			// With the core console, All gives every tab, Model first, in drawing order.
			Assert.Equal(new[] { "Model", "Plan", "Detail" }, PublishedLayouts(Pdf(AutoCadPublishingApplications.AcCoreConsole, AutoCadPublishRanges.All)));
			Assert.Equal(new[] { "Model" }, PublishedLayouts(Pdf(AutoCadPublishingApplications.AcCoreConsole, AutoCadPublishRanges.Model)));
			Assert.Equal(new[] { "Plan", "Detail" }, PublishedLayouts(Pdf(AutoCadPublishingApplications.AcCoreConsole, AutoCadPublishRanges.Layouts)));
			// zero-based tab indexes, Model counted, both bounds included
			Assert.Equal(new[] { "Plan", "Detail" }, PublishedLayouts(Pdf(AutoCadPublishingApplications.AcCoreConsole, AutoCadPublishRanges.CustomLayoutSelection, 1, 2)));
		}

		[Fact]
		public void TrueViewPdf_ListsTheLayoutsAndPublishesThemThroughADsdFile()
		{
			Assert.Equal(new[] { "Model", "Plan", "Detail" }, PublishedLayouts(Pdf(AutoCadPublishingApplications.TrueViewCoreConsole, AutoCadPublishRanges.All)));
			// The DSD file is written next to the drawing under the same name, encoded as UTF-16.
			Assert.StartsWith("[DWF6Version]", File.ReadAllText(Path.ChangeExtension(drawing, ".dsd"), Encoding.Unicode));
		}

		[Fact]
		public void TrueViewPdf_RangesSelectLayouts()
		{
			Assert.Equal(new[] { "Model" }, PublishedLayouts(Pdf(AutoCadPublishingApplications.TrueViewCoreConsole, AutoCadPublishRanges.Model)));
			Assert.Equal(new[] { "Plan", "Detail" }, PublishedLayouts(Pdf(AutoCadPublishingApplications.TrueViewCoreConsole, AutoCadPublishRanges.Layouts)));
			// pages without Model, counted from 1, both bounds included
			Assert.Equal(new[] { "Plan", "Detail" }, PublishedLayouts(Pdf(AutoCadPublishingApplications.TrueViewCoreConsole, AutoCadPublishRanges.CustomLayoutSelection, 1, 2)));
			// The default bounds of 1 to 1 select the first page after Model, which is Plan.
			Assert.Equal(new[] { "Plan" }, PublishedLayouts(Pdf(AutoCadPublishingApplications.TrueViewCoreConsole, AutoCadPublishRanges.CustomLayoutSelection)));
			// a From beyond the layouts publishes nothing in a custom selection, and is not read by the other ranges
			Assert.Null(PublishedLayouts(Pdf(AutoCadPublishingApplications.TrueViewCoreConsole, AutoCadPublishRanges.CustomLayoutSelection, 3, 3)));
			// The same out-of-range bounds with the Model range still publish Model.
			Assert.Equal(new[] { "Model" }, PublishedLayouts(Pdf(AutoCadPublishingApplications.TrueViewCoreConsole, AutoCadPublishRanges.Model, 3, 3)));
		}

		[Fact]
		public void ComDwg_SavesEachTargetInTheChosenVersion()
		{
			var config = new AutoCadDwgConfiguration();
			((AutoCadDwgSpecificConfiguration)config.BaseSpecificConfig).TargetAutoCadDwgVersion = AutoCadDwgSupportVersions.ac2013;
			string[] targets = { Path.Combine(folder, "out", "House.dwg"), Path.Combine(folder, "copy", "House.dwg") };

			Publish(config, targets);

			// Both targets of the single request are written, each in the chosen version.
			Assert.All(targets, t => Assert.Contains("version\t2013", File.ReadAllLines(t)));
			// The copy still carries the drawing's layout lines, not just a version change.
			Assert.Contains("layout\tDetail\tISO_A2_(420.00_x_594.00_MM)\tDWG To PDF.pc3", File.ReadAllLines(targets[1]));
		}

		[Fact]
		public void ConsoleDwg_SavesDxfAndTheDefaultVersion()
		{
			var config = new AutoCadDwgConfiguration();
			var specific = (AutoCadDwgSpecificConfiguration)config.BaseSpecificConfig;
			specific.PublishingApplication = AutoCadPublishingApplications.AcCoreConsole;
			string dwg = Path.Combine(folder, "out", "House.dwg");
			string dxf = Path.Combine(folder, "out", "House.dxf");

			Publish(config, dwg);
			// The same configuration object is used again, so this second Publish differs only in
			// the target version.
			specific.TargetAutoCadDwgVersion = AutoCadDwgSupportVersions.DXF_V_2010;
			Publish(config, dxf);

			// The first Publish left the version unset, and its result records the value asserted
			// here.
			Assert.Contains("version\tAM2018", File.ReadAllLines(dwg));
			Assert.Contains("$ACADVER\n1\nAC1024", File.ReadAllText(dxf));
		}

		[Fact]
		public void Publishing_RasterModuleOrNoApplicationOrNoInstallFolder_FailsWithTheReason()
		{
			var raster = new AutoCadRasterConfiguration();
			// Raster publishing fails, and the message names the module.
			Assert.Contains("AutoCAD Raster", Assert.ThrowsAny<Exception>(() => Publish(raster, Path.Combine(folder, "House.png"))).Message);

			Assert.ThrowsAny<Exception>(() => Publish(Pdf(AutoCadPublishingApplications.NA, AutoCadPublishRanges.All), Path.Combine(folder, "House.pdf")));

			// The folder named here is never created, so the console cannot be found; the error
			// must name that folder, and no PDF may be left behind.
			Environment.SetEnvironmentVariable("AUTOCAD_INSTALL_PATH", Path.Combine(folder, "AutoCAD"));
			Assert.Contains(Path.Combine(folder, "AutoCAD"), Assert.ThrowsAny<Exception>(() => Publish(Pdf(AutoCadPublishingApplications.AcCoreConsole, AutoCadPublishRanges.All), Path.Combine(folder, "House.pdf"))).Message);
			Assert.False(File.Exists(Path.Combine(folder, "House.pdf")));
		}

		[Fact]
		public void JobHandler_RunsTheDrawingsPdfAndDwgJobsAndDeliversThemAsConfigured()
		{
			// The store lives inside the test folder, so it starts empty and is deleted together
			// with that folder.
			Environment.SetEnvironmentVariable("VAULT_STANDIN_STORE", Path.Combine(folder, "store"));
			try
			{
				var services = new JobProcessorServices { Connection = Library.ConnectionManager.LogIn("localhost", "Vault", "Administrator", "").Connection };
				ACW.DocumentService documents = services.Connection.WebServiceManager.DocumentService;
				ACW.File file;
				using (var contents = File.OpenRead(drawing))
					file = services.Connection.FileManager.AddFile(new Folder(services.Connection, documents.AddFolder("Designs", documents.GetFolderRoot().Id, false)), "House.dwg", "", DateTime.Now, null, null, ACW.FileClassification.None, false, contents);
				// Both modules get a category rule for Released (below), so the file is given that
				// category before jobs are created.
				EntityCategory released = Examples.Publisher.Program.AddCategory(services.Connection, "Released");
				services.Connection.WebServiceManager.DocumentServiceExtensions.UpdateFileCategories(new[] { file.MasterId }, new[] { released.ID }, "");
				var core = new PublisherConfigurationCore(services.Connection, InitializationApplications.VaultExplorer);
				EntityTypeConfiguration files = core.Config.EntityTypesConfigs.Single(c => c.EntityClassId == EntityClassIds.File);
				AutoCadPdfConfiguration pdf = Pdf(AutoCadPublishingApplications.AcCoreConsole, AutoCadPublishRanges.Layouts);
				(pdf.Id, pdf.DisplayName, pdf.Enable) = (1, "PDF out", true);
				pdf.TargetPublicationConfig = new PublishingOutSettingConfiguration { RootPath = Path.Combine(folder, "out"), FolderStructure = TargetStructure.FolderHirearchy };
				var dwg = new AutoCadDwgConfiguration { Id = 2, DisplayName = "DWG into Vault", Enable = true };
				dwg.TargetPublicationConfig = new PublishingIntoVaultSettingConfiguration { PublishToVaultTargetPathType = PublishToVaultTargetPathTypes.FolderSelection, PathInVault = "$/Published" };
				((AutoCadDwgSpecificConfiguration)dwg.BaseSpecificConfig).TargetAutoCadDwgVersion = AutoCadDwgSupportVersions.ac2013;
				files.AutoCadPdfs.Add(pdf);
				files.AutoCadDwgs.Add(dwg);
				new[] { pdf, (PublishingModuleConfiguration)dwg }.ToList().ForEach(c => c.CategoryRulesSettings.Add(new CategoryItemSettingConfiguration { Category = released, Assignment = EntityClassIds.File, Checked = true }));
				// The configuration is saved before jobs are created, so job creation and the
				// handler both read the modules added here.
				core.CentralConfigurationIOServices.SaveConfiguration(core.Config);
				core.JobServices.CreatePublishingJobs(core.EntityService.GetEntityItemsBySelection(new[] { new Selection { Id = file.MasterId } }));

				var handler = new JobHandler();
				var jobTypes = new List<string>();
				// Jobs are reserved until the queue is empty, and every queued job must succeed.
				for (ACW.Job job; (job = services.Connection.WebServiceManager.JobService.ReserveNextJob(null)) != null;)
				{
					jobTypes.Add(job.Typ);
					Assert.Equal(JobOutcome.Success, handler.Execute(services, new QueuedJob(job)));
				}

				// The reserve order is not part of the check, so the job types are sorted before
				// they are compared.
				Assert.Equal(new[] { PublisherJobNames.AutoCadDwgPublish, PublisherJobNames.AutoCadPdfPublish }, jobTypes.OrderBy(t => t));
				// FolderHirearchy places the PDF under the root, in a folder named after the
				// file's vault folder, Designs.
				Assert.Equal(new[] { "Plan", "Detail" }, PdfLayouts(Path.Combine(folder, "out", "Designs", "House.pdf")));
				ACW.File published = documents.FindLatestFilesByPaths(new[] { "$/Published/House.dwg" }).Single();
				// The DWG was published into the vault, so its content is read from the store
				// under the new file's id.
				Assert.Contains("version\t2013", File.ReadAllLines(VaultStore.ContentPath(published.Id)));
			}
			finally
			{
				Environment.SetEnvironmentVariable("VAULT_STANDIN_STORE", null);
			}
		}

		[Fact]
		public void DsdContent_PutsModelFirstAndTargetsOneMultiSheetPdf()
		{
			// The layouts are passed with Model second, and the builder must still put Model
			// first.
			var builder = new DsdFileBuilder { TargetType = DsdFileBuilder.TargetTypeEnum.PdfMultiSheet };
			string[] lines = builder.CreateDsdContent(drawing, new[] { "Plan", "Model", "Detail" }, folder, "House.pdf").Split(new[] { Environment.NewLine }, StringSplitOptions.None);

			Assert.Equal(new[] { "[DWF6Sheet:House-Model]", "[DWF6Sheet:House-Plan]", "[DWF6Sheet:House-Detail]" }, lines.Where(l => l.StartsWith("[DWF6Sheet:")));
			Assert.Equal(new[] { "Layout=Model", "Layout=Plan", "Layout=Detail" }, lines.Where(l => l.StartsWith("Layout=")));
			Assert.Equal(3, lines.Count(l => l == "DWG=" + drawing));
			int target = Array.IndexOf(lines, "[Target]");
			// The three lines right after the Target header set the type and name one PDF path
			// plus its output folder.
			Assert.Equal(new[] { "Type=6", "DWF=" + Path.Combine(folder, "House.pdf"), "OUT=" + folder }, lines.Skip(target + 1).Take(3));
			Assert.Equal("3DDWFOptions=0 1", lines.Last(l => l.Length > 0));

			// An empty layout list is rejected.
			Assert.Throws<ArgumentException>(() => builder.CreateDsdFile(Path.Combine(folder, "House.dsd"), drawing, new string[0], folder, "House.pdf"));
			// An output file name that contains a path separator is rejected.
			Assert.Throws<ArgumentException>(() => builder.CreateDsdFile(Path.Combine(folder, "House.dsd"), drawing, new[] { "Plan" }, folder, "Ho/use.pdf"));
		}

		/// <summary>
		/// From and To are written only to the page fields; from the TrueView tests, only the
		/// CustomLayoutSelection range reads them.
		/// </summary>
		private static AutoCadPdfConfiguration Pdf(AutoCadPublishingApplications application, AutoCadPublishRanges range, int from = 1, int to = 1)
		{
			var config = new AutoCadPdfConfiguration();
			var specific = (AutoCadPdfSpecificConfiguration)config.BaseSpecificConfig;
			(specific.PublishingApplication, specific.PublishRange, specific.PublishFromPage, specific.PublishToPage) = (application, range, from, to);
			return config;
		}

		/// <summary>
		/// Publishes the drawing as the job handler does: one request for the module's configuration.
		/// </summary>
		private void Publish(PublishingModuleConfiguration config, params string[] targets)
		{
			// The entity item wraps null, because these tests publish only the local drawing.
			var request = new PublishingRequest { SourceFullFileName = drawing, PublishingSettingConfig = config, TempPublishingFullFileNames = targets.ToList(), PublishingEntityItem = new EntityItem(null) };
			// Only the module type is given; the other constructor arguments are null, and the
			// request alone says what to publish.
			new AutoCadPublisherCore(null, new PublishingEntity { PublishModuleType = config.PublishModuleType }, null).Publishing(request);
		}

		/// <summary>
		/// The layouts of a new PDF that the configuration publishes; null for no PDF.
		/// </summary>
		private string[] PublishedLayouts(AutoCadPdfConfiguration config)
		{
			// A fresh file name means File.Exists below can only see output from this call.
			string target = Path.Combine(folder, "out", Guid.NewGuid().ToString("N") + ".pdf");
			Publish(config, target);
			return File.Exists(target) ? PdfLayouts(target) : null;
		}

		private static string PdfText(string pdf)
		{
			// Code page 1252 reads the PDF bytes as single-byte text, so ASCII markers such as the
			// layout labels can be matched.
			return File.ReadAllText(pdf, Encoding.GetEncoding(1252));
		}

		private static string[] PdfLayouts(string pdf)
		{
			// The lazy group stops at the first closing parenthesis, so each match yields one
			// layout name in page order.
			return Regex.Matches(PdfText(pdf), @"\(Layout: (.*?)\)").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
		}
	}
}
