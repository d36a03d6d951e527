using EVBERA.VaultPublisherConfiguration;
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using Inventor;
using System;
using System.Reflection;

namespace EVBERA.InventorPublisher.Bom
{
    /// <summary>
    /// BOM publisher that uses the interactive application and shuts it down after each request.
    /// </summary>
    internal class BomInventorPublisher : BomPublisher
    {
        #region [  Constructor   ]
        internal BomInventorPublisher(InventorPublisherCore inventorPublisherCore, PublishingRequest publishingRequest, InventorBomSpecificConfiguration specificConfiguration)
            : base(inventorPublisherCore, publishingRequest, specificConfiguration)
        {
        }
        #endregion

        #region [  Methods   ]
        public override void Publishing()
        {
            Document document = null;
            try
            {
                NameValueMap options = InvApp.TransientObjects.CreateNameValueMap();
                SetModelOpenOptions(ref options, SpecificConfiguration);

                InvPublisherCore.VPCCore.VPLogger.Log(
                             string.Format(Properties.Resources.OpeningDocument, PublishingRequest.SourceFullFileName), System.Diagnostics.TraceLevel.Verbose);
                // select the part you want to open
                document = InvApp.Documents.OpenWithOptions(PublishingRequest.SourceFullFileName, options, true);

                //add export options as map object
                ExportOptions = InvApp.TransientObjects.CreateNameValueMap();
                // Export options must be filled before PublishBom, which reads them.
                SetExportOptions();

                PublishBom(document);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Error in BOM configuration ({0}.{1}): {2}", GetType().Name, MethodInfo.GetCurrentMethod().Name, ex.Message));
            }
            finally
            {
                // Closes without saving, even after an error, so the source model is left
                // unchanged.
                if (document != null)
                    document.Close(true);

                // if pars on what is to be published falls (configuration constraint check),
                // then the application will not finish core checkin (verification),
                // inventor will be locked  as an open insert files

                InvApp.Quit();   // unlocks the file (otherwise blocked)
            }
        }
        #endregion
    }
}
