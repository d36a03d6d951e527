/*
 * Exports one Inventor model to SAT through the desktop Inventor application. Publishing first
 * clears the core's list of updated temporary file names and then opens the source file with the
 * configured options. It checks the document and applies the format-specific settings. It then
 * gathers the SAT translator add-in, a translation context, freshly filled export options, a data
 * medium and an empty rule-arguments map, and passes them to the shared translator call. The
 * finally block closes the document and quits the application whether the export succeeded or
 * failed.
 */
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
    public class SatInventorPublisher : SatPublisher
    {
        public SatInventorPublisher(InventorPublisherCore inventorPublisherCore, PublishingRequest publishingRequest, InventorSatSpecificConfiguration specificConfiguration) : base(inventorPublisherCore, publishingRequest, specificConfiguration) {}

        /// <summary>
        /// Логика публикации документа в формате SAT.
        /// </summary>
        public override void Publishing()
        {
            Document inventorDoc = null;
            try
            {
                InvPublisherCore.UpdatedTempPublishingFullFileNames.Clear(); // clear last request result

                NameValueMap docOpenOptions = InvApp.TransientObjects.CreateNameValueMap();
                // The map is passed by reference, so the helper can replace the map object as well
                // as fill it.
                SetModelOpenOptions(ref docOpenOptions, SpecificConfiguration);

                InvPublisherCore.VPCCore.VPLogger.Log(string.Format(Resources.OpeningDocument, PublishingRequest.SourceFullFileName));
                inventorDoc = InvApp.Documents.OpenWithOptions(PublishingRequest.SourceFullFileName, docOpenOptions, true);
                IsDocumentInventorModel(inventorDoc);
                UpdateDocumentBySpecificSettings(inventorDoc, SpecificConfiguration);

                // Positioning the Inventor Files you want to Convert "ex: IPT,IAM Files you can Put in TranslationContext"
                // Create the only context, since there is only one file name here.
                var translator = (TranslatorAddIn)InvApp.ApplicationAddIns[TranslatorsIds.SatTranslatorId];
                var context = InvApp.TransientObjects.CreateTranslationContext();
                context.Type = IOMechanismEnum.kFileBrowseIOMechanism;

                // A new map is created on every run and must be assigned before SetExportOptions,
                // which adds entries to ExportOptions and would fail on a null map.
                ExportOptions = InvApp.TransientObjects.CreateNameValueMap();
                SetExportOptions();

                DataMedium dataMedium = InvApp.TransientObjects.CreateDataMedium();
                NameValueMap ruleArgs = InvApp.TransientObjects.CreateNameValueMap();
                ExecutePublishingByTranslator(translator, PublishingRequest, inventorDoc, context, ExportOptions, dataMedium, ruleArgs);
            }
            catch (Exception ex)
            {
                // Only the message of the caught exception is kept. It is not attached as the
                // inner exception, so its type and stack trace do not reach the caller.
                throw new Exception(string.Format(Resources.ErrorDuringPublishingSatFileByInventorApplication, GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
            finally
            {
                // If opening failed, inventorDoc is still null, so only the quit below runs.
                // Close(true) closes the document without saving the settings applied to it.
                inventorDoc?.Close(true);
                InvApp?.Quit();
            }
        }
    }
}
