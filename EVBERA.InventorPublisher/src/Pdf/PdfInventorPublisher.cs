/*
 * Publishes an Inventor drawing to PDF through the full Inventor application. It opens the source
 * with drawing open options, checks that the document is a drawing, applies the configured
 * document update and then updates the sheets for the configured update type and publishing range.
 * The PDF translator then receives a file-browse context, export options built from the sheet
 * range and page settings, a data medium and an empty publish-options map. The document is closed
 * without saving and the application is quit afterwards, even when publishing fails.
 */
using System;
using System.Diagnostics;

namespace EVBERA.InventorPublisher.Pdf
{
    public class PdfInventorPublisher : PdfPublisher
    {
        public PdfInventorPublisher(InventorPublisherCore inventorPublisherCore, VaultPublisherConfiguration.PublishingRequest publishingRequest, VaultPublisherConfiguration.CentralConfig.InventorPdfSpecificConfiguration specificConfiguration)
            : base(inventorPublisherCore, publishingRequest, specificConfiguration)
        {
        }

        public override void Publishing()
        {
            Inventor.Document invDoc = null;
            try
            {
                // Clears the shared temp file name list so entries from a previous run on the same
                // core are dropped.
                InvPublisherCore.UpdatedTempPublishingFullFileNames.Clear();

                //Устанавливаем параметры открытия models
                Inventor.NameValueMap invOpenOptions = InvApp.TransientObjects.CreateNameValueMap();
                // Uses drawing open options rather than model options, since only drawings are
                // accepted below.
                SetDrawingOpenOptions(ref invOpenOptions, SpecificConfiguration);

                //Документ на открытие
                InvPublisherCore.VPCCore.VPLogger.Log(String.Format(Properties.Resources.OpeningDocument, PublishingRequest.SourceFullFileName), TraceLevel.Verbose);
                invDoc = InvApp.Documents.OpenWithOptions(PublishingRequest.SourceFullFileName, invOpenOptions, true);
                // The drawing check comes before the cast, so invDrawingDoc holds a drawing when
                // it reaches UpdateDrawingSheets.
                IsDocumentInventorDrawing(invDoc);
                Inventor.DrawingDocument invDrawingDoc = invDoc as Inventor.DrawingDocument;

                //Обновление документа в соответствии с указанными настройками
                UpdateDocumentBySpecificSettings(invDoc, SpecificConfiguration);

                // The sheet update takes the same PublishingRange that SetExportOptions later
                // turns into the Sheet_Range option.
                UpdateDrawingSheets(SpecificConfiguration.UpdateInventorDocumentType, SpecificConfiguration.PublishingRange, invDrawingDoc);

                Inventor.TranslatorAddIn pdfTranslator = InvApp.ApplicationAddIns[TranslatorsIds.PdfTranslatorId] as Inventor.TranslatorAddIn;

                //Контекст трансляции
                Inventor.TranslationContext translationContext = InvApp.TransientObjects.CreateTranslationContext();
                translationContext.Type = Inventor.IOMechanismEnum.kFileBrowseIOMechanism;

                //Параметры экспорта
                ExportOptions = InvApp.TransientObjects.CreateNameValueMap();
                // ExportOptions was just assigned a new map, so the options added here do not mix
                // with those of an earlier call.
                SetExportOptions();

                //Среда для публикации
                Inventor.DataMedium dataMedium = InvApp.TransientObjects.CreateDataMedium();

                //Параметры публикации
                Inventor.NameValueMap publishOptions = InvApp.TransientObjects.CreateNameValueMap();

                //Публикация модели
                ExecutePublishingByTranslator(pdfTranslator, PublishingRequest, invDoc, translationContext, ExportOptions, dataMedium, publishOptions);
            }
            catch (Exception ex)
            {
                // Errors are rethrown with this class name, the method name and the original
                // message in the text.
                throw new Exception(String.Format(Properties.Resources.ErrorDuringPublishingPdfFileByInventorApplication, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message));
            }
            finally
            {
                if (invDoc != null) invDoc.Close(true);
                // Quitting here ends the application after each drawing, unlike the server
                // variant.
                InvApp?.Quit();
            }
        }
    }
}
