/*
 * Contract through which PdfPublisher runs whichever Word or Excel publisher it chose.
 */
namespace EVBERA.OfficePublisher.Interfaces
{
    internal interface IOfficePublisher
    {
        string ResultMessage { get; set; }

        void Publishing(PdfOptions pdfOption);
    }
}
