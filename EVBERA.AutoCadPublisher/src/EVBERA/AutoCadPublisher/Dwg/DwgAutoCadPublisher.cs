/*
 * Publishes a drawing to one or more files by controlling a running application instance through
 * COM. Publishing gets the script list, opens the source, sets start parameters, loads a .NET
 * library and runs the scripts. It then sends a save-as command for each temporary target and
 * restores end parameters, all through inherited members. Fixed pauses separate the steps, and the
 * file is closed in every case.
 */
using System;

using EVBERA.VaultPublisherConfiguration;
using EVBERA.VaultPublisherConfiguration.Services;
using EVBERA.VaultPublisherConfiguration.CentralConfig;


namespace EVBERA.AutoCadPublisher.Dwg
{
	internal class DwgAutoCadPublisher : CommonAutoCadPublisher
	{
		internal PublishingRequest PublishingRequest { get; set; }
		internal AutoCadDwgSpecificConfiguration SpecificConfiguration { get; set; }

		public DwgAutoCadPublisher(AutoCadPublisherCore autoCadPublisherCore, 
									PublishingRequest publishingRequest, 
									AutoCadDwgSpecificConfiguration autoCadDwgSpecificConfiguration) : base(autoCadPublisherCore)
		{
			PublishingRequest = publishingRequest;
			SpecificConfiguration = autoCadDwgSpecificConfiguration;
		}

        /// <summary>
        /// Основная операция.
        /// </summary>
        public override void Publishing()
		{
			try
			{
				var scriptFullFileNames = GetAutoCadApplicationProcesses(PublishingRequest);

				OpenFile(PublishingRequest.SourceFullFileName);
				// The pause after opening is the full TimeOut; each later step waits a tenth of
				// it.
				Waiting(TimeOut);

				SetStartParameters();
				Waiting(TimeOut / 10);
				
				LoadNetLibrary();
				Waiting(TimeOut / 10);

				RunAutoCadScript(scriptFullFileNames);
				Waiting(TimeOut / 10);
				
				PublishingRequest.TempPublishingFullFileNames.ForEach(delegate (string targetFullFileName)
				{
					// The target folder is made available before the save-as command is sent.
					FolderLibrary.LocalFolderAvailable(targetFullFileName, true);

					CreateDwg(targetFullFileName);
					Waiting(TimeOut / 10);
				});
				SetEndParameters();
				Waiting(TimeOut / 10);
			}
			catch (Exception exc)
			{
				throw new Exception(exc.Message);
			}
			finally
			{
				// This runs after success or failure; when CreateDwg fails it has already called
				// CloseFile, so CloseFile runs twice.
				CloseFile();
			}
		}

		/// <summary>
		/// Builds one save-as command line and sends it to the open document, after first sending
		/// "_commandline ".
		/// </summary>
		private void CreateDwg(string targetFullFileName)
		{
			string command = string.Empty;
			try
			{
				AcadDoc.SendCommand("_commandline ");
				if (SpecificConfiguration.TargetAutoCadDwgVersion.ToString().StartsWith("DXF"))
				{
					command = "._SAVEAS";
					// For a version name DXF_x the command becomes "._SAVEAS DXF x 16\n" followed
					// by the target path and "\n".
					foreach (var commandSuffix in SpecificConfiguration.TargetAutoCadDwgVersion.ToString().Split('_'))
					{
						command += $" {commandSuffix}";
					}
					command += " 16\n";
					command += targetFullFileName;
					command += "\n";
				}
				else
				{
					// For a version name ac2013 the command becomes "._SAVEAS 2013 <target>\n".
					command = "._SAVEAS " + SpecificConfiguration.TargetAutoCadDwgVersion.ToString().Replace("ac", "") + " " + targetFullFileName + "\n";
				}
				AcadDoc.SendCommand(command);
			}
			catch (Exception exc)
			{
				string message = string.Format(Properties.Resources.DwgAutoCadPublisher_CreateDwg_ErrorWhilePublishingDwgFile, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, exc.Message);
				// The file is closed before the exception is rethrown.
				CloseFile();
				throw new Exception(message);
			}
		}
	}
}
