// Stand-in for the AutoCAD .NET API, Autodesk.AutoCAD.PlottingServices and Autodesk.AutoCAD.Publishing: the publishing
// list (DSD) types and the publisher, only the members that 003 uses. PublishDsd reads a DSD file and writes its sheets
// as a PDF (one page per sheet, naming the drawing and layout) with the shared plain PDF writer. Not part of the product.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.PlottingServices;
using StandIns.AutoCAD;
using StandIns.Common;

namespace Autodesk.AutoCAD.PlottingServices
{
	public enum SheetType
	{
		MultiPdf,
	}

	/// <summary>
	/// The progress window of a plot; the stand-in shows none.
	/// </summary>
	public class PlotProgressDialog
	{
		public PlotProgressDialog(bool isPreview, int sheetCount, bool showCancelSheetButton)
		{
		}

		public void Destroy()
		{
		}
	}

	/// <summary>
	/// A publishing list held in memory.
	/// </summary>
	public class DsdData : IDisposable
	{
		private readonly Dictionary<string, string> unrecognizedData = new Dictionary<string, string>();
		private DsdEntryCollection entries;

		public SheetType SheetType { get; set; }
		public int NoOfCopies { get; set; }
		public string DestinationName { get; set; }
		public bool IsHomogeneous { get; set; }
		public string LogFilePath { get; set; }

		public void SetDsdEntryCollection(DsdEntryCollection dsdEntryCollection)
		{
			entries = dsdEntryCollection;
		}

		public void SetUnrecognizedData(string sectionName, string sectionData)
		{
			unrecognizedData[sectionName] = sectionData;
		}

		public void Dispose()
		{
		}
	}

	public class DsdEntryCollection : IEnumerable<DsdEntry>, IDisposable
	{
		private readonly List<DsdEntry> entries = new List<DsdEntry>();

		public int Count => entries.Count;

		public void Add(DsdEntry entry)
		{
			entries.Add(entry);
		}

		public IEnumerator<DsdEntry> GetEnumerator()
		{
			return entries.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		public void Dispose()
		{
		}
	}

	/// <summary>
	/// One sheet of a publishing list.
	/// </summary>
	public class DsdEntry
	{
		public string DwgName { get; set; }
		public string Layout { get; set; }
		public string Title { get; set; }
		public string Nps { get; set; }
	}
}

namespace Autodesk.AutoCAD.Publishing
{
	public class Publisher
	{
		internal Publisher()
		{
		}

		public void PublishDsd(string bstrDsdFile, PlotProgressDialog plotDlg)
		{
			Publish(bstrDsdFile);
		}

		/// <summary>
		/// Publishes the sheets of a DSD file ([DWF6Sheet:...] sections with DWG and Layout) into the PDF named by DWF in
		/// its [Target] section, in the order of the sections. Returns the PDF's name.
		/// </summary>
		internal static string Publish(string dsdFileName)
		{
			var sheets = new List<string[]>();
			string section = string.Empty;
			string target = null;
			foreach (string line in File.ReadAllLines(dsdFileName).Select(l => l.Trim()))
			{
				int equals = line.IndexOf('=');
				if (line.StartsWith("["))
				{
					section = line;
				}
				else if (equals > 0 && section.StartsWith("[DWF6Sheet:", StringComparison.OrdinalIgnoreCase))
				{
					if (line.StartsWith("DWG=", StringComparison.OrdinalIgnoreCase))
					{
						sheets.Add(new[] { line.Substring(equals + 1), null });
					}
					else if (line.StartsWith("Layout=", StringComparison.OrdinalIgnoreCase) && sheets.Count > 0)
					{
						sheets[sheets.Count - 1][1] = line.Substring(equals + 1);
					}
				}
				else if (section.Equals("[Target]", StringComparison.OrdinalIgnoreCase) && line.StartsWith("DWF=", StringComparison.OrdinalIgnoreCase))
				{
					target = line.Substring(equals + 1);
				}
			}
			if (string.IsNullOrEmpty(target))
			{
				throw new InvalidDataException("The sheet list names no target file: " + dsdFileName);
			}

			var pages = new List<PlainPdf.Page>();
			foreach (string[] sheet in sheets)
			{
				Database database = Application.DocumentManager.Documents.Select(d => d.Database).FirstOrDefault(d => SameFile(d.Filename, sheet[0]))
					?? DrawingFile.Read(sheet[0]);
				Layout layout = database.Layouts.FirstOrDefault(l => string.Equals(l.LayoutName, sheet[1], StringComparison.OrdinalIgnoreCase));
				if (layout == null)
				{
					throw new InvalidDataException("Layout " + sheet[1] + " not found in " + sheet[0]);
				}
				pages.Add(new PlainPdf.Page
				{
					Lines = new List<string>
					{
						"Drawing: " + Path.GetFileName(sheet[0]),
						"Layout: " + layout.LayoutName,
						"Paper: " + layout.CanonicalMediaName,
						"Plotter: " + layout.PlotConfigurationName,
					},
				});
				if (layout.StyleSheet.Length > 0)
				{
					pages[pages.Count - 1].Lines.Add("Plot style table: " + layout.StyleSheet);
				}
			}
			PlainPdf.Write(target, pages);
			return target;
		}

		private static bool SameFile(string a, string b)
		{
			return string.Equals(Path.GetFullPath(a), Path.GetFullPath(b), StringComparison.OrdinalIgnoreCase);
		}
	}
}
