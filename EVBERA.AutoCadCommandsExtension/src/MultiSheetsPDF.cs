/*
 * Publishes a list of layouts from the working drawing as one multi-sheet PDF through AutoCAD's
 * Publisher. MultiSheetsPdfPlot stores the drawing path, target PDF, output folder, DSD path and
 * layouts in fields, and Publish must be called after it. Publish builds DSD entries from the
 * layouts and returns without publishing if there are none. Otherwise it writes a DSD text file
 * next to the PDF, passes that file to PublishDsd with a progress dialog sized by the sheet count,
 * and then deletes the file. A publish.log is written in the PDF's folder.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Publishing;
using Autodesk.AutoCAD.Runtime;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace AutoCadCommandsExtension
{
    public class MultiSheetsPdf
    {
        /// <summary>
        /// These fields are set by MultiSheetsPdfPlot and read by Publish and its helpers; sheetNum
        /// is filled in only by TryCreateDSD.
        /// </summary>
        string dwgFile;
        string pdfFile;
        string dsdFile;
        string outputDir;
        int sheetNum;
        private const string LOG = "publish.log";
        /// <summary>
        /// The sequence is stored as given and enumerated twice, once for the entry collection and
        /// again when the DSD text is written, so it must yield the same open Layout objects each
        /// time.
        /// </summary>
        IEnumerable<Layout> layouts;

        public void MultiSheetsPdfPlot(string pdfFile, IEnumerable<Layout> layouts)
        {
            Autodesk.AutoCAD.DatabaseServices.Database db = HostApplicationServices.WorkingDatabase;

            this.dwgFile = db.Filename;
            this.pdfFile = pdfFile;
            // For C:\Work\Plan.pdf the output folder is C:\Work and the DSD file is
            // C:\Work\Plan.dsd.
            this.outputDir = Path.GetDirectoryName(this.pdfFile);
            this.dsdFile = Path.ChangeExtension(this.pdfFile, "dsd");
            this.layouts = layouts;
        }
        public void Publish()
        {
            // TryCreateDSD sets sheetNum, so it has to run before the progress dialog is created
            // from that value.
            if (this.TryCreateDSD())
            {
                Publisher publisher = Application.Publisher;
                // The dialog is given the sheet count so that its progress covers every sheet in
                // the job.
                Autodesk.AutoCAD.PlottingServices.PlotProgressDialog dialog
                    = new Autodesk.AutoCAD.PlottingServices.PlotProgressDialog(false, this.sheetNum, true);

                publisher.PublishDsd(this.dsdFile, dialog);

                // The dialog is destroyed once PublishDsd returns, and then the DSD file is
                // removed, leaving only the PDF and the log.
                dialog.Destroy();

               File.Delete(this.dsdFile);
            }
        }
        private bool TryCreateDSD()
        {
            using (Autodesk.AutoCAD.PlottingServices.DsdData data = new Autodesk.AutoCAD.PlottingServices.DsdData())
            using (Autodesk.AutoCAD.PlottingServices.DsdEntryCollection entries = this.CreateDsdEntryCollection(this.layouts))
            {
                // With no layouts nothing is prepared, and Publish returns without creating a
                // dialog or any file.
                if (entries == null || entries.Count <= 0) { return false; }
                if (!Directory.Exists(this.outputDir))
                {
                    Directory.CreateDirectory(this.outputDir);
                }
                // This count becomes the sheet total passed to the progress dialog.
                this.sheetNum = entries.Count;
                data.SetDsdEntryCollection(entries);
                data.SetUnrecognizedData("PwdProtectPublishedPDF", "FALSE");
                data.SetUnrecognizedData("PromptForPwd", "FALSE");
                data.SheetType = Autodesk.AutoCAD.PlottingServices.SheetType.MultiPdf;
                data.NoOfCopies = 1;
                data.DestinationName = pdfFile;
                data.IsHomogeneous = false;
                data.LogFilePath = Path.Combine(outputDir, LOG);

                // The DSD file that PublishDsd reads is the text written by PostProcessDSD.
                this.PostProcessDSD(this.layouts);

                return true;
            }
        }
        private Autodesk.AutoCAD.PlottingServices.DsdEntryCollection CreateDsdEntryCollection(IEnumerable<Layout> layouts)
        {
            Autodesk.AutoCAD.PlottingServices.DsdEntryCollection entries = new Autodesk.AutoCAD.PlottingServices.DsdEntryCollection();
            foreach (Layout layout in layouts)
            {
                var entry = new Autodesk.AutoCAD.PlottingServices.DsdEntry();
                entry.DwgName = this.dwgFile;
                entry.Layout = layout.LayoutName;
                // The title is the drawing name without its extension, a hyphen and the layout
                // name, for example Plan-Layout1; it also names the [DWF6Sheet:...] section in the
                // DSD file.
                entry.Title = Path.GetFileNameWithoutExtension(dwgFile) + "-" + layout.LayoutName;
                // Nps holds the layout's TabOrder as text.
                entry.Nps = layout.TabOrder.ToString();
                entries.Add(entry);
            }
            return entries;
        }

        /// <summary>
        /// Writes the DSD file by hand in a sectioned key=value format: version headers, one sheet
        /// section per layout, a Target section naming the PDF, then block data and sheet set
        /// properties.
        /// </summary>
        private void PostProcessDSD(IEnumerable<Layout> layouts)
        {
            var sb = new StringBuilder();
            sb.AppendLine("[DWF6Version]");
            sb.AppendLine("Ver=1");
            sb.AppendLine("[DWF6MinorVersion]");
            sb.AppendLine("MinorVer=1");
            // A new entry collection is built from the same layouts, so the sheet sections follow
            // the order of the list passed in.
            foreach (Autodesk.AutoCAD.PlottingServices.DsdEntry item in CreateDsdEntryCollection(layouts))
            {
                sb.AppendLine($"[DWF6Sheet:{item.Title}]");
                sb.AppendLine($"DWG={item.DwgName}");
                sb.AppendLine($"Layout={item.Layout}");
                sb.AppendLine("Setup=");
                sb.AppendLine("OriginalSheetPath=");
                sb.AppendLine("Has Plot Port=0");
                sb.AppendLine("Has3DDWF=0");
            }

            sb.AppendLine("[Target]");
            sb.AppendLine("Type=6");
            // The target is the requested pdfFile.
            sb.AppendLine($"DWF={this.pdfFile}");
            sb.AppendLine("OUT=");
            sb.AppendLine("PWD=");
            sb.AppendLine("[AutoCAD Block Data]");
            sb.AppendLine("IncludeBlockInfo=0");
            sb.AppendLine("BlockTmplFilePath=");
            sb.AppendLine("[SheetSet Properties]");
            sb.AppendLine("IsSheetSet=FALSE");
            sb.AppendLine("IsHomogeneous=FALSE");
            sb.AppendLine("SheetSet Name=");
            sb.AppendLine("NoOfCopies=1");
            sb.AppendLine("PlotStampOn=FALSE");
            sb.AppendLine("ViewFile=FALSE");
            sb.AppendLine("JobID=0");
            sb.AppendLine("SelectionSetName=");
            sb.AppendLine("AcadProfile=");
            sb.AppendLine("CategoryName=");
            // This is the same log path that TryCreateDSD sets on the DsdData.
            sb.AppendLine("LogFilePath=" + Path.Combine(outputDir, LOG));
            sb.AppendLine("IncludeLayer=FALSE");
            sb.AppendLine("LineMerge=FALSE");
            sb.AppendLine("CurrentPrecision=");
            sb.AppendLine("PromptForDwfName=TRUE");
            sb.AppendLine("PwdProtectPublishedDWF=FALSE");
            sb.AppendLine("PromptForPwd=FALSE");
            sb.AppendLine("RepublishingMarkups=FALSE");
            sb.AppendLine("PublishSheetSetMetadata=FALSE");
            sb.AppendLine("PublishSheetMetadata=FALSE");
            sb.AppendLine("3DDWFOptions=0 0");
            
            // The text is written as UTF-16 and replaces any existing file at dsdFile.
            File.WriteAllText(this.dsdFile, sb.ToString(), Encoding.Unicode);
        }

        private static class PathHelper
        {
            [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
            static extern uint GetShortPathName(string lpszLongPath, StringBuilder lpszShortPath, uint cchBuffer);

            public static string GetSafePath(string path)
            {
                if (string.IsNullOrWhiteSpace(path))
                    return path;
                // Pokud cesta neobsahuje neanglické znaky, vrátíme původní
                if (path.All(c => c <= 127))
                    return path;
                // Zkusíme převést cestu na SFN (8.3)
                var sb = new StringBuilder(260);
                if (GetShortPathName(path, sb, (uint)sb.Capacity) > 0)
                    return sb.ToString();
                // Pokud nefunguje, vracíme původní
                return path;
            }


        }
    }
}
