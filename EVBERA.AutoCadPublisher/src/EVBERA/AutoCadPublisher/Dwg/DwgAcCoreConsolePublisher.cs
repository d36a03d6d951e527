/*
 * Converts the source drawing into each requested temporary target file by driving a console run
 * of the application. For each target it writes a script file that saves the drawing in the
 * configured format to that target and then quits. It also writes a batch file, makes sure the
 * target folder exists, and runs the console through members inherited from
 * CommonAutoCadPublisher. The install folder is checked before each run.
 */
using System;
using System.IO;

using EVBERA.VaultPublisherConfiguration;
using EVBERA.VaultPublisherConfiguration.Services;
using EVBERA.VaultPublisherConfiguration.CentralConfig;


namespace EVBERA.AutoCadPublisher.Dwg
{
	internal class DwgAcCoreConsolePublisher : CommonAutoCadPublisher
	{
		internal PublishingRequest PublishingRequest { get; set; }
		internal AutoCadDwgSpecificConfiguration SpecificConfiguration { get; set; }

		public DwgAcCoreConsolePublisher(AutoCadPublisherCore autoCadPublisherCore, 
										 PublishingRequest publishingRequest, 
										 AutoCadDwgSpecificConfiguration autoCadDwgSpecificConfiguration) : base(autoCadPublisherCore)
		{
			PublishingRequest = publishingRequest;
			SpecificConfiguration = autoCadDwgSpecificConfiguration;
		}

		public override void Publishing()
		{
			try
			{
					PublishingRequest.TempPublishingFullFileNames.ForEach(delegate (string tempFullFileName)
					{
						// The script and batch names come from the source path, for example
						// C:\w\a.dwg gives C:\w\a.scr and C:\w\a.cmd. They are the same for every
						// target, so each pass overwrites both files.
						string fileName = Path.GetFileName(PublishingRequest.SourceFullFileName);
						PublishingScriptFileName = Path.Combine(Path.GetDirectoryName(PublishingRequest.SourceFullFileName), Path.ChangeExtension(fileName, ".scr"));
						BatchScriptFileName = Path.Combine(Path.GetDirectoryName(PublishingRequest.SourceFullFileName), Path.ChangeExtension(fileName, ".cmd"));
						// The script is written before the install folder is checked, so it exists
						// even when the exception below is thrown.
						SavePublishingScript(tempFullFileName);
						if (Directory.Exists(SpecificConfiguration.AutoCadInstallPath))
						{
							SaveBatchScript(PublishingRequest.SourceFullFileName, SpecificConfiguration.AutoCadInstallPath);
							FolderLibrary.LocalFolderAvailable(tempFullFileName, true);
							PublishAcadFileByAutoCadCoreConsole(PublishingRequest.SourceFullFileName);
						}
						else
						{
							throw new Exception(string.Format(Properties.Resources.AutoCADIsNotInstalled, SpecificConfiguration.AutoCadInstallPath));
						}
					});
			}
			catch (Exception exc)
			{
				// Only the message is carried on; the original exception type, stack trace and
				// inner exception are dropped.
				throw new Exception(exc.Message);
			}
		}

		/// <summary>
		/// Writes a script that sets FILEDIA and SECURELOAD to 0, runs ._SAVEAS with the format
		/// taken from the configured version enum, saves to fileName, and ends with ._QUIT. Any
		/// existing script is deleted first.
		/// </summary>
		internal void SavePublishingScript(string fileName)
		{
			try
			{
				if (File.Exists(PublishingScriptFileName))
				{
					File.Delete(PublishingScriptFileName);
				}

				StreamWriter sw = new StreamWriter(PublishingScriptFileName);
				sw.WriteLine(";Command:");
				sw.WriteLine("FILEDIA");
				sw.WriteLine("0");
				sw.WriteLine(";Command:");
				sw.WriteLine("SECURELOAD");
				sw.WriteLine("0");
				sw.WriteLine(";Command:");
				sw.WriteLine("._SAVEAS");
				if (SpecificConfiguration.TargetAutoCadDwgVersion.ToString().StartsWith("DXF"))
				{
					// A DXF version name is split on underscores and each part goes on its own
					// line; for example, a name DXF_x writes DXF and then x. A blank line follows.
					foreach (var commandSuffix in SpecificConfiguration.TargetAutoCadDwgVersion.ToString().Split('_'))
					{
						sw.WriteLine(commandSuffix);
					}
					sw.WriteLine();
				}
				else
				{
					// Every "ac" in the enum name is removed, so a name ac2013 writes 2013.
					sw.WriteLine(SpecificConfiguration.TargetAutoCadDwgVersion.ToString().Replace("ac", ""));
				}
				sw.WriteLine(fileName);
				sw.WriteLine(";Command:");
				sw.WriteLine("._QUIT");
				sw.Close();
			}
			catch (Exception exception)
			{
				// The message combines the class name, the method name and the inner message.
				throw new Exception(string.Format(Properties.Resources.DwgAcCoreConsolePublisher_SavePublishingScript_ErrorCreatingScriptForAutoCadCoreConsole, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, exception.Message));
			}
		}
	}
}
