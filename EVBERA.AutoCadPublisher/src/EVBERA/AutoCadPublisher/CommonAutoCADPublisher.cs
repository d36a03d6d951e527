/*
 * Base for the AutoCAD publishers: it supplies the steps a subclass's Publishing sequence
 * combines, either driving AutoCAD through COM or running the core console as a separate process.
 * On the COM path, the AutoCadApplication property obtains the application lazily, first by
 * attaching to a running instance and otherwise by creating one from the ProgID. OpenFile sets
 * AcadDoc, and the document methods act on that document. SetStartParameters saves SECURELOAD for
 * SetEndParameters to restore. On the console path, SaveBatchScript records the accoreconsole.exe
 * path that PublishAcadFileByAutoCadCoreConsole starts, so it must run first;
 * SendPdfToTrgetDirectories then copies the PDF written next to the source.
 */
namespace EVBERA.AutoCadPublisher
{
    using Autodesk.AutoCAD.Interop;
    using Autodesk.AutoCAD.Interop.Common;

    using EVBERA.AutoCadPublisher.Interfaces;
    using EVBERA.AutoCadPublisher.Properties;
    using EVBERA.VaultPublisherConfiguration;
    using EVBERA.VaultPublisherConfiguration.CentralConfig;
    using EVBERA.VaultPublisherConfiguration.Services;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.Versioning;
    using System.Security;
    using System.Text;
    using System.Threading;

    /// <summary>
    /// Common publisher from AA dwg or pdf to pdf
    /// </summary>
    internal abstract class CommonAutoCadPublisher : IAutoCadPublisher
    {
        /// <summary>
        /// Cached application, filled on the first read of AutoCadApplication and returned by every
        /// later read.
        /// </summary>
        private AcadApplication lvAutoCadApplication;

        /// <summary>
        /// SECURELOAD value read by SetStartParameters before it forces the variable to 0; it is
        /// null when there is nothing to restore.
        /// </summary>
        private object lvSecureLoad;

        /// <summary>
        /// The core console in the install path passed to SaveBatchScript.
        /// </summary>
        private string AcCoreConsoleExe;

        #region Implementation of IAutoCadPublisher

        /// <summary>
        /// Abstract method defining publishing sequences.
        /// </summary>
        public abstract void Publishing();
        #endregion

        #region Properties & Constructor
        public int Timeout { get; set; } = 60000; // 60 seconds

        /// <summary>
        /// CommonAutoCadPublisher constructor
        /// </summary>
        public CommonAutoCadPublisher(AutoCadPublisherCore autoCadPublisherCore)
        {
            this.ACPublisherCore = autoCadPublisherCore;
            this.InitializeComponents();
        }

        private void InitializeComponents()
        {
            try
            {
                this.VisibleAutoCad = false;
                // TimeOut is a separate property from Timeout above, and it starts at 10000 ms.
                this.TimeOut = 10000;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.CommonAutoCadPublisher_AutoCadPublisherCommonInitializationError, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }


        /// <summary>
        /// Tries to reuse a running AutoCAD COM server first and creates a new one from the
        /// ProgID's registered type only when that yields nothing. Errors from the attach attempt
        /// are dropped so they never block creation, while a creation failure is rethrown with the
        /// original exception kept as the inner exception.
        /// </summary>
        public AcadApplication GetAutoCadApplication()
        {
            AcadApplication autoCadApp = null;
            //  1) POKUS zachytit existující instanci AutoCADu (pokud běží)
            try
            {
                // Because the native imports use PreserveSig=false, the failing HRESULT returned
                // when no instance is running arrives as an exception, and the empty catch turns
                // that into a fall-through.
                autoCadApp = AutoCadConnector.GetActiveInstance("AutoCAD.Application.25") as AcadApplication;
                if (autoCadApp != null) return autoCadApp;
            }
            catch
            {
                // Ignorujeme, jen zkusíme novou instanci
            }

            // 2) POKUS spustit/navázat instanci pomocí typu z ProgID
            //    (někdy CreateInstance(ProgID) selže i když už AutoCAD běží, proto máme výše CLSIDFromProgIDEx/GetActiveObject)
            try
            {
                // ProgID AutoCADu je typicky "AutoCAD.Application.25"
                var t = GetTypeFromProgID("AutoCAD.Application.25")
                        ?? throw new InvalidOperationException("AutoCAD ProgID not found.");
                // The true argument allows a non-public default constructor. An object that is not
                // an AcadApplication becomes null through 'as', which raises the
                // InvalidCastException.
                autoCadApp = Activator.CreateInstance(t, true) as AcadApplication
                             ?? throw new InvalidCastException("Could not create AutoCAD instance.");
                return autoCadApp;
            }
            catch (Exception E)
            {
                throw new Exception(string.Format(Resources.CommonAutoCadPublisher_GetAutoCadApplication_CanNotGetAutoCadApplication, GetType().Name, "GetAutoCadApplication", E.Message), E);
            }
                
        }

        /// <summary>
        /// The type registered for the ProgID; where COM activation is unavailable (Mono), the
        /// class of the loaded assemblies whose [ProgId] matches.
        /// </summary>
        private static Type GetTypeFromProgID(string progId)
        {
            try
            {
                return Type.GetTypeFromProgID(progId);
            }
            catch (NotImplementedException)
            {
                // The fallback scans every non-dynamic loaded assembly. An assembly that loads
                // only partly still contributes the types that did load. The first type whose
                // ProgIdAttribute value equals progId is returned, or null if none matches.
                return AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic).SelectMany(a =>
                {
                    try { return a.GetTypes(); }
                    catch (ReflectionTypeLoadException ex) { return ex.Types.Where(x => x != null).ToArray(); }
                }).FirstOrDefault(x => x.GetCustomAttribute<ProgIdAttribute>()?.Value == progId);
            }
        }

        #endregion

        #region Publisher Methods

        /// <summary>
        /// Opening the AutoCAD file
        /// </summary>
        internal void OpenFile(string sourceFullFileName)
        {
            // Reading AutoCadApplication here attaches to or starts AutoCAD on first use, so the
            // COM session begins at this call. AcadDoc is then replaced by the newly opened
            // document.
            try
            {
                // Opening the AutoCAD file
                this.AcadDoc = this.AutoCadApplication.Documents.Open(sourceFullFileName, Type.Missing, Type.Missing);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.CommonAutoCadPublisher_OpenFile_IsNotPossibleOpenTheSourceFile, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, sourceFullFileName, ex.Message));
            }
        }

        internal void SetStartParameters()
        {
            try
            {
                // With no open document this returns without saving SECURELOAD, so a later
                // SetEndParameters has nothing to restore.
                if (this.AcadDoc == null)
                    return;

                // Setting FILEDIA and CMDDIA to 0 sends file and command prompts to the command
                // line instead of dialogs, so commands sent from code do not stop at a dialog.
                this.AcadDoc.SendCommand($"FILEDIA 0\n");
                this.AcadDoc.SendCommand($"CMDDIA 0\n");
                this.AcadDoc.SendCommand($"NEXTFIBERWORLD 0\n");

                // unsigned FAS
                this.lvSecureLoad = this.AcadDoc.GetVariable("SECURELOAD");
                // The old value must be read before it is overwritten, or SetEndParameters could
                // not put it back.
                this.AcadDoc.SendCommand($"SECURELOAD 0\n");
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.CommonAutoCadPublisher_SetStartParameters_UnableSetAutoCadSystemVariablesOnStart, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        internal void SetEndParameters()
        {
            try
            {
                // Unlike SetStartParameters, this has no null check on AcadDoc. Called with no
                // open document, it throws, and the error reaches the caller wrapped.
                this.AcadDoc.SendCommand($"filedia 1\n");
                this.AcadDoc.SendCommand($"cmddia 1\n");
                // SECURELOAD is restored only when SetStartParameters saved it. The field is then
                // cleared so a repeated call does not send the command again.
                if (this.lvSecureLoad != null)
                {
                    this.AcadDoc.SendCommand($"SECURELOAD {this.lvSecureLoad}\n");
                    this.lvSecureLoad = null;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.CommonAutoCadPublisher_SetEndParameters_UnableSetAutoCadSystemVariables, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        internal void LoadNetLibrary()
        {
            try
            {
                // The DLL path is wrapped in quotes so that a folder with spaces is passed to
                // NETLOAD as one argument.
                this.AcadDoc.SendCommand($"NETLOAD \"{this.AutoCadCommandsExtensionDll}\"\n");
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.CommonAutoCadPublisher_LoadNetLibrary_LoadExtensionCommandsLibraryFailed, this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        internal void SetStyleSheet(string styleSheet)
        {
            try
            {
                // A null or empty name leaves the active layout's current style sheet unchanged.
                if (string.IsNullOrEmpty(styleSheet)) { return; }

                this.AcadDoc.ActiveLayout.StyleSheet = styleSheet;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.CommonAutoCadPublisher_SetStyleSheet_UnableSeTheStylesheet, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, styleSheet, ex.Message));
            }
        }


        /// <summary>
        /// Creates the batch script for ACCoreConsol
        /// </summary>
        /// <param name="sourceFullFileName">file for export</param>
        /// <param name="autoCadInstallPath">AutoCAD folder with accoreconsol.exe</param>
        internal void SaveBatchScript(string sourceFullFileName, string autoCadInstallPath)
        {
            try
            {
                // Kept for PublishAcadFileByAutoCadCoreConsole, which starts this executable
                // directly rather than through the batch file written below.
                this.AcCoreConsoleExe = Path.Combine(autoCadInstallPath, "accoreconsole.exe");
                using (StreamWriter sw = new StreamWriter(this.BatchScriptFileName, false, new UTF8Encoding(true))) // Need to write the ScriptFile in UTF8 with BOM - UTF8 without BOM causes invalid Path detenction by accoreconsole.exe
                {
                    // The batch file switches drive and folder to the install path, then runs the
                    // console with its first argument as the drawing and its second as the script.
                    sw.WriteLine(@"cd /D """ + autoCadInstallPath + "\"");
                    sw.WriteLine(@"accoreconsole.exe /i %1 /s %2");
                    sw.Close();
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.CommonAutoCadPublisher_SaveBatchScript_ErrorCreatingBatchScriptForAutoCadCoreConsol, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        /// <summary>
        /// Publishes the source file by running accoreconsole.exe with the publishing script
        /// </summary>
        /// <param name="sourceFullFileName">file for export</param>
        /// <returns>true when the core console exits with code 0</returns>
        internal bool PublishAcadFileByAutoCadCoreConsole(string sourceFullFileName)
        {
            LogDebug("PublishAcadFileByAutoCadCoreConsole start");

            string inputFileName = sourceFullFileName;
            string scriptFileName = this.PublishingScriptFileName;

            LogDebug($"sourceFullFileName: {sourceFullFileName} => {inputFileName}");
            LogDebug($"publishingScriptFileName: {this.PublishingScriptFileName} => {scriptFileName}");

            // The drawing and the script are passed quoted with an en-US locale, and the drawing's
            // folder is the working directory. Both output streams are redirected and decoded as
            // UTF-16 (Encoding.Unicode).
            var startInfo = new ProcessStartInfo
            {
                FileName = AcCoreConsoleExe,
                Arguments = $"/i \"{inputFileName}\" /s \"{scriptFileName}\" /l en-US",
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                RedirectStandardInput = false,
                StandardOutputEncoding = Encoding.Unicode,
                StandardErrorEncoding = Encoding.Unicode,
                WorkingDirectory = Path.GetDirectoryName(inputFileName)
            };

            // Every running accoreconsole process, not only ones started here, is killed before
            // the new one starts.
            this.CloseAcCoreConsole();

            try
            {
                using (var coreConsole = new Process { StartInfo = startInfo })
                {
                    coreConsole.Start();

                    string stdOut;
                    string stdErr;

                    using (var outReader = new StreamReader(coreConsole.StandardOutput.BaseStream, Encoding.Unicode))
                    using (var errReader = new StreamReader(coreConsole.StandardError.BaseStream, Encoding.Unicode))
                    {
                        // stderr is read in the background while stdout is read to the end, so
                        // neither pipe can fill up and block the process.
                        var errTask = errReader.ReadToEndAsync();
                        stdOut = outReader.ReadToEnd();
                        stdErr = errTask.Result;
                    }

                    // Both streams are already read to the end, so this only waits for the process
                    // to finish, after which ExitCode can be read.
                    coreConsole.WaitForExit();
                    int exitCode = coreConsole.ExitCode;

                    LogDebug($"ExitCode={exitCode}");
                    LogDebug($"StdOut:\r\n{stdOut}");

                    // Standard error is logged at error level only when it holds visible text. The
                    // result depends on the exit code alone, so an exit code of 0 with stderr text
                    // still returns true.
                    if (!string.IsNullOrWhiteSpace(stdErr))
                    {
                        LogError($"StdErr:\r\n{stdErr}");
                    }

                    return exitCode == 0;
                }
            }
            catch (Exception ex)
            {
                LogError($"PublishAcadFileByAutoCadCoreConsole failed: {ex.GetType().Name} - {ex.Message}");
                // Logs the failure, then rethrows it unchanged, so the caller keeps the original
                // exception type and stack trace.
                throw;
            }
        }

        /// <summary>
        /// CallerMemberName fills callerName with the calling method's name, so each log line reads
        /// as type, method, message.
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
            // Nothing is written when Logger is null.
            Logger?.Log($"{this.GetType().FullName} {callerName} {message}", traceLevel);
        }
        private static void PressEscape(TextWriter acStdIn)
        {
            // ESC je ASCII 27
            acStdIn.Write(char.ConvertFromUtf32(27));
        }

        /// <summary>
        /// Kills every process named accoreconsole on the machine. An exception ends the loop and
        /// is dropped.
        /// </summary>
        public void CloseAcCoreConsole()
        {
            try
            {
                // Close all not automaticaly finished AutoCAD core consoles
                Process[] localByName = System.Diagnostics.Process.GetProcessesByName("accoreconsole");

                if (localByName != null)
                {
                    foreach (Process process in localByName)
                    {
                        process.Kill();
                        process.WaitForExit();
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Run autoCadScript in AutoCad with SCRIPTCALL command
        /// </summary>
        internal void RunAutoCadScript(List<string> scriptFullFileNames)
        {
            try
            {
                // Scripts run in list order. A path that does not exist is skipped silently, and a
                // null list throws and is wrapped by the catch.
                scriptFullFileNames.ForEach(s =>
                {
                    if (!File.Exists(s))
                    {
                        return;
                    }
                    this.AcadDoc.SendCommand($"SCRIPTCALL \"{s}\"\n");
                });
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.CommonAutoCadPublisher_RunAutoCadScript_UnableRunScriptInPath, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, scriptFullFileNames, ex.Message));
            }
        }

        /// <summary>
        /// Expects the PDF next to the source with only its extension changed, for example
        /// D:\w\plan.dwg gives D:\w\plan.pdf. The missing-file exception is thrown inside the try,
        /// so it reaches the caller wrapped a second time.
        /// </summary>
        internal void SendPdfToTrgetDirectories(string sourceFullFileName, string targetFullFileName)
        {
            try
            {
                // PDF file name from input file name - autodesk creates with the same name as source file
                string sourcePDFFileName = Path.ChangeExtension(sourceFullFileName, ".pdf");

                if (!File.Exists(sourcePDFFileName))
                {
                    // The pdf may be missing even though no error was reported
                    throw new Exception(string.Format(Resources.CommonAutoCadPublisher_SendPdfToTrgetDirectories_UnknownErrorDuringPublishingTheFileIsNotExist, GetType().Name, MethodBase.GetCurrentMethod().Name, sourcePDFFileName));
                }

                // The target folder check runs with createFolder true before any copy.
                FolderLibrary.LocalFolderAvailable(targetFullFileName, createFolder:true);

                // File may be the same from & to mean
                if (!sourcePDFFileName.Equals(targetFullFileName, System.StringComparison.OrdinalIgnoreCase))
                {
                    // The copy overwrites an existing target. Because the comparison ignores case,
                    // D:\w\plan.pdf and d:\W\PLAN.PDF count as the same file and no copy is made.
                    File.Copy(sourcePDFFileName, targetFullFileName, true);
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.CommonAutoCadPublisher_SendPdfToTrgetDirectories_UnableCopyPublishedFileFormTo, this.GetType().Name, MethodBase.GetCurrentMethod().Name, sourceFullFileName, targetFullFileName, ex.Message));
            }
        }


        internal void CloseFile()
        {
            try
            {
                // Closes the document without saving it.
                if(this.AcadDoc != null)
                    this.AcadDoc.Close(false);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.CommonAutoCadPublisher_CloseFile_IsNotPossibleToCloseTheFile, this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }


        public void CloseAutoCadApplication()
        {
            try
            {
                // Reading AutoCadApplication here can itself attach to or start AutoCAD when
                // nothing is cached yet. If that read or Quit throws, every acad process is killed
                // instead.
                if (this.AutoCadApplication != null)
                    this.AutoCadApplication.Quit();
            }
            catch (Exception)
            {
                try
                {
                    // Close all not automaticaly finished AutoCAD
                    Process[] localByName = System.Diagnostics.Process.GetProcessesByName("acad");

                    if (localByName != null)
                    {
                        foreach (Process process in localByName)
                        {
                            process.Kill();
                            process.WaitForExit();
                        }
                    }
                }
                catch (Exception)
                {

                }
            }
        }


        /// <summary>
        /// Delays execution by the specified number of milliseconds.
        /// </summary>
        /// <param name="timeOut">The time to sleep in milliseconds.</param>
        internal void Waiting(int timeOut)
        {
            Thread.Sleep(timeOut);
        }

        internal List<string> GetAutoCadApplicationProcesses(PublishingRequest pr)
        {
                List<string> retval = new List<string>();

            try
            {
                // Collects the paths of enabled custom applications whose extension is exactly
                // ".scr", compared case-sensitively, in configuration order. A null anywhere along
                // this chain throws and is rethrown as a wrapped Exception.
                pr.PublishingSettingConfig.CustomProcessesSettings.ApplicationProcess.CustomApplications.ForEach(ca =>
                {
                    if (ca.Enable && ca.ApplicationExtension.Equals(".scr"))
                    {
                        retval.Add(ca.ApplicationPath);
                    }
                });

                return retval;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.CommonAutoCadPublisher_GetAutoCadApplicationProcesses_ErrorGettingCustomApplicationProcessesForAutoCad, this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        #endregion

        #region Private Properties
        /// <summary>
        /// Holds the AutoCadPublisherCore reference
        /// </summary>
        private AutoCadPublisherCore ACPublisherCore { get; set; }

        internal string ResultMessage { get; set; }

        /// <summary>
        /// On the first read this attaches to or creates the application. Later reads return the
        /// cached object without checking it again.
        /// </summary>
        private AcadApplication AutoCadApplication
        {
            get
            {
                if (this.lvAutoCadApplication == null)
                {
                    this.lvAutoCadApplication = this.GetAutoCadApplication();
                }

                return this.lvAutoCadApplication;
            }

        }

        //Holds the processd AutoCAD document
        internal AcadDocument AcadDoc { get; private set; }

        /// <summary>
        /// AutoCad application name saved in Assembly info
        /// </summary>
        private string AutoCadAppName
        {
            get { return "AutoCAD.Application"; }
        }

        /// <summary>
        /// AutoCad canonical application name
        /// </summary>
        private string AutoCadVerison
        {
            get { return ""; }
        }

        /// <summary>
        /// AutoCad ProcID extracted from AutoCad name an Version
        /// </summary>
        private string ProgId
        {
            get
            {
                return string.Format("{0}.{1}", this.AutoCadAppName, this.AutoCadVerison);
            }
        }

        /// <summary>
        /// Condition for visibility of AutoCad application
        /// </summary>
        private bool VisibleAutoCad { get; set; }

        /// <summary>
        /// Delay between Commands for AutoCad
        /// </summary>
        internal int TimeOut { get; private set; }

        internal string PublishingScriptFileName { get; set; }

        internal string BatchScriptFileName { get; set; }

        internal string AutoCadCommandsExtensionDll
        {
            // Computed on every read from the folder of the executing assembly.
            get { return System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "EVBERA.AutoCadCommandsExtension.dll"); }
        }

        public Logger Logger { get; set; }
        #endregion

        internal static class AutoCadConnector
        {
            /// <summary>
            /// Resolves the ProgID to a CLSID, falling back to CLSIDFromProgID if CLSIDFromProgIDEx
            /// throws, then asks the running object table for the live object. A failing HRESULT,
            /// such as no running instance, reaches the caller as an exception rather than a null.
            /// </summary>
            public static object GetActiveInstance(string progId)
            {
                Guid clsid;
                try
                {
                    // Nejdřív s verzí (…AutoCAD.Application.25)
                    NativeMethods.CLSIDFromProgIDEx(progId, out clsid);
                }
                catch
                {
                    // Kdyby CLSIDFromProgIDEx nebyl v daném OS dostupný, zkusíme CLSIDFromProgID
                    NativeMethods.CLSIDFromProgID(progId, out clsid);
                }

                object pUnk;
                // Získáme instanci, pokud už AutoCAD (nebo obecně daný COM server) běží
                NativeMethods.GetActiveObject(ref clsid, IntPtr.Zero, out pUnk);

                return pUnk;
            }
        }

        /// <summary>
        /// All imports use PreserveSig=false, so the runtime turns a failing HRESULT into an
        /// exception and none of these calls returns an error code.
        /// </summary>
        internal static class NativeMethods
        {
            private const string OLEAUT32 = "oleaut32.dll";
            private const string OLE32 = "ole32.dll";

            [DllImport(OLE32, PreserveSig = false)]
            [ResourceExposure(ResourceScope.None)]
            [SuppressUnmanagedCodeSecurity]
            public static extern void CLSIDFromProgIDEx(
                [MarshalAs(UnmanagedType.LPWStr)] string progId,
                out Guid clsid
            );

            [DllImport(OLE32, PreserveSig = false)]
            [ResourceExposure(ResourceScope.None)]
            [SuppressUnmanagedCodeSecurity]
            public static extern void CLSIDFromProgID(
                [MarshalAs(UnmanagedType.LPWStr)] string progId,
                out Guid clsid
            );

            /// <summary>
            /// ppunk is marshalled as a COM interface, which gives the caller a managed wrapper
            /// around the active object.
            /// </summary>
            [DllImport(OLEAUT32, PreserveSig = false)]
            [ResourceExposure(ResourceScope.None)]
            [SuppressUnmanagedCodeSecurity]
            public static extern void GetActiveObject(
                ref Guid rclsid,
                IntPtr reserved,
                [MarshalAs(UnmanagedType.Interface)] out object ppunk
            );

        }
    }
}
