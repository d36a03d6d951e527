// Part of the Inventor stand-in: Inventor (the COM application "Inventor.Application") and Inventor Server, with
// their documents, add-ins and transient objects. Not part of the product.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Inventor;

namespace StandIns.Inventor
{
	/// <summary>
	/// What Inventor and Inventor Server share: the open documents, the add-ins and the transient objects.
	/// </summary>
	public abstract class InventorSession : Documents, TransientObjects, TransientGeometry
	{
		protected InventorSession()
		{
			AddIns = new AddIns(Translator.All);
		}

		internal List<StandInDocument> OpenDocuments { get; } = new List<StandInDocument>();

		internal AddIns AddIns { get; }

		public Documents Documents => this;

		public TransientObjects TransientObjects => this;

		public TransientGeometry TransientGeometry => this;

		/// <summary>
		/// The document opened last that is still open.
		/// </summary>
		internal StandInDocument ActiveDocument => OpenDocuments.LastOrDefault();

		public Document OpenWithOptions(string FullDocumentName, NameValueMap Options, bool OpenVisible)
		{
			StandInDocument document = StandInDocument.Open(this, DocumentFile.Read(FullDocumentName));
			OpenDocuments.Add(document);
			return document;
		}

		public NameValueMap CreateNameValueMap() => new NameValues();

		public TranslationContext CreateTranslationContext() => new Context();

		public DataMedium CreateDataMedium() => new Medium();

		public Color CreateColor(byte Red, byte Green, byte Blue) => new RgbColor { Red = Red, Green = Green, Blue = Blue };

		public Point CreatePoint(double XCoord, double YCoord, double ZCoord) => new Position { X = XCoord, Y = YCoord, Z = ZCoord };

		/// <summary>
		/// Closes every document.
		/// </summary>
		public void Quit()
		{
			OpenDocuments.Clear();
		}
	}

	/// <summary>
	/// Inventor Server, which the Job Processor hands to jobs.
	/// </summary>
	public class InventorServerApplication : InventorSession, InventorServer
	{
		dynamic InventorServer.ApplicationAddIns => AddIns;
	}

	/// <summary>
	/// The Inventor application, started by its ProgID.
	/// </summary>
	[ComVisible(true)]
	[ProgId("Inventor.Application")]
	public class InventorApplication : InventorSession, global::Inventor.Application, DisplayOptions, CommandManager, ControlDefinitions, View
	{
		public ObjectTypeEnum Type => ObjectTypeEnum.kApplicationObject;

		ApplicationAddIns global::Inventor.Application.ApplicationAddIns => AddIns;

		public DisplayOptions DisplayOptions => this;

		public bool Show3DIndicator { get; set; } = true;

		/// <summary>
		/// Always ready: the stand-in starts at once.
		/// </summary>
		public bool Ready => true;

		public View ActiveView => this;

		public bool Visible { get; set; }

		/// <summary>
		/// The stand-in has no window.
		/// </summary>
		public int MainFrameHWND => 0;

		public CommandManager CommandManager => this;

		public bool SilentOperation { get; set; }

		public ControlDefinitions ControlDefinitions => this;

		/// <summary>
		/// A command: "AppIsometricViewCmd" turns the model to the isometric view; the others ("AppZoomAllCmd")
		/// change nothing that the stand-in draws.
		/// </summary>
		public ControlDefinition this[object Index] => new Command(() =>
		{
			if ("AppIsometricViewCmd".Equals(Index))
			{
				ActiveDocument.ViewName = "Isometric";
			}
		});

		public WindowsSizeEnum WindowState => WindowsSizeEnum.kNormalWindow;

		public Camera Camera => new ViewCamera(ActiveDocument);
	}

	/// <summary>
	/// The add-ins, by their client ids (public: Inventor Server's callers reach it late bound).
	/// </summary>
	public class AddIns : ApplicationAddIns
	{
		private readonly List<Translator> addIns;

		internal AddIns(IEnumerable<Translator> addIns)
		{
			this.addIns = addIns.ToList();
		}

		/// <summary>
		/// The add-in with that client id; null when none is installed.
		/// </summary>
		[IndexerName("ItemById")]
		public ApplicationAddIn this[string ClientId] => addIns.FirstOrDefault(a => a.ClientId.Equals(ClientId, StringComparison.OrdinalIgnoreCase));

		public IEnumerator GetEnumerator() => addIns.GetEnumerator();
	}

	/// <summary>
	/// Names and values, in the order added.
	/// </summary>
	internal class NameValues : NameValueMap
	{
		internal List<KeyValuePair<string, object>> Entries { get; } = new List<KeyValuePair<string, object>>();

		public void Add(string Name, object Value)
		{
			if (Entries.Any(e => e.Key == Name))
			{
				throw new ArgumentException("The map already holds " + Name + ".", nameof(Name));
			}
			Entries.Add(new KeyValuePair<string, object>(Name, Value));
		}

		internal object this[string name] => Entries.FirstOrDefault(e => e.Key == name).Value;

		/// <summary>
		/// "Name=Value" for each entry.
		/// </summary>
		internal IEnumerable<string> Lines => Entries.Select(e => string.Format("{0}={1}", e.Key, e.Value));
	}

	internal class Context : TranslationContext
	{
		public IOMechanismEnum Type { get; set; }
	}

	internal class Medium : DataMedium
	{
		public string FileName { get; set; }
	}

	internal class RgbColor : Color
	{
		public byte Red { get; set; }
		public byte Green { get; set; }
		public byte Blue { get; set; }
	}

	internal class Position : Point
	{
		public double X { get; set; }
		public double Y { get; set; }
		public double Z { get; set; }
	}

	internal class Command : ControlDefinition
	{
		private readonly Action execute;

		internal Command(Action execute)
		{
			this.execute = execute;
		}

		public void Execute() => execute();
	}
}
