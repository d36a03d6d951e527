/*
 * Registers AutoCAD commands that work on the active drawing's layouts. One command copies a named
 * page setup onto the current layout, one writes each layout's name, media and plot device to a
 * text file, and four collect layouts from the layout dictionary, order them by tab order and pass
 * them to MultiSheetsPdf to publish a single PDF beside the drawing. The publishing commands share
 * one pattern: save BACKGROUNDPLOT, set it to 0, call MultiSheetsPdfPlot then Publish inside a
 * transaction, and restore the variable in finally. Each command catches any exception and writes
 * its message and stack trace to the command line.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Runtime;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace AutoCadCommandsExtension
{
    public class Commands
    {
        /// <summary>
        /// Looks up the plot settings entry named "DWF Tisk" in the drawing's plot settings
        /// dictionary and copies it onto the current layout; if no such entry exists, the
        /// transaction is aborted and the layout is left unchanged.
        /// </summary>
        [CommandMethod("AssignPageSetup2Layout")]
        public static void AssignPageSetup2Layout()
        {
            Document doc = Application.DocumentManager.MdiActiveDocument;
            Database db = doc.Database;
            try{
                using (Transaction myT = db.TransactionManager.StartTransaction())
                {
                    LayoutManager lm = LayoutManager.Current;
                    // The layout manager gives the current layout only by name, so its object id
                    // is looked up from that name before the Layout is opened.
                    Layout layout = myT.GetObject(lm.GetLayoutId(lm.CurrentLayout), OpenMode.ForRead) as Layout;
                    DBDictionary plSettings = myT.GetObject(db.PlotSettingsDictionaryId, OpenMode.ForRead) as DBDictionary;
                    if (plSettings.Contains("DWF Tisk"))
                    {
                        PlotSettings tiskDwf = plSettings.GetAt("DWF Tisk").GetObject(OpenMode.ForRead) as PlotSettings;
                        // Both objects were opened for read, and CopyFrom changes the layout, so
                        // the layout must be upgraded to write first.
                        layout.UpgradeOpen();
                        layout.CopyFrom(tiskDwf);
                        myT.Commit();
                    }
                    else
                    {
                        myT.Abort();
                    }
                }
                // Regen runs after the transaction is disposed, so the display is redrawn with
                // whatever was committed.
                doc.Editor.Regen();
            }catch (System.Exception exMessage){Application.DocumentManager.MdiActiveDocument.Editor.WriteMessage("\nError: {0}\n{1}", exMessage.Message, exMessage.StackTrace);}
        }

        /// <summary>
        /// Prompts for a folder, with the temp folder as the default, and writes ExportLayout.txt
        /// there with one line per layout, Model included, in tab order; CommandFlags.Session runs
        /// the command in the application context rather than a document's.
        /// </summary>
        [CommandMethod("ExportLayouts",CommandFlags.Session)]
           public static void ExportLayouts()
        {
            Document doc = Application.DocumentManager.MdiActiveDocument;
            Database db = HostApplicationServices.WorkingDatabase;
            Editor ed = doc.Editor;
            string path = string.Empty;
            PromptStringOptions stOptions = new PromptStringOptions("\nSet path")
            {
                DefaultValue = System.IO.Path.GetTempPath()
            };
            PromptResult rStatus = ed.GetString(stOptions);
            
            // On cancel or any other non-OK status the path stays empty, so the directory check
            // and creation below run on an empty string and any exception is reported by the
            // catch.
            if (rStatus.Status == PromptStatus.OK)
            {
                path = rStatus.StringResult;
            }
            try
            {
                if(!System.IO.Directory.Exists(path))
                {
                    System.IO.Directory.CreateDirectory(path);
                }
                using (Transaction myT = db.TransactionManager.StartTransaction())
                    {
                    List<Layout> layouts = new List<Layout>();
                    foreach (DBDictionaryEntry item in (DBDictionary)db.LayoutDictionaryId.GetObject(OpenMode.ForRead))
                    {
                        Layout layout = (Layout)myT.GetObject(item.Value, OpenMode.ForRead);
                        layouts.Add(layout);
                    }
                    // Sorting by TabOrder makes the file list layouts in the order of their tabs,
                    // whatever order the dictionary yields them in.
                    layouts.Sort((l1, l2) => l1.TabOrder.CompareTo(l2.TabOrder));

                    // Opened with append set to false, so an existing ExportLayout.txt is
                    // overwritten; the text is written as UTF-16 (Encoding.Unicode).
                    StreamWriter streamWriter = new StreamWriter(System.IO.Path.Combine(path, "ExportLayout.txt"), false, System.Text.Encoding.Unicode);

                    foreach (Layout layout in layouts)
                    {
                        // Each line holds the layout name, the canonical media name and the plot
                        // configuration name, separated by tab characters.
                        streamWriter.WriteLine(string.Format("{0}\t{1}\t{2}",
                            layout.LayoutName, layout.CanonicalMediaName, layout.PlotConfigurationName));
                    }
                    streamWriter.Close();
                }
            }
            catch (System.Exception exMessage) { Application.DocumentManager.MdiActiveDocument.Editor.WriteMessage("\nError: {0}\n{1}", exMessage.Message, exMessage.StackTrace); }
        }

        /// <summary>
        /// Publishes every layout except the dictionary entry keyed "Model" into one PDF, in tab
        /// order.
        /// </summary>
        [CommandMethod("PublishLayouts2Pdf", CommandFlags.Session)]
        public static void PublishLayouts2Pdf()
        {
            Database db = HostApplicationServices.WorkingDatabase;
            // The current value is saved so that the finally block can restore it whether
            // publishing succeeds or throws.
            Int16 Backgroundplot = (Int16)Application.GetSystemVariable("BACKGROUNDPLOT");
            
            try
            {
                // A value of 0 turns background plotting off, so PublishDsd plots in the
                // foreground before Publish goes on to delete the DSD file.
                Application.SetSystemVariable("BACKGROUNDPLOT", 0);
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    
                    List<Layout> layouts = new List<Layout>();
                    foreach (DBDictionaryEntry item in (DBDictionary)db.LayoutDictionaryId.GetObject(OpenMode.ForRead))
                    {
                        if (item.Key != "Model")
                        { layouts.Add((Layout)tr.GetObject(item.Value, OpenMode.ForRead)); }
                    }

                    layouts.Sort((l1, l2) => l1.TabOrder.CompareTo(l2.TabOrder));

                    // The PDF takes the drawing's full path with only the extension changed, for
                    // example C:\Work\Plan.dwg becomes C:\Work\Plan.pdf; MultiSheetsPdf puts its
                    // DSD file and log in the same folder.
                    string pdfFile = System.IO.Path.ChangeExtension(db.Filename, "pdf");

                    MultiSheetsPdf p = new MultiSheetsPdf();
                    p.MultiSheetsPdfPlot(pdfFile, layouts);
                    p.Publish();

                    // Publishing happens while the transaction is still open, so the Layout
                    // objects stay readable for MultiSheetsPdf; the commit then ends the
                    // transaction.
                    tr.Commit();
                }
            }
            catch (System.Exception exMessage){Application.DocumentManager.MdiActiveDocument.Editor.WriteMessage("\nError: {0}\n{1}", exMessage.Message, exMessage.StackTrace);}
            finally{Application.SetSystemVariable("BACKGROUNDPLOT", Backgroundplot);}
        }

        /// <summary>
        /// Follows the same flow as PublishLayouts2Pdf but keeps only the entry keyed "Model", so
        /// the PDF holds a single model-space sheet and the sort has nothing to reorder.
        /// </summary>
        [CommandMethod("PublishModel2Pdf", CommandFlags.Session)]
        public static void PublishModel2Pdf()
        {
            Database db = HostApplicationServices.WorkingDatabase;
            Int16 Backgroundplot = (Int16)Application.GetSystemVariable("BACKGROUNDPLOT");
            try
            {
                Application.SetSystemVariable("BACKGROUNDPLOT", 0);
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    
                    List<Layout> layouts = new List<Layout>();
                    foreach (DBDictionaryEntry item in (DBDictionary)db.LayoutDictionaryId.GetObject(OpenMode.ForRead))
                    {
                        if (item.Key == "Model")
                        {
                            layouts.Add((Layout)tr.GetObject(item.Value, OpenMode.ForRead));
                        }
                    }

                    layouts.Sort((l1, l2) => l1.TabOrder.CompareTo(l2.TabOrder));

                    string pdfFile = System.IO.Path.ChangeExtension(db.Filename, "pdf");

                    MultiSheetsPdf p = new MultiSheetsPdf();
                    p.MultiSheetsPdfPlot(pdfFile, layouts);
                    p.Publish();

                    tr.Commit();
                }
            }catch (System.Exception exMessage) { Application.DocumentManager.MdiActiveDocument.Editor.WriteMessage("\nError: {0}\n{1}", exMessage.Message, exMessage.StackTrace); }
            finally { Application.SetSystemVariable("BACKGROUNDPLOT", Backgroundplot); }

        }

        /// <summary>
        /// Asks for a first and last index, then publishes the layouts whose position in tab order
        /// falls within that range.
        /// </summary>
        [CommandMethod("PublishSeparateLayouts2Pdf", CommandFlags.Session)]
        public static void PublishSeparateLayouts2Pdf()
        {
            Editor ed = Application.DocumentManager.MdiActiveDocument.Editor;
            PromptStringOptions psoCustomBeginSheet = new PromptStringOptions("\nCustomBeginSheet") { DefaultValue = "0" };
            PromptStringOptions psoCustomEndSheet = new PromptStringOptions("\nCustomEndSheet") { DefaultValue = "0" };
            int startSheet= 0;
            int endSheet = 0;
            PromptResult CustomBeginSheet = ed.GetString(psoCustomBeginSheet);
            if (CustomBeginSheet.Status == PromptStatus.OK)
            {
                startSheet = int.Parse(CustomBeginSheet.StringResult);
            }
            PromptResult CustomEndSheet = ed.GetString(psoCustomEndSheet);
            if (CustomEndSheet.Status == PromptStatus.OK)
            {
                endSheet = int.Parse(CustomEndSheet.StringResult);
            }

            Database db = HostApplicationServices.WorkingDatabase;
            Int16 Backgroundplot = (Int16)Application.GetSystemVariable("BACKGROUNDPLOT");
            try
            {
                Application.SetSystemVariable("BACKGROUNDPLOT", 0);
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    int i = 0;
                    List<Layout> layouts = new List<Layout>();
                    foreach (Layout item in GetLayoutsInTabOrder((DBDictionary)db.LayoutDictionaryId.GetObject(OpenMode.ForRead), tr))
                    {
                        // Both bounds are inclusive positions in the sorted list, not TabOrder
                        // values. With begin 1, end 3 and Model at position 0, the entries at
                        // positions 1, 2 and 3 are kept, which are the first three paper layouts.
                        // The defaults 0 and 0 keep only position 0. If begin is greater than end,
                        // the list is empty and MultiSheetsPdf publishes nothing.
                        if (i >= startSheet && i <= endSheet)
                        {
                            layouts.Add(item);
                        }
                        i = i + 1;
                    }

                        string pdfFile = System.IO.Path.ChangeExtension(db.Filename, "pdf");

                        MultiSheetsPdf p = new MultiSheetsPdf();
                        p.MultiSheetsPdfPlot(pdfFile, layouts);
                        p.Publish();

                    tr.Commit();
                }
            }
            catch (System.Exception exMessage) { Application.DocumentManager.MdiActiveDocument.Editor.WriteMessage("\nError: {0}\n{1}", exMessage.Message, exMessage.StackTrace); }
            finally { Application.SetSystemVariable("BACKGROUNDPLOT", Backgroundplot); }
        }
        /// <summary>
        /// Every layout including Model is returned, sorted by tab order; Model
        /// normally has tab order 0, so index 0 is model space.
        /// </summary>
        static List<Layout> GetLayoutsInTabOrder(DBDictionary layoutDictUnsorted, Transaction tr)
        {
            // Each layout is opened through the caller's transaction, so the returned objects are
            // usable only until that transaction ends.
            List<Layout> layoutsWithModel = new List<Layout>();
            foreach (DBDictionaryEntry item in layoutDictUnsorted)
            {
                layoutsWithModel.Add((Layout)tr.GetObject(item.Value, OpenMode.ForRead));
            }

            // OrderBy is a stable sort, so layouts with equal TabOrder keep the order in which the
            // dictionary yielded them.
            return layoutsWithModel.OrderBy(l => l.TabOrder).ToList();
        }

        /// <summary>
        /// Publishes every layout, model space included, into one PDF in tab order.
        /// </summary>
        [CommandMethod("Publish2Pdf", CommandFlags.Session)]
        public static void Publish2Pdf()
        {
            Database db = HostApplicationServices.WorkingDatabase;
            Int16 Backgroundplot = (Int16)Application.GetSystemVariable("BACKGROUNDPLOT");
            try
            {
                Application.SetSystemVariable("BACKGROUNDPLOT", 0);
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    List<Layout> layouts = new List<Layout>();
                    foreach (DBDictionaryEntry item in (DBDictionary)db.LayoutDictionaryId.GetObject(OpenMode.ForRead))
                    {
                        layouts.Add((Layout)tr.GetObject(item.Value, OpenMode.ForRead));
                    }
                    layouts.Sort((l1, l2) => l1.TabOrder.CompareTo(l2.TabOrder));

                    string pdfFile = System.IO.Path.ChangeExtension(db.Filename, "pdf");

                    MultiSheetsPdf p = new MultiSheetsPdf();
                    p.MultiSheetsPdfPlot(pdfFile, layouts);
                    p.Publish();

                    tr.Commit();
                }
            }
            catch (System.Exception exMessage) { Application.DocumentManager.MdiActiveDocument.Editor.WriteMessage("\nError: {0}\n{1}", exMessage.Message, exMessage.StackTrace); }
            finally { Application.SetSystemVariable("BACKGROUNDPLOT", Backgroundplot); }
        }



    }
}
