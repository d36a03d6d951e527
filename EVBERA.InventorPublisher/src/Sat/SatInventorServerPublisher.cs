using System;
using System.Reflection;
using EVBERA.InventorPublisher.Properties;
using EVBERA.VaultPublisherConfiguration;
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using Inventor;

namespace EVBERA.InventorPublisher.Sat
{
    /// <summary>
    /// Класс, описывающий издательство документов в формате sat.
    /// Implements <see href="https://help.autodesk.com/view/INVNTOR/2018/ENU/?guid=GUID-5092155E-86FF-4F07-9EF1-1BDF8B879D59">help SatTranslator</see>
    /// </summary>
    public class SatInventorServerPublisher : SatPublisher
    {
        /// <summary>
        /// Server variant of SAT export; the document is closed and the server is not quit here.
        /// </summary>
        public SatInventorServerPublisher(InventorPublisherCore inventorPublisherCore, PublishingRequest publishingRequest, InventorSatSpecificConfiguration specificConfiguration) : base(inventorPublisherCore, publishingRequest, specificConfiguration) { }

        /// <summary>
        /// Логика публикации документа в формате SAT.
        /// </summary>
        public override void Publishing()
        {
            Document inventorDoc = null;
            try
            {
                // Previous request results are removed before this export begins.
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
                var translator = (TranslatorAddIn)InvServer.ApplicationAddIns[TranslatorsIds.SatTranslatorId];
                var context = InvServer.TransientObjects.CreateTranslationContext();
                context.Type = IOMechanismEnum.kFileBrowseIOMechanism;

                ExportOptions = InvServer.TransientObjects.CreateNameValueMap();
                SetExportOptions();

                DataMedium dataMedium = InvServer.TransientObjects.CreateDataMedium();

                // Null stands in for the rule-arguments map that the desktop variant creates empty.
                ExecutePublishingByTranslator(translator, PublishingRequest, inventorDoc, context, ExportOptions, dataMedium, null);
            }
            catch (Exception ex)
            {
                // Only the message of the caught exception is kept in the rethrown one.
                throw new Exception(string.Format(Resources.ErrorDuringPublishingSatFileByInventorServer, GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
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
