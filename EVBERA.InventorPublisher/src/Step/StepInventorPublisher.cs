using System;
using System.Reflection;
using EVBERA.InventorPublisher.Properties;
using EVBERA.VaultPublisherConfiguration;
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using Inventor;

namespace EVBERA.InventorPublisher.Step
{
    /// <summary>
    /// Класс, описывающий издательство документов в формате step.
    /// Implements <see href="https://help.autodesk.com/view/INVNTOR/2018/ENU/?guid=GUID-54B78ED2-B784-47D7-BBD1-BE2830EDA343">help StepTranslator</see>
    /// </summary>
    public class StepInventorPublisher : StepPublisher
    {
        public StepInventorPublisher(InventorPublisherCore inventorPublisherCore, PublishingRequest publishingRequest, InventorStepSpecificConfiguration specificConfiguration) : base(inventorPublisherCore, publishingRequest, specificConfiguration) {}

        /// <summary>
        /// Логика публикации документа в формате STEP.
        /// </summary>
        public override void Publishing()
        {
            // Kept outside the try so the finally block can reach it; null if opening itself
            // fails.
            Document inventorDoc = null;
            try
            {
                // The core's output list is shared across requests, so it is emptied before this
                // export adds to it.
                InvPublisherCore.UpdatedTempPublishingFullFileNames.Clear(); // clear last request result

                NameValueMap docOpenOptions = InvApp.TransientObjects.CreateNameValueMap();
                SetModelOpenOptions(ref docOpenOptions, SpecificConfiguration);

                InvPublisherCore.VPCCore.VPLogger.Log(string.Format(Resources.OpeningDocument, PublishingRequest.SourceFullFileName));
                inventorDoc = InvApp.Documents.OpenWithOptions(PublishingRequest.SourceFullFileName, docOpenOptions, true);
                IsDocumentInventorModel(inventorDoc);
                UpdateDocumentBySpecificSettings(inventorDoc, SpecificConfiguration);

                // Positioning the Inventor Files you want to Convert "ex: IPT,IAM Files you can Put in TranslationContext"
                // Create the only context, since there is only one file name here.
                var translator = (TranslatorAddIn)InvApp.ApplicationAddIns[TranslatorsIds.StepTranslatorId];
                var context = InvApp.TransientObjects.CreateTranslationContext();
                context.Type = IOMechanismEnum.kFileBrowseIOMechanism;

                ExportOptions = InvApp.TransientObjects.CreateNameValueMap();
                SetExportOptions();

                DataMedium dataMedium = InvApp.TransientObjects.CreateDataMedium();
                // An empty map is passed as the rule arguments; no entries are added to it.
                NameValueMap ruleArgs = InvApp.TransientObjects.CreateNameValueMap();

                ExecutePublishingByTranslator(translator, PublishingRequest, inventorDoc, context, ExportOptions, dataMedium, ruleArgs);
            }
            catch (Exception ex)
            {
                // The inner exception is not chained; only its message reaches the caller.
                throw new Exception(string.Format(Resources.ErrorDuringPublishingStepFileByInventorApplication, GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
            finally
            {
                // Closes without saving, so edits from UpdateDocumentBySpecificSettings never
                // reach the source file.
                inventorDoc?.Close(true);
                // Quits the desktop application on every path, so the same instance cannot be
                // reused for another export.
                InvApp?.Quit();
            }
        }
    }
}
