// Part of the Inventor stand-in: the Apprentice server (COM class C343ED84-A129-11D3-B799-0060B0F159EF), which reads
// documents of the stand-in's format without Inventor: their sheets, iProperties and component definition type.
// Not part of the product.
using System;
using System.Runtime.InteropServices;
using InventorApprentice;

namespace StandIns.Inventor
{
	[ComVisible(true)]
	[Guid("C343ED84-A129-11D3-B799-0060B0F159EF")]
	public class ApprenticeServer : ApprenticeServerComponent
	{
		public ApprenticeServerDocument Open(string FullDocumentName)
		{
			DocumentFile file = DocumentFile.Read(FullDocumentName);
			return file.DocumentType == global::Inventor.DocumentTypeEnum.kDrawingDocumentObject ? new ApprenticeDrawing(file) : new ApprenticeDocument(file);
		}

		public void Close()
		{
		}
	}

	internal class ApprenticeDocument : ApprenticeServerDocument, ComponentDefinition
	{
		internal ApprenticeDocument(DocumentFile file)
		{
			File = file;
		}

		protected DocumentFile File { get; }

		public string FullFileName => File.FullFileName;

		/// <summary>
		/// A part's or assembly's definition; a drawing has none.
		/// </summary>
		public ComponentDefinition ComponentDefinition => File.DocumentType == global::Inventor.DocumentTypeEnum.kDrawingDocumentObject ? null : this;

		public ObjectTypeEnum Type => File.SheetMetal ? ObjectTypeEnum.kSheetMetalComponentDefinitionObject
			: File.DocumentType == global::Inventor.DocumentTypeEnum.kAssemblyDocumentObject ? ObjectTypeEnum.kAssemblyComponentDefinitionObject : ObjectTypeEnum.kPartComponentDefinitionObject;

		public PropertySets PropertySets => new PropertySetList(File.Properties);

		public void Close()
		{
		}
	}

	internal class ApprenticeDrawing : ApprenticeDocument, ApprenticeServerDrawingDocument
	{
		internal ApprenticeDrawing(DocumentFile file) : base(file)
		{
		}

		public Sheets Sheets => new SheetList(File);
	}
}
