/*
 * Tests PdfPublisher with Word and Excel sources built by the OpenXML SDK. Each test instance gets
 * its own GUID folder, made in the constructor and deleted with its contents in Dispose. A
 * PdfOptions gives the source, a list of targets and, optionally, an active-sheets-only flag. The
 * resulting PDF bytes are searched as text. Refused inputs are checked only through the exception
 * message, which must name the extension or the target.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using DocumentFormat.OpenXml.Packaging;
using EVBERA.OfficePublisher;
using StandIns.Office;
using Xunit;
using S = DocumentFormat.OpenXml.Spreadsheet;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Publisher4VLT.Tests
{
	/// <summary>
	/// 007: the publisher is chosen by the source's extension; Word and Excel (the stand-ins, found by ProgID) write the PDFs.
	/// </summary>
	public class OfficePublisherTests : IDisposable
	{
		readonly string folder = Path.Combine(Path.GetTempPath(), "OfficePublisherTests", Guid.NewGuid().ToString("N"));

		public OfficePublisherTests()
		{
			// the host loads the Word and Excel stand-ins, so that their ProgIDs are found
			_ = typeof(WordApplication).Assembly;
			Directory.CreateDirectory(folder);
		}

		public void Dispose()
		{
			Directory.Delete(folder, true);
		}

		[Fact]
		public void Publishing_UnknownExtension_IsRefused()
		{
			// These paths are never opened; the extension alone must cause the refusal.
			var ex = Assert.ThrowsAny<Exception>(() => new PdfPublisher().Publishing(new PdfOptions("/tmp/drawing.txt", new List<string> { "/tmp/drawing.pdf" })));

			Assert.Contains(".txt", ex.Message);
		}

		[Fact]
		public void Publishing_WordDocument_WritesPdfOfItsText()
		{
			var source = Path.Combine(folder, "Report.docx");
			using (var doc = WordprocessingDocument.Create(source, DocumentFormat.OpenXml.WordprocessingDocumentType.Document))
			{
				doc.AddMainDocumentPart().Document = new W.Document(new W.Body(
					new W.Paragraph(new W.Run(new W.Text("Quarterly report"))), new W.Paragraph(new W.Run(new W.Text("Gear housing released")))));
			}
			// The out subfolder does not exist beforehand, so this test also needs the publisher
			// to create it.
			var target = Path.Combine(folder, "out", "Report.pdf");

			new PdfPublisher().Publishing(new PdfOptions(source, new List<string> { target }));

			Assert.Contains("Quarterly report", PdfText(target));
			Assert.Contains("Gear housing released", PdfText(target));
		}

		[Fact]
		public void Publishing_Workbook_WritesEverySheet()
		{
			var source = Workbook("Parts.xlsx");
			var target = Path.Combine(folder, "Parts.pdf");

			new PdfPublisher().Publishing(new PdfOptions(source, new List<string> { target }));

			Assert.Contains("Bolt M8", PdfText(target));
			Assert.Contains("Washer 8", PdfText(target));
			// "/Count 2" is the page count in the PDF's page tree, so there is one page per sheet
			// here.
			Assert.Contains("/Count 2", PdfText(target));
		}

		[Fact]
		public void Publishing_OnlyActiveSheets_WritesTheActiveSheetAlone()
		{
			var source = Workbook("Stock.xlsx");
			var target = Path.Combine(folder, "Active.pdf");

			// The third PdfOptions argument asks for active sheets only, and the first sheet is
			// the one expected.
			new PdfPublisher().Publishing(new PdfOptions(source, new List<string> { target }, true));

			Assert.Contains("Bolt M8", PdfText(target));
			Assert.DoesNotContain("Washer 8", PdfText(target));
		}

		[Theory]
		[InlineData("Notes.doc")]
		[InlineData("Sheet.xls")]
		public void Publishing_TargetCannotBeWritten_ReportsTheTarget(string name)
		{
			var source = Path.Combine(folder, name);
			// The source is plain text under an Office extension. The failure being tested is on
			// the target side.
			File.WriteAllText(source, "plain text source");
			// a folder cannot be made below a file
			var target = Path.Combine(source, "out", "x.pdf");

			// The message must contain the full target path, not just the file name.
			var ex = Assert.ThrowsAny<Exception>(() => new PdfPublisher().Publishing(new PdfOptions(source, new List<string> { target })));

			Assert.Contains(target, ex.Message);
		}

		/// <summary>
		/// A workbook of two sheets, two columns each; the first is active.
		/// </summary>
		string Workbook(string name)
		{
			var path = Path.Combine(folder, name);
			using (var doc = SpreadsheetDocument.Create(path, DocumentFormat.OpenXml.SpreadsheetDocumentType.Workbook))
			{
				var book = doc.AddWorkbookPart();
				book.Workbook = new S.Workbook(new S.Sheets());
				uint id = 1;
				foreach (var text in new[] { "Bolt M8", "Washer 8" })
				{
					var sheet = book.AddNewPart<WorksheetPart>();
					sheet.Worksheet = new S.Worksheet(new S.SheetData(new S.Row(Cell("A1", text), Cell("B1", "12"))));
					// SheetId takes id before Name increments it, so the sheets become (1,
					// "Sheet1") and (2, "Sheet2"). The Id links each sheet to its worksheet part.
					book.Workbook.Sheets.Append(new S.Sheet { Id = book.GetIdOfPart(sheet), SheetId = id, Name = "Sheet" + id++ });
				}
			}
			return path;
		}

		static S.Cell Cell(string reference, string text)
		{
			// Inline strings keep the text in the cell itself, so no shared-string part is needed.
			return new S.Cell { CellReference = reference, DataType = S.CellValues.InlineString, InlineString = new S.InlineString(new S.Text(text)) };
		}

		static string PdfText(string path)
		{
			// Decoding as single-byte 1252 keeps the ASCII text of the PDF searchable, whatever
			// the other bytes are.
			return Encoding.GetEncoding(1252).GetString(File.ReadAllBytes(path));
		}
	}
}
