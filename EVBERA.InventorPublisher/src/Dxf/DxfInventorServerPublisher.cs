using EVBERA.VaultPublisherConfiguration;
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.Services;
using Inventor;
using System;
using System.Diagnostics;

namespace EVBERA.InventorPublisher.Dxf
{
    /// <summary>
    /// Writes flat-pattern DXF files directly from the sheet-metal definition on the server engine,
    /// without a translator add-in.
    /// </summary>
    public class DxfInventorServerPublisher : DxfPublisher
    {
        public DxfInventorServerPublisher(InventorPublisherCore inventorPublisherCore, PublishingRequest publishingRequest, InventorDxfSpecificConfiguration specificConfiguration)
            : base(inventorPublisherCore, publishingRequest, specificConfiguration)
        {
        }

        /// <summary>
        /// Publishing This method provide support publishing of dxf type inventor  document from Sheet metal component definition by using Inventor 'SheetMetal component definition Data IO'. 
        /// Only inventor publisher pc application provide support to publish automatically flat pattern DXF files.
        /// </summary>
        public override void Publishing()
        {
            Document openedDoc = null;
            try
            {
                InvPublisherCore.UpdatedTempPublishingFullFileNames.Clear();
                NameValueMap openOptions = InvServer.TransientObjects.CreateNameValueMap();
                SetModelOpenOptions(ref openOptions, SpecificConfiguration);
                InvPublisherCore.VPCCore.VPLogger.Log(string.Format(Properties.Resources.OpeningDocument, PublishingRequest.SourceFullFileName), TraceLevel.Verbose);
                openedDoc = InvServer.Documents.OpenWithOptions(PublishingRequest.SourceFullFileName, openOptions, true);
                IsDocumentSheetMetalPart(openedDoc);
                UpdateDocumentBySpecificSettings(openedDoc, SpecificConfiguration);
                // This cast is safe only because the previous check has already confirmed a
                // sheet-metal part.
                SheetMetalComponentDefinition sheetMetalCompDef = ((openedDoc as PartDocument).ComponentDefinition as SheetMetalComponentDefinition);
                // A flat pattern is created only when the configuration allows it. Otherwise a
                // part without one reaches the data write unchanged.
                if (SpecificConfiguration.CreateFlatPattenAutomatically && !sheetMetalCompDef.HasFlatPattern)
                {
                    sheetMetalCompDef.Unfold();
                }
                DataIO dataIO = sheetMetalCompDef.DataIO;
                // The configured options are converted once into the option string passed to every
                // file write.
                string parseDxfOptions = DxfParser.GetParsesOption(SpecificConfiguration.Options);
                // The same flat pattern is written to every requested temporary file, each folder
                // being created first.
                PublishingRequest.TempPublishingFullFileNames.ForEach(tffn =>
                {
                    FolderLibrary.LocalFolderAvailable(tffn, true);
                    dataIO.WriteDataToFile(parseDxfOptions, tffn);
                });
            }
            catch (Exception ex)
            {
                // The inner exception is dropped here; the opened document is closed in the
                // finally block below.
                throw new Exception(string.Format(Properties.Resources.ErrorDuringPublishingDxfFileByInventorServer,GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message));
            }
            finally
            {
                if (openedDoc != null)
                {
                    openedDoc.Close(true);
                }
            }
        }
    }
}
