namespace EVBERA.PdfExtension.Enums
{
    /// <summary>
    /// Image formats that <see cref="Pdf2Image"/> writes.
    /// </summary>
    public enum RasterFormats
    {
        bmp
    }
}
