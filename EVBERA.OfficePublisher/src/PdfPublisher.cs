/*
 * Public entry point that chooses a Word or Excel publisher from the source file's extension and
 * runs it. Each Publishing call creates a fresh publisher and stores it in OfficePublisher. That
 * publisher opens the source, exports it and closes the Office application, and afterwards its
 * ResultMessage is copied here. Any failure is rethrown as a plain Exception carrying only the
 * message text.
 */
using EVBERA.OfficePublisher.Properties;
using System;
using System.IO;
using System.Reflection;

namespace EVBERA.OfficePublisher
{
    public class PdfPublisher
    {
        public PdfPublisher(bool visibleApplication = false)
        {
            VisibleApplication = visibleApplication;
        }

        public void Publishing(PdfOptions pdfOption)
        {
            try
            {
                // An unsupported extension throws inside GetOfficePublisher, so it reaches the
                // catch below.
                this.OfficePublisher = GetOfficePublisher(pdfOption);

                if (this.OfficePublisher == null)
                {
                    throw new Exception(string.Format(Resources.UnableToGetMsOfficePublisherForFile, pdfOption.SourceFullFileName));
                }

                this.OfficePublisher.Publishing(pdfOption);

                ResultMessage = this.OfficePublisher.ResultMessage;
            }
            catch (Exception ex)
            {
                // Only the message survives here: the original exception type, its stack trace and
                // any inner exception are not attached.
                throw new Exception(ex.Message);
            }
        }
        
        
        #region additional
        Interfaces.IOfficePublisher OfficePublisher { get; set; }

        bool VisibleApplication { get; set; }
        #endregion
        
        Interfaces.IOfficePublisher GetOfficePublisher(PdfOptions pdfOption)
        {
            Interfaces.IOfficePublisher result = null;

            try
            {
                #region FileExtension
                // The path is lowercased before its extension is taken, so "Report.DOCX" yields
                // ".docx" and a Word publisher. A path without an extension gives an empty string
                // and falls to default.
                var fileExt = Path.GetExtension(pdfOption.SourceFullFileName.ToLower());
                
                switch (fileExt)
                {
                    //Word
                    case ".doc":
                    case ".docx":
                    case ".docm":
                        // Both publishers receive the visibility flag given to this class's
                        // constructor.
                        result = new WordPublisher(VisibleApplication);
                        break;

                    //Excel
                    case ".xlsx":
                    case ".xls":
                    case ".xlsm":
                        result = new ExcelPublisher(VisibleApplication);
                        break;

                    default:
                        {
                            throw new NotImplementedException(string.Format(Resources.IsNotImplementedOfficePublisherForFileExtension, fileExt));
                        }
                }

                #endregion

                return result;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.ErrorWhileGettingMsOfficePublisher, GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        public string ResultMessage { get; set; }

    }
}
