/*
 * Publishes an Inventor drawing to PDF through the headless Inventor Server engine. The steps
 * match the full-application PDF publisher: open with drawing options, check for a drawing, update
 * the document, update the sheets for the configured range, then build a file-browse context and
 * export options. Two things differ from that publisher. All objects come from InvServer, and the
 * translator call receives null instead of a publish-options map. The base constructor has already
 * verified that InvServer is present when the configuration selects the server.
 */
using System;
using System.Diagnostics;

namespace EVBERA.InventorPublisher.Pdf
{
    public class PdfInventorServerPublisher : PdfPublisher
    {
        public PdfInventorServerPublisher(InventorPublisherCore inventorPublisherCore, VaultPublisherConfiguration.PublishingRequest publishingRequest, VaultPublisherConfiguration.CentralConfig.InventorPdfSpecificConfiguration specificConfiguration)
            : base(inventorPublisherCore, publishingRequest, specificConfiguration) { }

        /// <summary>
        /// Publishes a drawing to PDF through the headless engine. The document is opened with
        /// OpenWithOptions and is closed here when publishing ends, and the engine is not quit.
        /// </summary>
        public override void Publishing()
        {
            Inventor.Document invDoc = null;
            try
            {
                // Drops temp file names kept from an earlier run on this core before publishing
                // starts.
                InvPublisherCore.UpdatedTempPublishingFullFileNames.Clear();

                //Устанавливаем параметры открытия models
                Inventor.NameValueMap invDrawingOpenOptions = InvServer.TransientObjects.CreateNameValueMap();
                // Drawing open options are built on the server's transient objects.
                SetDrawingOpenOptions(ref invDrawingOpenOptions, SpecificConfiguration);

                //Документ на открытие
                InvPublisherCore.VPCCore.VPLogger.Log(String.Format(Properties.Resources.OpeningDocument, PublishingRequest.SourceFullFileName), TraceLevel.Verbose);
                // Opened visibly through the server's document collection; assigning invDoc here
                // lets the finally block close it on any later failure.
                invDoc = InvServer.Documents.OpenWithOptions(PublishingRequest.SourceFullFileName, invDrawingOpenOptions, true);
                // A non-drawing file throws before any sheet update or translation is attempted.
                IsDocumentInventorDrawing(invDoc);
                Inventor.DrawingDocument invDrawingDoc = invDoc as Inventor.DrawingDocument;

                //Обновление документа в соответствии с указанными настройками
                UpdateDocumentBySpecificSettings(invDoc, SpecificConfiguration);

                // The sheet range passed here also drives the Sheet_Range export option set below.
                UpdateDrawingSheets(SpecificConfiguration.UpdateInventorDocumentType, SpecificConfiguration.PublishingRange, invDrawingDoc);

                // Looks up the PDF translator add-in by its id in the server's add-in collection.
                Inventor.TranslatorAddIn pdfTranslator = InvServer.ApplicationAddIns[TranslatorsIds.PdfTranslatorId] as Inventor.TranslatorAddIn;

                //Контекст трансляции
                Inventor.TranslationContext translationContext = InvServer.TransientObjects.CreateTranslationContext();
                translationContext.Type = Inventor.IOMechanismEnum.kFileBrowseIOMechanism;

                //Параметры экспорта
                ExportOptions = InvServer.TransientObjects.CreateNameValueMap();
                // Fills the newly created map; a reused map would still hold options from a
                // previous call.
                SetExportOptions();

                //Среда для публикации
                Inventor.DataMedium dataMedium = InvServer.TransientObjects.CreateDataMedium();

                //Публикация модели
                ExecutePublishingByTranslator(pdfTranslator, PublishingRequest, invDoc, translationContext, ExportOptions, dataMedium, null);
            }
            catch (Exception ex)
            {
                // The rethrown message names the class, the method and the original error.
                throw new Exception(String.Format(Properties.Resources.ErrorDuringPublishingPdfFileByInventorServer, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message));
            }
            finally
            {
                if (invDoc != null)
                    invDoc.Close(true);
            }
        }
    }
}
