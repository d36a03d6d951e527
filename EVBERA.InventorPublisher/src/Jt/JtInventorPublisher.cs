/*
 * Publishes an Inventor model to a JT file through the full Inventor application. The source file
 * is opened visibly with model open options, checked to be a model and updated per the specific
 * configuration. The JT translator then receives a file-browse translation context, a fresh
 * export-options map filled by SetExportOptions, a new data medium and an empty publish-options
 * map. Whether publishing succeeds or fails, the finally block closes the document without saving
 * and quits the application.
 */
using Inventor;
using System;

namespace EVBERA.InventorPublisher.Jt
{
    internal class JtInventorPublisher : JtPublisher
    {
        internal JtInventorPublisher(InventorPublisherCore inventorPublisherCore, VaultPublisherConfiguration.PublishingRequest publishingRequest, VaultPublisherConfiguration.CentralConfig.InventorJtSpecificConfiguration specificConfiguration)
            : base(inventorPublisherCore, publishingRequest, specificConfiguration)
        {
        }

        public override void Publishing()
        {
            Document invDoc = null;
            try
            {
                // Empties the core's temp publishing file list so that names left by an earlier
                // run on the same core do not carry over into this one.
                InvPublisherCore.UpdatedTempPublishingFullFileNames.Clear();

                //Устанавливаем параметры открытия models
                NameValueMap invOpenOptions = InvApp.TransientObjects.CreateNameValueMap();
                SetModelOpenOptions(ref invOpenOptions, SpecificConfiguration);

                //Документ на открытие
                InvPublisherCore.VPCCore.VPLogger.Log(String.Format(Properties.Resources.OpeningDocument, PublishingRequest.SourceFullFileName), System.Diagnostics.TraceLevel.Verbose);
                // The last argument opens the document visibly; invDoc is assigned here so the
                // finally block can close it even if a later step throws.
                invDoc = InvApp.Documents.OpenWithOptions(PublishingRequest.SourceFullFileName, invOpenOptions, true);
                // Runs before any update or translation, so a file that is not a model stops the
                // run here.
                IsDocumentInventorModel(invDoc);

                //Обновление документа в соответствии с указанными настройками
                UpdateDocumentBySpecificSettings(invDoc, SpecificConfiguration);

                TranslatorAddIn jtTranslator = InvApp.ApplicationAddIns[TranslatorsIds.JtTranslatorId] as TranslatorAddIn;

                //Контекст трансляции
                TranslationContext translationContext = InvApp.TransientObjects.CreateTranslationContext();
                translationContext.Type = IOMechanismEnum.kFileBrowseIOMechanism;

                //Параметры экспорта
                ExportOptions = InvApp.TransientObjects.CreateNameValueMap();
                SetExportOptions();

                //Среда для публикации
                DataMedium dataMedium = InvApp.TransientObjects.CreateDataMedium();

                //Параметры публикации
                NameValueMap publishOptions = InvApp.TransientObjects.CreateNameValueMap();

                //Публикация модели
                ExecutePublishingByTranslator(jtTranslator, PublishingRequest, invDoc, translationContext, ExportOptions, dataMedium, publishOptions);
            }
            catch (Exception ex)
            {
                // Any failure is rethrown as a new exception whose message joins this class name,
                // the method name and the original message.
                throw new Exception(String.Format(Properties.Resources.ErrorDuringPublishingJtFileByInventorApplication, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message));
            }
            finally
            {
                if (invDoc != null) invDoc.Close(true);
                // The application is quit after every publish; the null-conditional skips the call
                // when no application is attached.
                InvApp?.Quit();
            }
        }
    }
}
