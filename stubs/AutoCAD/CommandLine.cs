// Part of the AutoCAD stand-in: the command line. It takes typed input (a script's text), runs the built-in commands
// (NETLOAD, system variables, SAVEAS, -PUBLISH, PLOT, SCRIPTCALL, COMMANDLINE, QUIT) and the [CommandMethod]s of the loaded assemblies on the
// active document, and writes its prompts and messages with CRLF line ends. Not part of the product.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Publishing;
using Autodesk.AutoCAD.Runtime;

namespace StandIns.AutoCAD
{
	public static class CommandLine
	{
		private const char Escape = (char)27;
		private static readonly StringBuilder typed = new StringBuilder();
		private static int position;
		private static bool atLineStart = true;
		private static readonly List<Assembly> loadedAssemblies = new List<Assembly>();
		private static readonly List<IExtensionApplication> extensionApplications = new List<IExtensionApplication>();

		/// <summary>
		/// Where prompts and messages go.
		/// </summary>
		public static TextWriter Out { get; set; } = Console.Out;

		/// <summary>
		/// Where a command's prompt reads once the typed input is used up (the console's standard input); null for none.
		/// </summary>
		public static TextReader In { get; set; }

		/// <summary>
		/// Set by QUIT.
		/// </summary>
		public static bool HasQuit { get; private set; }

		/// <summary>
		/// Opens a drawing of the stand-in's format and makes it the active document.
		/// </summary>
		public static Document Open(string fileName)
		{
			var document = new Document(DrawingFile.Read(fileName));
			Application.DocumentManager.Documents.Add(document);
			Application.DocumentManager.MdiActiveDocument = document;
			return document;
		}

		/// <summary>
		/// Closes the document; the last of the others becomes active.
		/// </summary>
		public static void Close(Document document)
		{
			Application.DocumentManager.Documents.Remove(document);
			Application.DocumentManager.MdiActiveDocument = Application.DocumentManager.Documents.LastOrDefault();
		}

		/// <summary>
		/// Starts a new session, as a newly started application: no documents, assemblies or input left, not quit.
		/// </summary>
		public static void Reset()
		{
			Application.DocumentManager.Documents.ToList().ForEach(Close);
			loadedAssemblies.Clear();
			extensionApplications.Clear();
			typed.Clear();
			position = 0;
			HasQuit = false;
		}

		/// <summary>
		/// Runs a script: its lines, less those starting with ';', are typed in turn.
		/// </summary>
		public static void RunScript(string fileName)
		{
			TypeIn(ScriptText(fileName));
		}

		private static string ScriptText(string fileName)
		{
			return string.Join("\n", File.ReadAllLines(fileName).Where(l => !l.StartsWith(";"))) + "\n";
		}

		/// <summary>
		/// Types the text and runs the commands in it until it is used up or QUIT ends the session. A line end or a
		/// space is Enter, except inside quotes and at prompts for a file name, which take the whole line.
		/// </summary>
		public static void TypeIn(string text)
		{
			typed.Remove(0, position).Append(text);
			position = 0;
			while (!HasQuit && position < typed.Length)
			{
				Write("\nCommand: ");
				string name = ReadInput(false, false);
				if (name == null || name.Length == 0)
				{
					continue;
				}
				try
				{
					Run(name.TrimStart('.', '_').ToUpperInvariant());
				}
				catch (System.Exception exception)
				{
					Write("\n" + name + ": " + (exception.InnerException ?? exception).Message + "\n");
				}
			}
		}

		/// <summary>
		/// Ends the session: the loaded assemblies' Terminate runs.
		/// </summary>
		public static void Exit()
		{
			extensionApplications.ForEach(a => a.Terminate());
		}

		internal static void Write(string text)
		{
			text = text.Replace("\r\n", "\n");
			if (atLineStart && text.StartsWith("\n"))
			{
				text = text.Substring(1);
			}
			if (text.Length > 0)
			{
				Out.Write(text.Replace("\n", "\r\n"));
				Out.Flush();
				atLineStart = text.EndsWith("\n");
			}
		}

		/// <summary>
		/// Shows a prompt and returns the answer: "" for Enter, null for Escape or no input left.
		/// </summary>
		internal static string Prompt(string prompt, bool wholeLine)
		{
			Write(prompt);
			return ReadInput(wholeLine, true);
		}

		private static string ReadInput(bool wholeLine, bool mayReadIn)
		{
			bool fromIn = position >= typed.Length;
			if (fromIn && (!mayReadIn || In == null))
			{
				Write("*Cancel*\n");
				return null;
			}
			var input = new StringBuilder();
			bool quoted = false;
			bool any = false;
			while (true)
			{
				int c = fromIn ? In.Read() : position < typed.Length ? typed[position++] : -1;
				if (c == Escape || (c < 0 && !any))
				{
					Write("*Cancel*\n");
					return null;
				}
				any = true;
				if (c < 0 || c == '\n' || (c == ' ' && !quoted && !wholeLine))
				{
					break;
				}
				if (c == '"')
				{
					quoted = !quoted;
				}
				else if (c != '\r')
				{
					input.Append((char)c);
				}
			}
			Write(input + "\n");
			return input.ToString();
		}

		private static void Run(string name)
		{
			Database database = HostApplicationServices.WorkingDatabase;
			switch (name)
			{
				case "NETLOAD":
					NetLoad(Prompt("Assembly file name: ", true));
					return;
				case "SAVEAS":
					SaveAs(database);
					return;
				case "-PUBLISH":
					string dsd = Prompt("Enter name of sheet list: ", true);
					if (!string.IsNullOrEmpty(dsd))
					{
						Write("\nPublished to " + Publisher.Publish(dsd) + "\n");
					}
					return;
				case "PLOT":
					Plot(database);
					return;
				case "SCRIPTCALL":
					// the script's lines are typed next, before the rest of the input
					string script = Prompt("Enter script file name: ", true);
					typed.Insert(position, string.IsNullOrEmpty(script) ? string.Empty : ScriptText(script));
					return;
				case "COMMANDLINE":
					// shows the command line window; the stand-in has none
					return;
				case "QUIT":
					HasQuit = true;
					return;
			}
			if (Application.SystemVariables.ContainsKey(name))
			{
				string value = Prompt("Enter new value for " + name + " <" + Application.SystemVariables[name] + ">: ", false);
				if (!string.IsNullOrEmpty(value))
				{
					Application.SetSystemVariable(name, short.Parse(value));
				}
				return;
			}
			MethodInfo command = loadedAssemblies.SelectMany(a => a.GetTypes()).SelectMany(t => t.GetMethods())
				.FirstOrDefault(m => m.GetCustomAttributes<CommandMethodAttribute>().Any(c => string.Equals(c.GlobalName, name, StringComparison.OrdinalIgnoreCase)));
			if (command == null)
			{
				Write("\nUnknown command \"" + name + "\".\n");
				return;
			}
			command.Invoke(command.IsStatic ? null : Activator.CreateInstance(command.DeclaringType), null);
		}

		/// <summary>
		/// Loads the assembly once and runs the Initialize of each IExtensionApplication in it.
		/// </summary>
		private static void NetLoad(string fileName)
		{
			if (string.IsNullOrEmpty(fileName))
			{
				return;
			}
			Assembly assembly = Assembly.LoadFrom(fileName);
			if (loadedAssemblies.Contains(assembly))
			{
				return;
			}
			loadedAssemblies.Add(assembly);
			foreach (System.Type type in assembly.GetTypes().Where(t => typeof(IExtensionApplication).IsAssignableFrom(t) && !t.IsAbstract))
			{
				var application = (IExtensionApplication)Activator.CreateInstance(type);
				extensionApplications.Add(application);
				application.Initialize();
			}
		}

		/// <summary>
		/// Asks for the format (a DWG version keyword, or DXF with its version and precision) and the file name, and
		/// writes the drawing; the document then stands for that file.
		/// </summary>
		private static void SaveAs(Database database)
		{
			string format = Prompt("Enter file format [" + string.Join("/", DrawingFile.DwgVersions) + "/DXF] <" + database.Version + ">: ", false);
			string dxfVersion = null;
			if (format == null)
			{
				return;
			}
			if (format.Equals("DXF", StringComparison.OrdinalIgnoreCase))
			{
				dxfVersion = database.Version;
				string option;
				while ((option = Prompt("Enter DXF options [Version/Precision] <16>: ", false)) != null && option.Equals("V", StringComparison.OrdinalIgnoreCase))
				{
					string version = Prompt("Enter DXF version [" + string.Join("/", DrawingFile.DxfVersions.Keys) + "] <" + dxfVersion + ">: ", false);
					if (version == null || (version.Length > 0 && !DrawingFile.DxfVersions.ContainsKey(version)))
					{
						Write("\nInvalid option keyword.\n");
						return;
					}
					dxfVersion = version.Length > 0 ? version : dxfVersion;
				}
				if (option == null)
				{
					return;
				}
			}
			else if (format.Length > 0 && !DrawingFile.DwgVersions.Contains(format, StringComparer.OrdinalIgnoreCase))
			{
				Write("\nInvalid option keyword.\n");
				return;
			}
			string defaultName = Path.ChangeExtension(database.Filename, dxfVersion == null ? ".dwg" : ".dxf");
			string fileName = Prompt("Save drawing as <" + defaultName + ">: ", true);
			if (fileName == null)
			{
				return;
			}
			fileName = fileName.Length == 0 ? defaultName : fileName;
			if (dxfVersion == null)
			{
				database.Version = format.Length == 0 ? database.Version : format.ToUpperInvariant();
				DrawingFile.Write(database, fileName);
			}
			else
			{
				DrawingFile.WriteDxf(database, fileName, dxfVersion);
			}
			database.Filename = Path.GetFullPath(fileName);
		}

		/// <summary>
		/// Lists the layouts for "?"; plotting a layout to a device is not part of the stand-in.
		/// </summary>
		private static void Plot(Database database)
		{
			if (Prompt("Detailed plot configuration? [Yes/No] <No>: ", false) == null)
			{
				return;
			}
			string name;
			while ((name = Prompt("Enter a layout name or [?] <" + database.CurrentLayout + ">: ", false)) == "?")
			{
				Write("Layouts in the drawing:\n" + string.Join("", database.Layouts.OrderBy(l => l.TabOrder).Select(l => l.LayoutName + "\n")) + "\n");
			}
			if (name != null)
			{
				Write("\nThe stand-in plots to no device; publish the layout with -PUBLISH.\n");
			}
		}
	}
}
