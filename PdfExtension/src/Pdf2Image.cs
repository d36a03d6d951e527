using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using Docnet.Core;
using Docnet.Core.Models;
using EVBERA.PdfExtension.Enums;

namespace EVBERA.PdfExtension
{
    /// <summary>
    /// Renders pages of a PDF file to images.
    /// </summary>
    public class Pdf2Image
    {
        /// <summary>
        /// Renders the pages from <paramref name="firstPage"/> up to, but not including,
        /// <paramref name="lastPage"/> (numbered from 1) to images of <paramref name="width"/> ×
        /// <paramref name="height"/> pixels on a white ground. One page is written to
        /// <paramref name="outFile"/>; with more, each name gets "_N" for its page number.
        /// </summary>
        /// <param name="pdfFile">The PDF file.</param>
        /// <param name="outFile">The image file to write.</param>
        /// <param name="width">Width of the image in pixels.</param>
        /// <param name="height">Height of the image in pixels.</param>
        /// <param name="format">Format of the image file.</param>
        /// <param name="keepAspectRatio">True fits the page into the image keeping its proportions; false stretches it to the whole image.</param>
        /// <param name="firstPage">First page rendered.</param>
        /// <param name="lastPage">The page after the last one rendered.</param>
        public void Convert(string pdfFile, string outFile, int width, int height, RasterFormats format, bool keepAspectRatio, int firstPage, int lastPage)
        {
            try
            {
                using (var docReader = DocLib.Instance.GetDocReader(pdfFile, new PageDimensions(Math.Min(width, height), Math.Max(width, height))))
                {
                    for (int page = firstPage; page < lastPage; page++)
                    {
                        string fileName = lastPage - firstPage == 1 ? outFile
                            : Path.Combine(Path.GetDirectoryName(outFile), string.Format("{0}_{1}{2}", Path.GetFileNameWithoutExtension(outFile), page, Path.GetExtension(outFile)));
                        using (var pageReader = docReader.GetPageReader(page - 1))
                        using (Bitmap rendered = ToBitmap(pageReader.GetImage(), pageReader.GetPageWidth(), pageReader.GetPageHeight()))
                        using (var image = new Bitmap(width, height, PixelFormat.Format24bppRgb))
                        {
                            using (Graphics graphics = Graphics.FromImage(image))
                            {
                                graphics.Clear(Color.White);
                                double scale = Math.Min((double)width / rendered.Width, (double)height / rendered.Height);
                                int w = keepAspectRatio ? (int)(rendered.Width * scale) : width;
                                int h = keepAspectRatio ? (int)(rendered.Height * scale) : height;
                                graphics.DrawImage(rendered, (width - w) / 2, (height - h) / 2, w, h);
                            }
                            image.Save(fileName, GetImageFormat(format));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("{0}.{1}: the PDF file {2} could not be converted to {3}.\r\n{4}", GetType().Name, MethodBase.GetCurrentMethod().Name, pdfFile, outFile, ex.Message));
            }
        }

        /// <summary>
        /// The rendered page: PDFium gives BGRA rows, transparent where nothing is painted.
        /// </summary>
        private static Bitmap ToBitmap(byte[] bgra, int width, int height)
        {
            var bitmap = new Bitmap(width, height, PixelFormat.Format32bppArgb);
            BitmapData data = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            Marshal.Copy(bgra, 0, data.Scan0, Math.Min(bgra.Length, data.Stride * height));
            bitmap.UnlockBits(data);
            return bitmap;
        }

        private static ImageFormat GetImageFormat(RasterFormats format)
        {
            switch (format)
            {
                case RasterFormats.bmp:
                    return ImageFormat.Bmp;
                default:
                    throw new NotSupportedException(format.ToString());
            }
        }
    }
}
