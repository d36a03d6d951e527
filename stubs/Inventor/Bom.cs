// Part of the Inventor stand-in: an assembly's BOM views (structured, parts only) built from the BOM rows of its file,
// and their export to Excel (SpreadsheetML). Not part of the product.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using Inventor;

namespace StandIns.Inventor
{
	internal class BomTable : BOMView
	{
		private readonly AssemblyDefinition bom;

		internal BomTable(AssemblyDefinition bom, BOMViewTypeEnum viewType)
		{
			this.bom = bom;
			ViewType = viewType;
		}

		public BOMViewTypeEnum ViewType { get; }

		public IEnumerable BOMRows => ViewType == BOMViewTypeEnum.kStructuredBOMViewType ? Structured(null) : PartsOnly();

		private List<DocumentFile.BomRowData> Rows => bom.Owner.File.BomRows;

		private IEnumerable<DocumentFile.BomRowData> Children(DocumentFile.BomRowData parent)
		{
			return Rows.Where(r => r.Item.LastIndexOf('.') < 0 ? parent == null : parent != null && r.Item.Substring(0, r.Item.LastIndexOf('.')) == parent.Item);
		}

		/// <summary>
		/// The row's quantity in the whole assembly: its own times that of each row above it.
		/// </summary>
		private int Total(DocumentFile.BomRowData row)
		{
			var parent = Rows.FirstOrDefault(r => row.Item.LastIndexOf('.') > 0 && r.Item == row.Item.Substring(0, row.Item.LastIndexOf('.')));
			return row.Quantity * (parent == null ? 1 : Total(parent));
		}

		private List<BOMRow> Structured(DocumentFile.BomRowData parent)
		{
			return Children(parent).Select(r =>
			{
				var children = bom.StructuredViewFirstLevelOnly ? new List<BOMRow>() : Structured(r);
				return (BOMRow)new BomLine(bom, r, r.Item.Replace(".", bom.StructuredViewDelimiter), r.Quantity, Total(r), children.Count > 0 ? children : null);
			}).ToList();
		}

		/// <summary>
		/// The parts (rows without rows below them), one row a component with its total quantity, numbered anew.
		/// </summary>
		private List<BOMRow> PartsOnly()
		{
			return Rows.Where(r => !Children(r).Any()).GroupBy(r => r.File ?? "virtual:" + r.Item, StringComparer.OrdinalIgnoreCase)
				.Select((g, i) => (BOMRow)new BomLine(bom, g.First(), (i + 1).ToString(CultureInfo.InvariantCulture), g.Sum(Total), g.Sum(Total), null))
				.ToList();
		}

		/// <summary>
		/// Writes the view's rows as an Excel (SpreadsheetML) workbook: item, quantity, component file and its iProperties.
		/// </summary>
		public void Export(string FileName, FileFormatEnum FileFormat)
		{
			var rows = new List<BomLine>();
			void Flatten(IEnumerable lines)
			{
				foreach (BomLine line in lines ?? new BOMRow[0])
				{
					rows.Add(line);
					Flatten(line.ChildRows);
				}
			}
			Flatten(BOMRows);
			var properties = rows.SelectMany(r => r.Data.Properties.SelectMany(s => s.Value.Keys)).Distinct(StringComparer.OrdinalIgnoreCase).ToList();
			// FileFormat is ignored here: this stub always writes a SpreadsheetML workbook,
			// whereas Inventor writes the format the argument names.
			using (XmlWriter writer = XmlWriter.Create(FileName, new XmlWriterSettings { Indent = true }))
			{
				const string ss = "urn:schemas-microsoft-com:office:spreadsheet";
				writer.WriteProcessingInstruction("mso-application", "progid=\"Excel.Sheet\"");
				writer.WriteStartElement("Workbook", ss);
				writer.WriteStartElement("Worksheet", ss);
				writer.WriteAttributeString("ss", "Name", ss, Path.GetFileNameWithoutExtension(bom.Owner.DisplayName));
				writer.WriteStartElement("Table", ss);
				foreach (var cells in new[] { new[] { "Item", "QTY", "File" }.Concat(properties) }
					.Concat(rows.Select(r => new[] { r.ItemNumber, r.TotalQuantity, r.Data.File ?? string.Empty }
						.Concat(properties.Select(p => r.Data.Properties.Values.Select(s => s.TryGetValue(p, out var v) ? v : null).FirstOrDefault(v => v != null) ?? string.Empty)))))
				{
					writer.WriteStartElement("Row", ss);
					foreach (string cell in cells)
					{
						writer.WriteStartElement("Cell", ss);
						writer.WriteStartElement("Data", ss);
						writer.WriteAttributeString("ss", "Type", ss, "String");
						writer.WriteString(cell);
						writer.WriteEndElement();
						writer.WriteEndElement();
					}
					writer.WriteEndElement();
				}
				writer.WriteEndElement();
				writer.WriteEndElement();
				writer.WriteEndElement();
			}
		}
	}

	internal class BomLine : BOMRow, ComponentDefinitions, FileDescriptor
	{
		private readonly ComponentDefinition definition;

		internal BomLine(AssemblyDefinition bom, DocumentFile.BomRowData data, string itemNumber, int itemQuantity, int totalQuantity, IEnumerable childRows)
		{
			Data = data;
			ItemNumber = itemNumber;
			ItemQuantity = itemQuantity;
			TotalQuantity = totalQuantity.ToString(CultureInfo.InvariantCulture);
			ChildRows = childRows;
			if (data.File != null)
			{
				FullFileName = Path.Combine(Path.GetDirectoryName(bom.Owner.File.FullFileName), data.File);
				definition = ((dynamic)StandInDocument.Open(bom.Owner.Session, DocumentFile.ForComponent(FullFileName, data.Properties))).ComponentDefinition;
			}
			else
			{
				definition = new VirtualDefinition(bom, data);
			}
		}

		internal DocumentFile.BomRowData Data { get; }

		public IEnumerable ChildRows { get; }

		public ComponentDefinitions ComponentDefinitions => this;

		public int ItemQuantity { get; }

		public string TotalQuantity { get; }

		public string ItemNumber { get; }

		public FileDescriptor ReferencedFileDescriptor => Data.File == null ? null : this;

		public string FullFileName { get; }

		/// <summary>
		/// There is always one definition here, whereas in Inventor a merged row can hold several.
		/// </summary>
		public int Count => 1;

		public ComponentDefinition this[int Index] => Index == 1 ? definition : throw new ArgumentOutOfRangeException(nameof(Index));
	}

	/// <summary>
	/// A component that has no file of its own.
	/// </summary>
	internal class VirtualDefinition : VirtualComponentDefinition, BOMQuantity
	{
		private readonly AssemblyDefinition bom;
		private readonly DocumentFile.BomRowData data;

		internal VirtualDefinition(AssemblyDefinition bom, DocumentFile.BomRowData data)
		{
			this.bom = bom;
			this.data = data;
		}

		public BOMQuantity BOMQuantity => this;

		public string UnitQuantity => "Each";

		/// <summary>
		/// The assembly that holds the component.
		/// </summary>
		public Document Document => bom.Owner;

		public PropertySets PropertySets => new PropertySetList(data.Properties);
	}
}
