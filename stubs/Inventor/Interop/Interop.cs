// Stand-in for the Inventor interop types that EVBERA.InventorPublisher (011) calls and does not declare in its own
// src/Inventor folder, with only the members it calls. Not part of the product. 011 declares Application,
// ApplicationAddIn(s) and AssemblyComponentDefinition itself; where a member here hands one of those out, it is typed
// dynamic (late bound), since this assembly cannot name 011's types. The implementing classes are in stubs/Inventor.
using System.Collections;

namespace Inventor
{
	/// <summary>
	/// Inventor Server: the application without a user interface that the Job Processor hands to jobs.
	/// </summary>
	public interface InventorServer
	{
		Documents Documents { get; }
		TransientObjects TransientObjects { get; }
		/// <summary>The add-ins (011's ApplicationAddIns).</summary>
		dynamic ApplicationAddIns { get; }
	}

	public interface Documents
	{
		Document OpenWithOptions(string FullDocumentName, NameValueMap Options, bool OpenVisible);
	}

	public interface Document
	{
		string DisplayName { get; }
		DocumentTypeEnum DocumentType { get; }
		PropertySets PropertySets { get; }
		void Update2(bool AcceptErrorsAndContinue);
		void Close(bool SkipSave);
	}

	public interface DrawingDocument : Document
	{
		Sheets Sheets { get; }
		Sheet ActiveSheet { get; }
		SheetSettings SheetSettings { get; }
	}

	public interface PartDocument : Document
	{
		PartComponentDefinition ComponentDefinition { get; }
	}

	public interface AssemblyDocument : Document
	{
		/// <summary>The assembly's definition (011's AssemblyComponentDefinition).</summary>
		dynamic ComponentDefinition { get; }
	}

	/// <summary>
	/// The drawing's sheets, numbered from 1.
	/// </summary>
	public interface Sheets : IEnumerable
	{
		int Count { get; }
		Sheet this[object Index] { get; }
	}

	/// <summary>
	/// A drawing sheet; its size is in centimetres.
	/// </summary>
	public interface Sheet
	{
		string Name { get; }
		double Width { get; }
		double Height { get; }
		bool ExcludeFromCount { get; }
		bool ExcludeFromPrinting { get; }
		void Activate();
		void Update();
	}

	public interface SheetSettings
	{
		Color SheetColor { get; set; }
	}

	public interface Color
	{
	}

	public interface Point
	{
	}

	public interface ComponentDefinition
	{
		BOMQuantity BOMQuantity { get; }
		Document Document { get; }
	}

	public interface PartComponentDefinition : ComponentDefinition
	{
		RepresentationsManager RepresentationsManager { get; }
	}

	public interface SheetMetalComponentDefinition : PartComponentDefinition
	{
		bool HasFlatPattern { get; }
		DataIO DataIO { get; }
		void Unfold();
	}

	public interface VirtualComponentDefinition : ComponentDefinition
	{
		PropertySets PropertySets { get; }
	}

	public interface ComponentDefinitions
	{
		int Count { get; }
		ComponentDefinition this[int Index] { get; }
	}

	public interface DataIO
	{
		void WriteDataToFile(string Format, string FileName);
	}

	public interface PropertySets
	{
		PropertySet this[object Index] { get; }
	}

	public interface PropertySet
	{
		Property this[object Index] { get; }
	}

	public interface Property
	{
		object Value { get; }
	}

	public interface TransientObjects
	{
		NameValueMap CreateNameValueMap();
		TranslationContext CreateTranslationContext();
		DataMedium CreateDataMedium();
		Color CreateColor(byte Red, byte Green, byte Blue);
	}

	public interface TransientGeometry
	{
		Point CreatePoint(double XCoord, double YCoord, double ZCoord);
	}

	public interface NameValueMap
	{
		void Add(string Name, object Value);
	}

	public interface TranslationContext
	{
		IOMechanismEnum Type { get; set; }
	}

	public interface DataMedium
	{
		string FileName { get; set; }
	}

	/// <summary>
	/// An add-in that translates documents to other formats.
	/// </summary>
	public interface TranslatorAddIn
	{
		string DisplayName { get; }
		void SaveCopyAs(object SourceObject, TranslationContext Context, NameValueMap Options, DataMedium TargetData);
	}

	public interface CommandManager
	{
		ControlDefinitions ControlDefinitions { get; }
	}

	public interface ControlDefinitions
	{
		ControlDefinition this[object Index] { get; }
	}

	public interface ControlDefinition
	{
		void Execute();
	}

	public interface View
	{
		WindowsSizeEnum WindowState { get; }
		Camera Camera { get; }
	}

	public interface Camera
	{
		Point Eye { get; set; }
		Point Target { get; set; }
		void SetExtents(double Width, double Height);
		void Apply();
		void Fit();
		void SaveAsBitmap(string FullFileName, int Width, int Height, object TopColor = null, object BottomColor = null);
	}

	public interface DisplayOptions
	{
		bool Show3DIndicator { get; set; }
	}

	public interface RepresentationsManager
	{
		DesignViewRepresentations DesignViewRepresentations { get; }
	}

	public interface DesignViewRepresentations : IEnumerable
	{
		DesignViewRepresentation this[object Index] { get; }
	}

	public interface DesignViewRepresentation
	{
		string Name { get; }
		void Activate();
	}

	public interface ModelStates : IEnumerable
	{
	}

	public interface ModelState
	{
		string Name { get; }
		ModelStateTypeEnum ModelStateType { get; }
		void Activate();
	}

	public interface BOM
	{
		bool StructuredViewFirstLevelOnly { get; set; }
		string StructuredViewDelimiter { get; set; }
		bool StructuredViewEnabled { get; set; }
		bool PartsOnlyViewEnabled { get; set; }
		IEnumerable BOMViews { get; }
	}

	public interface BOMView
	{
		BOMViewTypeEnum ViewType { get; }
		IEnumerable BOMRows { get; }
		void Export(string FileName, FileFormatEnum FileFormat);
	}

	public interface BOMRow
	{
		/// <summary>The rows below this one; null when it has none.</summary>
		IEnumerable ChildRows { get; }
		ComponentDefinitions ComponentDefinitions { get; }
		int ItemQuantity { get; }
		string TotalQuantity { get; }
		string ItemNumber { get; }
		FileDescriptor ReferencedFileDescriptor { get; }
	}

	public interface BOMQuantity
	{
		string UnitQuantity { get; }
	}

	public interface FileDescriptor
	{
		string FullFileName { get; }
	}

	/// <summary>
	/// An Inventor project (.ipj).
	/// </summary>
	public interface DesignProject
	{
	}

	public enum ObjectTypeEnum
	{
		kApplicationObject
	}

	public enum DocumentTypeEnum
	{
		kPartDocumentObject,
		kAssemblyDocumentObject,
		kDrawingDocumentObject
	}

	public enum IOMechanismEnum
	{
		kFileBrowseIOMechanism
	}

	public enum PrintRangeEnum
	{
		kPrintAllSheets,
		kPrintCurrentSheet,
		kPrintSheetRange
	}

	public enum ModelStateTypeEnum
	{
		kMasterModelStateType,
		kSubstituteModelStateType
	}

	public enum BOMViewTypeEnum
	{
		kStructuredBOMViewType,
		kPartsOnlyBOMViewType
	}

	public enum FileFormatEnum
	{
		kMicrosoftExcelFormat
	}

	public enum WindowsSizeEnum
	{
		kNormalWindow
	}
}
