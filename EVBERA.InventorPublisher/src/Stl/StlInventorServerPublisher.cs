using System;
using System.Reflection;
using EVBERA.InventorPublisher.Properties;
using EVBERA.VaultPublisherConfiguration;
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using Inventor;

namespace EVBERA.InventorPublisher.Stl
{
    /// <summary>
    /// Server variant of STL export; unlike the desktop variant it does not quit the host, leaving
    /// the server process running between requests.
    /// </summary>
    internal class StlInventorServerPublisher : StlPublisher
    {
        public StlInventorServerPublisher(InventorPublisherCore inventorPublisherCore, PublishingRequest publishingRequest, InventorStlSpecificConfiguration specificConfiguration) : base(inventorPublisherCore, publishingRequest, specificConfiguration) { }

        /// <summary>
        /// Логика публикации документа в формате STL.
        /// </summary>
        public override void Publishing()
        {
            Document inventorDoc = null;
            try
            {
                // Emptied first so file names from an earlier request are not returned with this
                // one.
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
                var translator = (TranslatorAddIn)InvServer.ApplicationAddIns[TranslatorsIds.StlTranslatorId];
                var context = InvServer.TransientObjects.CreateTranslationContext();
                context.Type = IOMechanismEnum.kFileBrowseIOMechanism;

                ExportOptions = InvServer.TransientObjects.CreateNameValueMap();
                SetExportOptions();

                DataMedium dataMedium = InvServer.TransientObjects.CreateDataMedium();
                
                // Null is passed for the rule arguments here, whereas the desktop variant passes an
                // empty map.
                ExecutePublishingByTranslator(translator, PublishingRequest, inventorDoc, context, ExportOptions, dataMedium, null);
            }
            catch (Exception ex)
            {
                // Only the inner message is kept; the inner exception is not attached.
                throw new Exception(string.Format(Resources.ErrorDuringPublishingStlFileByInventorServer, GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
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
