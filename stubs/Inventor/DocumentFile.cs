// Part of the Inventor stand-in: the stand-in's own document format. Not part of the product. A drawing (.idw, .dwg),
// part (.ipt) or assembly (.iam) of the stand-in is a text file of "Key=Value" lines; empty lines and lines starting
// with '#' are left out:
//   Sheet=Sheet:1;29.7;21                          a drawing sheet, in order: name; width; height (cm); then, if so,
//                                                  ExcludeFromCount and/or ExcludeFromPrinting
//   ActiveSheet=2                                  the number of the active sheet (the first when left out)
//   {32853F0F-3444-11D1-9E93-0060B03C1CA6}.Part Number=AB-1234      an iProperty: its property set's id, '.', name
//   SheetMetal=True                                a sheet-metal part
//   FlatPattern=True                               ...whose flat pattern exists
//   DesignView=Front                               a design view representation besides "Master"
//   ModelState=Short                               a model state besides the master one, "[Primary]"
//   BomRow=1.2;4;Bolt.ipt                          an assembly's BOM row: item number (a child's number goes on from
//                                                  its parent's, after a '.'); quantity; component file (left empty
//                                                  for a virtual component)
//   BomRow.{32853F0F-3444-11D1-9E93-0060B03C1CA6}.Part Number=B-12  an iProperty of the component of the row above
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Inventor;

namespace StandIns.Inventor
{
	/// <summary>
	/// A document of the stand-in's format, as read from its file.
	/// </summary>
	public class DocumentFile
	{
		public string FullFileName { get; private set; }
		public DocumentTypeEnum DocumentType { get; private set; }
		public List<SheetData> Sheets { get; } = new List<SheetData>();
		public int ActiveSheet { get; set; } = 1;
		/// <summary>Property set id, then property name, to value.</summary>
		public Dictionary<string, Dictionary<string, string>> Properties { get; } = NewProperties();
		public bool SheetMetal { get; private set; }
		public bool FlatPattern { get; set; }
		public List<string> DesignViews { get; } = new List<string> { "Master" };
		public List<string> ModelStates { get; } = new List<string> { "[Primary]" };
		public List<BomRowData> BomRows { get; } = new List<BomRowData>();

		public class SheetData
		{
			public string Name { get; set; }
			public double Width { get; set; }
			public double Height { get; set; }
			public bool ExcludeFromCount { get; set; }
			public bool ExcludeFromPrinting { get; set; }
		}

		public class BomRowData
		{
			public string Item { get; set; }
			public int Quantity { get; set; }
			/// <summary>The component file; null for a virtual component.</summary>
			public string File { get; set; }
			public Dictionary<string, Dictionary<string, string>> Properties { get; } = NewProperties();
		}

		/// <summary>
		/// The document type that Inventor gives a file of this extension.
		/// </summary>
		public static DocumentTypeEnum TypeOf(string fileName)
		{
			switch (Path.GetExtension(fileName).ToLowerInvariant())
			{
				case ".idw":
				case ".dwg":
					return DocumentTypeEnum.kDrawingDocumentObject;
				case ".ipt":
					return DocumentTypeEnum.kPartDocumentObject;
				case ".iam":
					return DocumentTypeEnum.kAssemblyDocumentObject;
				default:
					throw new NotSupportedException(fileName + " is no Inventor document (.idw, .dwg, .ipt or .iam).");
			}
		}

		public static DocumentFile Read(string fullFileName)
		{
			var document = new DocumentFile { FullFileName = Path.GetFullPath(fullFileName), DocumentType = TypeOf(fullFileName) };
			foreach (string line in File.ReadAllLines(fullFileName).Select(l => l.Trim()).Where(l => l.Length > 0 && !l.StartsWith("#")))
			{
				int equals = line.IndexOf('=');
				if (equals < 1)
				{
					throw new InvalidDataException(string.Format("{0}: \"{1}\" is no Key=Value entry of an Inventor stand-in document.", fullFileName, line));
				}
				string key = line.Substring(0, equals).Trim(), value = line.Substring(equals + 1).Trim();
				string[] fields = value.Split(';').Select(f => f.Trim()).ToArray();
				if (key.StartsWith("{"))
				{
					SetProperty(document.Properties, key, value);
				}
				else if (key.StartsWith("BomRow.{") && document.BomRows.Count > 0)
				{
					SetProperty(document.BomRows.Last().Properties, key.Substring("BomRow.".Length), value);
				}
				else switch (key)
				{
					case "Sheet":
						document.Sheets.Add(new SheetData
						{
							Name = fields[0],
							Width = double.Parse(fields[1], CultureInfo.InvariantCulture),
							Height = double.Parse(fields[2], CultureInfo.InvariantCulture),
							ExcludeFromCount = fields.Skip(3).Contains("ExcludeFromCount"),
							ExcludeFromPrinting = fields.Skip(3).Contains("ExcludeFromPrinting")
						});
						break;
					case "ActiveSheet":
						document.ActiveSheet = int.Parse(value, CultureInfo.InvariantCulture);
						break;
					case "SheetMetal":
						document.SheetMetal = bool.Parse(value);
						break;
					case "FlatPattern":
						document.FlatPattern = bool.Parse(value);
						break;
					case "DesignView":
						document.DesignViews.Add(value);
						break;
					case "ModelState":
						document.ModelStates.Add(value);
						break;
					case "BomRow":
						document.BomRows.Add(new BomRowData
						{
							Item = fields[0],
							Quantity = int.Parse(fields[1], CultureInfo.InvariantCulture),
							File = fields.Length > 2 && fields[2].Length > 0 ? fields[2] : null
						});
						break;
					default:
						throw new InvalidDataException(string.Format("{0}: unknown entry {1}.", fullFileName, key));
				}
			}
			return document;
		}

		/// <summary>
		/// A component of an assembly as its BOM row gives it: its file and iProperties.
		/// </summary>
		internal static DocumentFile ForComponent(string fullFileName, Dictionary<string, Dictionary<string, string>> properties)
		{
			var document = new DocumentFile { FullFileName = fullFileName, DocumentType = TypeOf(fullFileName) };
			foreach (var set in properties)
			{
				document.Properties[set.Key] = set.Value;
			}
			return document;
		}

		private static Dictionary<string, Dictionary<string, string>> NewProperties()
		{
			return new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Key "{set id}.name".
		/// </summary>
		private static void SetProperty(Dictionary<string, Dictionary<string, string>> properties, string key, string value)
		{
			int dot = key.IndexOf("}.", StringComparison.Ordinal);
			string set = key.Substring(0, dot + 1);
			if (!properties.TryGetValue(set, out var names))
			{
				properties[set] = names = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			}
			names[key.Substring(dot + 2)] = value;
		}
	}
}
