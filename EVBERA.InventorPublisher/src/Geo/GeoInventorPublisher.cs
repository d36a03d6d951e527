/*
 * Exports a sheet metal part to geo format through the full Inventor application and its
 * translator add-in. Publishing clears the shared list of updated temporary file names and opens
 * the source with model open options. It calls IsDocumentSheetMetalPart, applies the configured
 * settings, then fetches the geo translator. It builds a translation context, export options, a
 * data medium and add-in options and hands them all to ExecutePublishingByTranslator. Nothing is
 * added back to the cleared list, so it stays empty after a successful run. In finally the
 * document is closed and InvApp is quit, on success and on failure alike.
 */
using EVBERA.InventorPublisher.Properties;
using EVBERA.VaultPublisherConfiguration;
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using Inventor;
using System;
using System.Diagnostics;

namespace EVBERA.InventorPublisher.Geo
{
    /// <summary>
    /// This class represents the Geo inventor publisher
    /// </summary>
    public class GeoInventorPublisher : GeoPublisher
    {
        public GeoInventorPublisher(InventorPublisherCore inventorPublisherCore, PublishingRequest publishingRequest, InventorGeoSpecificConfiguration specificConfiguration)
            : base(inventorPublisherCore, publishingRequest, specificConfiguration)
        {
        }

        /// <summary>
        /// Publishing This method provide support publishing of geo type inventor  document by using Inventor Application, using 'Inventor Translator add-in'. 
        /// </summary>
        public override void Publishing()
        {
            Document openedDoc = null;
            try
            {
                InvPublisherCore.UpdatedTempPublishingFullFileNames.Clear();
                NameValueMap openOptions = InvApp.TransientObjects.CreateNameValueMap();
                SetModelOpenOptions(ref openOptions, SpecificConfiguration);
                InvPublisherCore.VPCCore.VPLogger.Log(string.Format(Resources.OpeningDocument, PublishingRequest.SourceFullFileName), TraceLevel.Verbose);
                openedDoc = InvApp.Documents.OpenWithOptions(PublishingRequest.SourceFullFileName, openOptions, true);
                IsDocumentSheetMetalPart(openedDoc);
                UpdateDocumentBySpecificSettings(openedDoc, SpecificConfiguration);
                // The as cast gives null when the add-in at this id is not a TranslatorAddIn, and
                // the next check turns that into a "not installed" error.
                TranslatorAddIn geoTranslator = InvApp.ApplicationAddIns[TranslatorsIds.GeoTranslatorId] as TranslatorAddIn;
                if (geoTranslator == null)
                {
                    throw new Exception(Resources.PublishingGeoTranslatorIsNotInstalled);
                }

                TranslationContext translationContext = InvApp.TransientObjects.CreateTranslationContext();
                translationContext.Type = IOMechanismEnum.kFileBrowseIOMechanism;
                // The map has to exist before SetExportOptions runs, because that method only adds
                // entries to it.
                ExportOptions = InvApp.TransientObjects.CreateNameValueMap();
                SetExportOptions();
                DataMedium dataMedium = InvApp.TransientObjects.CreateDataMedium();
                NameValueMap addInOptions = InvApp.TransientObjects.CreateNameValueMap();
                ExecutePublishingByTranslator(geoTranslator, PublishingRequest, openedDoc, translationContext, ExportOptions, dataMedium, addInOptions);
            }
            catch (Exception ex)
            {
                // Unlike the constructor checks, this wrapper keeps the original exception as its
                // inner exception.
                throw new Exception(string.Format(Resources.ErrorDuringPublishingGeoFileByInventorApplication, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message),ex);
            }
            finally
            {
                openedDoc?.Close(true);
                // Quit runs after the document is closed, even when publishing failed.
                InvApp?.Quit();
            }
        }
    }
}
