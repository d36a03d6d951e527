using EVBERA.InventorPublisher.Properties;
using EVBERA.VaultPublisherConfiguration;
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.Services;
using Inventor;
using System;
using System.Reflection;

namespace EVBERA.InventorPublisher.Dxf
{
    /// <summary>
    /// Writes the flat pattern of a sheet-metal part through the interactive application.
    /// </summary>
    public class DxfInventorPublisher : DxfPublisher
    {
        #region [  Constructor   ]
        public DxfInventorPublisher(InventorPublisherCore inventorPublisherCore, PublishingRequest publishingRequest, InventorDxfSpecificConfiguration specificConfiguration)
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
                //invetor does not replace an existing file, it would fail
                //when the final file name has changed, then the original needs to be deleted
                InvPublisherCore.UpdatedTempPublishingFullFileNames.Clear();

                NameValueMap options = InvApp.TransientObjects.CreateNameValueMap();
                SetModelOpenOptions(ref options, SpecificConfiguration);

                InvPublisherCore.VPCCore.VPLogger.Log(
                         string.Format(Resources.OpeningDocument, PublishingRequest.SourceFullFileName), System.Diagnostics.TraceLevel.Verbose);

                //note: OpenHiddenWithOptions can't be used since there must be a valid window surface, so the application has to be visible
                document = InvApp.Documents.OpenWithOptions(PublishingRequest.SourceFullFileName, options, true);

                // Expected to reject non-sheet-metal documents before the casts below, which would
                // otherwise give null.
                IsDocumentSheetMetalPart(document);

                UpdateDocumentBySpecificSettings(document, SpecificConfiguration);
               
                SheetMetalComponentDefinition invSheetMetalComponentDefinition =
                    (document as PartDocument).ComponentDefinition as SheetMetalComponentDefinition;

                //try to generate flat pattern if not exists and setting require it
                if (SpecificConfiguration.CreateFlatPattenAutomatically && !invSheetMetalComponentDefinition.HasFlatPattern)
                {
                    // Unfold creates the flat pattern only when configured; otherwise a part
                    // without one goes to the export as it is.
                    invSheetMetalComponentDefinition.Unfold();
                }

                DataIO dataIO = invSheetMetalComponentDefinition.DataIO;

                InvPublisherCore.VPCCore.VPLogger.Log(
                Resources.TryParsingDxfOptions, System.Diagnostics.TraceLevel.Verbose);

                //parses a text string for settings and generate output for macro
                string parseOptions = DxfParser.GetParsesOption(SpecificConfiguration.Options);

                options = InvApp.TransientObjects.CreateNameValueMap();

                // Each target folder is made available and the rules are rerun before each file is
                // written, so rule changes apply to every output.
                PublishingRequest.TempPublishingFullFileNames.ForEach((tffn) =>
                {
                    FolderLibrary.LocalFolderAvailable(tffn, true);
                    RunILogicRules(PublishingRequest, document, options);
                    //save to output path
                    dataIO.WriteDataToFile(parseOptions, tffn);
                });
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.ErrorDuringPublishingDxfFileByInventorApplication, GetType().Name, MethodInfo.GetCurrentMethod().Name, ex.Message));
            }
            finally
            {
                // Closing without saving and quitting in finally keeps the source file from
                // staying locked after a failure.
                if (document != null)
                    document.Close(true);

                InvApp?.Quit();
            }
        }

        #endregion
    }
}
