/*
 * Finds the layouts of a drawing by running AutoCAD's console on it. GetLayoutNames derives three
 * working file names in the drawing's folder, writes a console script and a batch file that
 * launches accoreconsole.exe with that script, and runs the batch with the drawing path. It then
 * reads the tab-separated result file into LayoutNames and LayoutFormats. The file-name properties
 * are shared state set by GetLayoutNames, so the private steps only work after it has set them.
 */
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.Enums;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using Ixsato.EVVETIA.Common4VLT;

namespace EVBERA.VaultPublisherConfiguration.Services
{
	public class AcCoreConsoleService
	{
		/// <summary>
		/// Base name shared by the script, batch and result files; only the extensions .scr, .cmd
		/// and .txt differ.
		/// </summary>
		private const string EXPORTLAOUTNAME = "ExportLayout";

		private AutoCadPdfSpecificConfiguration SpecificConfiguration
		{
			get; set;
		}

		private string ScriptFullFileName
		{
			get; set;
		}

		private string BatchFullFileName
		{
			get; set;
		}

		private string LayoutFullFileName
		{
			get; set;
		}

		/// <summary>
		/// Zero when LayoutNames is null; otherwise the number of layouts ReadLayoutNames kept
		/// after range filtering, which can be fewer than the drawing holds.
		/// </summary>
		public int CountOfSheets
		{
			get 
			{
				if (LayoutNames != null)
				{
					return LayoutNames.Count;
				}
				else
				{
					return 0;
				}
			}
		}


		public List<DrawingSheetName> LayoutNames
		{
			get;set;
		}

        public List<string> LayoutFormats
        {
            get; set;
        }

        public AcCoreConsoleService(AutoCadPdfSpecificConfiguration baseSpecificConfiguration)
		{
			SpecificConfiguration = baseSpecificConfiguration;
			ScriptFullFileName = String.Empty;
			BatchFullFileName = String.Empty;
			LayoutNames = new List<DrawingSheetName>();
            LayoutFormats = new List<string>();
        }

        /// <summary>
        /// Wraps GetLayoutNames; the count is not returned but read afterwards from CountOfSheets.
        /// </summary>
        internal void GetCountOfSheets(string sourceFullFileName)
		{
			try
			{
				GetLayoutNames(sourceFullFileName);
			}
			catch (Exception ex)
			{
				throw new Exception(AdminMaster.GetExceptionMessage(ex, null, MethodBase.GetCurrentMethod()));
			}
		}

		/// <summary>
		/// Blocks with no timeout until the console exits; standard output is redirected and read
		/// to the end.
		/// </summary>
		private void ProcessingViaAcCoreConsole(string sourceFullFileName)
		{
			try
			{
				using (Process p = new Process())
				{
					// The quoted drawing path is what the batch file receives as %1.
					var startInfo = new ProcessStartInfo
					{
						FileName = BatchFullFileName,
						UseShellExecute = false,
						CreateNoWindow = true,
						RedirectStandardOutput = true,
						Arguments = "\"" + sourceFullFileName + "\""
					};
					p.StartInfo = startInfo;
					p.Start();
					// Output is drained before WaitForExit so a full output pipe cannot block the
					// console and leave the wait unending.
					p.StandardOutput.ReadToEnd();
					p.WaitForExit();
				}
			}
			catch (Exception ex)
			{
				throw new Exception(AdminMaster.GetExceptionMessage(ex, null, MethodBase.GetCurrentMethod()));
			}
		}

		private void SaveScript()
		{
			try
			{
				Assembly assembly = Assembly.GetAssembly(typeof(AcCoreConsoleService));
				using (StreamWriter sw = new StreamWriter(ScriptFullFileName, false))
				{
					// Lines are fed to the console in order: file dialogs off, secure loading off,
					// NETLOAD of the extension DLL from this assembly's folder, its ExportLayouts
					// command with a folder argument, then QUIT so the console ends and
					// WaitForExit returns.
					sw.WriteLine(";Command:");
					sw.WriteLine("FILEDIA");
					sw.WriteLine("0");
					sw.WriteLine(";Command:");
					sw.WriteLine("SECURELOAD");//TRUSTED PATHS - STARTUPTRUSTED PATH"
					sw.WriteLine("0");
					sw.WriteLine(";Command:");
					sw.WriteLine("NETLOAD");
					sw.WriteLine(";Assmbly file name:");
					sw.WriteLine("\"" + Path.Combine(Path.GetDirectoryName(assembly.Location), "EVBERA.AutoCadCommandsExtension.dll") + "\"");
					sw.WriteLine("ExportLayouts");
					// This is the same folder in which ReadLayoutNames later looks for
					// ExportLayout.txt.
					sw.WriteLine("\"" + Path.GetDirectoryName(ScriptFullFileName) + "\"");
					sw.WriteLine(";Command:");
					sw.WriteLine("QUIT");
					sw.Close();
				}
			}
			catch (Exception ex)
			{
				throw new Exception(AdminMaster.GetExceptionMessage(ex, null, MethodBase.GetCurrentMethod()));
			}
		}

		public void SaveBatchScript()
		{
			try
			{
				using (StreamWriter sw = new StreamWriter(BatchFullFileName))
				{
					// The batch changes to the AutoCAD install folder, then runs accoreconsole
					// with /i set to the drawing passed as %1 and /s set to the script; it relies
					// on GetLayoutNames having set both file names beforehand.
					sw.WriteLine("cd /D \"" + SpecificConfiguration.AutoCadInstallPath + "\"");
					sw.WriteLine("accoreconsole.exe /i %1 /s \"" + ScriptFullFileName + "\"");
					sw.Close();
				}
			}
			catch (Exception ex)
			{
				throw new Exception(AdminMaster.GetExceptionMessage(ex, null, MethodBase.GetCurrentMethod()));
			}
		}

		private void ReadLayoutNames()
		{
			try
			{
				// Entries are appended and never cleared here, so a second call on the same
				// instance adds to the earlier results.
				if (LayoutNames == null)
				{
					LayoutNames = new List<DrawingSheetName>();
				}

				// Each line is expected as name, tab, paper format; a line without a tab makes
				// parts[1] throw, which is wrapped below.
				string[] lines = File.ReadAllLines(LayoutFullFileName);

				for (int lineNumber = 0; lineNumber < lines.Length; lineNumber++)
				{
					if (SpecificConfiguration.PublishRange == AutoCadPublishRanges.Layouts)
					{
						if (lineNumber == 0)
						{
							continue;
						}
					}
					else if (SpecificConfiguration.PublishRange == AutoCadPublishRanges.CustomLayoutSelection)
					{
						if ((lineNumber < SpecificConfiguration.PublishFromPage || lineNumber > SpecificConfiguration.PublishToPage))
						{
							continue;
						}
					}

					var parts = lines[lineNumber].Split('\t');
					// The file line index is stored with the name, not the list position; formats
					// are added in step so both lists share indices.
					LayoutNames.Add(new DrawingSheetName(parts[0], lineNumber));
					LayoutFormats.Add(parts[1]);
                }
			}
			catch (Exception ex)
			{
				throw new Exception(AdminMaster.GetExceptionMessage(ex, null, MethodBase.GetCurrentMethod()));
			}
		}

		internal void GetLayoutNames(string sourceFullFileName)
		{
			try
			{
				// All three files go next to the drawing and are overwritten on each call.
				ScriptFullFileName = Path.Combine(Path.GetDirectoryName(sourceFullFileName), EXPORTLAOUTNAME + ".scr");
				BatchFullFileName = Path.ChangeExtension(ScriptFullFileName, ".cmd");
				LayoutFullFileName = Path.ChangeExtension(ScriptFullFileName, ".txt");

				// Order matters: the batch names the script, the run needs the batch, and reading
				// needs the file left by the run.
				SaveScript();
				SaveBatchScript();
				ProcessingViaAcCoreConsole(sourceFullFileName);
				ReadLayoutNames();
			}
			catch (Exception ex)
			{
				throw new Exception(AdminMaster.GetExceptionMessage(ex, null, MethodBase.GetCurrentMethod()));
			}
	    }
    }
}
