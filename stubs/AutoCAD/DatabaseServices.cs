// Stand-in for the AutoCAD .NET API, Autodesk.AutoCAD.DatabaseServices: a drawing's database with its layouts and named
// page setups (read from and written to the stand-in's drawing format by DrawingFile), only the members that 003 uses.
// Objects are changed in place; transactions only delimit the work. Not part of the product.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.ApplicationServices;

namespace Autodesk.AutoCAD.DatabaseServices
{
	public enum OpenMode
	{
		ForRead,
		ForWrite,
	}

	public static class HostApplicationServices
	{
		/// <summary>
		/// The database of the active document.
		/// </summary>
		public static Database WorkingDatabase => Application.DocumentManager.MdiActiveDocument?.Database;
	}

	/// <summary>
	/// A drawing: its layouts in tab order (Model first), its named page setups, its file and format version.
	/// </summary>
	public class Database
	{
		internal readonly List<Layout> Layouts = new List<Layout>();
		internal readonly List<PlotSettings> PageSetups = new List<PlotSettings>();

		internal Database(string fileName)
		{
			Filename = fileName;
		}

		public string Filename { get; internal set; }

		/// <summary>
		/// The SAVEAS keyword of the format the drawing was saved in, such as 2018.
		/// </summary>
		internal string Version { get; set; }

		/// <summary>
		/// The name of the current layout tab.
		/// </summary>
		internal string CurrentLayout { get; set; }

		public TransactionManager TransactionManager { get; } = new TransactionManager();

		public ObjectId LayoutDictionaryId => new ObjectId(new DBDictionary(Layouts.Select(l => new DBDictionaryEntry(l.LayoutName, new ObjectId(l)))));

		public ObjectId PlotSettingsDictionaryId => new ObjectId(new DBDictionary(PageSetups.Select(p => new DBDictionaryEntry(p.Name, new ObjectId(p)))));
	}

	public class TransactionManager
	{
		public Transaction StartTransaction()
		{
			return new Transaction();
		}
	}

	public class Transaction : IDisposable
	{
		public DBObject GetObject(ObjectId id, OpenMode mode)
		{
			return id.GetObject(mode);
		}

		public void Commit()
		{
		}

		public void Abort()
		{
		}

		public void Dispose()
		{
		}
	}

	/// <summary>
	/// Refers to an object of a database.
	/// </summary>
	public struct ObjectId
	{
		private readonly DBObject target;

		internal ObjectId(DBObject target)
		{
			this.target = target;
		}

		public DBObject GetObject(OpenMode mode)
		{
			return target ?? throw new InvalidOperationException("The object id is null.");
		}
	}

	public class DBObject
	{
		public void UpgradeOpen()
		{
		}
	}

	public struct DBDictionaryEntry
	{
		public DBDictionaryEntry(string key, ObjectId value)
		{
			Key = key;
			Value = value;
		}

		public string Key { get; }
		public ObjectId Value { get; }
	}

	/// <summary>
	/// Named objects, enumerated in the order of their names.
	/// </summary>
	public class DBDictionary : DBObject, IEnumerable<DBDictionaryEntry>
	{
		private readonly List<DBDictionaryEntry> entries;

		internal DBDictionary(IEnumerable<DBDictionaryEntry> entries)
		{
			this.entries = entries.OrderBy(e => e.Key, StringComparer.OrdinalIgnoreCase).ToList();
		}

		public bool Contains(string entryName)
		{
			return entries.Any(e => string.Equals(e.Key, entryName, StringComparison.OrdinalIgnoreCase));
		}

		public ObjectId GetAt(string entryName)
		{
			return entries.First(e => string.Equals(e.Key, entryName, StringComparison.OrdinalIgnoreCase)).Value;
		}

		public IEnumerator<DBDictionaryEntry> GetEnumerator()
		{
			return entries.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}

	/// <summary>
	/// Plot settings: a named page setup, or those of a layout.
	/// </summary>
	public class PlotSettings : DBObject
	{
		internal string Name { get; set; }

		public string CanonicalMediaName { get; internal set; }

		public string PlotConfigurationName { get; internal set; }

		/// <summary>
		/// Takes over the paper and plotter of the given settings.
		/// </summary>
		public void CopyFrom(PlotSettings source)
		{
			CanonicalMediaName = source.CanonicalMediaName;
			PlotConfigurationName = source.PlotConfigurationName;
		}
	}

	public class Layout : PlotSettings
	{
		public string LayoutName => Name;

		public int TabOrder { get; internal set; }

		/// <summary>
		/// The plot style table (set through the COM stand-in's AcadLayout.StyleSheet); empty for none.
		/// </summary>
		internal string StyleSheet { get; set; } = string.Empty;
	}

	/// <summary>
	/// The layouts of the working database.
	/// </summary>
	public class LayoutManager
	{
		public static LayoutManager Current { get; } = new LayoutManager();

		public string CurrentLayout => HostApplicationServices.WorkingDatabase.CurrentLayout;

		public ObjectId GetLayoutId(string name)
		{
			return new ObjectId(HostApplicationServices.WorkingDatabase.Layouts.FirstOrDefault(l => string.Equals(l.LayoutName, name, StringComparison.OrdinalIgnoreCase)));
		}
	}
}
