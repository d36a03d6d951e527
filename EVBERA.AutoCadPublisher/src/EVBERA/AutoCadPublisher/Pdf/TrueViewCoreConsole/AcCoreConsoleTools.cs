/*
 * Runs the AutoCAD core console executable as a child process against a drawing, passing a script
 * through /s and forcing the en-US locale with /l. GetLayouts runs the layouts script and recovers
 * layout names by scanning the console's text output. PublishPdf runs the publish script, feeds an
 * optional DSD path on standard input and reports success from the exit code. Both runs use the
 * same Timeout and kill the process when it elapses. In PublishPdf, PathHelper turns non-ASCII
 * paths into 8.3 short names first, and all messages go to the optional Logger tagged with the
 * type and calling method.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Diagnostics;
using System.IO;
using EVBERA.VaultPublisherConfiguration;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Diagnostics.Eventing.Reader;

// eine Neue Zeile ohne Carriage Return: \n
// neue Zeile mit Carriage Return: \r\n

namespace EVBERA.AutoCadPublisher.Pdf.TrueViewCoreConsole
{
    public class AcCoreConsoleTools
    {
        public Logger Logger { get; set; }
        /// <summary>
        /// The value is in milliseconds and is shared by both runs; the default allows 60 seconds
        /// before the process is killed.
        /// </summary>
        public int Timeout { get; set; } = 60_000;
        /// <summary>
        /// Throws FileNotFoundException when the executable path does not exist, so a bad path
        /// surfaces at construction rather than at the first run.
        /// </summary>
        public AcCoreConsoleTools(string acCoreConsoleExe)
        {
            if (!File.Exists(acCoreConsoleExe))
            {
                throw new FileNotFoundException("AcCoreConsole.exe not found", acCoreConsoleExe);
            }
            AcCoreConsoleExe = acCoreConsoleExe;
        }

        public string AcCoreConsoleExe { get; set; }

        // Input line buffering does not appear to be enabled when input is redirected from a file.
        // For this reason, each input line from a file must represent the entire input.
        // For example, prompted input requires two input lines in the input file.
        // The first line supplies the response to the initial command prompt and the second line supplies the response to the prompted input.
        // Because this requirement can lead to unpredictable results, it is recommended that you specify command line options rather than prompted responses.

        private string GetLayoutsScript => ScriptsProvider.GetLayoutsScript;
        private string PublishScript => ScriptsProvider.PublishScript;

        /// <summary>
        /// Returns an empty array when the run times out, because output is only read after a
        /// normal exit and an empty string yields no layouts. The drawing path is quoted but,
        /// unlike in PublishPdf, not shortened.
        /// </summary>
        public string[] GetLayouts(string dwgFile)
        {
            LogDebug("Start");
            using (var acCoreConsoleProcess = new Process())
            {
                acCoreConsoleProcess.StartInfo.StandardOutputEncoding = Encoding.Unicode;
                acCoreConsoleProcess.StartInfo.FileName = AcCoreConsoleExe;
                acCoreConsoleProcess.StartInfo.Arguments = $"/i \"{dwgFile}\" /s \"{GetLayoutsScript}\" /l en-US";
                acCoreConsoleProcess.StartInfo.UseShellExecute = false;
                acCoreConsoleProcess.StartInfo.RedirectStandardOutput = true;
                acCoreConsoleProcess.StartInfo.RedirectStandardInput = true;
                acCoreConsoleProcess.Start();
                // A single ESC character is written and flushed right after start; stdin stays
                // open afterwards.
                PressEscape(acCoreConsoleProcess.StandardInput);
                // Output is read while the process runs, so a full output pipe does not block it.
                var outTask = acCoreConsoleProcess.StandardOutput.ReadToEndAsync();
                var exited = acCoreConsoleProcess.WaitForExit(Timeout);
                string acOut = "";
                if (exited)
                {
                    LogDebug("AcCoreConsole process finished.");
                    // Result blocks until the output stream reaches its end, which follows the
                    // process exit.
                    acOut = outTask.Result;
                    LogDebug($"Console output:\r\n{acOut}");
                }
                else
                {
                    LogError( "AcCoreConsole process timeout elapsed.");
                    acCoreConsoleProcess.Kill();
                }
                Console.WriteLine(acOut);
                var layouts = GetLayoutsFromConsoleOutput(acOut);
                LogDebug("Successful");
                return layouts.ToArray();
            }
        }

        /// <summary>
        /// Returns true only when the process reports exit code 0. Exceptions from starting,
        /// writing or waiting are logged and rethrown unchanged.
        /// </summary>
        public bool PublishPdf(string dwgFile, string dsdFile)
        {
            LogDebug("PublishPdf start");

            string dwgArg = PathHelper.GetSafePath(dwgFile);
            string scriptArg = PathHelper.GetSafePath(PublishScript);
            LogDebug("dwgFile: " + dwgFile + " => " + dwgArg);
            LogDebug("PublishScript: " + PublishScript + " => " + scriptArg);

            var psi = new ProcessStartInfo
            {
                FileName = AcCoreConsoleExe,
                Arguments = $"/i \"{dwgArg}\" /s \"{scriptArg}\" /l en-US",
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                RedirectStandardInput = true,
                StandardOutputEncoding = Encoding.Unicode,
                StandardErrorEncoding = Encoding.Unicode,
                WorkingDirectory = Path.GetDirectoryName(AcCoreConsoleExe)
            };

            using (var p = new Process { StartInfo = psi })
            {
                var outSb = new StringBuilder();
                var errSb = new StringBuilder();

                // Both streams are collected asynchronously, line by line, into builders, so
                // neither pipe can fill up and stall the process. A null Data value marks the end
                // of a stream and is skipped.
                p.OutputDataReceived += (s, e) =>
                {
                    if (e.Data != null) outSb.AppendLine(e.Data);
                };
                p.ErrorDataReceived += (s, e) =>
                {
                    if (e.Data != null) errSb.AppendLine(e.Data);
                };

                try
                {
                    p.Start();

                    p.BeginOutputReadLine();
                    p.BeginErrorReadLine();

                    // Disposing the writer closes stdin, so after the optional DSD path line the
                    // console sees end of input instead of waiting for more responses.
                    using (var sin = p.StandardInput)
                    {
                        if (!string.IsNullOrEmpty(dsdFile))
                        {
                            // The DSD path gets the same short-path conversion as the drawing and
                            // the script.
                            var dsdArg = PathHelper.GetSafePath(dsdFile);
                            LogDebug("dsdFile: " + dsdFile + " => " + dsdArg);
                            sin.WriteLine(dsdArg);
                        }

                        sin.Flush();
                    }

                    bool exited = p.WaitForExit(Timeout);

                    if (!exited)
                    {
                        LogError("PublishPdf: process timeout, killing...");
                        try { p.Kill(); } catch (Exception kex) { LogError("Kill failed: " + kex.Message); }
                    }

                    // wait until the redirected output is drained
                    p.WaitForExit();

                    int code = p.HasExited ? p.ExitCode : -1;
                    string stdOut = outSb.ToString();
                    string stdErr = errSb.ToString();

                    LogDebug($"ExitCode={code}");
                    LogDebug("StdOut:\r\n" + stdOut);
                    if (!string.IsNullOrWhiteSpace(stdErr)) LogError("StdErr:\r\n" + stdErr);

                    // After a timeout and kill, this is true only if the process still reports
                    // exit code 0.
                    return code == 0;
                }
                catch (Exception ex)
                {
                    LogError("PublishPdf failed: " + ex.GetType().Name + " - " + ex.Message);
                    throw;
                }
            }
        }

        /// <summary>
        /// Looks for three marker lines, ending in _PLOT, _Y and ?, in any order; every marker line
        /// is consumed and never collected. Once all three are seen, the first non-empty line only
        /// opens the list and is not added itself. Later lines are added until the first empty line
        /// ends the scan. Example: after the markers, lines "", "Layout1", "Layout2", "Layout3", ""
        /// give [Layout2, Layout3]. Lines are split only on \r\n, so a lone \n stays inside a line.
        /// </summary>
        private List<string> GetLayoutsFromConsoleOutput(string consoleOutput)
        {
            LogDebug("Start");
            List<string> layouts = new List<string>();
            string[] outLines = consoleOutput.Split(new[] { "\r\n" }, StringSplitOptions.None);
            var plotCmdFound = false;
            var yCmdFound = false;
            var questionCmdFound = false;
            var layoutsStarted = false;

            foreach (string line in outLines)
            {
                if (line.EndsWith("_PLOT"))
                {
                    plotCmdFound = true;
                    continue;
                }
                if (line.EndsWith("_Y"))
                {
                    yCmdFound = true;
                    continue;
                }
                if (line.EndsWith("?"))
                {
                    questionCmdFound = true;
                    continue;
                }

                // Marker checks run first on every line, so even after collection starts, a line
                // ending in _PLOT, _Y or ? is consumed as a marker.
                if (plotCmdFound && yCmdFound && questionCmdFound)
                {
                    if (!layoutsStarted)
                    {
                        if (!String.IsNullOrEmpty(line))
                        {
                            layoutsStarted = true;
                        }
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(line))
                        {
                            break;
                        }
                        layouts.Add(line);
                    }
                }
            }
            LogDebug("Successful");
            return layouts;
        }

        /// <summary>
        /// Writes one ESC character with no newline; a null writer is ignored.
        /// </summary>
        private static void PressEscape(TextWriter acStdIn)
        {
            if (acStdIn == null)
            {
                return;
            }
            acStdIn.Write((char)27);
            acStdIn.Flush();
        }

        /// <summary>
        /// CallerMemberName fills callerName with the calling method, so callers log under their
        /// own name without passing it.
        /// </summary>
        private void LogDebug(string message, [CallerMemberName] string callerName = null)
        {
            LogInternal(message, callerName, TraceLevel.Verbose);
        }
        private void LogWarn(string message, [CallerMemberName] string callerName = null)
        {
            LogInternal(message, callerName, TraceLevel.Warning);
        }
        private void LogError(string message, [CallerMemberName] string callerName = null)
        {
            LogInternal(message, callerName, TraceLevel.Error);
        }

        private void LogInternal(string message, string callerName, TraceLevel traceLevel)
        {
            // When no Logger is set, the message is dropped.
            Logger?.Log(GetType().FullName + " " + callerName + " " + message, traceLevel);
        }
        public static class PathHelper
        {
            [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
            private static extern uint GetShortPathName(string lpszLongPath, StringBuilder lpszShortPath, uint cchBuffer);

            /// <summary>
            /// Returns null, empty or whitespace input as given and pure-ASCII paths unchanged.
            /// Otherwise it asks Windows for the 8.3 short form using a 260-character buffer. A
            /// result of 0 means the call failed, for example when the path does not exist, and the
            /// original path is returned.
            /// </summary>
            public static string GetSafePath(string path)
            {
                if (string.IsNullOrWhiteSpace(path)) return path;

                // 1) Quick path: if every character of the path is below 128, return it as is
                if (path.All(c => c <= 127)) return path;

                // 2) Otherwise try to get an 8.3 short name
                var sb = new StringBuilder(260);
                uint res = GetShortPathName(path, sb, (uint)sb.Capacity);
                if (res > 0)
                {
                    // Sometimes the Unicode is left untouched if the short name is not enabled.
                    var shortPath = sb.ToString();
                    return shortPath;
                }

                // 3) Fallback: return the original path
                return path;
            }
        }
    }
}
