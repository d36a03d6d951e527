// Part of the Inventor stand-in: open drawings, parts and assemblies, with their sheets, iProperties, sheet-metal
// definition (flat pattern to DXF through DataIO), design views, model states and BOM. Not part of the product.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Inventor;

namespace StandIns.Inventor
{
	/// <summary>
	/// An open document.
	/// </summary>
	public abstract class StandInDocument : Document
	{
		protected StandInDocument(InventorSession session, DocumentFile file)
		{
			Session = session;
			File = file;
		}

		internal static StandInDocument Open(InventorSession session, DocumentFile file)
		{
			switch (file.DocumentType)
			{
				case DocumentTypeEnum.kDrawingDocumentObject:
					return new Drawing(session, file);
				case DocumentTypeEnum.kAssemblyDocumentObject:
					return new Assembly(session, file);
				default:
					return new Part(session, file);
			}
		}

		internal InventorSession Session { get; }

		internal DocumentFile File { get; }

		/// <summary>
		/// The view that a bitmap of a model shows: its design view, or "Isometric" after that command.
		/// </summary>
		internal string ViewName { get; set; } = "Master";

		/// <summary>
		/// The active model state of an assembly.
		/// </summary>
		internal string ModelStateName { get; set; } = "[Primary]";

		public string DisplayName => Path.GetFileName(File.FullFileName);

		public DocumentTypeEnum DocumentType => File.DocumentType;

		public PropertySets PropertySets => new PropertySetList(File.Properties);

		/// <summary>
		/// The stand-in's documents need no update.
		/// </summary>
		public void Update2(bool AcceptErrorsAndContinue)
		{
		}

		public void Close(bool SkipSave)
		{
			Session.OpenDocuments.Remove(this);
		}
	}

	internal class Drawing : StandInDocument, DrawingDocument, SheetSettings
	{
		internal Drawing(InventorSession session, DocumentFile file) : base(session, file)
		{
		}

		public Sheets Sheets => new SheetList(this);

		public Sheet ActiveSheet => new DrawingSheet(this, File.ActiveSheet);

		public SheetSettings SheetSettings => this;

		public Color SheetColor { get; set; }
	}

	internal class Part : StandInDocument, PartDocument
	{
		internal Part(InventorSession session, DocumentFile file) : base(session, file)
		{
			ComponentDefinition = file.SheetMetal ? new SheetMetalDefinition(this) : new PartDefinition(this);
		}

		public PartComponentDefinition ComponentDefinition { get; }
	}

	internal class Assembly : StandInDocument, AssemblyDocument
	{
		internal Assembly(InventorSession session, DocumentFile file) : base(session, file)
		{
			ComponentDefinition = new AssemblyDefinition(this);
		}

		public dynamic ComponentDefinition { get; }
	}

	/// <summary>
	/// The drawing's sheets, numbered from 1.
	/// </summary>
	internal class SheetList : Sheets, InventorApprentice.Sheets
	{
		private readonly Drawing drawing;
		private readonly DocumentFile file;

		internal SheetList(Drawing drawing)
		{
			this.drawing = drawing;
			file = drawing.File;
		}

		internal SheetList(DocumentFile file)
		{
			this.file = file;
		}

		public int Count => file.Sheets.Count;

		/// <summary>
		/// Takes only a sheet number: a sheet name, which Inventor's Sheets also accepts as an
		/// index, fails the int cast here.
		/// </summary>
		public Sheet this[object Index] => new DrawingSheet(drawing, (int)Index, file);

		InventorApprentice.Sheet InventorApprentice.Sheets.this[object Index] => new DrawingSheet(drawing, (int)Index, file);

		public IEnumerator GetEnumerator() => Enumerable.Range(1, Count).Select(n => this[n]).GetEnumerator();
	}

	internal class DrawingSheet : Sheet, InventorApprentice.Sheet
	{
		private readonly Drawing drawing;
		private readonly DocumentFile.SheetData data;

		internal DrawingSheet(Drawing drawing, int number, DocumentFile file = null)
		{
			if (number < 1 || number > (file ?? drawing.File).Sheets.Count)
			{
				throw new ArgumentOutOfRangeException(nameof(number), number, "The drawing has no such sheet.");
			}
			this.drawing = drawing;
			Number = number;
			data = (file ?? drawing.File).Sheets[number - 1];
		}

		internal int Number { get; }

		public string Name => data.Name;

		public double Width => data.Width;

		public double Height => data.Height;

		public bool ExcludeFromCount => data.ExcludeFromCount;

		public bool ExcludeFromPrinting => data.ExcludeFromPrinting;

		public void Activate()
		{
			drawing.File.ActiveSheet = Number;
		}

		/// <summary>
		/// An empty body, unlike Inventor's Sheet.Update, which brings the sheet up to date.
		/// </summary>
		public void Update()
		{
		}
	}

	/// <summary>
	/// The iProperties, by property set id and name; a set or name that is not there is an error, as in Inventor.
	/// </summary>
	internal class PropertySetList : PropertySets, InventorApprentice.PropertySets
	{
		private readonly Dictionary<string, Dictionary<string, string>> sets;

		internal PropertySetList(Dictionary<string, Dictionary<string, string>> sets)
		{
			this.sets = sets;
		}

		public PropertySet this[object Index] => sets.TryGetValue(Index.ToString(), out var set) ? new NamedValues(set) : throw new ArgumentException("No property set " + Index);

		InventorApprentice.PropertySet InventorApprentice.PropertySets.this[object Index] => (NamedValues)this[Index];
	}

	internal class NamedValues : PropertySet, InventorApprentice.PropertySet
	{
		private readonly Dictionary<string, string> values;

		internal NamedValues(Dictionary<string, string> values)
		{
			this.values = values;
		}

		public Property this[object Index] => values.TryGetValue(Index.ToString(), out var value) ? new NamedValue(value) : throw new ArgumentException("No property " + Index);

		InventorApprentice.Property InventorApprentice.PropertySet.this[object Index] => (NamedValue)this[Index];
	}

	internal class NamedValue : Property, InventorApprentice.Property
	{
		internal NamedValue(string value)
		{
			Value = value;
		}

		public object Value { get; }
	}

	/// <summary>
	/// A part's definition (public, as the assembly's: callers reach that late bound).
	/// </summary>
	public class PartDefinition : PartComponentDefinition, RepresentationsManager, BOMQuantity
	{
		internal PartDefinition(StandInDocument document)
		{
			Owner = document;
		}

		internal StandInDocument Owner { get; }

		public BOMQuantity BOMQuantity => this;

		/// <summary>
		/// A fixed value. In Inventor this gives the part's base quantity, which can be set to
		/// units other than Each.
		/// </summary>
		public string UnitQuantity => "Each";

		public Document Document => Owner;

		public RepresentationsManager RepresentationsManager => this;

		public DesignViewRepresentations DesignViewRepresentations => Representations.DesignViews(Owner);
	}

	internal class SheetMetalDefinition : PartDefinition, SheetMetalComponentDefinition, DataIO
	{
		internal SheetMetalDefinition(StandInDocument document) : base(document)
		{
		}

		public bool HasFlatPattern => Owner.File.FlatPattern;

		public DataIO DataIO => this;

		/// <summary>
		/// Only sets the flag that HasFlatPattern reads. In Inventor, Unfold builds the flat
		/// pattern from the sheet-metal part's geometry.
		/// </summary>
		public void Unfold()
		{
			Owner.File.FlatPattern = true;
		}

		/// <summary>
		/// Writes the flat pattern: Format is "FLAT PATTERN DXF?" and its options ("AcadVersion=2010&amp;...").
		/// </summary>
		public void WriteDataToFile(string Format, string FileName)
		{
			if (!HasFlatPattern)
			{
				throw new InvalidOperationException(Owner.DisplayName + " has no flat pattern.");
			}
			if (!Format.StartsWith("FLAT PATTERN DXF", StringComparison.OrdinalIgnoreCase))
			{
				throw new ArgumentException("Unknown data format " + Format, nameof(Format));
			}
			string[] options = Format.Substring(Format.IndexOf('?') + 1).Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries);
			string version = options.Where(o => o.StartsWith("AcadVersion=")).Select(o => o.Substring("AcadVersion=".Length)).FirstOrDefault();
			Outputs.WriteDxf(FileName, version, new[] { "Flat pattern of " + Owner.DisplayName }.Concat(options));
		}
	}

	public class AssemblyDefinition : PartDefinition, AssemblyComponentDefinition, BOM
	{
		internal AssemblyDefinition(Assembly assembly) : base(assembly)
		{
		}

		public BOM BOM => this;

		public ModelStates ModelStates => new Representations(Owner.File.ModelStates.Select((m, i) => new Representation(m, () => Owner.ModelStateName = m,
			i == 0 ? ModelStateTypeEnum.kMasterModelStateType : ModelStateTypeEnum.kSubstituteModelStateType)));

		public bool StructuredViewFirstLevelOnly { get; set; }

		public string StructuredViewDelimiter { get; set; } = ".";

		public bool StructuredViewEnabled { get; set; }

		public bool PartsOnlyViewEnabled { get; set; }

		/// <summary>
		/// The structured and parts-only views, when enabled.
		/// </summary>
		public IEnumerable BOMViews
		{
			get
			{
				var views = new List<BOMView>();
				if (StructuredViewEnabled)
				{
					views.Add(new BomTable(this, BOMViewTypeEnum.kStructuredBOMViewType));
				}
				if (PartsOnlyViewEnabled)
				{
					views.Add(new BomTable(this, BOMViewTypeEnum.kPartsOnlyBOMViewType));
				}
				return views;
			}
		}
	}

	/// <summary>
	/// Design view representations or model states, by name.
	/// </summary>
	internal class Representations : DesignViewRepresentations, ModelStates
	{
		private readonly List<Representation> items;

		internal Representations(IEnumerable<Representation> items)
		{
			this.items = items.ToList();
		}

		internal static Representations DesignViews(StandInDocument document)
		{
			return new Representations(document.File.DesignViews.Select(v => new Representation(v, () => document.ViewName = v)));
		}

		public DesignViewRepresentation this[object Index] => items.First(v => v.Name.Equals(Index.ToString(), StringComparison.OrdinalIgnoreCase));

		public IEnumerator GetEnumerator() => items.GetEnumerator();
	}

	internal class Representation : DesignViewRepresentation, ModelState
	{
		private readonly Action activate;

		internal Representation(string name, Action activate, ModelStateTypeEnum type = ModelStateTypeEnum.kSubstituteModelStateType)
		{
			Name = name;
			this.activate = activate;
			ModelStateType = type;
		}

		public string Name { get; }

		public ModelStateTypeEnum ModelStateType { get; }

		public void Activate() => activate();
	}
}
