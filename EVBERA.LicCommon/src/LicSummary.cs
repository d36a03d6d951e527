/*
 * Coordinates a licence notice across several apps started together, using marker and message
 * files in the temp folder as shared state. OnAppStartup purges old summaries on the first start
 * of a group and writes this app's licence text. OnAppReady re-arms the purge for the next group
 * and lets only the first ready app collect every summary file and show it in one message box.
 * Because both marker files match the summary mask, the startup purge also removes the
 * shown-dialog marker, which re-enables the notice for the new group.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace EVBERA.LicCommon
{
    public class LicSummary
    {
        private const string LicSummaryFileNameBase = "EvberaLicSummary_";
        private const string LicSummaryFileExt = ".txt";

        private static string LicSummaryFldrPath => Path.GetTempPath();     //%TMP%

        private static string AllLicSummaryFilesMask => string.Format("{0}*{1}", LicSummaryFileNameBase, LicSummaryFileExt);

        /// <summary>
        /// Its absence means no app in the current group has shown the summary yet.
        /// </summary>
        private static string _FlagFfnDlgShown => Path.Combine(LicSummaryFldrPath, string.Format("{0}FlagDlgShown{1}", LicSummaryFileNameBase, LicSummaryFileExt));

        /// <summary>
        /// Its presence means a group is loading and that group's purge has already run.
        /// </summary>
        private static string _FlagFfnFirstToLoad => Path.Combine(LicSummaryFldrPath, string.Format("{0}FlagFirstToLoad{1}", LicSummaryFileNameBase, LicSummaryFileExt));

        /// <summary>
        /// Value of runPurgeFlag indicates wether the app is about to start loading or just done with loading
        /// </summary>
        private static bool FlagRunPurge
        {
            get
            {   //true means first app to load in a group, so purge will run before updating
                return !File.Exists(_FlagFfnFirstToLoad);
            }
            set
            {
                if (value)
                {   //first to load
                    // Deleting the marker lets the next OnAppStartup purge again.
                    File.Delete(_FlagFfnFirstToLoad);
                }
                else
                {   //any subsequent app load once first to load got its purge done
                    File.WriteAllText(_FlagFfnFirstToLoad, string.Empty);
                }
            }
        }

        private static bool FlagShowSummary
        {
            get
            {   //true means only first app to load in a group will trigger the notification by OnAppReady
                return !File.Exists(_FlagFfnDlgShown);
            }
            set
            {
                if (value)
                {
                    File.Delete(_FlagFfnDlgShown);
                }
                else
                {
                    File.WriteAllText(_FlagFfnDlgShown, string.Empty);   //just create it. whehter overwrite or not existing it doesn't matter 
                }
            }

        }

        private static void PurgeInternal(string fileMask)  //e.g. EvberaLicSummary_*.txt
        {
            try
            {
                var di = new DirectoryInfo(LicSummaryFldrPath);
                // An error stops the loop and is only logged, so some matching files may remain.
                foreach (FileInfo fi in di.EnumerateFiles(fileMask, SearchOption.TopDirectoryOnly))
                {
                    fi.Delete();
                }
            }
            catch (Exception e)
            {
                FileLogger flog = new FileLogger(TraceLevel.Warning);
                flog.Log(MethodBase.GetCurrentMethod(), e);
            }
        }

        public static void WriteAppLicInfo(int appId, string msg)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(msg))
                {
                    // Empty text removes this app id's files instead of writing one.
                    PurgeInternal(string.Format("{0}{1}*{2}", LicSummaryFileNameBase, appId, LicSummaryFileExt));
                }
                else
                {
                    // Writes one file per app id and managed thread; for example, appId 5 on
                    // thread 1 writes EvberaLicSummary_5#1.txt, and a repeat call from the same
                    // thread overwrites it.
                    File.WriteAllText(Path.Combine(LicSummaryFldrPath,
                                                   string.Format("{0}{1}#{2}{3}",
                                                                 LicSummaryFileNameBase,
                                                                 appId,
                                                                 System.Environment.CurrentManagedThreadId,
                                                                 LicSummaryFileExt)),
                                      msg);
                }
            }
            catch (Exception e)
            {
                FileLogger flog = new FileLogger(TraceLevel.Warning);
                flog.Log(MethodBase.GetCurrentMethod(), e);
            }
        }

        /// <summary>
        /// Invoke to display a summary once the app is ready
        /// </summary>
        public static void OnAppReady()
        {
            string appWinCaption = EVBERA.LicCommon.Properties.Resources.LicenceSummary;
            try
            {
                // Re-arms the purge so that the next group's first startup clears these files.
                FlagRunPurge = true;

                if (FlagShowSummary)    //true only0 for the first to load app, all others false
                {
                    // Set before the message is built, so later apps in the group skip the dialog
                    // even if showing it fails.
                    FlagShowSummary = false;
                    // The owner is the process's main window wrapped as a Form, so the message box
                    // is modal to it.
                    Form winGui = (Form)Form.FromHandle(Process.GetCurrentProcess().MainWindowHandle);
                    String msg;
                    if (AnyLicSummaryInfo(out msg)) //last closed app with license data in its temp file to dump to parent form path
                    {
                        var flog = new FileLogger(TraceLevel.Warning);
                        flog.Log("AnyLicSummaryInfo: " + msg, TraceLevel.Info);

                        MessageBox.Show(winGui, msg, appWinCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            catch (Exception e)
            {
                // Failures, including access errors on the marker files, are shown to the user
                // rather than logged.
                MessageBox.Show("OnAppRead " + e.Message, appWinCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Concatenates the text of every summary file, one per line, skipping empty ones such as
        /// the marker files, and returns true only when something non-blank was found. File read
        /// errors are not caught here and reach OnAppReady's handler.
        /// </summary>
        private static bool AnyLicSummaryInfo(out string msg)
        {
            msg = null;
            String buf = null;
            var sb = new StringBuilder();
            var di = new DirectoryInfo(LicSummaryFldrPath);
            foreach (System.IO.FileInfo fi in di.EnumerateFiles(AllLicSummaryFilesMask, SearchOption.TopDirectoryOnly))
            {
                buf = File.ReadAllText(fi.FullName);
                if (!String.IsNullOrWhiteSpace(buf))
                {
                    sb.AppendLine(buf);
                    // With a Warning threshold, these Info entries are filtered out by Log.
                    var flog = new FileLogger(TraceLevel.Warning);
                    flog.Log("BUF: " + buf.ToString(), TraceLevel.Info);
                }
                else { 
                                var flog = new FileLogger(TraceLevel.Warning); flog.Log("BUF IS NULL", TraceLevel.Info); 
                    
                }
            }
            msg = sb.ToString();
            return (!String.IsNullOrWhiteSpace(msg));
        }

        public static void OnAppStartup(int appId, string licInfo)
        {
            try
            {
                // Only the first app of a group sees no marker; it purges the previous group's
                // files, then creates the marker so later apps keep theirs.
                if (FlagRunPurge)
                {
                    PurgeInternal(AllLicSummaryFilesMask);
                    FlagRunPurge = false;
                }
                if (!string.IsNullOrWhiteSpace(licInfo))
                {   //licInfo = msg
                    WriteAppLicInfo(appId, licInfo);
                }
            }
            catch (Exception e)
            {
                var flog = new FileLogger(TraceLevel.Warning);
                flog.Log("OnAppStartup " + e.Message, TraceLevel.Info);
                // Startup errors are logged and then shown to the user.
                MessageBox.Show(e.Message,
                                EVBERA.LicCommon.Properties.Resources.LicenceError,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
        }

    }
}
