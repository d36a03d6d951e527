/*
 * Builds the text of a DSD publish description and can write it to disk. CreateDsdContent writes
 * version sections, then one sheet section per layout with "Model" moved first, then a target
 * section holding the output type and paths. It ends with PDF options taken from the public
 * properties and fixed block and sheet-set settings. CreateDsdFile validates its arguments, builds
 * the content, creates the folder and writes the file as UTF-16. The builder is rebuilt in the dsd
 * field on each call, so the properties set before a call are the only state that carries between
 * calls.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;

namespace EVBERA.AutoCadPublisher.Pdf.TrueViewCoreConsole
{
    public class DsdFileBuilder
    {
        /// <summary>
        /// The numeric value is written as Type= in the [Target] section.
        /// </summary>
        public enum TargetTypeEnum
        {
            PdfSingleSheet = 5,
            PdfMultiSheet = 6
        }

        private const string Model = "Model";
        private StringBuilder dsd;

        /// <summary>
        /// Defaults to a single sheet; PdfAutoCadPublisher2 switches it to PdfMultiSheet.
        /// </summary>
        public TargetTypeEnum TargetType { get; set; } = TargetTypeEnum.PdfSingleSheet;
        private string Dwf6Version { get; set; } = "1";
        private string Dwf6MinorVersion { get; set; } = "1";

        public bool PdfIncludeHyperlinks { get; set; } = true;
        public bool PdfCreateBookmarks { get; set; } = true;
        public bool PdfCaptureFontsInDrawing { get; set; } = true;
        public bool PdfConvertTextToGeometry { get; set; } = false;
        public int PdfVectorResolution { get; set; } = 1200;
        public int PdfRasterResolution { get; set; } = 400;

        public bool PdfPlotStampOn { get; set; } = false;
        public bool PdfLineMerge { get; set; } = false;

        /// <summary>
        /// Sections are appended in a fixed order. The output file name and path are used both to
        /// name the sheets and to set the target.
        /// </summary>
        public string CreateDsdContent(string dwgFile, string[] layouts, string outputPath, string outputFileName)
        {
            //будем собирать содержимое по секциям
            dsd = new StringBuilder();

            //при указании обычного адреса без двойных обратных слэшей скрипт работает неправильно
            string safeDwgFile = AcCoreConsoleTools.PathHelper.GetSafePath(dwgFile);

            //пишем версию DWF
            dsd.AppendLine("[DWF6Version]");
            dsd.AppendLine("Ver=" + Dwf6Version);

            //пишем версию DWF
            dsd.AppendLine("[DWF6MinorVersion]");
            dsd.AppendLine("MinorVer=" + Dwf6MinorVersion);

            string outputFileNameWithoutExtension = Path.GetFileNameWithoutExtension(outputFileName);
            // Each sheet is named after the output file without its extension plus the layout, so
            // out.pdf with layout A1 gives out-A1.
            foreach (var layout in OrderLayouts(layouts))
            {
                //пишем описание вкладки
                //[DWF6Sheet:имя_вкладки_для_печати]
                string sheetName = outputFileNameWithoutExtension + "-" + layout;

                dsd.AppendLine("[DWF6Sheet:" + sheetName + "]");
                // DWG= gets the path from GetSafePath, while OriginalSheetPath below keeps the
                // path as passed.
                dsd.AppendLine("DWG=" + safeDwgFile);
                dsd.AppendLine("Layout=" + layout);
                dsd.AppendLine("Setup=");
                dsd.AppendLine("OriginalSheetPath=" + dwgFile);
                dsd.AppendLine("Has Plot Port=0");
                dsd.AppendLine("Has3DDWF=0");
            }

            dsd.AppendLine("[Target]");
            // For PdfMultiSheet this writes Type=6.
            dsd.AppendLine($"Type={(int)TargetType}");
            // DWF= holds the full output file path and OUT= holds its folder.
            dsd.AppendLine("DWF=" + Path.Combine(outputPath, outputFileName));
            dsd.AppendLine("OUT=" + outputPath);
            dsd.AppendLine("PWD=");//пароль, если нужен

            dsd.AppendLine("[PdfOptions]");
            //гиперссылки на PDF
            dsd.AppendLine($"IncludeHyperlinks={PdfIncludeHyperlinks}");
            //создать закладки на слои в PDF файле
            dsd.AppendLine($"CreateBookmarks={PdfCreateBookmarks}");
            // Принудительное включение шрифтов
            dsd.AppendLine($"CaptureFontsInDrawing={PdfCaptureFontsInDrawing}");
            // Конвертирование TTF шрифтов в кривые
            dsd.AppendLine($"ConvertTextToGeometry={PdfConvertTextToGeometry}");
            // Разрешение векторной графики в PDF файле
            dsd.AppendLine($"VectorResolution={PdfVectorResolution}");
            // Разрешение растровых изображений в PDF файле
            dsd.AppendLine($"RasterResolution={PdfRasterResolution}");


            // все чтобы не добавлялась инфа о блоках (ключам можно задать любые значения)
            dsd.AppendLine("[AutoCAD Block Data]");
            dsd.AppendLine("IncludeBlockInfo=0");
            dsd.AppendLine("BlockTmplFilePath=");
            dsd.AppendLine("[SheetSet Properties]");
            dsd.AppendLine("IsSheetSet=FALSE");
            dsd.AppendLine("IsHomogeneous=FALSE");
            dsd.AppendLine("SheetSet Name="); //тут можно задать другое название НВ
            dsd.AppendLine("NoOfCopies=1");
            dsd.AppendLine($"PlotStampOn={PdfPlotStampOn}");
            dsd.AppendLine("ViewFile=FALSE");
            dsd.AppendLine("JobID=0");
            dsd.AppendLine("SelectionSetName=");
            dsd.AppendLine("AcadProfile=<<Unnamed Profile>>");
            dsd.AppendLine("CategoryName=");
            dsd.AppendLine("LogFilePath=");
            dsd.AppendLine("IncludeLayer=TRUE");
            dsd.AppendLine($"LineMerge={PdfLineMerge}"); // условия для объединения линий 0 - при совпадении осей
            dsd.AppendLine("CurrentPrecision=");
            dsd.AppendLine("PromptForDwfName=FALSE");
            dsd.AppendLine("PwdProtectPublishedDWF=FALSE");
            dsd.AppendLine("PromptForPwd=FALSE");
            dsd.AppendLine("RepublishingMarkups=FALSE");
            dsd.AppendLine("PublishSheetSetMetadata=FALSE");
            dsd.AppendLine("PublishSheetMetadata=FALSE");
            dsd.AppendLine("3DDWFOptions=0 1");

            return dsd.ToString();
        }

        /// <summary>
        /// Null or empty strings throw ArgumentNullException. An empty layouts array, or invalid
        /// characters in dsdFileName, outputPath or outputFileName, throw ArgumentException.
        /// dwgFile is checked only for being empty.
        /// </summary>
        public void CreateDsdFile(string dsdFileName, string dwgFile, string[] layouts, string outputPath,
            string outputFileName)
        {
            if (string.IsNullOrEmpty(dsdFileName)) throw new ArgumentNullException(nameof(dsdFileName));
            if (string.IsNullOrEmpty(dwgFile)) throw new ArgumentNullException(nameof(dwgFile));
            if (layouts == null) throw new ArgumentNullException(nameof(layouts));
            if (string.IsNullOrEmpty(outputPath)) throw new ArgumentNullException(nameof(outputPath));
            if (string.IsNullOrEmpty(outputFileName)) throw new ArgumentNullException(nameof(outputFileName));
            if (layouts.Length == 0) throw new ArgumentException("Can't be empty array", nameof(layouts));
            if (dsdFileName.IndexOfAny(Path.GetInvalidPathChars()) >= 0) throw new ArgumentException("Path contains invalid chars", nameof(dsdFileName));
            if (outputPath.IndexOfAny(Path.GetInvalidPathChars()) >= 0) throw new ArgumentException("Path contains invalid chars", nameof(outputPath));
            if (outputFileName.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0) throw new ArgumentException("File name contains invalid chars", nameof(outputFileName));

            var dsdFileContent = CreateDsdContent(dwgFile, layouts, outputPath, outputFileName);
            // The folder of the DSD file is created before writing; CreateDirectory does nothing
            // if it already exists.
            Directory.CreateDirectory(Path.GetDirectoryName(dsdFileName));
            // Encoding.Unicode writes UTF-16 little-endian, and File.WriteAllText adds a byte
            // order mark.
            File.WriteAllText(dsdFileName, dsdFileContent, Encoding.Unicode);
        }

        private string[] OrderLayouts(string[] layouts)
        {
            // If "Model" is present it is moved to the front and the other layouts keep their
            // order, so A,Model,B becomes Model,A,B; repeated "Model" entries collapse into one.
            // Without "Model" the same array is returned.
            return layouts.Contains(Model) == false ? layouts : new[] { Model }.Concat(layouts.Where(x => x != Model)).ToArray();
        }
    }
}
