/*
 * Exports one Inventor model to STL through the desktop Inventor application, following the same
 * open, check, configure and translate sequence as the other desktop publishers. The core's
 * updated temporary file name list is cleared first. The document is opened with the configured
 * options, checked and adjusted, and then the STL translator add-in, a translation context, STL
 * export options, a data medium and an empty rule-arguments map are passed to the shared
 * translator call. Errors are rewrapped with class and method names, and the finally block always
 * closes the document and quits the application.
 */
using System;
using System.Reflection;
using EVBERA.InventorPublisher.Properties;
using EVBERA.VaultPublisherConfiguration;
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using Inventor;

namespace EVBERA.InventorPublisher.Stl
{
    /// <summary>
    /// Класс, описывающий издательство документов в формате stl.
    /// Implements <see href="https://help.autodesk.com/view/INVNTOR/2018/ENU/?guid=GUID-259034E9-DE8B-491C-A96F-A27A4F10EF98">help StlTranslator</see>
    /// </summary>
    public class StlInventorPublisher : StlPublisher
    {
        public StlInventorPublisher(InventorPublisherCore inventorPublisherCore, PublishingRequest publishingRequest, InventorStlSpecificConfiguration specificConfiguration) : base(inventorPublisherCore, publishingRequest, specificConfiguration) { }

        /// <summary>
        /// Логика публикации документа в формате STL.
        /// </summary>
        public override void Publishing()
        {
            Document inventorDoc = null;
            try
            {
                InvPublisherCore.UpdatedTempPublishingFullFileNames.Clear(); // clear last request result

                NameValueMap docOpenOptions = InvApp.TransientObjects.CreateNameValueMap();
                // Passing by reference lets the helper swap in a different map, and the code then
                // uses whichever map it leaves.
                SetModelOpenOptions(ref docOpenOptions, SpecificConfiguration);

                InvPublisherCore.VPCCore.VPLogger.Log(string.Format(Resources.OpeningDocument, PublishingRequest.SourceFullFileName));
                inventorDoc = InvApp.Documents.OpenWithOptions(PublishingRequest.SourceFullFileName, docOpenOptions, true);
                IsDocumentInventorModel(inventorDoc);
                UpdateDocumentBySpecificSettings(inventorDoc, SpecificConfiguration);

                // Positioning the Inventor Files you want to Convert "ex: IPT,IAM Files you can Put in TranslationContext"
                // Create the only context, since there is only one file name here.
                var translator = (TranslatorAddIn)InvApp.ApplicationAddIns[TranslatorsIds.StlTranslatorId];
                var context = InvApp.TransientObjects.CreateTranslationContext();
                context.Type = IOMechanismEnum.kFileBrowseIOMechanism;

                // ExportOptions is shared with SetExportOptions through the property, so the new
                // map must be in place before the next call adds the STL options to it.
                ExportOptions = InvApp.TransientObjects.CreateNameValueMap();
                SetExportOptions();

                DataMedium dataMedium = InvApp.TransientObjects.CreateDataMedium();
                NameValueMap ruleArgs = InvApp.TransientObjects.CreateNameValueMap();

                // The rule-arguments map is created empty here and no entries are added before the
                // call.
                ExecutePublishingByTranslator(translator, PublishingRequest, inventorDoc, context, ExportOptions, dataMedium, ruleArgs);
            }
            catch (Exception ex)
            {
                // The new exception keeps only the inner message text, not the inner exception
                // itself.
                throw new Exception(string.Format(Resources.ErrorDuringPublishingStlFileByInventorApplication, GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
            finally
            {
                // A failed open leaves inventorDoc null, so the close is skipped and only the quit
                // runs. The quit runs on success too, so this object cannot publish a second time
                // with the same application.
                inventorDoc?.Close(true);
                InvApp?.Quit();
            }
        }
    }
}
