// Stand-in for the AutoCAD .NET API, Autodesk.AutoCAD.ApplicationServices: the application, its documents and system
// variables, only the members that 003 uses. Not part of the product.
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Publishing;

namespace Autodesk.AutoCAD.ApplicationServices
{
	/// <summary>
	/// The running application: one per process.
	/// </summary>
	public static class Application
	{
		/// <summary>
		/// System variables the scripts and commands set, with their values at start.
		/// </summary>
		internal static readonly Dictionary<string, short> SystemVariables = new Dictionary<string, short>(StringComparer.OrdinalIgnoreCase)
		{
			{ "FILEDIA", 1 }, { "CMDDIA", 1 }, { "SECURELOAD", 1 }, { "BACKGROUNDPLOT", 2 }, { "NEXTFIBERWORLD", 1 },
		};

		public static DocumentCollection DocumentManager { get; } = new DocumentCollection();

		public static Publisher Publisher { get; } = new Publisher();

		public static object GetSystemVariable(string name)
		{
			if (!SystemVariables.TryGetValue(name, out short value))
			{
				throw new ArgumentException("Unknown system variable " + name, nameof(name));
			}
			return value;
		}

		public static void SetSystemVariable(string name, object value)
		{
			if (!SystemVariables.ContainsKey(name))
			{
				throw new ArgumentException("Unknown system variable " + name, nameof(name));
			}
			SystemVariables[name] = Convert.ToInt16(value);
		}
	}

	/// <summary>
	/// The open documents; the last opened one is active.
	/// </summary>
	public class DocumentCollection
	{
		internal readonly List<Document> Documents = new List<Document>();

		public Document MdiActiveDocument { get; internal set; }
	}

	/// <summary>
	/// An open drawing with its command line editor.
	/// </summary>
	public class Document
	{
		internal Document(Database database)
		{
			Database = database;
			Editor = new Editor();
		}

		public Database Database { get; }
		public Editor Editor { get; }
	}
}
