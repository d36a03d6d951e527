using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;

namespace EVBERA.OfficePublisher
{
    /// <summary>
    /// Common base for the Office publishers: holds the COM application instance and wraps
    /// reflection-based late binding.
    /// </summary>
    internal abstract class BasePublisher : Interfaces.IOfficePublisher
    {
        public BasePublisher(bool visibleApplication = false)
        {
            ResultMessage = string.Empty;
            VisibleApplication = visibleApplication;
        }

        #region VariableApplication
        /// <summary>
        /// Инстанция созданного внешнего приложения
        /// </summary>
        internal object OfficeApplication { get; set; }

        /// <summary>
        /// Имя приложения для Word
        /// </summary>
        internal string WordApplicationProgId
        {
            get { return "Word.Application"; }
        }

        /// <summary>
        /// Имя приложения для Excel
        /// </summary>
        internal string ExcelApplicationProgId
        {
            get { return "Excel.Application"; }
        }

        /// <summary>
        /// The type registered for the ProgID; where COM activation is unavailable (Mono), the
        /// class of the loaded assemblies whose [ProgId] matches.
        /// </summary>
        internal Type GetTypeFromProgID(string progId)
        {
            try
            {
                return Type.GetTypeFromProgID(progId);
            }
            catch (NotImplementedException)
            {
                return AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic).SelectMany(a =>
                {
                    try { return a.GetTypes(); }
                    catch (ReflectionTypeLoadException ex) { return ex.Types.Where(t => t != null).ToArray(); }
                }).FirstOrDefault(t => t.GetCustomAttribute<ProgIdAttribute>()?.Value == progId);
            }
        }
        #endregion

        #region IOfficePublisher
        public string ResultMessage { get; set; }

        public abstract void Publishing(PdfOptions pdfOption);
        #endregion

        /// <summary>
        /// Calls go through IDispatch via InvokeMember, so a wrong member name only fails at run
        /// time.
        /// </summary>
        internal void SetProperty(object obj, string sProperty, object oValue)
        {
            object[] setPropertyParameters = new object[1];
            setPropertyParameters[0] = oValue;
            obj.GetType().InvokeMember(sProperty, BindingFlags.SetProperty, null, obj, setPropertyParameters);
        }

        /// <summary>
        /// A null obj throws a NullReferenceException here before any COM call is made.
        /// </summary>
        internal object GetProperty(object obj, string sProperty)
        {
            return obj.GetType().InvokeMember(sProperty, BindingFlags.GetProperty, null, obj, null);
        }

        internal object InvokeMethod(object obj, string sMethod, object[] oParam)
        {
            return obj.GetType().InvokeMember(sMethod, BindingFlags.InvokeMethod, null, obj, oParam);
        }

        /// <summary>
        /// The ids of the application's processes that ran before this publisher created its own.
        /// </summary>
        internal int[] ProcessIdsBefore { get; set; } = new int[0];

        /// <summary>
        /// Kills every process with the given name that ProcessIdsBefore does not hold, and waits
        /// for each to exit; any error is swallowed so cleanup never throws.
        /// </summary>
        internal void KillProcesses(string applicationName)
        {
            try
            {
                var prs = Process.GetProcessesByName(applicationName).Where(p => !ProcessIdsBefore.Contains(p.Id));
                if (prs != null)
                {
                    foreach (Process pr in prs)
                    {
                        pr.Kill();
                        pr.WaitForExit();
                    }
                }
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Read once by GetApplication when the application is created.
        /// </summary>
        internal bool VisibleApplication { get; private set; }

    }
}
