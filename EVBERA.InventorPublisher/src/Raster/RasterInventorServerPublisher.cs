/*
 * Publishes a request as a raster image through Inventor Server by first publishing it as a PDF
 * and then converting that PDF. Publishing picks a route from the configured raster publication
 * method, and only the PDF method has one. On that route a PDF-specific configuration is fetched,
 * and a PDF server publisher is built from the same core and request and then run. Conversion
 * starts only after that publisher returns without throwing.
 */
using System;
using System.Reflection;
using EVBERA.InventorPublisher.Properties;
using EVBERA.VaultPublisherConfiguration;
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.Enums;

namespace EVBERA.InventorPublisher.Raster
{
    public class RasterInventorServerPublisher : RasterPublisher
    {
        public RasterInventorServerPublisher(InventorPublisherCore inventorPublisherCore, PublishingRequest publishingRequest, InventorRasterSpecificConfiguration specificConfiguration) : base(inventorPublisherCore, publishingRequest, specificConfiguration) { }

        public override void Publishing()
        {
            switch (SpecificConfiguration.RasterPublicationMethod)
            {
                case RasterPublicationMethods.PdfMethod:
                {
                    PublishingByPdfMethod();
                    break;
                }
                default:
                {
                    // Any other method value lands here and throws with that value's description
                    // in the message, so a new publication method needs its own case above.
                    throw new NotImplementedException(string.Format(Resources.TheRasterPublishingMethodIsNotImplemented, SpecificConfiguration.RasterPublicationMethod.GetDescription()));
                }
            }
        }

        private void PublishingByPdfMethod()
        {
            try
            {
                InventorPdfSpecificConfiguration pdfSpecificConfiguration = GetPdfSpecificConfiguration();
                
                var pdfInventorServerPublisher = new Pdf.PdfInventorServerPublisher(InvPublisherCore, PublishingRequest, pdfSpecificConfiguration);
                pdfInventorServerPublisher.Publishing();
                
                ConvertPdf2RasterImage();
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.ErrorDuringPublishingRasterFileByInventorServer, GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

    }
}
