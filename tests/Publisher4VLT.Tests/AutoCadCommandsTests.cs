/*
 * Runs the AutoCAD commands DLL in two ways: as a separate accoreconsole.exe process fed a script
 * file, and in-process through CommandLine.TypeIn after a NETLOAD. Each test first calls
 * NewDrawing, which writes the drawing text into a fresh temp folder, so no two tests share an
 * output file. The drawing's tab order (Model, Plan, Detail, Section) is not its sorted order
 * (Detail, Model, Plan, Section), so every ordered assertion shows that the commands follow tab
 * order. Results are read back from ExportLayout.txt or from the "(Layout: name)" markers that
 * PdfLayouts pulls out of a PDF. CommandLine.Out and LayoutManager.Current are static, which is
 * why the class sits in a named xUnit collection.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Autodesk.AutoCAD.DatabaseServices;
using StandIns.AutoCAD;
using Xunit;

namespace Publisher4VLT.Tests
{
	/// <summary>
	/// 003: the AutoCAD commands, NETLOADed into the accoreconsole stand-in as the scripts of 008 and 009 do, on a drawing
	/// whose layout names sort otherwise than its tabs.
	/// </summary>
	[Collection("AutoCAD command line")]
	public class AutoCadCommandsTests
	{
		/// <summary>
		/// Layout lines give name, media and plotter in tab order, and the "current" line makes
		/// Detail the current layout. ISO_A1 appears only in the "DWF Tisk" page setup, so a layout
		/// that shows ISO_A1 must have been given that page setup.
		/// </summary>
		private const string Drawing = "AutoCAD stand-in drawing\n" +
			"current\tDetail\n" +
			"layout\tModel\tISO_A4_(210.00_x_297.00_MM)\tNone\n" +
			"layout\tPlan\tISO_A3_(297.00_x_420.00_MM)\tDWG To PDF.pc3\n" +
			"layout\tDetail\tISO_A2_(420.00_x_594.00_MM)\tDWG To PDF.pc3\n" +
			"layout\tSection\tISO_A3_(297.00_x_420.00_MM)\tDWG To PDF.pc3\n" +
			"pagesetup\tDWF Tisk\tISO_A1_(594.00_x_841.00_MM)\tDWG To PDF.pc3\n";

		private static string Bin => AppDomain.CurrentDomain.BaseDirectory;

		/// <summary>
		/// The commands DLL and accoreconsole.exe are both looked up in the test's own output
		/// folder, so both must be copied there by the build.
		/// </summary>
		private static string CommandsDll => Path.Combine(Bin, "EVBERA.AutoCadCommandsExtension.dll");

		[Fact]
		public void ExportLayouts_ScriptOf008_WritesTheLayoutsInTabOrder()
		{
			string drawing = NewDrawing();
			string folder = Path.Combine(Path.GetDirectoryName(drawing), "layouts");
			string script = Path.ChangeExtension(drawing, ".scr");
			// The script turns FILEDIA and SECURELOAD off, NETLOADs the quoted DLL path, runs
			// ExportLayouts with the quoted output folder as its answer, and then quits.
			File.WriteAllLines(script, new[] { ";Command:", "FILEDIA", "0", ";Command:", "SECURELOAD", "0", ";Command:", "NETLOAD", ";Assmbly file name:", "\"" + CommandsDll + "\"", "ExportLayouts", "\"" + folder + "\"", ";Command:", "QUIT" });

			RunAcCoreConsole(drawing, script);

			// Model is included, and the file is read as UTF-16 (Encoding.Unicode), so the command
			// must write it in that encoding.
			Assert.Equal(new[]
			{
				"Model\tISO_A4_(210.00_x_297.00_MM)\tNone",
				"Plan\tISO_A3_(297.00_x_420.00_MM)\tDWG To PDF.pc3",
				"Detail\tISO_A2_(420.00_x_594.00_MM)\tDWG To PDF.pc3",
				"Section\tISO_A3_(297.00_x_420.00_MM)\tDWG To PDF.pc3",
			}, File.ReadAllLines(Path.Combine(folder, "ExportLayout.txt"), Encoding.Unicode));
		}

		[Fact]
		public void Publish2Pdf_ScriptOf009_PublishesEveryLayoutInTabOrderBesideTheDrawing()
		{
			string drawing = NewDrawing();
			string script = Path.Combine(Path.GetDirectoryName(drawing), "TempScript.scr");
			// Unlike the ExportLayouts script, this one answers Y after QUIT and is written as
			// UTF-16.
			File.WriteAllLines(script, new[] { ";Command:", "FILEDIA", "0", ";Command:", "SECURELOAD", "0", ";Command:", "NETLOAD", ";Assmbly file name:", "\"" + CommandsDll + "\"", ";Command:", "PUBLISH2PDF", ";Command:", "QUIT", "Y" }, Encoding.Unicode);

			string output = RunAcCoreConsole(drawing, script);

			Assert.Contains("Initialized EVBERA.AutoCadCommandsExtension.dll", output);
			// The PDF takes the drawing's name and folder, so House.dwg gives House.pdf beside it,
			// with every layout in tab order.
			Assert.Equal(new[] { "Model", "Plan", "Detail", "Section" }, PdfLayouts(Path.ChangeExtension(drawing, ".pdf")));
			// No .dsd file may be left beside the drawing after publishing.
			Assert.False(File.Exists(Path.ChangeExtension(drawing, ".dsd")));
		}

		[Fact]
		public void PublishCommands_EachPublishesItsLayouts()
		{
			string drawing = NewDrawing();
			string pdf = Path.ChangeExtension(drawing, ".pdf");
			// A fresh writer per test keeps earlier output out. The opened drawing then stays
			// current for every later TypeIn call in this test.
			CommandLine.Out = new StringWriter();
			CommandLine.Open(drawing);
			CommandLine.TypeIn("NETLOAD \"" + CommandsDll + "\"\n");

			CommandLine.TypeIn("PUBLISHLAYOUTS2PDF\n");
			// Each command overwrites the same House.pdf, so each assertion sees only the latest
			// command's layouts. This one leaves out Model.
			Assert.Equal(new[] { "Plan", "Detail", "Section" }, PdfLayouts(pdf));

			CommandLine.TypeIn("PUBLISHMODEL2PDF\n");
			Assert.Equal(new[] { "Model" }, PdfLayouts(pdf));

			// The bounds are zero-based tab indexes with Model counted, both included.
			CommandLine.TypeIn("PUBLISHSEPARATELAYOUTS2PDF 1 2\n");
			// With Model at index 0, the bounds 1 and 2 select Plan and Detail.
			Assert.Equal(new[] { "Plan", "Detail" }, PdfLayouts(pdf));

			// The old PDF is deleted first, so the reversed range 2 1 is shown to write no file at
			// all, rather than just leaving the previous PDF in place.
			File.Delete(pdf);
			CommandLine.TypeIn("PUBLISHSEPARATELAYOUTS2PDF 2 1\n");
			Assert.False(File.Exists(pdf));
		}

		[Fact]
		public void AssignPageSetup2Layout_GivesTheCurrentLayoutThePageSetupDwfTisk()
		{
			CommandLine.Out = new StringWriter();
			CommandLine.Open(NewDrawing());
			CommandLine.TypeIn("NETLOAD \"" + CommandsDll + "\"\n");

			CommandLine.TypeIn("ASSIGNPAGESETUP2LAYOUT\n");

			// Detail is the current layout in the drawing text, so it is the one that must now
			// carry the DWF Tisk media.
			Assert.Equal("ISO_A1_(594.00_x_841.00_MM)", ((Layout)LayoutManager.Current.GetLayoutId("Detail").GetObject(OpenMode.ForRead)).CanonicalMediaName);
			// Plan is not current and keeps its own ISO_A3 media.
			Assert.Equal("ISO_A3_(297.00_x_420.00_MM)", ((Layout)LayoutManager.Current.GetLayoutId("Plan").GetObject(OpenMode.ForRead)).CanonicalMediaName);
		}

		private static string NewDrawing()
		{
			// The GUID folder keeps tests apart even though every drawing is named House.dwg.
			string folder = Path.Combine(Path.GetTempPath(), "AutoCadCommandsTests", Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			string drawing = Path.Combine(folder, "House.dwg");
			File.WriteAllText(drawing, Drawing);
			return drawing;
		}

		/// <summary>
		/// Runs the accoreconsole stand-in as 009 starts it; returns its output.
		/// </summary>
		private static string RunAcCoreConsole(string drawing, string script)
		{
			// The process gets the drawing with /i, the script with /s and the language with /l;
			// output is read as UTF-16.
			var startInfo = new ProcessStartInfo(Path.Combine(Bin, "accoreconsole.exe"), $"/i \"{drawing}\" /s \"{script}\" /l en-US")
			{
				UseShellExecute = false,
				RedirectStandardInput = true,
				RedirectStandardOutput = true,
				StandardOutputEncoding = Encoding.Unicode,
			};
			using (Process process = Process.Start(startInfo))
			{
				// Standard input is closed at once, so the process cannot wait for console input.
				// Output is read to the end before waiting, so a full output pipe cannot block the
				// child.
				process.StandardInput.Close();
				string output = process.StandardOutput.ReadToEnd();
				// The process must end within 60 seconds and exit with code 0, or the test fails.
				Assert.True(process.WaitForExit(60000));
				Assert.Equal(0, process.ExitCode);
				return output;
			}
		}

		private static string[] PdfLayouts(string pdf)
		{
			// Code page 1252 is single-byte, so the ASCII markers in the PDF come through
			// unchanged. The lazy group stops at the first ')', so "(Layout: Plan)" yields "Plan".
			return Regex.Matches(File.ReadAllText(pdf, Encoding.GetEncoding(1252)), @"\(Layout: (.*?)\)").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
		}
	}
}
