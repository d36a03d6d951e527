namespace EVBERA.InventorPublisher.Raster
{
    internal class PdfPageSpecification
    {
        /// <summary>
        /// Stores the values as given; no check is made on the names or on the width and height.
        /// </summary>
        public PdfPageSpecification(string fileName, string temporaryFileName, int width, int height)
        {
            FileName = fileName;
            TemporaryFileName = temporaryFileName;
            Width = width;
            Height = height;
        }

        /// <summary>
        /// Width of the page
        /// </summary>
        internal int Width { get; set; }

        /// <summary>
        /// Height of the page
        /// </summary>
        internal int Height { get; set; }

        /// <summary>
        /// Access to generate a pdf file
        /// </summary>
        internal string FileName { get; set; }

        /// <summary>
        /// Access to pdf translated to printer buffer
        /// </summary>
        internal string TemporaryFileName { get; set; }
    }
}
