using EVBERA.InventorPublisher.Properties;
using Inventor;
using System;
using EVBERA.VaultPublisherConfiguration;
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using System.Reflection;

namespace EVBERA.InventorPublisher.Step
{
    /// <summary>
    /// Класс, описывающий издательство документов в формате step.
    /// Implements <see href="https://help.autodesk.com/view/INVNTOR/2018/ENU/?guid=GUID-54B78ED2-B784-47D7-BBD1-BE2830EDA343">help StepTranslator</see>
    /// </summary>
    public class StepInventorServerPublisher : StepPublisher
    {
        public StepInventorServerPublisher(InventorPublisherCore inventorPublisherCore, PublishingRequest publishingRequest, InventorStepSpecificConfiguration specificConfiguration) : base(inventorPublisherCore, publishingRequest, specificConfiguration) { }

        /// <summary>
        /// Логика публикации документа в формате STEP.
        /// </summary>
        public override void Publishing()
        {
            Document inventorDoc = null;
            try
            {
                // Clears results left from a previous request before this one adds any.
                InvPublisherCore.UpdatedTempPublishingFullFileNames.Clear(); // clear last request result

                NameValueMap docOpenOptions = InvServer.TransientObjects.CreateNameValueMap();
                SetModelOpenOptions(ref docOpenOptions, SpecificConfiguration);

                InvPublisherCore.VPCCore.VPLogger.Log(string.Format(Resources.OpeningDocument, PublishingRequest.SourceFullFileName));
                // Closed in the finally block once publishing ends, whether it succeeds or fails.
                inventorDoc = InvServer.Documents.OpenWithOptions(PublishingRequest.SourceFullFileName, docOpenOptions, true);
                IsDocumentInventorModel(inventorDoc);
                UpdateDocumentBySpecificSettings(inventorDoc, SpecificConfiguration);

                // Positioning the Inventor Files you want to Convert "ex: IPT,IAM Files you can Put in TranslationContext"
                // Create the only context, since there is only one file name here.
                var translator = (TranslatorAddIn)InvServer.ApplicationAddIns[TranslatorsIds.StepTranslatorId];
                var context = InvServer.TransientObjects.CreateTranslationContext();
                context.Type = IOMechanismEnum.kFileBrowseIOMechanism;

                ExportOptions = InvServer.TransientObjects.CreateNameValueMap();
                SetExportOptions();

                DataMedium dataMedium = InvServer.TransientObjects.CreateDataMedium();
                
                // The server call receives null instead of a rule-arguments map.
                ExecutePublishingByTranslator(translator, PublishingRequest, inventorDoc, context, ExportOptions, dataMedium, null);
            }
            catch (Exception ex)
            {
                // Wraps only the message, so the original stack trace is lost to callers.
                throw new Exception(string.Format(Resources.ErrorDuringPublishingStepFileByInventorServer, GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
            finally
            {
                if (inventorDoc != null)
                {
                    inventorDoc.Close(true);
                }
            }
        }
    }
}
