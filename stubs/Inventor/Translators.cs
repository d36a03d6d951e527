// Part of the Inventor stand-in: the translator add-ins (PDF, DWG/DXF, SAT, STEP, STL, JT, GEO) and the camera's
// bitmaps. Each writes the file asked for in its format's plainest form, carrying the source document's name and the
// options passed. Not part of the product.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Inventor;
using StandIns.Common;
using Point = Inventor.Point;

namespace StandIns.Inventor
{
	/// <summary>
	/// A translator add-in.
	/// </summary>
	internal class Translator : TranslatorAddIn, ApplicationAddIn
	{
		private readonly Action<StandInDocument, NameValues, string> write;

		private Translator(string clientId, string displayName, Action<StandInDocument, NameValues, string> write)
		{
			ClientId = clientId;
			DisplayName = displayName;
			this.write = write;
		}

		internal static IEnumerable<Translator> All => new[]
		{
			new Translator("{0AC6FD96-2F4D-42CE-8BE0-8AEA580399E4}", "Translator: PDF", Outputs.Pdf),
			new Translator("{C24E3AC2-122E-11D5-8E91-0010B541CD80}", "Translator: DWG", Outputs.Dwg),
			new Translator("{89162634-02B6-11D5-8E80-0010B541CD80}", "Translator: SAT", Outputs.Sat),
			new Translator("{90AF7F40-0C01-11D5-8E83-0010B541CD80}", "Translator: STEP", Outputs.Step),
			new Translator("{533E9A98-FC3B-11D4-8E7E-0010B541CD80}", "Translator: STL", Outputs.Stl),
			new Translator("{16625A0E-F58C-4488-A969-E7EC4F99CACD}", "Translator: JT", Outputs.Jt),
			new Translator("{F02F00D3-D9B7-48F9-8B5D-C62780FC7B03}", "Translator: GEO", Outputs.Geo),
		};

		internal string ClientId { get; }

		public string DisplayName { get; }

		/// <summary>
		/// Translators offer no automation object.
		/// </summary>
		public object Automation => null;

		public void SaveCopyAs(object SourceObject, TranslationContext Context, NameValueMap Options, DataMedium TargetData)
		{
			write((StandInDocument)SourceObject, (NameValues)Options ?? new NameValues(), TargetData.FileName);
		}
	}

	internal static class Outputs
	{
		/// <summary>
		/// One page a printed sheet: Sheet_Range kPrintAllSheets (the default), kPrintCurrentSheet or kPrintSheetRange
		/// from Custom_Begin_Sheet to Custom_End_Sheet; sheets excluded from printing are left out of all sheets and
		/// ranges.
		/// </summary>
		internal static void Pdf(StandInDocument document, NameValues options, string fileName)
		{
			Drawing drawing = AsDrawing(document);
			List<DocumentFile.SheetData> sheets = drawing.File.Sheets;
			IEnumerable<int> numbers;
			switch (options["Sheet_Range"] is PrintRangeEnum range ? range : PrintRangeEnum.kPrintAllSheets)
			{
				case PrintRangeEnum.kPrintCurrentSheet:
					numbers = new[] { drawing.File.ActiveSheet };
					break;
				case PrintRangeEnum.kPrintSheetRange:
					int begin = Convert.ToInt32(options["Custom_Begin_Sheet"], CultureInfo.InvariantCulture), end = Convert.ToInt32(options["Custom_End_Sheet"], CultureInfo.InvariantCulture);
					if (begin < 1 || end < begin || end > sheets.Count)
					{
						throw new ArgumentOutOfRangeException("Custom_End_Sheet", string.Format("The sheets {0} to {1} are not in {2}, which has {3} sheets.", begin, end, drawing.DisplayName, sheets.Count));
					}
					numbers = Enumerable.Range(begin, end - begin + 1).Where(n => !sheets[n - 1].ExcludeFromPrinting);
					break;
				default:
					numbers = Enumerable.Range(1, sheets.Count).Where(n => !sheets[n - 1].ExcludeFromPrinting);
					break;
			}
			PlainPdf.Write(fileName, numbers.Select(n =>
			{
				var page = new PlainPdf.Page { Width = sheets[n - 1].Width / 2.54 * 72, Height = sheets[n - 1].Height / 2.54 * 72 };
				page.Lines.Add(drawing.DisplayName);
				page.Lines.Add(string.Format("Sheet {0} ({1} of {2})", sheets[n - 1].Name, n, sheets.Count));
				page.Lines.AddRange(options.Lines);
				return page;
			}).ToList());
		}

		/// <summary>
		/// The drawing as AutoCAD files, one a sheet when it has more than one (named after the file asked for, "_" and
		/// the sheet's name before its ':', with "_" and its number where names repeat). The options file named by
		/// Export_Acad_IniFile gives "AUTOCAD VERSION=AutoCAD 2018" and "DESTINATION DXF=Yes" (or the file is .dxf).
		/// A DWG is written as a drawing of the AutoCAD stand-in.
		/// </summary>
		internal static void Dwg(StandInDocument document, NameValues options, string fileName)
		{
			Drawing drawing = AsDrawing(document);
			string iniFile = options["Export_Acad_IniFile"] as string;
			string[] ini = iniFile != null && System.IO.File.Exists(iniFile) ? System.IO.File.ReadAllLines(iniFile) : new string[0];
			string Setting(string key) => ini.Select(l => l.Split(new[] { '=' }, 2)).Where(p => p.Length == 2 && p[0].Trim().Equals(key, StringComparison.OrdinalIgnoreCase)).Select(p => p[1].Trim()).FirstOrDefault();
			string version = Setting("AUTOCAD VERSION")?.Replace("AutoCAD", string.Empty).Trim() ?? "2018";
			bool dxf = "Yes".Equals(Setting("DESTINATION DXF"), StringComparison.OrdinalIgnoreCase) || ".dxf".Equals(Path.GetExtension(fileName), StringComparison.OrdinalIgnoreCase);

			var sheets = drawing.File.Sheets.Select((s, i) => new { s.Name, Number = i + 1, ListName = s.Name.Split(':')[0], Printed = !s.ExcludeFromCount && !s.ExcludeFromPrinting })
				.Where(s => s.Printed).ToList();
			foreach (var sheet in sheets)
			{
				string part = sheets.Count(s => s.ListName.Equals(sheet.ListName, StringComparison.OrdinalIgnoreCase)) > 1 ? sheet.ListName + "_" + sheet.Number : sheet.ListName;
				string target = sheets.Count == 1 ? fileName
					: Path.Combine(Path.GetDirectoryName(fileName), Path.GetFileNameWithoutExtension(fileName) + "_" + part + Path.GetExtension(fileName));
				var lines = new[] { string.Format("Sheet {0} of {1}", sheet.Name, drawing.DisplayName) }.Concat(ini).Concat(options.Lines);
				if (dxf)
				{
					WriteDxf(target, version, lines);
				}
				else
				{
					var dwg = new List<string> { "AutoCAD stand-in drawing" };
					dwg.AddRange(lines.Select(l => "; " + l));
					dwg.Add("version\t" + version);
					dwg.Add("current\t" + sheet.ListName);
					dwg.Add("layout\tModel");
					dwg.Add("layout\t" + sheet.ListName);
					WriteLines(target, dwg);
				}
			}
		}

		/// <summary>
		/// The plainest DXF: the lines as comments (group 999), and a header that holds only $ACADVER.
		/// </summary>
		internal static void WriteDxf(string fileName, string acadVersion, IEnumerable<string> lines)
		{
			var dxf = new StringBuilder();
			foreach (string line in lines)
			{
				dxf.Append("999\n").Append(line).Append('\n');
			}
			dxf.Append("0\nSECTION\n2\nHEADER\n9\n$ACADVER\n1\n").Append(AcadVer(acadVersion)).Append("\n0\nENDSEC\n0\nEOF\n");
			WriteText(fileName, dxf.ToString());
		}

		/// <summary>
		/// The DWG format of an AutoCAD release ("2010", "R12"...): that of the last format change up to it.
		/// </summary>
		private static string AcadVer(string release)
		{
			if ("R12".Equals(release, StringComparison.OrdinalIgnoreCase)) return "AC1009";
			int year = int.TryParse(release, NumberStyles.Integer, CultureInfo.InvariantCulture, out int y) ? y : 2018;
			return year >= 2018 ? "AC1032" : year >= 2013 ? "AC1027" : year >= 2010 ? "AC1024" : year >= 2007 ? "AC1021" : year >= 2004 ? "AC1018" : year >= 2000 ? "AC1015" : "AC1014";
		}

		internal static void Sat(StandInDocument document, NameValues options, string fileName)
		{
			string product = string.Join("; ", new[] { "Inventor stand-in: " + document.DisplayName }.Concat(options.Lines));
			string date = DateTime.Now.ToString("ddd MMM dd HH:mm:ss yyyy", CultureInfo.InvariantCulture);
			WriteLines(fileName, new[] { "700 0 1 0", string.Format("@{0} {1} @8 ACIS 7.0 @{2} {3}", product.Length, product, date.Length, date), "10 9.9999999999999995e-07 1e-10", "End-of-ACIS-data" });
		}

		/// <summary>
		/// ISO 10303-21 with a header and an empty data section; ApplicationProtocolType 2 is AP203, others AP214.
		/// </summary>
		internal static void Step(StandInDocument document, NameValues options, string fileName)
		{
			string Quote(string s) => "'" + s.Replace("'", "''") + "'";
			string schema = 2.Equals(options["ApplicationProtocolType"]) ? "CONFIG_CONTROL_DESIGN" : "AUTOMOTIVE_DESIGN";
			WriteLines(fileName, new[]
			{
				"ISO-10303-21;",
				"HEADER;",
				string.Format("FILE_DESCRIPTION(({0}),'2;1');", string.Join(",", new[] { "Inventor stand-in export of " + document.DisplayName }.Concat(options.Lines).Select(Quote))),
				string.Format("FILE_NAME({0},{1},(''),(''),'Inventor stand-in',{2},'');", Quote(Path.GetFileName(fileName)), Quote(DateTime.Now.ToString("s", CultureInfo.InvariantCulture)), Quote(document.DisplayName)),
				string.Format("FILE_SCHEMA(('{0}'));", schema),
				"ENDSEC;",
				"DATA;",
				"ENDSEC;",
				"END-ISO-10303-21;",
			});
		}

		/// <summary>
		/// OutputFileType 1 writes ASCII (a solid named after the source and the options), else binary: an 80-byte
		/// header of the same text and no triangles.
		/// </summary>
		internal static void Stl(StandInDocument document, NameValues options, string fileName)
		{
			string name = string.Join(" ", new[] { document.DisplayName }.Concat(options.Lines));
			if (1.Equals(options["OutputFileType"]))
			{
				WriteLines(fileName, new[] { "solid " + name, "endsolid " + name });
			}
			else
			{
				Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(fileName)));
				System.IO.File.WriteAllBytes(fileName, Encoding.ASCII.GetBytes(name.PadRight(80).Substring(0, 80)).Concat(BitConverter.GetBytes(0u)).ToArray());
			}
		}

		/// <summary>
		/// The JT file header ("Version 10.5 JT" from Version 105, padded to 80 characters), then the source's name and
		/// the options.
		/// </summary>
		internal static void Jt(StandInDocument document, NameValues options, string fileName)
		{
			int version = options["Version"] is int v ? v : 100;
			string header = string.Format(CultureInfo.InvariantCulture, "Version {0:0.0} JT", version / 10.0).PadRight(80);
			WriteLines(fileName, new[] { header, document.DisplayName }.Concat(options.Lines));
		}

		internal static void Geo(StandInDocument document, NameValues options, string fileName)
		{
			WriteLines(fileName, new[] { "GEO of " + document.DisplayName }.Concat(options.Lines));
		}

		/// <summary>
		/// A white image of the given size that names the document and its sheet or view; the format follows the
		/// file's extension.
		/// </summary>
		internal static void Bitmap(StandInDocument document, string fileName, int width, int height)
		{
			string shown = document is Drawing drawing ? "Sheet " + drawing.File.Sheets[drawing.File.ActiveSheet - 1].Name
				: "View " + document.ViewName + (document is Assembly ? ", model state " + document.ModelStateName : string.Empty);
			using (var image = new Bitmap(width, height))
			{
				using (Graphics graphics = Graphics.FromImage(image))
				using (var font = new Font(FontFamily.GenericSansSerif, Math.Max(8, height / 40f), GraphicsUnit.Pixel))
				{
					graphics.Clear(System.Drawing.Color.White);
					graphics.DrawString(document.DisplayName + "\n" + shown, font, Brushes.Black, 10, 10);
				}
				Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(fileName)));
				image.Save(fileName, ImageFormatOf(fileName));
			}
		}

		private static ImageFormat ImageFormatOf(string fileName)
		{
			switch (Path.GetExtension(fileName).ToLowerInvariant())
			{
				case ".jpg":
				case ".jpeg":
					return ImageFormat.Jpeg;
				case ".png":
					return ImageFormat.Png;
				case ".gif":
					return ImageFormat.Gif;
				case ".tif":
				case ".tiff":
					return ImageFormat.Tiff;
				default:
					return ImageFormat.Bmp;
			}
		}

		private static Drawing AsDrawing(StandInDocument document)
		{
			return document as Drawing ?? throw new NotSupportedException(document.DisplayName + " is no drawing.");
		}

		private static void WriteLines(string fileName, IEnumerable<string> lines)
		{
			WriteText(fileName, string.Join("\n", lines) + "\n");
		}

		private static void WriteText(string fileName, string text)
		{
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(fileName)));
			System.IO.File.WriteAllText(fileName, text);
		}
	}

	/// <summary>
	/// The camera of the active view, over the active document.
	/// </summary>
	internal class ViewCamera : Camera
	{
		private readonly StandInDocument document;

		internal ViewCamera(StandInDocument document)
		{
			this.document = document ?? throw new InvalidOperationException("No document is open.");
		}

		public Point Eye { get; set; }

		public Point Target { get; set; }

		public void SetExtents(double Width, double Height)
		{
		}

		public void Apply()
		{
		}

		public void Fit()
		{
		}

		public void SaveAsBitmap(string FullFileName, int Width, int Height, object TopColor = null, object BottomColor = null)
		{
			Outputs.Bitmap(document, FullFileName, Width, Height);
		}
	}
}
