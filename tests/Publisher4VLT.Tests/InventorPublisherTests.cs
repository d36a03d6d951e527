/*
 * Drives each Inventor publishing module through InventorPublisherCore on small text documents
 * whose lines describe sheets, sheet metal, BOM rows, design views and model states. Each test
 * gets its own folder holding the Vault store, the source documents and the outputs. Publish
 * builds a PublishingRequest with one temp output name per extension and returns the names the
 * publisher updated, or else those it was asked for. Passing an InventorServerApplication hands
 * the server in as the Job Processor would; passing null with Inventor as publishing application
 * leaves the application to be found by its ProgID. The JobHandler tests save a configuration,
 * queue jobs for a Released file, run the reserved jobs and check the published folder.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Text.RegularExpressions;
using Autodesk.Connectivity.Explorer.Extensibility;
using Autodesk.Connectivity.JobProcessor.Extensibility;
using Autodesk.DataManagement.Client.Framework.Vault;
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Connections;
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Entities;
using EVBERA.FilePathBuilder;
using EVBERA.InventorPublisher;
using EVBERA.VaultPublisherConfiguration;
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.Enums;
using EVBERA.VaultPublisherConfiguration.PropertiesSelector;
using StandIns.Inventor;
using Xunit;
using ACW = Autodesk.Connectivity.WebServices;

namespace Publisher4VLT.Tests
{
	/// <summary>
	/// 011: each Inventor module through InventorPublisherCore, on documents of the Inventor stand-in; Inventor Server is
	/// handed in as the Job Processor does, the application is found by its ProgID.
	/// </summary>
	[Collection("Vault store")]
	public class InventorPublisherTests : IDisposable
	{
		/// <summary>
		/// Property set id shared by the BOM columns and the Part Number lines of the Gearbox
		/// document, so that both sides name the same set.
		/// </summary>
		private const string DesignTracking = "{32853F0F-3444-11D1-9E93-0060B03C1CA6}";
		/// <summary>
		/// Holds the store in "store", the source documents at its root and the outputs in "out" or
		/// "published"; Dispose deletes all of it.
		/// </summary>
		private readonly string folder = Path.Combine(Path.GetTempPath(), "inventor-tests-" + Guid.NewGuid());
		private readonly PublisherConfigurationCore core;

		public InventorPublisherTests()
		{
			Environment.SetEnvironmentVariable("VAULT_STANDIN_STORE", Path.Combine(folder, "store"));
			string start = Path.Combine(Path.GetDirectoryName(typeof(PublisherConfigurationCore).Assembly.Location), "Publisher4VLT.dll");
			if (!File.Exists(start))
			{
				AssemblyBuilder ab = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName("Publisher4VLT"), AssemblyBuilderAccess.Save, Path.GetDirectoryName(start));
				ab.DefineDynamicModule("Publisher4VLT", "Publisher4VLT.dll");
				ab.Save("Publisher4VLT.dll");
			}
			// the host loads the Inventor stand-in, so that its ProgID and Apprentice's CLSID are found
			_ = typeof(InventorApplication).Assembly;
			// A single Job Processor core, logged in as administrator, serves every helper of the
			// instance.
			core = new PublisherConfigurationCore(Library.ConnectionManager.LogIn("localhost", "Vault", "Administrator", "").Connection, InitializationApplications.JobProcessor);
		}

		public void Dispose()
		{
			Environment.SetEnvironmentVariable("VAULT_STANDIN_STORE", null);
			try { Directory.Delete(folder, true); } catch (IOException) { }
		}

		/// <summary>
		/// The lines become the document's content. A later call with the same name overwrites the
		/// file, as the second raster publish relies on.
		/// </summary>
		private string Document(string name, params string[] lines)
		{
			string fileName = Path.Combine(folder, name);
			Directory.CreateDirectory(folder);
			File.WriteAllLines(fileName, lines);
			return fileName;
		}

		/// <summary>
		/// Three sheets, of which Notes is excluded from printing and ActiveSheet=3 makes Sheet:3
		/// current. The printed sheets are therefore Sheet:1 and Sheet:3, as the PDF, DWG and
		/// raster tests expect.
		/// </summary>
		private string Drawing() => Document("AB-100.idw", "Sheet=Sheet:1;42;29.7", "Sheet=Notes;29.7;21;ExcludeFromPrinting", "Sheet=Sheet:3;29.7;21", "ActiveSheet=3");

		/// <summary>Adds the document to the vault folder $/Designs, of the category Released.</summary>
		private (ACW.File, EntityCategory) AddReleased(string document)
		{
			// Adds $/Designs under the root; FolderHirearchy targets mirror it as
			// published/Designs. Each test calls this once.
			ACW.Folder designs = core.Connection.WebServiceManager.DocumentService.AddFolder("Designs", core.Connection.WebServiceManager.DocumentService.GetFolderRoot().Id, false);
			ACW.File file;
			using (var contents = new MemoryStream(File.ReadAllBytes(document)))
				file = core.Connection.FileManager.AddFile(new Folder(core.Connection, designs), Path.GetFileName(document), "", DateTime.Now, null, null, ACW.FileClassification.None, false, contents);
			// The Released category is added and then assigned to the file by master id, which is
			// what the category rules of the modules match.
			EntityCategory released = Examples.Publisher.Program.AddCategory(core.Connection, "Released");
			core.Connection.WebServiceManager.DocumentServiceExtensions.UpdateFileCategories(new[] { file.MasterId }, new[] { released.ID }, "");
			return (file, released);
		}

		/// <summary>
		/// Publishes the source through InventorPublisherCore into the temporary names (out/name + extension each);
		/// the names the publisher updated, else those asked for.
		/// </summary>
		private List<string> Publish(PublishingModuleConfiguration config, string source, object inventorServer, params string[] extensions)
		{
			var request = new PublishingRequest
			{
				PublishingSettingConfig = config,
				SourceFullFileName = source,
				TempPublishingFullFileNames = extensions.Select(e => Path.Combine(folder, "out", Path.GetFileNameWithoutExtension(source) + e)).ToList()
			};
			// The PublishingEntity carries only the module type.
			var publisher = new InventorPublisherCore(core, new PublishingEntity { PublishModuleType = config.PublishModuleType }, core.VPLogger, inventorServer);
			publisher.Publishing(request);
			// When the publisher writes other files than those asked for, for instance one per
			// sheet, it sets the flag and the updated list takes the place of the request's names.
			return publisher.IsTempPublishingFullFileNameUpdated ? publisher.UpdatedTempPublishingFullFileNames : request.TempPublishingFullFileNames;
		}

		/// <summary>
		/// Takes the sheet name from each "(Sheet &lt;name&gt; \(" run in the PDF text, in page
		/// order; a run "(Sheet Sheet:3 \(" yields "Sheet:3".
		/// </summary>
		private static string[] PdfPages(string pdf) => Regex.Matches(File.ReadAllText(pdf), @"\(Sheet (\S+) \\\(").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();

		/// <summary>
		/// The range counts every sheet, the excluded one included, but never prints the excluded
		/// one. AllSheets thus gives Sheet:1 and Sheet:3, CurrentSheet gives the active Sheet:3,
		/// and 2 to 3 covers Notes and Sheet:3, leaving only Sheet:3.
		/// </summary>
		[Theory]
		[InlineData(InventorDrawingPublishRanges.AllSheets, 0, 0, new[] { "Sheet:1", "Sheet:3" })]
		[InlineData(InventorDrawingPublishRanges.CurrentSheet, 0, 0, new[] { "Sheet:3" })]
		[InlineData(InventorDrawingPublishRanges.SheetRange, 2, 3, new[] { "Sheet:3" })]
		public void Pdf_PrintsTheSheetsOfItsRange(InventorDrawingPublishRanges range, int from, int to, string[] sheets)
		{
			var config = new InventorPdfConfiguration();
			var pdf = (InventorPdfSpecificConfiguration)config.BaseSpecificConfig;
			(pdf.PublishingRange, pdf.PublishFromPage, pdf.PublishToPage, pdf.BlackAndWhiteConversion) = (range, from, to, true);

			string output = Publish(config, Drawing(), new InventorServerApplication(), ".pdf").Single();

			Assert.Equal(sheets, PdfPages(output));
			// Black and white conversion shows up as this option in the written PDF.
			Assert.Contains("All_Color_AS_Black=True", File.ReadAllText(output));
		}

		[Fact]
		public void Pdf_ARangeTheDrawingLacks_IsAnError()
		{
			var config = new InventorPdfConfiguration();
			var pdf = (InventorPdfSpecificConfiguration)config.BaseSpecificConfig;
			(pdf.PublishingRange, pdf.PublishFromPage, pdf.PublishToPage) = (InventorDrawingPublishRanges.SheetRange, 2, 5);

			// Sheets 2 to 5 exceed the three sheets of the drawing: the publish throws with the
			// PDF server publisher's name in the message and leaves no PDF behind.
			var ex = Assert.ThrowsAny<Exception>(() => Publish(config, Drawing(), new InventorServerApplication(), ".pdf"));

			Assert.Contains("PdfInventorServerPublisher", ex.Message);
			Assert.False(File.Exists(Path.Combine(folder, "out", "AB-100.pdf")));
		}

		[Fact]
		public void TheJobHandlerDeliversAPdfPerSheetWhenSheetAsSeparateFileIsOn()
		{
			(ACW.File drawing, EntityCategory released) = AddReleased(Drawing());
			var pdf = new InventorPdfConfiguration { Id = 1, DisplayName = "PDF", Enable = true, TargetPublicationConfig = new PublishingOutSettingConfiguration { RootPath = Path.Combine(folder, "published"), FolderStructure = TargetStructure.FolderHirearchy } };
			// One PDF per printed sheet. The files are numbered _List_1 and _List_2 by their
			// position among printed sheets, not by sheet number.
			pdf.BaseSpecificConfig.SheetAsSeparateFile = true;
			pdf.CategoryRulesSettings.Add(new CategoryItemSettingConfiguration { Category = released, Assignment = EntityClassIds.File, Checked = true });
			core.Config.EntityTypesConfigs.Single(c => c.EntityClassId == EntityClassIds.File).InventorPdfs.Add(pdf);
			core.CentralConfigurationIOServices.SaveConfiguration(core.Config);
			core.JobServices.CreatePublishingJobs(core.EntityService.GetEntityItemsBySelection(new[] { new Selection { Id = drawing.MasterId } }));

			// Only the first reserved job is run here.
			Assert.Equal(JobOutcome.Success, new JobHandler().Execute(new JobProcessorServices { Connection = core.Connection, InventorObject = new InventorServerApplication() }, new QueuedJob(core.Connection.WebServiceManager.JobService.ReserveNextJob(null))));

			// FolderHirearchy places the output under Designs, mirroring the vault folder of the
			// source.
			string[] pages = Directory.GetFiles(Path.Combine(folder, "published", "Designs")).OrderBy(n => n).ToArray();
			Assert.Equal(new[] { "AB-100_List_1.pdf", "AB-100_List_2.pdf" }, pages.Select(Path.GetFileName));
			// Each page file holds one sheet, in sheet order.
			Assert.Equal(new[] { "Sheet:1", "Sheet:3" }, pages.SelectMany(PdfPages));
		}

		[Fact]
		public void Dwg_ByTheApplication_WritesASheetOfEachPrintedSheetNamedAsApprenticeReadsThem()
		{
			var config = new InventorDrawingToAutoCadConfiguration();
			((BaseInventorSpecificConfiguration)config.BaseSpecificConfig).InventorPublishingApplication = InventorPublishingApplications.Inventor;

			// With a null server, the application found by its ProgID does the work. Each printed
			// sheet gets its own DWG, suffixed by sheet number (_Sheet_1, _Sheet_3) rather than by
			// position.
			List<string> outputs = Publish(config, Drawing(), null, ".dwg");

			Assert.Equal(new[] { "AB-100_Sheet_1.dwg", "AB-100_Sheet_3.dwg" }, outputs.Select(Path.GetFileName));
			Assert.Contains("current\tSheet", File.ReadAllText(outputs[1]));
			// The second file belongs to the active sheet, marks it as current and names it as
			// Apprentice reads it.
			Assert.Contains("; Sheet Sheet:3 of AB-100.idw", File.ReadAllText(outputs[1]));
		}

		/// <summary>
		/// Ini-style settings: visibility=off moves a layer into InvisibleLayers, while the outer
		/// profile's layer, weight and color become their own options, as the first expected row
		/// shows.
		/// </summary>
		private const string FlatPatternIni = "[FP EXPORT SELECT OPTIONS]\nAUTOCAD VERSION=AutoCAD 2010\n[FLATPATTERN LAYER OPTIONS]\n" +
			"Tangent Lines=IV_TANGENT:visibility=off;Continuous;LineWeight=0,05;Color=0,0,0\n" +
			"Outer Profile=IV_OUTER_PROFILE:visibility=on;Continuous;LineWeight=0,05;Color=255,0,0\n" +
			"[FLATPATTERN GEOMETRY OPTIONS]\nREBASE GEOMETRY=Yes\nCHORD_TOLERANCE=0,5";

		/// <summary>
		/// The second case passes the options in query form after "FLAT PATTERN DXF?", and they
		/// come back as given, with '&amp;' turned into separate entries.
		/// </summary>
		[Theory]
		[InlineData(FlatPatternIni, "AC1024", "AcadVersion=2010|RebaseGeometry=TRUE|SplineTolerance=0.05|OuterProfileLayer=IV_OUTER_PROFILE|OuterProfileLayerLineWeight=0.05|OuterProfileLayerColor=255;0;0|InvisibleLayers=IV_TANGENT;")]
		[InlineData("FLAT PATTERN DXF?AcadVersion=R12&OuterProfileLayer=CUT", "AC1009", "AcadVersion=R12|OuterProfileLayer=CUT")]
		public void Dxf_WritesTheFlatPatternWithTheOptionsDxfParserMadeOfTheSettings(string settings, string acadVer, string options)
		{
			var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
			// The invariant culture keeps the formatting of option numbers such as 0.05
			// independent of the machine; finally restores the caller's culture even when an
			// assertion fails.
			System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
			try
			{
				var config = new InventorDxfConfiguration();
				var dxf = (InventorDxfSpecificConfiguration)config.BaseSpecificConfig;
				(dxf.Options, dxf.CreateFlatPattenAutomatically) = (settings, true);

				// CreateFlatPattenAutomatically lets a sheet metal part without a flat pattern get
				// one before export.
				string output = Publish(config, Document("Bracket.ipt", "SheetMetal=True"), new InventorServerApplication(), ".dxf").Single();

				string[] lines = File.ReadAllLines(output);
				// The options start two lines after the "Flat pattern of Bracket.ipt" line and run
				// until a "0" line. Only even positions are kept, skipping the line between two
				// options, and the result must equal the expected list split on '|'.
				Assert.Equal(options.Split('|'), lines.SkipWhile(l => !l.StartsWith("Flat pattern of Bracket.ipt")).Skip(2).TakeWhile(l => l != "0").Where((l, i) => i % 2 == 0));
				// The file version is read two lines below the $ACADVER header.
				Assert.Equal(acadVer, lines[Array.IndexOf(lines, "$ACADVER") + 2]);
			}
			finally
			{
				System.Threading.Thread.CurrentThread.CurrentCulture = culture;
			}
		}

		[Fact]
		public void Dxf_APartWithoutFlatPattern_IsAnErrorUnlessItIsMade()
		{
			var config = new InventorDxfConfiguration();
			((InventorDxfSpecificConfiguration)config.BaseSpecificConfig).Options = FlatPatternIni;

			// Without automatic creation, the part has no flat pattern, so publishing throws and
			// no Bracket.dxf is written.
			Assert.ThrowsAny<Exception>(() => Publish(config, Document("Bracket.ipt", "SheetMetal=True"), new InventorServerApplication(), ".dxf"));
			Assert.False(File.Exists(Path.Combine(folder, "out", "Bracket.dxf")));
		}

		[Fact]
		public void Raster_ByPdf_RendersEachPrintedSheetToAnImageOfTheResolution()
		{
			var config = new InventorRasterConfiguration();
			((InventorRasterSpecificConfiguration)config.BaseSpecificConfig).Resolution = new RasterResolutionItem(800, 600);

			// With only the resolution set, the PDF method renders one PNG per printed sheet,
			// numbered by position like the split PDF.
			List<string> outputs = Publish(config, Drawing(), new InventorServerApplication(), ".png");

			Assert.Equal(new[] { "AB-100_List_1.png", "AB-100_List_2.png" }, outputs.Select(Path.GetFileName));
			using (var image = new Bitmap(outputs[1]))
			{
				Assert.Equal(new Size(800, 600), image.Size);
				// The top-left 200 by 100 area of the second image must hold at least one pixel
				// whose red channel is under 100.
				Assert.Contains(Enumerable.Range(0, 200).SelectMany(x => Enumerable.Range(0, 100).Select(y => image.GetPixel(x, y))), p => p.R < 100);
			}
		}

		[Fact]
		public void Raster_ByBitmap_SavesTheAssemblyInItsConfiguredViewAndModelStateAtTheResolution()
		{
			var config = new InventorRasterConfiguration();
			var raster = (InventorRasterSpecificConfiguration)config.BaseSpecificConfig;
			(raster.InventorPublishingApplication, raster.RasterPublicationMethod, raster.SourceDocumentType, raster.NamesOfViews, raster.NamesOfLods)
				= (InventorPublishingApplications.Inventor, RasterPublicationMethods.BitmapMethod, RasterSourceDocumentTypes.Model, "Front", "Short");

			// The view and model state named in the configuration match the document's DesignView
			// and ModelState lines. The expected 800 by 600 size is asserted without a resolution
			// having been set.
			string output = Publish(config, Document("Gearbox.iam", "DesignView=Front", "ModelState=Short"), null, ".png").Single();

			using (var image = new Bitmap(output))
			{
				Assert.Equal(new Size(800, 600), image.Size);
			}
			// the resized image is written in the configured format
			raster.RasterFormat = SupportedRasterFormats.BMP;
			// Gearbox.iam is rewritten with no lines. The switch to BMP must show in the decoded
			// image's RawFormat, not only in the extension.
			using (var image = new Bitmap(Publish(config, Document("Gearbox.iam"), null, ".bmp").Single()))
			{
				Assert.Equal(System.Drawing.Imaging.ImageFormat.Bmp, image.RawFormat);
			}
		}

		[Fact]
		public void Raster_ByBitmap_RendersEachSheetOfTheRangeActivatedWithoutUpdatingIt()
		{
			var config = new InventorRasterConfiguration();
			var raster = (InventorRasterSpecificConfiguration)config.BaseSpecificConfig;
			(raster.InventorPublishingApplication, raster.RasterPublicationMethod, raster.UpdateInventorDocumentType, raster.PublishingRange, raster.PublishFromPage, raster.PublishToPage)
				= (InventorPublishingApplications.Inventor, RasterPublicationMethods.BitmapMethod, UpdateInventorDocumentTypes.DeferUpdate, InventorDrawingPublishRanges.SheetRange, 2, 4);
			string drawing = Document("AB-300.idw", "Sheet=Front;42;29.7", "Sheet=Notes;42;29.7;ExcludeFromPrinting", "Sheet=Side;42;29.7", "Sheet=Top;42;29.7");

			// the names of the printed sheets 3 and 4
			List<string> outputs = Publish(config, drawing, null, "_3.png", "_4.png");

			Assert.All(outputs, output => Assert.True(File.Exists(output), output));
			Assert.NotEqual(File.ReadAllBytes(outputs[0]), File.ReadAllBytes(outputs[1]));
			raster.PublishingRange = InventorDrawingPublishRanges.CurrentSheet;
			// With CurrentSheet, the same drawing yields exactly one file.
			Assert.True(File.Exists(Publish(config, drawing, null, ".png").Single()));
		}

		/// <summary>
		/// Each row holds a model translator module with its defaults, the output extension and a
		/// text the written file must contain.
		/// </summary>
		public static IEnumerable<object[]> ModelTranslations => new[]
		{
			new object[] { new InventorSatConfiguration(), ".sat", "@8 ACIS 7.0" },
			new object[] { new InventorStepConfiguration(), ".stp", "FILE_SCHEMA(('" },
			new object[] { new InventorStlConfiguration(), ".stl", "Resolution=" },
			new object[] { new InventorJtConfiguration(), ".jt", " JT" },
		};

		[Theory]
		[MemberData(nameof(ModelTranslations))]
		public void ModelTranslators_WriteThePartWithTheirOptions(PublishingModuleConfiguration config, string extension, string format)
		{
			// Shaft.ipt has no lines; every output must name its source file.
			string output = Publish(config, Document("Shaft.ipt"), new InventorServerApplication(), extension).Single();

			string text = File.ReadAllText(output);
			Assert.Contains(format, text);
			Assert.Contains("Shaft.ipt", text);
		}

		/// <summary>
		/// BOM rows give item number, quantity and file, each followed by its Part Number. Row 2.1
		/// is Bolt inside Housing.iam, row 3 has no file, and "HS;1" contains the CSV separator.
		/// </summary>
		private string Gearbox() => Document("Gearbox.iam", DesignTracking + ".Part Number=GB-100",
			"BomRow=1;2;Shaft.ipt", "BomRow." + DesignTracking + ".Part Number=SH-1",
			"BomRow=2;1;Housing.iam", "BomRow." + DesignTracking + ".Part Number=HS;1",
			"BomRow=2.1;4;Bolt.ipt", "BomRow." + DesignTracking + ".Part Number=B-8",
			"BomRow=3;1;", "BomRow." + DesignTracking + ".Part Number=GREASE");

		/// <summary>
		/// Columns are Item, Part Number from the DesignTracking set, and Qty Total. ItemDelimiter
		/// "-" joins nested item numbers, so 2.1 is written as 2-1.
		/// </summary>
		private static InventorBomConfiguration BomConfig(BomViewToExport view, BomStructuredViewLevel level, bool virtuals, string extension)
		{
			var config = new InventorBomConfiguration();
			var bom = (InventorBomSpecificConfiguration)config.BaseSpecificConfig;
			(bom.ViewToExport, bom.StructuredViewLevel, bom.ExportVirtualComponents, bom.GetBomExtension, bom.ItemDelimiter) = (view, level, virtuals, extension, "-");
			bom.BomColumns.Add(new InventorPropertyInfo { PropertyName = "Item", BomPropertyType = BomPropertyType.BomProperty });
			bom.BomColumns.Add(new InventorPropertyInfo { PropertyName = "Part Number", PropertySetGuid = DesignTracking, BomPropertyType = BomPropertyType.InventorProperty });
			bom.BomColumns.Add(new InventorPropertyInfo { PropertyName = "Qty Total", BomPropertyType = BomPropertyType.BomProperty });
			return config;
		}

		[Fact]
		public void Bom_StructuredOnAllLevels_WritesTheRowsAsCsvWithoutVirtualComponents()
		{
			var config = BomConfig(BomViewToExport.STRUCTURED, BomStructuredViewLevel.StructuredViewAllLevels, false, "csv");

			string output = Publish(config, Gearbox(), new InventorServerApplication(), ".csv").Single();

			// Without virtual components, the file-less GREASE row is dropped. "HS;1" is quoted
			// because ';' separates the columns.
			Assert.Equal(new[] { "Item;Part Number;Qty Total", "1;SH-1;2", "2;\"HS;1\";1", "2-1;B-8;4" }, File.ReadAllLines(output));
		}

		[Fact]
		public void Bom_PartsOnly_WritesThePartsAsXml()
		{
			var config = BomConfig(BomViewToExport.PARTS_ONLY, BomStructuredViewLevel.StructuredViewFirstLevelOnly, true, "xml");

			string output = Publish(config, Gearbox(), new InventorServerApplication(), ".xml").Single();

			// Each XML row element's child values are joined with ';' for the comparison.
			var rows = System.Xml.Linq.XDocument.Load(output).Root.Elements("row").Select(r => string.Join(";", r.Elements().Select(e => e.Value)));
			// Parts only: the Housing assembly is left out and the parts are renumbered 1 to 3.
			// Because virtual components are exported, GREASE is kept.
			Assert.Equal(new[] { "1;SH-1;2", "2;B-8;4", "3;GREASE;1" }, rows);
		}

		[Fact]
		public void Geo_ByTheApplication_WritesTheSheetMetalPartWithTheConfigurationAsOptions()
		{
			var config = new InventorGeoConfiguration();
			var geo = (InventorGeoSpecificConfiguration)config.BaseSpecificConfig;
			(geo.InventorPublishingApplication, geo.GeoPublishingType, geo.InnerLineColor) = (InventorPublishingApplications.Inventor, GeoPublishSettingsTypes.Configuration, ColorEnum.Red);

			// With GeoPublishSettingsTypes.Configuration, the settings are written as options, so
			// the chosen inner line color appears as its own line.
			string output = Publish(config, Document("Bracket.ipt", "SheetMetal=True"), null, ".geo").Single();

			Assert.Contains("InnerLineColor=Red", File.ReadAllLines(output));
		}

		[Fact]
		public void TheJobHandlerPublishesTheDrawingsPdfAndDwgJobsThroughTheInventorServerItIsHanded()
		{
			(ACW.File drawing, EntityCategory released) = AddReleased(Drawing());
			var pdf = new InventorPdfConfiguration { Id = 1, DisplayName = "PDF", Enable = true, TargetPublicationConfig = new PublishingOutSettingConfiguration { RootPath = Path.Combine(folder, "published"), FolderStructure = TargetStructure.FolderHirearchy } };
			pdf.CategoryRulesSettings.Add(new CategoryItemSettingConfiguration { Category = released, Assignment = EntityClassIds.File, Checked = true });
			// The DWG module shares the PDF's target and category rules, so both match the
			// Released drawing and publish into the same folder.
			var dwg = new InventorDrawingToAutoCadConfiguration { Id = 2, DisplayName = "DWG", Enable = true, TargetPublicationConfig = pdf.TargetPublicationConfig, CategoryRulesSettings = pdf.CategoryRulesSettings };
			core.Config.EntityTypesConfigs.Single(c => c.EntityClassId == EntityClassIds.File).InventorPdfs.Add(pdf);
			core.Config.EntityTypesConfigs.Single(c => c.EntityClassId == EntityClassIds.File).InventorDrawingToAutoCads.Add(dwg);
			core.CentralConfigurationIOServices.SaveConfiguration(core.Config);
			core.JobServices.CreatePublishingJobs(core.EntityService.GetEntityItemsBySelection(new[] { new Selection { Id = drawing.MasterId } }));

			// Runs every reserved job until ReserveNextJob returns null, each with a new
			// InventorServerApplication, and requires success from each.
			for (ACW.Job job; (job = core.Connection.WebServiceManager.JobService.ReserveNextJob(null)) != null; )
				Assert.Equal(JobOutcome.Success, new JobHandler().Execute(new JobProcessorServices { Connection = core.Connection, InventorObject = new InventorServerApplication() }, new QueuedJob(job)));

			Assert.Equal(new[] { "Sheet:1", "Sheet:3" }, PdfPages(Path.Combine(folder, "published", "Designs", "AB-100.pdf")));
			// The DWG translator writes a file per printed sheet; each is delivered under the target's name.
			Assert.Equal(new[] { "AB-100_Sheet_1.dwg", "AB-100_Sheet_3.dwg" }, Directory.GetFiles(Path.Combine(folder, "published", "Designs"), "*.dwg").Select(Path.GetFileName).OrderBy(n => n));
		}

		[Fact]
		public void ADrawingNamedBySheetIsPublishedAsATargetPerSheet_TheRasterByTheApplicationAndTheDwg()
		{
			(ACW.File drawing, EntityCategory released) = AddReleased(Document("AB-200.idw", "Sheet=Front:1;42;29.7", "Sheet=Side:2;42;29.7", "Sheet=Top:3;29.7;21"));
			string published = Path.Combine(folder, "published");
			var raster = new InventorRasterConfiguration { Id = 1, DisplayName = "Raster", Enable = true, TargetPublicationConfig = new PublishingOutSettingConfiguration { RootPath = published, FolderStructure = TargetStructure.FlatList } };
			raster.CategoryRulesSettings.Add(new CategoryItemSettingConfiguration { Category = released, Assignment = EntityClassIds.File, Checked = true });
			// This raster is named by sheet number, giving 1.png, 2.png and 3.png; the DWG below
			// is named by sheet name.
			raster.PublishingFileNameSettings.Name.Add(new NamingItem { NamingType = NamingTypes.ByInventorRaster, InventorRasterName = new InventorRasterNamingItem { InventorRasterNamingType = InventorRasterNamingTypes.ByNumberOfSheet } });
			var rasterSettings = (InventorRasterSpecificConfiguration)raster.BaseSpecificConfig;
			(rasterSettings.InventorPublishingApplication, rasterSettings.RasterPublicationMethod) = (InventorPublishingApplications.Inventor, RasterPublicationMethods.BitmapMethod);
			var dwg = new InventorDrawingToAutoCadConfiguration { Id = 2, DisplayName = "DWG", Enable = true, TargetPublicationConfig = raster.TargetPublicationConfig, CategoryRulesSettings = raster.CategoryRulesSettings };
			dwg.PublishingFileNameSettings.Name.Add(new NamingItem { NamingType = NamingTypes.ByInventorDrawingSheet, InventorDrawingSheetName = new InventorDrawingSheetNamingItem { InventorSheetNamingType = InventorDrawingSheetNamingTypes.ByNameOfSheet } });
			// The bitmap prints a file per sheet, so a name without a sheet part takes the PDF method's page suffix.
			var unnamed = new InventorRasterConfiguration { Id = 3, DisplayName = "Raster by file name", Enable = true, BaseSpecificConfig = rasterSettings, TargetPublicationConfig = raster.TargetPublicationConfig, CategoryRulesSettings = raster.CategoryRulesSettings };
			core.Config.EntityTypesConfigs.Single(c => c.EntityClassId == EntityClassIds.File).InventorRasters.AddRange(new[] { raster, unnamed });
			core.Config.EntityTypesConfigs.Single(c => c.EntityClassId == EntityClassIds.File).InventorDrawingToAutoCads.Add(dwg);
			core.CentralConfigurationIOServices.SaveConfiguration(core.Config);
			List<EntityItem> selected = core.EntityService.GetEntityItemsBySelection(new[] { new Selection { Id = drawing.MasterId } });
			core.JobServices.CreatePublishingJobs(selected);

			for (ACW.Job job; (job = core.Connection.WebServiceManager.JobService.ReserveNextJob(null)) != null; )
				Assert.Equal(JobOutcome.Success, new JobHandler().Execute(new JobProcessorServices { Connection = core.Connection, InventorObject = new InventorServerApplication() }, new QueuedJob(job)));

			string[] written = Directory.GetFiles(published).OrderBy(n => n).ToArray();
			// All three sheets print here. In the sorted list, index 7 is Side.dwg, whose content
			// must name Side:2 of the source.
			Assert.Equal(new[] { "1.png", "2.png", "3.png", "AB-200_List_1.png", "AB-200_List_2.png", "AB-200_List_3.png", "Front.dwg", "Side.dwg", "Top.dwg" }, written.Select(Path.GetFileName));
			Assert.Contains("; Sheet Side:2 of AB-200.idw", File.ReadAllText(written[7]));
			// "View published files" lists the files that were written.
			Assert.Equal(written, core.PublishingEntityServices.GetPublishingEntitiesByVdfEntity(selected.Single()).SelectMany(pe => pe.PublishedFiles).Select(pf => pf.FullFileName).OrderBy(n => n));
		}
	}
}
