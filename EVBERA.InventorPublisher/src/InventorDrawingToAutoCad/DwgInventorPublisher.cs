/*
 * Exports an Inventor drawing to AutoCAD format through the full Inventor application's translator
 * add-in, then records the per-sheet output file names. Publishing clears the shared list of
 * updated names, opens the source with drawing open options, calls IsDocumentInventorDrawing,
 * applies the configured settings and updates every sheet. SetExportOptions writes the AutoCAD
 * options file and registers its path. The translator then runs with the context, options and data
 * medium, and the names from UpdateTempPublishingFullFileNames are appended to the cleared list.
 * In finally the document is closed and InvApp is quit, whether or not publishing succeeded.
 */
using EVBERA.VaultPublisherConfiguration;
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.Enums;
using Inventor;
using System;

namespace EVBERA.InventorPublisher.InventorDrawingToAutoCad
{
    /// <summary>
    /// This class represents the dwg inventor publisher.
    /// </summary>
    public class DwgInventorPublisher : DwgPublisher
    {
        public DwgInventorPublisher(InventorPublisherCore inventorPublisherCore, PublishingRequest publishingRequest, InventorDrawingToAutoCadSpecificConfiguration specificConfiguration)
            : base(inventorPublisherCore, publishingRequest, specificConfiguration)
        {
        }

        /// <summary>
        /// Publishing This method provide support publishing of Inventor drawing document to AutoCad format by using Inventor Application, 
        /// using Inventor 'Translator add-in'. 
        /// </summary>
        public override void Publishing()
        {
            Document openedDoc = null;
            try
            {
                InvPublisherCore.UpdatedTempPublishingFullFileNames.Clear();
                NameValueMap openOptions = InvApp.TransientObjects.CreateNameValueMap();
                SetDrawingOpenOptions(ref openOptions, SpecificConfiguration);
                InvPublisherCore.VPCCore.VPLogger.Log(string.Format(Properties.Resources.OpeningDocument, PublishingRequest.SourceFullFileName), System.Diagnostics.TraceLevel.Verbose);
                openedDoc = InvApp.Documents.OpenWithOptions(PublishingRequest.SourceFullFileName, openOptions, true);
                IsDocumentInventorDrawing(openedDoc);
                var drawingDocumentApp = openedDoc as DrawingDocument;
                UpdateDocumentBySpecificSettings(openedDoc, SpecificConfiguration);
                // The range is always AllSheets; only the update type comes from the
                // configuration.
                UpdateDrawingSheets(SpecificConfiguration.UpdateInventorDocumentType, InventorDrawingPublishRanges.AllSheets, drawingDocumentApp);
                TranslatorAddIn dwgTranslator = InvApp.ApplicationAddIns[TranslatorsIds.DwgTranslatorId] as TranslatorAddIn;
                TranslationContext translationContext = InvApp.TransientObjects.CreateTranslationContext();
                translationContext.Type = IOMechanismEnum.kFileBrowseIOMechanism;
                // The map must exist before SetExportOptions, which adds the options file path to
                // it.
                ExportOptions = InvApp.TransientObjects.CreateNameValueMap();
                SetExportOptions();
                DataMedium dataMedium = InvApp.TransientObjects.CreateDataMedium();
                NameValueMap addInOptions = InvApp.TransientObjects.CreateNameValueMap();
                ExecutePublishingByTranslator(dwgTranslator, PublishingRequest, openedDoc, translationContext, ExportOptions, dataMedium, addInOptions);
                // This step has to follow the translation: it unzips the output folder and reopens
                // the source to count its sheets, so it needs the translator's output on disk.
                InvPublisherCore.UpdatedTempPublishingFullFileNames.AddRange(UpdateTempPublishingFullFileNames());
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Properties.Resources.ErrorDuringPublishingDwfFileByInventorApplication, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message), ex);
            }
            finally
            {
                openedDoc?.Close(true);
                // Quit runs after the document is closed, even when an earlier step threw.
                InvApp?.Quit();
            }
        }
    }
}
