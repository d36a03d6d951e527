/*
 * Publishes a drawing to PDF by sending command strings to an open AutoCAD document. Publishing
 * calls OpenFile, SetStartParameters, LoadNetLibrary, SetStyleSheet with the configured style
 * sheet and RunAutoCadScript. Then, for each temporary target, it sends the page-setup and publish
 * commands and passes the PDF to SendPdfToTrgetDirectories before calling SetEndParameters. A
 * Waiting call follows each step: the full TimeOut after opening and after each PDF, and a tenth
 * of it after the other steps. CloseFile runs in the finally block whether or not a step failed.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using EVBERA.AutoCadPublisher.Properties;
using EVBERA.VaultPublisherConfiguration;
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.Enums;

namespace EVBERA.AutoCadPublisher.Pdf
{
    class PdfAutoCadPublisher : CommonAutoCadPublisher
    {
        public PdfAutoCadPublisher(AutoCadPublisherCore autoCadPublisherCore, PublishingRequest publishingRequest, AutoCadPdfSpecificConfiguration autoCadPdfSpecificConfiguration)
            : base(autoCadPublisherCore)
        {
            PublishingRequest = publishingRequest;
            SpecificConfiguration = autoCadPdfSpecificConfiguration;
        }

        internal PublishingRequest PublishingRequest { get; set; }
        internal AutoCadPdfSpecificConfiguration SpecificConfiguration { get; set; }

        /// <summary>
        /// The script list is fetched before the file is opened. Any failure is rethrown as a new
        /// Exception carrying only the original message, after the finally block has called
        /// CloseFile.
        /// </summary>
        public override void Publishing()
        {
            try
            {
                // The paths of the enabled custom AutoCAD scripts (.scr) of the configuration.
                List<string> scriptFullFileNames = GetAutoCadApplicationProcesses(PublishingRequest);
                OpenFile(PublishingRequest.SourceFullFileName);
                Waiting(TimeOut);
                SetStartParameters();
                Waiting(TimeOut / 10);
                LoadNetLibrary();
                Waiting(TimeOut / 10);
                SetStyleSheet(SpecificConfiguration.StyleSheetName);
                Waiting(TimeOut / 10);
                RunAutoCadScript(scriptFullFileNames);
                Waiting(TimeOut / 10);

                PublishingRequest.TempPublishingFullFileNames.ForEach(targetFullFileName =>
                {
                    CreatePdf();
                    Waiting(TimeOut);
                    SendPdfToTrgetDirectories(PublishingRequest.SourceFullFileName, targetFullFileName);
                });

                SetEndParameters();
                Waiting(TimeOut / 10);
                
            }
            catch (Exception ex)
            {
                //На всякий случай переведем exception в строку
                throw new Exception(ex.Message);
            }
            finally
            {
                CloseFile();
            }
        }

        /// <summary>
        /// Each command string ends with a space or a newline, which SendCommand treats as Enter.
        /// For the custom range, the bounds follow the command, so from 2 to 4 sends
        /// "PUBLISHSEPARATELAYOUTS2PDF 2 4" plus a newline. ASSIGNPAGESETUP2LAYOUT is sent first
        /// for every range, and for NA the publish call sends an empty string. On failure, the
        /// document is closed here before the formatted error is thrown, and Publishing's finally
        /// block calls CloseFile again.
        /// </summary>
        private void CreatePdf()
        {
            string publishingCommand = string.Empty;
            try
            {
                switch (SpecificConfiguration.PublishRange)
                {
                    case AutoCadPublishRanges.All:
                        publishingCommand = "PUBLISH2PDF ";
                        break;
                    case AutoCadPublishRanges.Layouts:
                        publishingCommand = "PUBLISHLAYOUTS2PDF ";
                        break;
                    case AutoCadPublishRanges.CustomLayoutSelection:
                        publishingCommand = String.Format("PUBLISHSEPARATELAYOUTS2PDF {0} {1}\n",
                            SpecificConfiguration.PublishFromPage, SpecificConfiguration.PublishToPage);
                        break;
                    case AutoCadPublishRanges.Model:
                        publishingCommand = "PUBLISHMODEL2PDF ";
                        break;
                    case AutoCadPublishRanges.NA:
                        break;
                }
                AcadDoc.SendCommand("ASSIGNPAGESETUP2LAYOUT ");
                AcadDoc.SendCommand(publishingCommand);
            }
            catch (Exception ex)
            {
                var errorMessage = String.Format(Resources.PdfAutoCadPublisher_CreatePdf_ErrorWhilePublishingPdfFile,
                    GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message);
                CloseFile();
                throw new Exception(errorMessage);
            }
        }
    }
}
