/*
 * Exports an Inventor drawing to AutoCAD format through InvServer instead of the full application.
 * The order of steps matches DwgInventorPublisher: clear the shared list of updated names, open
 * with drawing open options, call IsDocumentInventorDrawing, apply settings, update all sheets,
 * write the options file via SetExportOptions, run the translator and append the per-sheet names.
 * There are two differences. The add-in options argument is null rather than an empty map, and
 * finally only closes the document without quitting InvServer. Any failure is rethrown with the
 * original exception as its inner exception.
 */
using EVBERA.VaultPublisherConfiguration;
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.Enums;
using Inventor;
using System;

namespace EVBERA.InventorPublisher.InventorDrawingToAutoCad
{
    /// <summary>
    /// This class represents the dwg inventor server publisher.
    /// </summary>
    public class DwgInventorServerPublisher : DwgPublisher
    {
        public DwgInventorServerPublisher(InventorPublisherCore inventorPublisherCore, PublishingRequest publishingRequest, InventorDrawingToAutoCadSpecificConfiguration specificConfiguration)
            : base(inventorPublisherCore, publishingRequest, specificConfiguration)
        {
        }

        /// <summary>
        /// Publishing This method provide support publishing of Inventor drawing document to AutoCad format by using 'Inventor Apprentice 'add-in server application.
        /// using Inventor 'Translator add-in'. 
        /// </summary>
        public override void Publishing()
        {
            Document openedDoc = null;
            try
            {
                InvPublisherCore.UpdatedTempPublishingFullFileNames.Clear();
                NameValueMap openOptions = InvServer.TransientObjects.CreateNameValueMap();
                SetDrawingOpenOptions(ref openOptions, SpecificConfiguration);
                InvPublisherCore.VPCCore.VPLogger.Log(string.Format(Properties.Resources.OpeningDocument, PublishingRequest.SourceFullFileName), System.Diagnostics.TraceLevel.Verbose);
                openedDoc = InvServer.Documents.OpenWithOptions(PublishingRequest.SourceFullFileName, openOptions, true);
                IsDocumentInventorDrawing(openedDoc);
                var drawingDocumentApp = openedDoc as DrawingDocument;
                UpdateDocumentBySpecificSettings(openedDoc, SpecificConfiguration);
                // Sheets are always updated over the whole drawing, whatever range the request may
                // imply.
                UpdateDrawingSheets(SpecificConfiguration.UpdateInventorDocumentType, InventorDrawingPublishRanges.AllSheets, drawingDocumentApp);
                TranslatorAddIn dwgTranslator = InvServer.ApplicationAddIns[TranslatorsIds.DwgTranslatorId] as TranslatorAddIn;
                TranslationContext transContext = InvServer.TransientObjects.CreateTranslationContext();
                transContext.Type = IOMechanismEnum.kFileBrowseIOMechanism;
                // It is created fresh for each call, so options from an earlier call are not
                // carried over.
                ExportOptions = InvServer.TransientObjects.CreateNameValueMap();
                SetExportOptions();
                DataMedium dataMedium = InvServer.TransientObjects.CreateDataMedium();
                // Null is passed for the add-in options, where the application variant passes an
                // empty map.
                ExecutePublishingByTranslator(dwgTranslator, PublishingRequest, openedDoc, transContext, ExportOptions, dataMedium, null);
                // This has to follow the translation, because the unzip and sheet count read the
                // files written by the translator.
                InvPublisherCore.UpdatedTempPublishingFullFileNames.AddRange(UpdateTempPublishingFullFileNames());
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Properties.Resources.ErrorDuringPublishingDwgFileByInventorServer, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message),ex);
            }
            finally
            {
                // Only the document is closed here; InvServer is not quit, unlike InvApp in the
                // application variant.
                if (openedDoc != null)
                {
                    openedDoc.Close(true);
                }
            }
        }
    }
}
