// Part of the AutoCAD stand-in: the stand-in's own drawing format (a text file with the .dwg extension) and its plainest
// DXF output. Not part of the product. A drawing file reads, one entry a line, fields separated by tabs:
//   AutoCAD stand-in drawing
//   version    2018                     (the SAVEAS format keyword it was saved in)
//   current    Layout1                  (the current layout tab; the first layout when left out)
//   layout     Model    ISO_A4_(210.00_x_297.00_MM)    DWG To PDF.pc3      (name, paper, plotter[, plot style table]; in tab order)
//   pagesetup  DWF Tisk ISO_A3_(297.00_x_420.00_MM)    DWG To PDF.pc3      (a named page setup: name, paper, plotter)
// Empty lines and lines starting with ';' are left out.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Autodesk.AutoCAD.DatabaseServices;

namespace StandIns.AutoCAD
{
	public static class DrawingFile
	{
		public const string Header = "AutoCAD stand-in drawing";

		/// <summary>
		/// The DWG format keywords SAVEAS takes, and the DXF versions with the $ACADVER each writes.
		/// </summary>
		internal static readonly string[] DwgVersions = { "R14", "2000", "2004", "2007", "2010", "2013", "2018",
			"am6", "am2004", "am2005", "am2006", "am2007", "am2008", "am2009", "am2010", "am2011", "am2012", "am2013", "am2014", "am2015", "am2016", "am2018", "am2021", "am2022", "am2023", "am2024", "am2025" };
		internal static readonly Dictionary<string, string> DxfVersions = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
		{
			{ "R12", "AC1009" }, { "2000", "AC1015" }, { "2004", "AC1018" }, { "2007", "AC1021" }, { "2010", "AC1024" }, { "2013", "AC1027" }, { "2018", "AC1032" },
		};

		public static Database Read(string fileName)
		{
			string[] lines = File.ReadAllLines(fileName);
			if (lines.Length == 0 || lines[0].Trim() != Header)
			{
				throw new InvalidDataException(fileName + " is not a drawing of the AutoCAD stand-in (its first line must be \"" + Header + "\").");
			}
			var database = new Database(Path.GetFullPath(fileName)) { Version = "2018" };
			foreach (string[] fields in lines.Skip(1).Where(l => l.Trim().Length > 0 && !l.StartsWith(";")).Select(l => l.Split('\t')))
			{
				string value = fields.Length > 1 ? fields[1].Trim() : string.Empty;
				string media = fields.Length > 2 ? fields[2].Trim() : string.Empty;
				string plotter = fields.Length > 3 ? fields[3].Trim() : string.Empty;
				switch (fields[0].Trim().ToLowerInvariant())
				{
					case "version":
						database.Version = value;
						break;
					case "current":
						database.CurrentLayout = value;
						break;
					case "layout":
						database.Layouts.Add(new Layout { Name = value, TabOrder = database.Layouts.Count, CanonicalMediaName = media, PlotConfigurationName = plotter, StyleSheet = fields.Length > 4 ? fields[4].Trim() : string.Empty });
						break;
					case "pagesetup":
						database.PageSetups.Add(new PlotSettings { Name = value, CanonicalMediaName = media, PlotConfigurationName = plotter });
						break;
					default:
						throw new InvalidDataException(fileName + ": unknown entry " + fields[0]);
				}
			}
			database.CurrentLayout = database.CurrentLayout ?? database.Layouts.Select(l => l.LayoutName).FirstOrDefault();
			return database;
		}

		/// <summary>
		/// The drawing as text lines of the format above.
		/// </summary>
		internal static List<string> Lines(Database database)
		{
			var lines = new List<string> { Header, "version\t" + database.Version, "current\t" + database.CurrentLayout };
			lines.AddRange(database.Layouts.OrderBy(l => l.TabOrder).Select(l => string.Join("\t", "layout", l.LayoutName, l.CanonicalMediaName, l.PlotConfigurationName, l.StyleSheet).TrimEnd('\t')));
			lines.AddRange(database.PageSetups.Select(p => string.Join("\t", "pagesetup", p.Name, p.CanonicalMediaName, p.PlotConfigurationName)));
			return lines;
		}

		internal static void Write(Database database, string fileName)
		{
			File.WriteAllLines(fileName, Lines(database));
		}

		/// <summary>
		/// The plainest DXF: the drawing's lines as comments (group 999), and a header that holds only $ACADVER.
		/// </summary>
		internal static void WriteDxf(Database database, string fileName, string dxfVersion)
		{
			var dxf = new StringBuilder();
			foreach (string line in Lines(database))
			{
				dxf.Append("999\n").Append(line.Replace('\t', ' ')).Append('\n');
			}
			dxf.Append("0\nSECTION\n2\nHEADER\n9\n$ACADVER\n1\n").Append(DxfVersions[dxfVersion]).Append("\n0\nENDSEC\n0\nEOF\n");
			File.WriteAllText(fileName, dxf.ToString());
		}
	}
}
