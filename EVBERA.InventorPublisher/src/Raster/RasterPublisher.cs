/*
 * Provides the validation and image steps for raster publishing. The constructor stores the
 * request and configuration and rejects either one when it is missing. ConvertPdf2RasterImage
 * opens each distinct PDF named in the request and works out a target name, temp name and pixel
 * size for each page. It converts each page to a BMP temp file and records the target name on the
 * core. PostProcessSettings is the last step of both routes: it loads a temp bitmap, stretches it
 * to the configured size less the border, adds the border, can turn it grey, and saves it to the
 * target in the configured format.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using EVBERA.InventorPublisher.Pdf;
using EVBERA.InventorPublisher.Properties;
using EVBERA.PdfExtension;
using EVBERA.VaultPublisherConfiguration;
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.Enums;
using EVBERA.VaultPublisherConfiguration.Services;

namespace EVBERA.InventorPublisher.Raster
{
    public class RasterPublisher : CommonInventorPublisher
    {
        /// <summary>
        /// Validation runs inside the constructor, so an object with a missing request or
        /// configuration is never returned.
        /// </summary>
        public RasterPublisher(InventorPublisherCore inventorPublisherCore, PublishingRequest publishingRequest,
            InventorRasterSpecificConfiguration specificConfiguration): base(inventorPublisherCore)
        {
            PublishingRequest = publishingRequest;
            SpecificConfiguration = specificConfiguration;
            InitializeComponents();
        }
        private void InitializeComponents()
        {
            try
            {
                if (PublishingRequest == null)
                {
                    throw new ArgumentNullException(Resources.PublishingRequestIsNULL);
                }
                if (SpecificConfiguration == null)
                {
                    throw new ArgumentNullException(Resources.SpecificConfigurationIsNULL);
                }
                // The Inventor Server is required only when the configuration names it as the
                // publishing application.
                if (SpecificConfiguration.InventorPublishingApplication == InventorPublishingApplications.VaultInventorServer && InvServer == null)
                {
                    throw new ArgumentNullException(Resources.InventorServerIsNULL);
                }
            }

            catch (Exception ex)
            {
                // The argument exception is wrapped in a plain Exception with the initialisation
                // message, so callers see Exception rather than ArgumentNullException.
                throw new Exception(string.Format(Resources.InitializationError, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name , ex.Message));
            }
        }

        /// <summary>
        /// Copies the raster settings that the PDF publisher needs. The raster black-and-white flag
        /// becomes BlackAndWhiteConversion, and fields not set here keep whatever the new object
        /// starts with.
        /// </summary>
        internal InventorPdfSpecificConfiguration GetPdfSpecificConfiguration()
        {
            try
            {
                var inventorPdfSpecificConfiguration = new InventorPdfSpecificConfiguration()
                {
                    BlackAndWhiteConversion = SpecificConfiguration.EnableBlackAndWhiteConversion,
                    InventorPublishingApplication = SpecificConfiguration.InventorPublishingApplication,
                    PublishFromPage = SpecificConfiguration.PublishFromPage,
                    PublishingRange = SpecificConfiguration.PublishingRange,
                    PublishToPage = SpecificConfiguration.PublishToPage,
                    RemoveThickness = SpecificConfiguration.RemoveThickness,
                    UpdateInventorDocumentType = SpecificConfiguration.UpdateInventorDocumentType,
                    VectorResolution = SpecificConfiguration.VectorResolution
                };
                return inventorPdfSpecificConfiguration;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.ErrorDuringPublishingRasterFileByInventorServer, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }
        internal void ConvertPdf2RasterImage()
        {
            try
            {
                var pdfPaths = PublishingRequest.TempPublishingFullFileNames;
                // A null list ends the conversion quietly, and an empty list converts nothing.
                if (pdfPaths == null)
                {
                    return;            
                }
                // Distinct keeps a PDF that is listed twice from being converted twice.
                pdfPaths.Distinct().ToList().ForEach(pdfPath =>
                {
                    var pdfPageSpecifications = GetPdfPagesSpecifications(pdfPath);
                    var pdfToRasterExtension = new Pdf2Image();
                    for (int i = 0; i < pdfPageSpecifications.Count; i++)
                    {
                        InvPublisherCore.VPCCore.VPLogger.Log(string.Format(Resources.ConvertPdfPageToRasterFile, i + 1, pdfPageSpecifications[i].TemporaryFileName), System.Diagnostics.TraceLevel.Verbose);
                        // Page i + 1 is converted with i + 1 and i + 2 passed as the page bounds,
                        // so the third page gets 3 and 4. The output is always BMP into the temp
                        // name; the requested format is applied later by PostProcessSettings.
                        pdfToRasterExtension.Convert(pdfPath, pdfPageSpecifications[i].TemporaryFileName, pdfPageSpecifications[i].Width, pdfPageSpecifications[i].Height, PdfExtension.Enums.RasterFormats.bmp, false, i + 1, i + 2);
                        PostProcessSettings(pdfPageSpecifications[i].FileName, pdfPageSpecifications[i].TemporaryFileName, true);
                        InvPublisherCore.VPCCore.VPLogger.Log(string.Format(Resources.UpdatingListOfTemporaryFilesAddedFile, pdfPageSpecifications[i].FileName), System.Diagnostics.TraceLevel.Verbose);
                        // The final name is recorded in the core's list, not the temp name.
                        InvPublisherCore.UpdatedTempPublishingFullFileNames.Add(pdfPageSpecifications[i].FileName);
                    }
                });
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.ErrorDuringConvertPdfToRasterFile, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        /// <summary>
        /// Reads only the page count and page sizes, and closes the PDF before returning.
        /// </summary>
        private List<PdfPageSpecification> GetPdfPagesSpecifications(string pdfPath)
        {
            try
            {
                var pdfPageSpecifications = new List<PdfPageSpecification>();
                var pdf = OpenPdfDocument(pdfPath);
                for (int i = 0; i < pdf.Pages.Count; i++)
                {
                    // For a three-page drw.pdf this yields drw_List_1 to drw_List_3 with the
                    // raster extension, while a one-page PDF keeps drw with the new extension.
                    // Each name gets a _TMP twin, such as drw_List_1_TMP, for the converter
                    // output.
                    var fileName = GetRasterFileName(pdfPath, pdf.Pages.Count > 1, i + 1);
                    var temporaryFileName = Path.Combine(Path.GetDirectoryName(fileName), string.Format("{0}_TMP{1}", Path.GetFileNameWithoutExtension(fileName), Path.GetExtension(fileName)));
                    //следующие 5 строк определяют размеры картинки, соответствующей странице в PDF - они обеспечивают получение растра с исходными размерами
                    var isPortrait = pdf.Pages[i].Height >= pdf.Pages[i].Width;
                    // A page at least as tall as it is wide, square included, takes
                    // Resolution.Height as its width. With a 3000 by 2000 resolution, a portrait
                    // page becomes 2000 wide and 3000 tall.
                    var width = isPortrait ? SpecificConfiguration.Resolution.Height : SpecificConfiguration.Resolution.Width;
                    var height = isPortrait ? SpecificConfiguration.Resolution.Width : SpecificConfiguration.Resolution.Height;
                    var pageInformation = new PdfPageSpecification(fileName, temporaryFileName, width, height);
                    pdfPageSpecifications.Add(pageInformation);
                }
                pdf.Close();
                return pdfPageSpecifications;
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format(Resources.CouldNotGetListOfPdfFilePageSpecification, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        private PdfSharp.Pdf.PdfDocument OpenPdfDocument(string pdfName)
        {
            try
            {
                // A missing file fails with its name in the message before PdfSharp is asked to
                // open it.
                if (!FileLibrary.IsExistingFileInLocalDirectory(pdfName, false))
                {
                    throw new ArgumentException(string.Format(Resources.ThePdfFileDoesNotExist, pdfName));
                }
                var pdfDocument = PdfSharp.Pdf.IO.PdfReader.Open(pdfName);
                // PdfSharp stores the version times ten, so 14 means PDF 1.4. Older documents are
                // raised to it in memory only, as the document is not saved here.
                if (pdfDocument.Version < 14)
                    pdfDocument.Version = 14;

                return pdfDocument;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.ErrorDuringOpenPdfDocument, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name , pdfName, ex.Message));
            }
        }
        private string GetRasterFileName(string targetFileName, bool multiSheet, int pageNumber)
        {
            var fileName = string.Empty;
            try
            {
                if (multiSheet)
                {
                    var fn = Path.GetFileNameWithoutExtension(targetFileName);
                    fileName = Path.Combine(Path.GetDirectoryName(targetFileName), string.Format("{0}_List_{1}{2}", fn, pageNumber, SpecificConfiguration.GetRasterExtension));
                }
                else
                {
                    fileName = Path.ChangeExtension(targetFileName, SpecificConfiguration.GetRasterExtension);
                }
                return fileName;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.CouldNotGetTemporaryRasterFileNameForConvertingPdfToRaster, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name , ex.Message));
            }
        }

        #region Post process settings
        internal void PostProcessSettings(string targetFileName, string fileName, bool resizeAvailable = false)
        {
            // Loads the temp bitmap written by the converter or the camera; the file stays open
            // until this image is disposed.
            Image image = new Bitmap(fileName);
            try
            {
                // Resize and border together give the configured size. With a 3000 by 2000
                // resolution and Offset 50, a landscape image is stretched to 2900 by 1900, and
                // the border brings it back to 3000 by 2000.
                if (resizeAvailable)
                {
                    // Resizing and bordering each create a new bitmap, and the image they replace
                    // is disposed, which also frees the file it was loaded from.
                    var resized = ResizeRaster(image, false);
                    image.Dispose();
                    image = resized;
                }
                if (SpecificConfiguration.Offset > 0)
                {
                    var bordered = AddBorder(image, SpecificConfiguration.Offset);
                    image.Dispose();
                    image = bordered;
                }
                if (SpecificConfiguration.EnableBlackAndWhiteConversion)
                {
                    // The grey conversion changes the bitmap it is given and returns that same
                    // bitmap, so nothing needs disposing between the steps.
                    image = ConvertBitmapToBlackAndWhite(image);
                }
                if (SpecificConfiguration.RasterFormat.GetDescription().Equals("jpg"))
                {
                    // JPEG is saved with the encoder whose extensions contain .jpg, using the
                    // quality from JepgQuality read through its text form.
                    var myImageCodecInfo = ImageCodecInfo.GetImageEncoders().FirstOrDefault(c => c.FilenameExtension.ToLower().Contains(string.Format(".{0}", SpecificConfiguration.RasterFormat.GetDescription())));
                    var qualityEncoderParameterValue = long.Parse(SpecificConfiguration.JepgQuality.ToString());
                    var myEncoderParameters = new EncoderParameters(1);
                    myEncoderParameters.Param[0] = new EncoderParameter(Encoder.Quality, qualityEncoderParameterValue);

                    image.Save(targetFileName, myImageCodecInfo, myEncoderParameters);
                }
                else
                {
                    // The encoder of the configured format, since a new bitmap would otherwise be
                    // saved as PNG whatever the extension.
                    image.Save(targetFileName, ImageCodecInfo.GetImageEncoders().First(c => c.FilenameExtension.ToLower().Contains(SpecificConfiguration.GetRasterExtension)), null);
                }
            }
            finally
            {
                // Disposes whichever bitmap is current; this also releases the temp file when no
                // resize or border replaced the loaded image.
                image.Dispose();
            }
        }
        /// <summary>
        /// Makes the image grey rather than pure black and white. Each pixel gets the integer mean
        /// of R, G and B, so (200, 100, 51) becomes (117, 117, 117), and alpha becomes fully
        /// opaque. The image must be a Bitmap, and it is changed in place.
        /// </summary>
        internal Image ConvertBitmapToBlackAndWhite(Image image)
        {
            int avgR;
            Color tmpColor;
            Bitmap workingImage = (Bitmap)image;
            //cycle in PixelY and PixelX
            for (int y = 0; y < workingImage.Height; y++)
            {
                for (int x = 0; x < workingImage.Width; x++)
                {
                    //get the pixel from the x and y
                    tmpColor = workingImage.GetPixel(x, y);
                    avgR = (tmpColor.R + tmpColor.G + tmpColor.B) / 3;
                    //making the bitmap black and white
                    workingImage.SetPixel(x, y, Color.FromArgb(avgR, avgR, avgR));
                }
            }
            return workingImage;
        }
        /// <summary>
        /// With keepProportion the smaller of the two scales is used, so a 1000 by 500 image aimed
        /// at 2900 by 1900 becomes 2900 by 1450. Without it the image is stretched to the exact
        /// size, as PostProcessSettings asks.
        /// </summary>
        internal Image ResizeRaster(Image image, bool keepProportion)
        {
            Bitmap result = null;
            var sizeFromConfig = GetNewSizeByConfigAndOrientation(image.Size);
            if (keepProportion)
            {
                var hScale = (double)sizeFromConfig.Width / image.Width;
                var vScale = (double)sizeFromConfig.Height / image.Height;
                var scale = Math.Min(hScale, vScale);
                sizeFromConfig = new Size((int)(image.Width * scale), (int)(image.Height * scale));
            }
            result = new Bitmap(sizeFromConfig.Width, sizeFromConfig.Height);

            using (var graphics = Graphics.FromImage(result))
            {
                graphics.DrawImage(image, 0, 0, sizeFromConfig.Width, sizeFromConfig.Height);
            }
            return result;
        }
        internal Size GetNewSizeByConfigAndOrientation(Size size)
        {
            // Portrait and square images take the configured Height as their width. This is the
            // same swap as for PDF pages, so the configured Width is expected to be
            // the larger side.
            if (size.Width <= size.Height)
            {
                // Offset must be less than half of each configured side; otherwise a side is zero
                // or negative and creating the Bitmap fails.
                return new Size(SpecificConfiguration.Resolution.Height - 2 * SpecificConfiguration.Offset, SpecificConfiguration.Resolution.Width - 2 * SpecificConfiguration.Offset);
            }
            return new Size(SpecificConfiguration.Resolution.Width - 2 * SpecificConfiguration.Offset, SpecificConfiguration.Resolution.Height - 2 * SpecificConfiguration.Offset);
        }
        internal Image AddBorder(Image original, int borderWidth)
        {
            return AddBorder(original, borderWidth, Color.White);
        }
        /// <summary>
        /// The new bitmap is larger by the border on every side and filled with the border colour,
        /// and the original is drawn inset by borderWidth pixels.
        /// </summary>
        internal Image AddBorder(Image original, int borderWidth, Color borderColor)
        {
            var newSize = new Size(original.Width + (borderWidth * 2), original.Height + (borderWidth * 2));
            var result = new Bitmap(newSize.Width, newSize.Height);
            using (var graphics = Graphics.FromImage(result))
            {
                graphics.Clear(borderColor);
                graphics.DrawImage(original, new Point(borderWidth, borderWidth));
            }
            return result;
        }
        #endregion

        /// <summary>
        /// ExportOptions is not created here, so it must be assigned before this call. The same
        /// option is added under two spellings of its key.
        /// </summary>
        internal void SetExportOptions()
        {
            InvPublisherCore.VPCCore.VPLogger.Log(Resources.SetExportOptions, System.Diagnostics.TraceLevel.Verbose);
            ExportOptions.Add("OnlyShowActiveComponentsForIn-PlaceEditing", true);
            ExportOptions.Add("OnlyShowActiveComponentsForInPlaceEditing", true);
        }

        internal Inventor.NameValueMap ExportOptions
        {
            get;
            set;
        }
        /// <summary>
        /// This and SpecificConfiguration are set only by the constructor, which rejects null for
        /// either.
        /// </summary>
        internal PublishingRequest PublishingRequest
        {
            get;
            private set;
        }
        internal InventorRasterSpecificConfiguration SpecificConfiguration
        {
            get;
            private set;
        }
    }
}
