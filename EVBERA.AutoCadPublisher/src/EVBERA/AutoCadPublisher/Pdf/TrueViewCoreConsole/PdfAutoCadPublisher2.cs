/*
 * Publishes a drawing to a single PDF through the console tool in the install folder. Publishing
 * checks that the drawing, the console executable and a target name exist. It reads the drawing's
 * layouts, selects them according to the configured publish range, and writes a DSD file beside
 * the drawing. It then runs the publish. Each step is logged through the core's logger, tagged
 * with the calling method's name. If nothing is selected, it returns without publishing.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Diagnostics;

using EVBERA.AutoCadPublisher.Interfaces;
using EVBERA.VaultPublisherConfiguration;
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.Services;
using Enums = EVBERA.VaultPublisherConfiguration.Enums;


namespace EVBERA.AutoCadPublisher.Pdf.TrueViewCoreConsole
{
    public class PdfAutoCadPublisher2 : IAutoCadPublisher
    {
        /// <summary>
        /// May be null; LogInternal then logs nothing.
        /// </summary>
        private readonly Logger logger;

        public PdfAutoCadPublisher2(AutoCadPublisherCore autoCadPublisherCore,
            PublishingRequest publishingRequest,
            AutoCadPdfSpecificConfiguration autoCadPdfSpecificConfiguration)
        {
            PublishingRequest = publishingRequest;
            SpecificConfiguration = autoCadPdfSpecificConfiguration;
            this.logger = autoCadPublisherCore.VPCoreLogger;
            this.LogDebug("Successful");
        }

        public AutoCadPdfSpecificConfiguration SpecificConfiguration { get; set; }

        public PublishingRequest PublishingRequest { get; set; }


        public void Publishing()
        {
            this.LogDebug("Start");

            //проверка входных параметров
            var dwgFile = PublishingRequest.SourceFullFileName;
            // The executable must sit directly in the configured install folder.
            var acCoreConsoleExe = Path.Combine(SpecificConfiguration.AutoCadInstallPath, "accoreconsole.exe");
            // Only the first temporary output name is used; any others are ignored.
            var tempOutputFullFileName = PublishingRequest.TempPublishingFullFileNames.FirstOrDefault();
            if (File.Exists(dwgFile) == false)
            {
                string error = "Input DWG file not found.";
                this.LogError($"{error} '{dwgFile}'");
                throw new FileNotFoundException(error, dwgFile);
            }
            if (File.Exists(acCoreConsoleExe) == false)
            {
                string error = "AcCoreConsole not found.";
                this.LogError($"{error} '{acCoreConsoleExe}'");
                throw new FileNotFoundException(error, acCoreConsoleExe);
            }
            if (string.IsNullOrEmpty(tempOutputFullFileName))
            {
                string error = "tempOutputFullFileName not found.";
                this.LogError($"{error} '{tempOutputFullFileName}'");
                // A missing target name is reported as FileNotFoundException, with a null or empty
                // file name.
                throw new FileNotFoundException(error, tempOutputFullFileName);
            }
            this.LogDebug("Successfully checked inputs.");


            var acCoreConsoleTools = new AcCoreConsoleTools(acCoreConsoleExe) { Logger = this.logger };

            var layoutsToPublish = GetLayoutsToPublish(acCoreConsoleTools, dwgFile);
            //нет макетов для  публикации выходим с пропуском публикации
            if (layoutsToPublish.Length == 0) { return; }

            string dsdFile = CreateDsdFile(dwgFile, layoutsToPublish, tempOutputFullFileName);
            this.LogDebug("Start publishing...");
            acCoreConsoleTools.PublishPdf(dwgFile, dsdFile);

            this.LogDebug("Successful");
        }

        /// <summary>
        /// Splits the target into folder and file name, creates the folder, and writes a
        /// multi-sheet DSD next to the drawing. For example, C:\w\a.dwg gives C:\w\a.dsd, which is
        /// overwritten on each run.
        /// </summary>
        private string CreateDsdFile(string dwgFile, string[] layoutsToPublish, string tempOutputFullFileName)
        {
            this.LogDebug($"Creating DSD file for: {dwgFile} [{string.Join("; ", layoutsToPublish)}] to {tempOutputFullFileName}");

            var outFileName = Path.GetFileName(tempOutputFullFileName);
            var outFolder = Path.GetDirectoryName(tempOutputFullFileName);
            Directory.CreateDirectory(outFolder);

            var dsdFileBuilder = new DsdFileBuilder();
            dsdFileBuilder.TargetType = DsdFileBuilder.TargetTypeEnum.PdfMultiSheet;

            string dsdFile = Path.ChangeExtension(dwgFile, ".dsd");

            dsdFileBuilder.CreateDsdFile(dsdFile, dwgFile, layoutsToPublish, outFolder, outFileName);
            this.LogDebug($"Successfully created to: {dsdFile}");

            return dsdFile;
        }

        /// <summary>
        /// Selects layouts by PublishRange. For a custom selection, the first page is checked
        /// against the full list from the drawing, with "Model" included.
        /// </summary>
        private string[] GetLayoutsToPublish(AcCoreConsoleTools acCoreConsoleTools, string dwgFile)
        {
            this.LogDebug("Start");

            // The layout list comes from the drawing itself and can include "Model".
            string[] layouts = acCoreConsoleTools.GetLayouts(dwgFile);
            int skip = SpecificConfiguration.PublishFromPage;
            int take = SpecificConfiguration.PublishToPage;
            // A custom selection that starts outside the list returns nothing.
            if (SpecificConfiguration.PublishRange == Enums.AutoCadPublishRanges.CustomLayoutSelection && (skip < 0 || skip >= layouts.Length))
            {
                return Array.Empty<string>();
            }
            // The last page is capped at the full list length, "Model" included; for example, five
            // layouts with PublishToPage 9 give 5.
            if (take > layouts.Length)
            {
                take = layouts.Length;
            }

            string[] selectedLayouts = Array.Empty<string>();
            switch (SpecificConfiguration.PublishRange)
            {
                case Enums.AutoCadPublishRanges.All:
                    selectedLayouts = layouts;
                    break;
                case Enums.AutoCadPublishRanges.Model:
                    // "Model" is returned without checking the drawing's layout list.
                    selectedLayouts = new[] { "Model" };
                    break;
                case Enums.AutoCadPublishRanges.Layouts:
                    // Every layout except "Model".
                    selectedLayouts = layouts.Where(x => x != "Model").ToArray();
                    break;
                case Enums.AutoCadPublishRanges.CustomLayoutSelection:
                    // Pages are counted from 1 without "Model", both bounds included. For example,
                    // Model,A,B,C,D with pages 1 to 3 gives A,B,C. A last page before the first
                    // gives an empty result.
                    selectedLayouts = layouts.Where(x => x != "Model").ToArray().Skip(skip - 1).Take(take - skip + 1).ToArray();
                    break;
                case Enums.AutoCadPublishRanges.NA:
                    // NA leaves the selection empty, so a warning is logged and Publishing returns
                    // without output.
                    break;
            }

            if (selectedLayouts.Length == 0) {
                this.LogWarn($"Nothing to publish.");
            } else {
                this.LogDebug($"Layouts to publish: [{string.Join("; ", selectedLayouts)}]");
            }

            return selectedLayouts;
        }

        /// <summary>
        /// This class keeps no application instance open, so there is nothing to close.
        /// </summary>
        public void CloseAutoCadApplication()
        {
        }

        /// <summary>
        /// CallerMemberName fills callerName with the calling method's name, so entries read
        /// "&lt;type full name&gt; &lt;method&gt; &lt;message&gt;". The three helpers differ only
        /// in TraceLevel.
        /// </summary>
        private void LogDebug(string message, [CallerMemberName]string callerName = null)
        {
            LogInternal(message, callerName, TraceLevel.Verbose);
        }
        private void LogWarn(string message, [CallerMemberName]string callerName = null)
        {
            LogInternal(message, callerName, TraceLevel.Warning);
        }
        private void LogError(string message, [CallerMemberName]string callerName = null)
        {
            LogInternal(message, callerName, TraceLevel.Error);
        }
        private void LogInternal(string message, string callerName, TraceLevel traceLevel)
        {
            // With no logger, the message is dropped.
            this.logger?.Log($"{this.GetType().FullName} {callerName} {message}", traceLevel);
        }

    }
}
