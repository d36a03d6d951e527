/*
 * Publishes a drawing to PDF without a visible AutoCAD by writing a command script and a batch
 * file into the source drawing's folder and running them through the AutoCAD core console. For
 * each temporary target name in the request, Publishing rebuilds both file paths, writes the
 * script through SavePublishingScript, checks that the configured install folder exists, writes
 * and runs the batch file, and then hands the result to SendPdfToTrgetDirectories. The script's
 * publish command comes from GetPublishingCommand, and SavePublishingScript adds page bounds based
 * on the same PublishRange, so the two must change together.
 */
using EVBERA.AutoCadPublisher.Properties;
using EVBERA.VaultPublisherConfiguration;
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.Enums;
using System;
using System.IO;
using System.Reflection;
using System.Text;

namespace EVBERA.AutoCadPublisher.Pdf
{
    class PdfAcCoreConsolePublisher : CommonAutoCadPublisher
    {
        /// <summary>
        /// Only stores the request and the PDF settings; nothing is validated until Publishing
        /// runs.
        /// </summary>
        public PdfAcCoreConsolePublisher(AutoCadPublisherCore autoCadPublisherCore, PublishingRequest publishingRequest, AutoCadPdfSpecificConfiguration autoCadPdfSpecificConfiguration)
            : base(autoCadPublisherCore)
        {
            PublishingRequest = publishingRequest;
            SpecificConfiguration = autoCadPdfSpecificConfiguration;
        }

        internal PublishingRequest PublishingRequest { get; set; }
        internal AutoCadPdfSpecificConfiguration SpecificConfiguration { get; set; }

        public override void Publishing()
        {
            try
            {
                // The script and batch names are fixed, so each pass of this loop overwrites the
                // same two files in the source folder. The script text does not depend on the
                // target, and only the final hand-off receives the current temporary name.
                PublishingRequest.TempPublishingFullFileNames.ForEach(tempFullFileName =>
                {
                    PublishingScriptFileName = Path.Combine(Path.GetDirectoryName(PublishingRequest.SourceFullFileName),
                        Path.ChangeExtension("TempScript", ".scr"));

                    BatchScriptFileName = Path.Combine(Path.GetDirectoryName(PublishingRequest.SourceFullFileName),
                        Path.ChangeExtension("TempBatchScript", ".cmd"));

                    SavePublishingScript();

                    // The check runs after the script is written, so a missing install folder
                    // still leaves the script file behind. The first pass then throws, and no
                    // target is published.
                    if (Directory.Exists(SpecificConfiguration.AutoCadInstallPath))
                    {
                        SaveBatchScript(PublishingRequest.SourceFullFileName, SpecificConfiguration.AutoCadInstallPath);
                        PublishAcadFileByAutoCadCoreConsole(PublishingRequest.SourceFullFileName);

                        SendPdfToTrgetDirectories(PublishingRequest.SourceFullFileName, tempFullFileName);
                    }
                    else
                    {
                        throw new Exception(String.Format(Resources.AutoCADIsNotInstalled, SpecificConfiguration.AutoCadInstallPath));
                    }
                });
            }
            catch (Exception ex)
            {
                //На всякий случай переведем exception в строку
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Writes the script in UTF-16 (Encoding.Unicode) with one response per line, so the lines
        /// answer the console's prompts in order. The order is FILEDIA 0, SECURELOAD 0, NETLOAD
        /// with the quoted extension assembly path, the publish command, optional page bounds and
        /// QUIT, with ";Command:" lines written between the steps. An I/O error is rethrown with
        /// the type name, method name and original message formatted into the resource text.
        /// </summary>
        internal void SavePublishingScript()
        {
            bool needPrintWarranty = false;

            try
            {
                // Deleting first and then opening with append set to false both discard any script
                // left by an earlier run.
                if (File.Exists(PublishingScriptFileName))
                    File.Delete(PublishingScriptFileName);

                var publishingScriptFile = new StreamWriter(PublishingScriptFileName, false, Encoding.Unicode);
                //массив комманд, передаваемых в открытый AutoCAD, для его автоматического закрытия
                publishingScriptFile.WriteLine(";Command:");
                // отключаем диалогове окно выбора файлов
                publishingScriptFile.WriteLine("FILEDIA");
                publishingScriptFile.WriteLine("0");
                publishingScriptFile.WriteLine(";Command:");
                // дозволяем скриптам безопасно выполнятся (иначе подгрузится полная версия dll, а нам нужно наше урезанное)
                publishingScriptFile.WriteLine("SECURELOAD");
                publishingScriptFile.WriteLine("0");
                publishingScriptFile.WriteLine(";Command:");
                // подгружаем библиотеку с командами
                publishingScriptFile.WriteLine("NETLOAD");
                //указываем расположение библиотеки с командами
                publishingScriptFile.WriteLine(";Assmbly file name:");
                publishingScriptFile.WriteLine(String.Format("\"{0}\"", AutoCadCommandsExtensionDll));
                //указываем команду для выполнения. Возможно расширить и сделать настраиваемой.
                publishingScriptFile.WriteLine(";Command:");
                
                publishingScriptFile.WriteLine(GetPublishingCommand());
                // Only the custom range takes page bounds. For example, PublishFromPage 2 and
                // PublishToPage 4 write the lines "2" and "4" right after
                // PUBLISHSEPARATELAYOUTS2PDF.
                if (SpecificConfiguration.PublishRange == AutoCadPublishRanges.CustomLayoutSelection)
                {
                    publishingScriptFile.WriteLine(SpecificConfiguration.PublishFromPage.ToString());
                    publishingScriptFile.WriteLine(SpecificConfiguration.PublishToPage.ToString());
                }

                if (needPrintWarranty)
                    publishingScriptFile.WriteLine("N");

                // выход из AutoCAD
                publishingScriptFile.WriteLine(";Command:");
                publishingScriptFile.WriteLine("QUIT");
                // With needPrintWarranty left false, the "N" line above is skipped and QUIT is
                // answered with "Y".
                if (needPrintWarranty)
                    publishingScriptFile.WriteLine("N");
                else
                    publishingScriptFile.WriteLine("Y");

                //закрываем файл со скриптом
                publishingScriptFile.Close();

            }
            catch (Exception ex)
            {
                throw new Exception(String.Format(Resources.PdfAcCoreConsolePublisher_SavePublishingScript_ErrorCreatingScriptForAutoCadCoreConsole,
                    GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        /// <summary>
        /// Maps the configured range to a bare command name; SavePublishingScript writes the custom
        /// range's bounds separately. NA, or any unlisted value, leaves the empty string, which
        /// becomes a blank script line.
        /// </summary>
        private string GetPublishingCommand()
        {
            string publishingCommand = string.Empty;
            switch (SpecificConfiguration.PublishRange)
            {
                case AutoCadPublishRanges.All:
                    publishingCommand = "PUBLISH2PDF";
                    break;
                case AutoCadPublishRanges.Layouts:
                    publishingCommand = "PUBLISHLAYOUTS2PDF";
                    break;
                case AutoCadPublishRanges.Model:
                    publishingCommand = "PUBLISHMODEL2PDF";
                    break;
                case AutoCadPublishRanges.CustomLayoutSelection:
                    publishingCommand = "PUBLISHSEPARATELAYOUTS2PDF";
                    break;
                case AutoCadPublishRanges.NA:
                    break;
            }
            return publishingCommand;
        }
    }
}
