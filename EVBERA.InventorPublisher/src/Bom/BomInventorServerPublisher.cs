/*
 * Opens the requested source document through the server object, using model-open options built
 * from the specific configuration, then fills a fresh export option map and passes the document to
 * the base BOM publishing step. Any failure is rethrown with only the type name, method name and
 * message, and the finally block closes the document whether or not publishing succeeded.
 */
using Inventor;
using System;
using System.Reflection;

namespace EVBERA.InventorPublisher.Bom
{
    /// <summary>
    /// Server variant of the BOM publisher; the document is opened through the server object rather
    /// than the visible application.
    /// </summary>
    internal class BomInventorServerPublisher : BomPublisher
    {
        #region [  Constructor   ]
        internal BomInventorServerPublisher(InventorPublisherCore inventorPublisherCore, EVBERA.VaultPublisherConfiguration.PublishingRequest publishingRequest, EVBERA.VaultPublisherConfiguration.CentralConfig.InventorBomSpecificConfiguration specificConfiguration)
            : base(inventorPublisherCore, publishingRequest, specificConfiguration)
        {
        }
        #endregion

        #region [  Methods   ]
        public override void Publishing()
        {
            // Starts as null so the finally block closes only a document that actually opened.
            Document document = null;
            try
            {
                Inventor.NameValueMap options = InvServer.TransientObjects.CreateNameValueMap();
                SetModelOpenOptions(ref options, SpecificConfiguration);

                InvPublisherCore.VPCCore.VPLogger.Log(
                             string.Format(Properties.Resources.OpeningDocument, PublishingRequest.SourceFullFileName), System.Diagnostics.TraceLevel.Verbose);
                // select the part you want to open
                document = InvServer.Documents.OpenWithOptions(PublishingRequest.SourceFullFileName, options, true);

                //add export options as map object
                ExportOptions = InvServer.TransientObjects.CreateNameValueMap();
                // ExportOptions is replaced with a new map just before this call, so values from
                // an earlier Publishing call do not carry over.
                SetExportOptions();

                PublishBom(document);
            }
            catch (Exception ex)
            {
                // Only the message text is kept; the inner exception and its stack trace are lost.
                throw new Exception(string.Format("Error in BOM configuration ({0}.{1}): {2}", GetType().Name, MethodInfo.GetCurrentMethod().Name, ex.Message));
            }
            finally
            {
                if (document != null)
                    document.Close(true);
            }
        }
        #endregion
    }
}
