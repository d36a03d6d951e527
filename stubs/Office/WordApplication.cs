// Stand-in for Word automation (the COM application "Word.Application"), driven late-bound by EVBERA.OfficePublisher:
// opens a .docx/.docm (Open XML) or a plain-text source and exports its paragraphs as a PDF. Not part of the product.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using StandIns.Common;

namespace StandIns.Office
{
	/// <summary>
	/// The Word application.
	/// </summary>
	[ComVisible(true)]
	[ProgId("Word.Application")]
	public class WordApplication
	{
		public WordApplication()
		{
			Documents = new Documents(this);
		}

		/// <summary>
		/// Whether the application window is shown (the stand-in has none).
		/// </summary>
		public bool visible { get; set; }

		public Documents Documents { get; }

		/// <summary>
		/// The document opened last.
		/// </summary>
		public Document ActiveDocument { get; internal set; }

		/// <summary>
		/// Ends the application: its documents are closed without saving.
		/// </summary>
		public void Quit(object saveChanges, object originalFormat, object routeDocument)
		{
			ActiveDocument = null;
		}
	}

	/// <summary>
	/// The documents of the Word application.
	/// </summary>
	public class Documents
	{
		readonly WordApplication application;

		internal Documents(WordApplication application)
		{
			this.application = application;
		}

		/// <summary>
		/// Opens the file, which becomes the active document.
		/// </summary>
		public Document Open(string fileName)
		{
			return application.ActiveDocument = new Document(fileName);
		}
	}

	/// <summary>
	/// An open Word document: its paragraphs' text.
	/// </summary>
	public class Document
	{
		const int PdfFormat = 17;
		const int LinesPerPage = 50;
		readonly List<string> paragraphs;

		internal Document(string fileName)
		{
			switch (Path.GetExtension(fileName).ToLowerInvariant())
			{
				case ".docx":
				case ".docm":
					using (var document = WordprocessingDocument.Open(fileName, false))
					{
						paragraphs = document.MainDocumentPart.Document.Body.Descendants<Paragraph>().Select(p => p.InnerText).ToList();
					}
					break;
				default:
					paragraphs = File.ReadAllLines(fileName).ToList();
					break;
			}
		}

		/// <summary>
		/// Writes the document to outputFileName in the given format; only PDF (17) is known.
		/// </summary>
		public void ExportAsFixedFormat(string outputFileName, int exportFormat)
		{
			if (exportFormat != PdfFormat)
			{
				throw new NotSupportedException("Export format " + exportFormat + " is not supported.");
			}
			var pages = new List<PlainPdf.Page>();
			for (int i = 0; i == 0 || i < paragraphs.Count; i += LinesPerPage)
			{
				pages.Add(new PlainPdf.Page { Lines = paragraphs.Skip(i).Take(LinesPerPage).ToList() });
			}
			PlainPdf.Write(outputFileName, pages);
		}
	}
}
