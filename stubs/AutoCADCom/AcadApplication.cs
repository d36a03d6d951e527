// Stand-in for AutoCAD's COM application, as 009 (CommonAutoCadPublisher) starts it by the ProgID AutoCAD.Application.25
// and drives it: Documents.Open opens a drawing of the AutoCAD stand-in, SendCommand types into the stand-in's command
// line (where NETLOAD loads 003 and its commands run in this process), ActiveLayout.StyleSheet sets the layout's plot
// style table, Close and Quit end the work. The classes implement 009's own interop interfaces. Not part of the product.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Interop;
using Autodesk.AutoCAD.Interop.Common;
using StandIns.AutoCAD;

namespace StandIns.AutoCADCom
{
	/// <summary>
	/// The application; a new one starts a new session of the stand-in's command line.
	/// </summary>
	[ProgId("AutoCAD.Application.25")]
	public class AcadApplicationClass : AcadApplication
	{
		public AcadApplicationClass()
		{
			CommandLine.Reset();
		}

		public AcadDocuments Documents { get; } = new AcadDocumentsClass();

		public void Quit()
		{
			CommandLine.Exit();
			CommandLine.Reset();
		}
	}

	public class AcadDocumentsClass : AcadDocuments
	{
		private readonly List<AcadDocumentClass> documents = new List<AcadDocumentClass>();

		/// <summary>
		/// The open document by its index or its file name.
		/// </summary>
		public AcadDocument Item(object Index)
		{
			return Index is int i ? documents[i] : documents.First(d => string.Equals(d.Document.Database.Filename, Index as string, System.StringComparison.OrdinalIgnoreCase));
		}

		public AcadDocument Open(string Name, object ReadOnly, object Password)
		{
			var document = new AcadDocumentClass(CommandLine.Open(Name), documents);
			documents.Add(document);
			return document;
		}

		public IEnumerator GetEnumerator()
		{
			return documents.GetEnumerator();
		}
	}

	public class AcadDocumentClass : AcadDocument
	{
		private readonly List<AcadDocumentClass> documents;

		internal AcadDocumentClass(Document document, List<AcadDocumentClass> documents)
		{
			Document = document;
			this.documents = documents;
		}

		internal Document Document { get; }

		/// <summary>
		/// Closes the drawing; with SaveChanges true it is first written to FileName, or to its own file.
		/// </summary>
		public void Close(object SaveChanges, object FileName)
		{
			if (SaveChanges is bool save && save)
			{
				DrawingFile.Write(Document.Database, FileName as string ?? Document.Database.Filename);
			}
			CommandLine.Close(Document);
			documents.Remove(this);
		}

		public AcadLayout ActiveLayout
		{
			get { return new AcadLayoutClass(Document.Database.Layouts.First(l => l.LayoutName == Document.Database.CurrentLayout)); }
			set { Document.Database.CurrentLayout = ((AcadLayoutClass)value).Layout.LayoutName; }
		}

		/// <summary>
		/// Types the text into the command line of this document; its commands run before the call returns.
		/// </summary>
		public void SendCommand(string Command)
		{
			Application.DocumentManager.MdiActiveDocument = Document;
			CommandLine.TypeIn(Command);
		}

		public object GetVariable(string Name)
		{
			return Application.GetSystemVariable(Name);
		}
	}

	public class AcadLayoutClass : AcadLayout
	{
		internal AcadLayoutClass(Autodesk.AutoCAD.DatabaseServices.Layout layout)
		{
			Layout = layout;
		}

		internal Autodesk.AutoCAD.DatabaseServices.Layout Layout { get; }

		public string StyleSheet
		{
			get { return Layout.StyleSheet; }
			set { Layout.StyleSheet = value ?? string.Empty; }
		}
	}
}
