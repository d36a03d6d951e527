/*
 * Base class for the DWG publishers. It holds the request and configuration, writes the AutoCAD
 * export options file, and turns the requested output name into one name per sheet.
 * SetExportOptions writes the options file first and then stores its path in ExportOptions under
 * "Export_Acad_IniFile", so callers must create ExportOptions beforehand. After translation,
 * UpdateTempPublishingFullFileNames unzips the output folder and opens the source drawing through
 * a separate InventorApprenticeServices instance. It builds a name for each sheet when there are
 * several, returns the request's own names for exactly one sheet, and returns an empty list when
 * there are none.
 */
using EVBERA.InventorPublisher.Properties;
using EVBERA.VaultPublisherConfiguration;
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.Enums;
using EVBERA.VaultPublisherConfiguration.Services;
using Inventor;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace EVBERA.InventorPublisher.InventorDrawingToAutoCad
{
    /// <summary>
    /// This class represents the 'Dwg' publisher
    /// </summary>
    public class DwgPublisher : CommonInventorPublisher
    {
        public DwgPublisher(InventorPublisherCore inventorPublisherCore, PublishingRequest publishingRequest, InventorDrawingToAutoCadSpecificConfiguration specificConfiguration)
         : base(inventorPublisherCore)
        {
            PublishingRequest = publishingRequest;
            SpecificConfiguration = specificConfiguration;
            InitializeComponents();
        }


        private void InitializeComponents()
        {
            try
            {
                if (PublishingRequest == null)
                {
                    throw new ArgumentNullException(Resources.PublishingRequestIsNULL);
                }

                if (SpecificConfiguration == null)
                {
                    throw new ArgumentNullException(Resources.SpecificConfigurationIsNULL);
                }

                if (SpecificConfiguration.InventorPublishingApplication == InventorPublishingApplications.VaultInventorServer && InvServer == null)
                {
                    // Unlike the other checks, InvServer is only required when the configuration
                    // selects the Vault Inventor Server application.
                    throw new ArgumentNullException(Resources.InventorServerIsNULL);
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.InitializationError,
                                                  GetType().Name,
                                                  MethodBase.GetCurrentMethod().Name,
                                                  ex.Message));
            }
        }

        /// <summary>
        /// Sets the export options.
        /// </summary>
        internal void SetExportOptions()
        {
            InvPublisherCore.VPCCore.VPLogger.Log(Resources.SetExportOptions, System.Diagnostics.TraceLevel.Verbose);
            // The file is written before its path is added, so the path handed to the translator
            // points at contents from this call.
            SaveOptionFile();
            ExportOptions.Add("Export_Acad_IniFile", SpecificConfiguration.OptionsFullFileName);
        }

        /// <summary>
        /// Saves the option file.
        /// </summary>
        /// <exception cref="System.Exception"></exception>
        private void SaveOptionFile()
        {
            try
            {
                FolderLibrary.LocalFolderAvailable(SpecificConfiguration.OptionsFullFileName, true);
                // The append argument is false, so an existing file is overwritten; for a
                // configuration method other than the two handled below, the file is left empty.
                var optionsFileStreamWriter = new StreamWriter(SpecificConfiguration.OptionsFullFileName, false);

                if (SpecificConfiguration.DwgDxfPublicationConfigMethods == DwgDxfPublicationConfigurationMethods.AutoCadDwgSupportVersion)
                {
                    optionsFileStreamWriter.WriteLine("[EXPORT SELECT OPTIONS]");
                    // The version is appended by concatenation, so a version value V gives the
                    // line "AUTOCAD VERSION=AutoCAD V".
                    optionsFileStreamWriter.WriteLine("AUTOCAD VERSION=AutoCAD " + SpecificConfiguration.AutoCadDwgDxfVersion);
                    optionsFileStreamWriter.WriteLine("CREATE AUTOCAD MECHANICAL=" + IsAutoCadMechanical);
                    // USE CUSTOMIZE takes the same Yes/No value as CREATE AUTOCAD MECHANICAL.
                    optionsFileStreamWriter.WriteLine("USE CUSTOMIZE=" + IsAutoCadMechanical);
                    // This is "Yes" only when the configured extension is .dxf, in any letter
                    // case.
                    optionsFileStreamWriter.WriteLine("DESTINATION DXF=" + IsDxfFile);
                }
                else if (SpecificConfiguration.DwgDxfPublicationConfigMethods == DwgDxfPublicationConfigurationMethods.Optimalization)
                {
                    // The stored option text is written as is, with no section header and no line
                    // break added.
                    optionsFileStreamWriter.Write(SpecificConfiguration.InventorDwgDxfOption.Options);
                }
                optionsFileStreamWriter.Close();
            }
            catch (Exception ex)
            {
                // The message includes the options file path, so a failing folder or write can be
                // traced to that file.
                throw new Exception(string.Format(Resources.ErrorSavingDwgOptionFile, GetType().Name, MethodBase.GetCurrentMethod().Name, SpecificConfiguration.OptionsFullFileName, ex.Message));
            }
        }

        internal List<string> UpdateTempPublishingFullFileNames()
        {
            try
            {
                var updatedTempPublishingFiles = new List<string>();
                // Only the directory of the first temporary name is used; an empty name list makes
                // First throw, and that error is rethrown below.
                InvPublisherCore.VPCCore.FileServices.UnzipPublishedFiles(Path.GetDirectoryName(PublishingRequest.TempPublishingFullFileNames.First()));
                var inventorApprenticeServices = new InventorApprenticeServices();
                inventorApprenticeServices.OpenDocument(PublishingRequest.SourceFullFileName);
                var numberOfSheets = inventorApprenticeServices.GetCoutOfSheets();
                var sheetNames = inventorApprenticeServices.GetSheetNames(SheetNameExtensions.NumberOfSheet);
                // For example, the temporary name C:\T\A.dwg and two sheets with normalized names
                // N1 and N2 give C:\T\A_N1.dwg and C:\T\A_N2.dwg.
                if (numberOfSheets > 1)
                {
                    // The sheet count is queried again on every pass, and sheetNames is indexed by
                    // the same i, so its count must match the sheet count.
                    for (var i = 0; i < inventorApprenticeServices.GetCoutOfSheets(); i++)
                    {
                        var folder = Path.GetDirectoryName(PublishingRequest.TempPublishingFullFileNames.First());
                        var fileName = string.Format("{0}_{1}{2}", Path.GetFileNameWithoutExtension(PublishingRequest.TempPublishingFullFileNames.First()),
                                                                   sheetNames[i].IsExistDuplicateSheetName ? sheetNames[i].NormalizedListNameWithListNumber :sheetNames[i].NormalizedListNameWithoutListNumber,
                                                                  Path.GetExtension(PublishingRequest.TempPublishingFullFileNames.First()));
                        var fullFileName = Path.Combine(folder, fileName);
                        updatedTempPublishingFiles.Add(fullFileName);
                    }
                }
                else if (numberOfSheets == 1)
                {
                    // This is the request's own list instance, not a copy; with zero sheets
                    // neither branch runs and the empty list is returned.
                    updatedTempPublishingFiles = PublishingRequest.TempPublishingFullFileNames;
                }
                inventorApprenticeServices.CloseApprenticeServer();
                return updatedTempPublishingFiles;
            }
            catch (Exception ex)
            {
                // The original exception is dropped and only its message is kept.
                throw new Exception(string.Format(Resources.ErrorUpdatingTemporaryFileName, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        /// <summary>
        /// Gets or sets the export options.
        /// </summary>
        /// <value>
        /// The export options.
        /// </value>
        internal NameValueMap ExportOptions { get; set; }

        /// <summary>
        /// Gets the publishing request.
        /// </summary>
        /// <value>
        /// The publishing request.
        /// </value>
        internal PublishingRequest PublishingRequest { get; private set; }

        /// <summary>
        /// Gets the specific configuration.
        /// </summary>
        /// <value>
        /// The specific configuration.
        /// </value>
        internal InventorDrawingToAutoCadSpecificConfiguration SpecificConfiguration { get; private set; }

        private string IsDwgFile
        {
            get
            {
                return SpecificConfiguration.GetExtension.Equals(".dwg", StringComparison.OrdinalIgnoreCase) ? "Yes" : "No";
            }
        }

        /// <summary>
        /// The options file expects the text "Yes" or "No", not the bool values True or False.
        /// </summary>
        private string IsDxfFile
        {
            get
            {
                return SpecificConfiguration.GetExtension.Equals(".dxf", StringComparison.OrdinalIgnoreCase) ? "Yes" : "No";
            }
        }

        /// <summary>
        /// Read by both the CREATE AUTOCAD MECHANICAL and the USE CUSTOMIZE lines of the options
        /// file.
        /// </summary>
        private string IsAutoCadMechanical
        {
            get
            {
                return SpecificConfiguration.IsAutoCadMechanical ? "Yes" : "No";
            }
        }
    }
}
