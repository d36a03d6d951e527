// Stand-in for Excel automation (the COM application "Excel.Application"), driven late-bound by
// EVBERA.OfficePublisher: opens an .xlsx/.xlsm (Open XML) or a tab-separated text source and exports the workbook
// (a page per sheet) or one sheet as a PDF. Not part of the product.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using StandIns.Common;

namespace StandIns.Office
{
	/// <summary>
	/// The Excel application.
	/// </summary>
	[ComVisible(true)]
	[ProgId("Excel.Application")]
	public class ExcelApplication
	{
		/// <summary>
		/// Whether the application window is shown (the stand-in has none).
		/// </summary>
		public bool visible { get; set; }

		public Workbooks Workbooks { get; } = new Workbooks();

		/// <summary>
		/// Ends the application: its workbooks are closed without saving.
		/// </summary>
		public void Quit()
		{
			Workbooks.Opened.Clear();
		}
	}

	/// <summary>
	/// The open workbooks of the Excel application.
	/// </summary>
	public class Workbooks
	{
		internal readonly List<Workbook> Opened = new List<Workbook>();

		public Workbook Open(string fileName)
		{
			var workbook = new Workbook(this, fileName);
			Opened.Add(workbook);
			return workbook;
		}
	}

	/// <summary>
	/// An open workbook: its sheets and the active one.
	/// </summary>
	public class Workbook
	{
		internal const int PdfType = 0;
		readonly Workbooks workbooks;
		readonly List<Worksheet> sheets = new List<Worksheet>();

		internal Workbook(Workbooks workbooks, string fileName)
		{
			this.workbooks = workbooks;
			switch (Path.GetExtension(fileName).ToLowerInvariant())
			{
				case ".xlsx":
				case ".xlsm":
					using (var document = SpreadsheetDocument.Open(fileName, false))
					{
						var part = document.WorkbookPart;
						var strings = part.SharedStringTablePart?.SharedStringTable.Elements<SharedStringItem>().Select(s => s.InnerText).ToList();
						foreach (var sheet in part.Workbook.Sheets.Elements<Sheet>())
						{
							var worksheet = new Worksheet();
							foreach (var cell in ((WorksheetPart)part.GetPartById(sheet.Id)).Worksheet.Descendants<Cell>())
							{
								var text = cell.DataType?.Value == CellValues.SharedString ? strings[int.Parse(cell.CellValue.Text)]
									: cell.DataType?.Value == CellValues.InlineString ? cell.InlineString.InnerText : cell.CellValue?.Text;
								var (row, column) = Worksheet.ParseCell(cell.CellReference);
								worksheet.Set(row, column, text);
							}
							sheets.Add(worksheet);
						}
						ActiveSheet = sheets[(int)(part.Workbook.BookViews?.GetFirstChild<WorkbookView>()?.ActiveTab?.Value ?? 0)];
					}
					break;
				default:
					var lines = File.ReadAllLines(fileName);
					var plain = new Worksheet();
					for (int r = 0; r < lines.Length; r++)
					{
						var cells = lines[r].Split('\t');
						for (int c = 0; c < cells.Length; c++)
						{
							plain.Set(r + 1, c + 1, cells[c]);
						}
					}
					sheets.Add(ActiveSheet = plain);
					break;
			}
		}

		public Worksheet ActiveSheet { get; }

		/// <summary>
		/// Writes every sheet, a page each, to fileName; only PDF (0) is known.
		/// </summary>
		public void ExportAsFixedFormat(int type, string fileName)
		{
			Worksheet.CheckType(type);
			PlainPdf.Write(fileName, sheets.Select(s => s.Page()).ToList());
		}

		/// <summary>
		/// Closes the workbook; changes are never saved by the stand-in.
		/// </summary>
		public void Close(bool saveChanges)
		{
			workbooks.Opened.Remove(this);
		}
	}

	/// <summary>
	/// A sheet: its cells' text by row and column (1-based).
	/// </summary>
	public class Worksheet
	{
		readonly SortedDictionary<int, SortedDictionary<int, string>> rows = new SortedDictionary<int, SortedDictionary<int, string>>();

		public PageSetup PageSetup { get; } = new PageSetup();

		/// <summary>
		/// The range from the first to the last cell that holds a value (A1 on an empty sheet).
		/// </summary>
		public Range UsedRange
		{
			get
			{
				var b = UsedBounds();
				int columns = b.LastColumn - b.FirstColumn + 1;
				return new Range((b.LastRow - b.FirstRow + 1) * columns, new Range(columns, null));
			}
		}

		/// <summary>
		/// Writes this sheet alone to fileName; only PDF (0) is known.
		/// </summary>
		public void ExportAsFixedFormat(int type, string fileName)
		{
			CheckType(type);
			PlainPdf.Write(fileName, new[] { Page() });
		}

		internal void Set(int row, int column, string text)
		{
			if (string.IsNullOrEmpty(text)) { return; }
			if (!rows.ContainsKey(row)) { rows[row] = new SortedDictionary<int, string>(); }
			rows[row][column] = text;
		}

		/// <summary>
		/// The page of the print area, else of the used range: a line a row, its cells apart by two spaces.
		/// </summary>
		internal PlainPdf.Page Page()
		{
			var b = UsedBounds();
			if (!string.IsNullOrEmpty(PageSetup.PrintArea))
			{
				var area = PageSetup.PrintArea.Split(':');
				(b.FirstRow, b.FirstColumn) = ParseCell(area[0]);
				(b.LastRow, b.LastColumn) = ParseCell(area.Last());
			}
			var page = new PlainPdf.Page();
			for (int r = b.FirstRow; r <= b.LastRow; r++)
			{
				rows.TryGetValue(r, out var cells);
				page.Lines.Add(string.Join("  ", Enumerable.Range(b.FirstColumn, b.LastColumn - b.FirstColumn + 1).Select(c => cells != null && cells.TryGetValue(c, out var t) ? t : "")).TrimEnd());
			}
			page.Height = Math.Max(page.Height, 96 + 14 * page.Lines.Count);
			return page;
		}

		/// <summary>
		/// First row, first column, last row, last column of the cells that hold a value.
		/// </summary>
		(int FirstRow, int FirstColumn, int LastRow, int LastColumn) UsedBounds()
		{
			if (rows.Count == 0) { return (1, 1, 1, 1); }
			return (rows.Keys.First(), rows.Values.Min(c => c.Keys.First()), rows.Keys.Last(), rows.Values.Max(c => c.Keys.Last()));
		}

		/// <summary>
		/// Row and column of a cell reference such as "B3" or "$B$3".
		/// </summary>
		internal static (int Row, int Column) ParseCell(string reference)
		{
			var m = Regex.Match(reference ?? "", @"^\$?([A-Za-z]+)\$?(\d+)$");
			if (!m.Success) { throw new ArgumentException("Not a cell reference: " + reference); }
			int column = 0;
			foreach (var ch in m.Groups[1].Value.ToUpperInvariant()) { column = column * 26 + ch - 'A' + 1; }
			return (int.Parse(m.Groups[2].Value), column);
		}

		internal static void CheckType(int type)
		{
			if (type != Workbook.PdfType)
			{
				throw new NotSupportedException("Export type " + type + " is not supported.");
			}
		}
	}

	/// <summary>
	/// A range of cells: its cell count, and its columns as a range whose Count is theirs.
	/// </summary>
	public class Range
	{
		internal Range(int count, Range columns)
		{
			Count = count;
			Columns = columns;
		}

		public int Count { get; }

		public Range Columns { get; }
	}

	/// <summary>
	/// The page setup of a sheet.
	/// </summary>
	public class PageSetup
	{
		/// <summary>
		/// The cells printed, such as "A1:B2"; empty for the used range.
		/// </summary>
		public string PrintArea { get; set; } = "";
	}
}
