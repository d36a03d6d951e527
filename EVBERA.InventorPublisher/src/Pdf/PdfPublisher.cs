/*
 * Base class for the PDF publishers, holding the publishing request, the PDF-specific
 * configuration and the export-option map. Construction stores the request and configuration and
 * validates them at once. If the configuration selects Vault Inventor Server, it also requires the
 * server instance. The subclasses assign a fresh ExportOptions map and call SetExportOptions,
 * which turns the configured sheet range and page settings into named translator options.
 */
using System;
using System.Diagnostics;

namespace EVBERA.InventorPublisher.Pdf
{
    public class PdfPublisher : CommonInventorPublisher
    {
        /// <summary>
        /// Not set by the constructor; a subclass must assign it before SetExportOptions runs, or
        /// that method has no map to add to.
        /// </summary>
        internal Inventor.NameValueMap ExportOptions { get; set; }
        internal VaultPublisherConfiguration.PublishingRequest PublishingRequest { get; private set; }
        internal VaultPublisherConfiguration.CentralConfig.InventorPdfSpecificConfiguration SpecificConfiguration { get; private set; }

        /// <summary>
        /// Validation runs inside the constructor, so an object with a null request or
        /// configuration is never returned.
        /// </summary>
        public PdfPublisher(InventorPublisherCore inventorPublisherCore, VaultPublisherConfiguration.PublishingRequest publishingRequest, VaultPublisherConfiguration.CentralConfig.InventorPdfSpecificConfiguration specificConfiguration) : base(inventorPublisherCore) 
        {
            PublishingRequest = publishingRequest;
            SpecificConfiguration = specificConfiguration;
            InitializeComponents();
        }

        private void InitializeComponents()
        {
            try
            {
                if (PublishingRequest == null) throw new ArgumentNullException(Properties.Resources.PublishingRequestIsNULL);
                if (SpecificConfiguration == null) throw new ArgumentNullException(Properties.Resources.SpecificConfigurationIsNULL);
                // The server instance is only required when the configuration selects the server;
                // the application-based publishers skip this check.
                if (SpecificConfiguration.InventorPublishingApplication == VaultPublisherConfiguration.Enums.InventorPublishingApplications.VaultInventorServer)
                    if (InvServer == null) throw new ArgumentNullException(Properties.Resources.InventorServerIsNULL);
            }
            catch (Exception ex)
            {
                // Any validation failure surfaces as an exception with the class name, the method
                // name and the inner message.
                throw new Exception(String.Format(Properties.Resources.InitializationError, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        /// <summary>
        /// Adds options to the current ExportOptions map. For example, SheetRange with
        /// PublishFromPage 2 and PublishToPage 4 gives Sheet_Range kPrintSheetRange,
        /// Custom_Begin_Sheet 2 and Custom_End_Sheet 4.
        /// </summary>
        internal void SetExportOptions()
        {
            InvPublisherCore.VPCCore.VPLogger.Log(Properties.Resources.SetExportOptions, TraceLevel.Verbose);

            // A range value with no matching case adds no Sheet_Range entry.
            switch (SpecificConfiguration.PublishingRange)
            {
                case VaultPublisherConfiguration.Enums.InventorDrawingPublishRanges.CurrentSheet:
                    ExportOptions.Add("Sheet_Range", Inventor.PrintRangeEnum.kPrintCurrentSheet);
                    break;
                case VaultPublisherConfiguration.Enums.InventorDrawingPublishRanges.AllSheets:
                    ExportOptions.Add("Sheet_Range", Inventor.PrintRangeEnum.kPrintAllSheets);
                    break;
                case VaultPublisherConfiguration.Enums.InventorDrawingPublishRanges.SheetRange:
                    ExportOptions.Add("Sheet_Range", Inventor.PrintRangeEnum.kPrintSheetRange);
                    break;
            }

            // Begin and end pages are added for every range value, not only for SheetRange.
            ExportOptions.Add("Custom_Begin_Sheet", SpecificConfiguration.PublishFromPage);
            ExportOptions.Add("Custom_End_Sheet", SpecificConfiguration.PublishToPage);
            // The colour, line weight and resolution values are passed through from the
            // configuration unchanged.
            ExportOptions.Add("All_Color_AS_Black", SpecificConfiguration.BlackAndWhiteConversion);
            ExportOptions.Add("Remove_Line_Weights", SpecificConfiguration.RemoveThickness);
            ExportOptions.Add("Vector_Resolution", SpecificConfiguration.VectorResolution);
        }
    }
}
