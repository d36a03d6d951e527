/*
 * Converts an Excel workbook into one or more PDF files by driving Excel through the late-bound
 * COM helpers inherited from BasePublisher. Publishing runs in a fixed order. GetApplication
 * starts Excel and records which Excel processes already existed, and OpenDocument loads the
 * source into WorkBook. One export method then writes every target, and finally the workbook is
 * closed and Excel is quit. Each step wraps a failure in a new Exception whose text comes from a
 * resource format, so the caller sees nested messages. If closing or quitting fails, Excel
 * processes absent from the earlier snapshot are killed instead.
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
    internal class ExcelPublisher : BasePublisher
    {
        public ExcelPublisher(bool visibleApplication = false) : base(visibleApplication) { }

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

                // OnlyActiveSheets exports just the active sheet object for each target. Otherwise
                // the whole workbook is exported, with the one-column print-area change made in
                // ExportToPdf.
                if (pdfOption.OnlyActiveSheets)
                {
                    ExportActiveSheetsToPdf(pdfOption.TargetFullFileNames);
                }
                else
                {
                    ExportToPdf(pdfOption.TargetFullFileNames);
                }
            }
            catch (Exception ex)
            {
                // The inner message fills the third format slot after type and method name, so
                // nested failures read as a chain of "Type.Method - text" prefixes.
                throw new Exception(string.Format(Resources.PdfPublishingErrorFromExcelSheet, GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }

            finally
            {
                //Освобождаем объекты
                try
                {
                    // This runs even when an earlier step threw. CloseWorkbook returns at once if
                    // no workbook was opened, and Quit does the same when Excel was never created.
                    // If CloseWorkbook throws, Quit is skipped and the process kill takes over.
                    CloseWorkbook();
                    Quit();
                }
                catch (Exception ex)
                {
                    // This ends the processes named "Excel" that were started after the ids
                    // were taken in GetApplication, and spares those that ran before.
                    KillProcesses("Excel");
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
                var excelType = GetTypeFromProgID(ExcelApplicationProgId);
                // The snapshot is taken after the type lookup and before CreateInstance, so the
                // Excel process that activation starts is not in it and KillProcesses can end it.
                // Example: with ids 100 and 200 running beforehand and 300 started here, only 300
                // is targeted.
                ProcessIdsBefore = Process.GetProcessesByName("Excel").Select(p => p.Id).ToArray();
                OfficeApplication = Activator.CreateInstance(excelType);

                // Visible is set from the constructor flag, so the default of false keeps the
                // Excel window hidden.
                SetProperty(OfficeApplication, "visible", VisibleApplication);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.ErrorGettingExcelApplication, GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }

        }

        void OpenDocument(string sourceFullFileName)
        {
            try
            {
                // The Workbooks collection is fetched by name through reflection, and a null
                // result becomes an explicit error instead of failing later inside InvokeMethod.
                WorkBooks = GetProperty(OfficeApplication, "Workbooks");
                
                if (WorkBooks == null)
                {
                    throw new Exception(Resources.InstanceOfObjectWorkbooksIsNULL);
                }

                // Open gets only the path, so Excel's defaults apply to every other option. The
                // returned workbook is what the exports and CloseWorkbook act on.
                WorkBook = InvokeMethod(WorkBooks, "Open", new object[] { sourceFullFileName });
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.ErrorOpeningSourceExcelSheet, GetType().Name, MethodBase.GetCurrentMethod().Name, sourceFullFileName, ex.Message));
            }
        }

        /// <summary>
        /// WorkBooks and WorkBook stay null until OpenDocument succeeds, and CloseWorkbook relies
        /// on that null for WorkBook to skip closing.
        /// </summary>
        object WorkBooks { get; set; }

        object WorkBook { get; set; }

        void ExportToPdf(List<string> targetFullFileNames)
        {
            try
            {
                // Targets are handled in list order, and the first failure ends the loop, leaving
                // earlier PDFs written and later ones not. An empty list exports nothing but still
                // opens and closes Excel.
                targetFullFileNames.ForEach(tffn =>
                {
                    try
                    {
                        if (string.IsNullOrWhiteSpace(tffn))
                        {
                            throw new ArgumentNullException(Resources.PathCanNotBeEmptyForExcelPublishing);
                        }
                        // Missing folders are created first. A target must contain a directory
                        // part, because an empty directory name makes CreateDirectory throw, and
                        // that error is wrapped below.
                        if (!Directory.Exists(Path.GetDirectoryName(tffn)))
                        {
                            Directory.CreateDirectory(Path.GetDirectoryName(tffn));
                        }

                        var activeSheet = GetProperty(WorkBook, "ActiveSheet");
                        var usedRange = GetProperty(activeSheet, "UsedRange");
                        var columns = GetProperty(usedRange, "Columns");

                        // Count arrives as a COM value, so it is converted to int before the
                        // comparison. With two or more used columns, the workbook is exported
                        // unchanged.
                        if ((int)Convert.ChangeType(GetProperty(columns, "Count"), typeof(int)) != 1)
                        {
                            InvokeMethod(WorkBook, "ExportAsFixedFormat", new object[] { 0, tffn });
                        }
                        else
                        {
                            //Скрываем лишние столбцы по области печати
                            var pageSetup = GetProperty(activeSheet, "PageSetup");
                            var printArea = GetProperty(pageSetup, "PrintArea");

                            // When the active sheet's used range has exactly one column, its print
                            // area is set to A1:B2 before the workbook export.
                            SetProperty(pageSetup, "PrintArea", "A1:B2"); 

                            InvokeMethod(WorkBook, "ExportAsFixedFormat", new object[] { 0, tffn });
                        }
                    }
                    catch (Exception ex)
                    {
                        // nameof keeps the message naming ExportToPdf together with the failing
                        // target path, and the outer catch wraps this text once more.
                        throw new Exception(string.Format(Resources.ErrorExportingPdfBySource, GetType().Name, nameof(ExportToPdf), tffn, ex.Message));
                    }
                });
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.ErrorExportingDocumentToPdf, GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        /// <summary>
        /// This is the same per-target loop as ExportToPdf, but each PDF comes from the active
        /// sheet object instead of the workbook, and no print area is changed.
        /// </summary>
        public void ExportActiveSheetsToPdf(List<string> targetFullFileNames)
        {
            try
            {
                targetFullFileNames.ForEach(tffn =>
                {
                    try
                    {
                        if (string.IsNullOrWhiteSpace(tffn))
                        {
                            throw new ArgumentNullException(Resources.PathCanNotBeEmptyForExcelPublishing);
                        }
                        if (!Directory.Exists(Path.GetDirectoryName(tffn)))
                        {
                            Directory.CreateDirectory(Path.GetDirectoryName(tffn));
                        }

                        var activeSheet = GetProperty(WorkBook, "ActiveSheet");
                        InvokeMethod(activeSheet, "ExportAsFixedFormat", new object[] { 0, tffn });
                    }
                    catch (Exception ex)
                    {
                        // This format takes only the target and the inner message, without the
                        // type-and-method prefix used by the other messages.
                        throw new Exception(string.Format(Resources.ErrorExportingActiveSheetOfDocumentToPdfBySource, tffn, ex.Message));
                    }
                });
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.ErrorExportingActiveSheetOfDocumentToPdf, GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        public void CloseWorkbook()
        {
            if (WorkBook == null) { return; }

            try
            {
                // false is passed as Close's first argument, so the workbook is closed without
                // saving changes.
                InvokeMethod(WorkBook, "Close", new object[] { false });
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.ErrorClosingExcelWorkBook, GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        void Quit()
        {
            try
            {
                if (OfficeApplication == null) { return; }

                // Quit is called without arguments.
                InvokeMethod(OfficeApplication, "Quit", new object[] { });
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.ErrorClosingExcelApplication, GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }
        #endregion
    }
}
