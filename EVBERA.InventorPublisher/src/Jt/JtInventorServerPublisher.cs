using Inventor;
using System;

namespace EVBERA.InventorPublisher.Jt
{
    internal class JtInventorServerPublisher : JtPublisher
    {
        internal JtInventorServerPublisher(InventorPublisherCore inventorPublisherCore, VaultPublisherConfiguration.PublishingRequest publishingRequest, VaultPublisherConfiguration.CentralConfig.InventorJtSpecificConfiguration specificConfiguration)
            : base(inventorPublisherCore, publishingRequest, specificConfiguration) { }
        /// <summary>
        /// Publishes a JT model through the headless engine. The opened document is closed in the
        /// finally block, so it does not stay loaded in the engine after the call.
        /// </summary>
        public override void Publishing()
        {
            Document invDoc = null;
            try
            {
                InvPublisherCore.UpdatedTempPublishingFullFileNames.Clear();

                //Устанавливаем параметры открытия models
                NameValueMap invInputOptions = InvServer.TransientObjects.CreateNameValueMap();
                SetModelOpenOptions(ref invInputOptions, SpecificConfiguration);

                //Документ на открытие
                InvPublisherCore.VPCCore.VPLogger.Log(String.Format(Properties.Resources.OpeningDocument, PublishingRequest.SourceFullFileName), System.Diagnostics.TraceLevel.Verbose);
                // The document is declared outside the try, so the finally block can close it.
                invDoc = InvServer.Documents.OpenWithOptions(PublishingRequest.SourceFullFileName, invInputOptions, true);
                IsDocumentInventorModel(invDoc);

                //Обновление документа в соответствии с указанными настройками 
                UpdateDocumentBySpecificSettings(invDoc, SpecificConfiguration);                

                TranslatorAddIn jtTranslator = InvServer.ApplicationAddIns[TranslatorsIds.JtTranslatorId] as TranslatorAddIn;

                //Контекст трансляции
                TranslationContext translationContext = InvServer.TransientObjects.CreateTranslationContext();
                translationContext.Type = IOMechanismEnum.kFileBrowseIOMechanism;

                //Параметры экспорта
                ExportOptions = InvServer.TransientObjects.CreateNameValueMap();
                SetExportOptions();

                //Среда для публикации
                DataMedium dataMedium = InvServer.TransientObjects.CreateDataMedium();

                //Публикация модели
                ExecutePublishingByTranslator(jtTranslator, PublishingRequest, invDoc, translationContext, ExportOptions, dataMedium, null);
            }
            catch (Exception ex)
            {
                // Any failure is wrapped in a single exception. The original stack trace is lost,
                // and only the inner message survives, as text inside the new message.
                throw new Exception(String.Format(Properties.Resources.ErrorDuringPublishingJtFileByInventorServer, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message));
            }
            finally
            {
                if (invDoc != null)
                    invDoc.Close(true);
            }
        }
    }
}
