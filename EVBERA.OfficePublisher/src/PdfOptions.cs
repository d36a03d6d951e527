/*
 * Holds the source path, the list of PDF target paths and the flag that makes the Excel publisher
 * export only the active sheet. The values are stored exactly as given, without checks.
 */
using System.Collections.Generic;

namespace EVBERA.OfficePublisher
{
    public class PdfOptions
    {
        public PdfOptions(string sourceFullFileName, List<string> targetFullFileNames, bool onlyActiveSheets = false)
        {
            SourceFullFileName = sourceFullFileName;
            TargetFullFileNames = targetFullFileNames;
            OnlyActiveSheets = onlyActiveSheets;
        }

        public string SourceFullFileName { get; set; }

        public List<string> TargetFullFileNames { get; set; }

        public bool OnlyActiveSheets { get; set; }
    }
}
