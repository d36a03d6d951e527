/*
 * Converts a Word document into PDF files by driving Word through the late-bound COM helpers from
 * BasePublisher. Publishing records the existing WinWord process ids, starts Word and opens the
 * source. It then exports the application's active document to each target path, and it quits Word
 * afterwards whether or not those steps succeeded. Each step wraps a failure in a
 * resource-formatted message. If quitting throws, WinWord processes missing from the earlier
 * snapshot are killed.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using EVBERA.OfficePublisher.Properties;

namespace EVBERA.OfficePublisher
{
    internal class WordPublisher : BasePublisher
    {
        public WordPublisher(bool visibleApplication = false) : base(visibleApplication) { }

        #region IOfficePublisher
        /// <summary>
        /// Метод публикации в пдф
        /// </summary>
        /// <param name="pdfOption"></param>
        public override void Publishing(PdfOptions pdfOption)
        {
            try
            {
                GetApplication();

                OpenDocument(pdfOption.SourceFullFileName);

                // OnlyActiveSheets is not read on this path, so every target receives the whole
                // document.
                ExportToPdf(pdfOption.TargetFullFileNames);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.PdfPublishingErrorFromWordsDocument, GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
            finally
            {
                //Освобождаем объекты
                try
                {
                    // Only Quit runs here; the opened document is not closed separately before it.
                    Quit();
                }
                catch (Exception ex)
                {
                    // This ends the processes named "WinWord" that were started after the ids
                    // were taken in GetApplication.
                    KillProcesses("WinWord");
                }
            }
        }
        #endregion

        #region additional
        void GetApplication()
        {
            try
            {
                //Создаем приложение
                var wordType = GetTypeFromProgID(WordApplicationProgId);
                // The snapshot is taken before CreateInstance, so the Word process started by
                // activation is left out of it and stays a candidate for KillProcesses.
                ProcessIdsBefore = Process.GetProcessesByName("WinWord").Select(p => p.Id).ToArray();
                OfficeApplication = Activator.CreateInstance(wordType);

                SetProperty(OfficeApplication, "visible", VisibleApplication);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.ErrorGettingWordApplication, GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }

        }

        void OpenDocument(string sourceFullFileName)
        {
            try
            {
                Documents = GetProperty(OfficeApplication, "Documents");

                if (Documents == null)
                {
                    throw new Exception(Resources.InstanceOfObjectDocumentsIsNULL);
                }

                // The same property is reused here: after this line Documents holds the value Open
                // returned, not the collection.
                Documents = InvokeMethod(Documents, "Open", new object[] { sourceFullFileName });
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.ErrorOpeningSourceWordDocument, GetType().Name, MethodBase.GetCurrentMethod().Name, sourceFullFileName, ex.Message));
            }
        }

        object Documents { get; set; }

        void ExportToPdf(List<string> targetFullFileNames)
        {
            #region ExportToPdf
            object activeDocument;
            try
            {
                // ActiveDocument is read once, before the loop, so every target is written from
                // that same document object.
                activeDocument = GetProperty(OfficeApplication, "ActiveDocument");

                // Targets are processed in order, and a blank target or any export failure stops
                // the loop with the earlier PDFs already written.
                targetFullFileNames.ForEach(tffn =>
                {
                    try
                    {
                        if (string.IsNullOrWhiteSpace(tffn))
                        {
                            throw new ArgumentNullException(Resources.PathCanNotBeEmptyForWordPublishing);
                        }
                        if (!Directory.Exists(Path.GetDirectoryName(tffn)))
                        {
                            Directory.CreateDirectory(Path.GetDirectoryName(tffn));
                        }

                        // Word's argument order puts the output path first and the format second,
                        // the reverse of the Excel calls.
                        InvokeMethod(activeDocument, "ExportAsFixedFormat", new object[] { tffn, 17 }); //17 - pdf format
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(string.Format(Resources.ErrorExportingPdfBySource, GetType().Name, nameof(ExportToPdf), tffn, ex.Message));
                    }
                });
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.ErrorExportingDocumentToPdf, GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
            #endregion
        }

        void Quit()
        {
            try
            {
                if (OfficeApplication == null) { return; }

                // Quit receives three arguments, each of them null.
                InvokeMethod(OfficeApplication, "Quit", new object[] { null, null, null });
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.ErrorClosingWordApplication, GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        #endregion
    }
}
