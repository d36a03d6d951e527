using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;

namespace EVBERA.InventorPublisher
{
    /// <summary>
    /// Starts or attaches to the application over COM, tracks its process id, and restarts it when
    /// it is gone or never becomes ready.
    /// </summary>
    internal class InventorApplicationServer
    {
        // full COM exe progID : Inventor.Application

        [DllImport("user32.dll", SetLastError = true)]
        static extern uint GetWindowThreadProcessId(IntPtr hWnd, out uint lpdwProcessId);
        uint processID;

        #region Constructors and Destructors
        /// <summary>
        /// Default start timeout is 60 seconds. WaitForReady polls every 100 ms, so this allows up
        /// to 600 checks.
        /// </summary>
        public InventorApplicationServer(bool useExistingInstance) : this(60, useExistingInstance) { }

        public InventorApplicationServer(int startTimeout, bool useExistingInstance) : this(startTimeout, useExistingInstance, true, false) { }
        #endregion Constructors and Destructors
        private String progID = "Inventor.Application";
        private Inventor.Application _iApp = null;
        private object iAppLock = new object();
        private int startTimeout = 60;
        private bool useExistingInstance;
        private bool startVisible = true;

        /// <summary>
        ///   The constructor.
        /// </summary>
        /// <param name = "startTimeout"> The startTimeout. </param>
        /// <param name = "useExistingInstance"> The useExistingInstance. </param>
        /// <param name = "startVisible"> The startVisible. </param>
        /// <param name = "silentMode"> The silentMode. </param>
        public InventorApplicationServer(int startTimeout, bool useExistingInstance, bool startVisible, bool silentMode)
        {
            this.startTimeout = startTimeout;
            this.useExistingInstance = useExistingInstance;
            this.StartVisible = startVisible;
            this.SilentMode = silentMode;
        }

        /// <summary>
        /// Get inventor.
        /// </summary>
        internal Inventor.Application GetInventor
        {
            get
            {
                lock (this.iAppLock)
                {
                    if (this._iApp == null)
                    {
                        // startVisible is passed as true here, but GetInventorApp reads the
                        // StartVisible property and ignores this argument.
                        this._iApp = this.GetInventorApp(this.StartTimeout, true, this.UseExistingInstance);
                    }

                    // Check process
                    try
                    {
                        // Throws if the process tracked from the main window no longer exists. The
                        // instance is then recreated even if it was created just above.
                        Process.GetProcessById((int)processID);
                    }
                    catch
                    {
                        _iApp = this.GetInventorApp(this.StartTimeout, true, this.UseExistingInstance);
                    }

                    try
                    {
                        if (!this._iApp.Ready)
                        {
                            // If it is still not ready after waiting, or if the Ready check itself
                            // throws, the process is killed and a new instance is obtained.
                            Console.WriteLine("{0} - Inventor not ready", DateTime.Now.ToString());
                            this.WaitForReady(this._iApp, this.StartTimeout);
                            if (!this._iApp.Ready)
                            {
                                this.RestartInventor(this.StartTimeout);
                            }
                        }
                    }
                    catch (Exception)
                    {
                        this.RestartInventor(this.StartTimeout);
                    }

                    return this._iApp;
                }
            }
        }

        /// <summary> Gets or sets the start timeout. </summary>
        /// <value> The start timeout. </value>
        public virtual int StartTimeout
        {
            get
            {
                return this.startTimeout;
            }

            set
            {
                this.startTimeout = value;
            }
        }

        /// <summary> Gets or sets a value indicating whether start visible. </summary>
        /// <value> The start visible. </value>
        public virtual bool StartVisible
        {
            get
            {
                return this.startVisible;
            }

            set
            {
                this.startVisible = value;
            }
        }

        /// <summary> Gets or sets a value indicating whether use existing instance. </summary>
        /// <value> The use existing instance. </value>
        public virtual bool UseExistingInstance
        {
            get
            {
                return this.useExistingInstance;
            }

            set
            {
                this.useExistingInstance = value;
            }
        }

        /// <summary> Gets or sets a value indicating whether silent mode. </summary>
        /// <value> The silent mode. </value>
        public bool SilentMode { get; set; }

        /// <summary>
        /// Wait for inventor ready.
        /// </summary>
        /// <param name="invApp"></param>
        /// <param name="startTimeout"></param>
        private void WaitForReady(Inventor.Application invApp, int startTimeout)
        {
            // startTimeout is in seconds; 10 polls of 100 ms each make one second.
            for (var i = 0; !invApp.Ready && i < startTimeout * 10; i++)
            {
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Restart Inventor by timeout.
        /// </summary>
        /// <param name="startTimeout"></param>
        private void RestartInventor(int startTimeout)
        {
            try
            {
                // The field is cleared in finally, but a failed kill still throws past the line
                // below, so in that case no new instance is started here.
                Process.GetProcessById((int)processID).Kill();
            }
            finally
            {
                this._iApp = null;
            }

            this._iApp = this.GetInventorApp(startTimeout, true, this.UseExistingInstance);
        }

        /// <summary>
        /// Get inventor, create new instance.
        /// </summary>
        /// <param name="startTimeout"></param>
        /// <param name="startVisible"></param>
        /// <param name="useExistingInstance"></param>
        /// <returns></returns>
        private Inventor.Application GetInventorApp(int startTimeout, bool startVisible, bool useExistingInstance)
        {
            Inventor.Application inventorApplication;
            if (useExistingInstance)
            {
                try
                {
                    inventorApplication = System.Runtime.InteropServices.Marshal.GetActiveObject(this.progID) as Inventor.Application; // connect to running instance of Inventor
                }
                catch (Exception)
                {
                    inventorApplication = this.StartNewInstance(startTimeout); // start an instance of Inventor
                }
            }
            else
            {
                inventorApplication = this.StartNewInstance(startTimeout); // start an instance of Inventor
            }
            inventorApplication.Visible = this.StartVisible;
            inventorApplication.SilentOperation = this.SilentMode;

            // The process id is taken from the owner of the main window, because COM gives no
            // process handle. Restart uses it to kill the process.
            try
            {
                GetWindowThreadProcessId((IntPtr)inventorApplication.MainFrameHWND, out processID);
            }
            catch (TypeLoadException)
            {
                // Without user32 (Mono on Linux) the application is the class found in the loaded
                // assemblies, which runs in this process.
                processID = (uint)Process.GetCurrentProcess().Id;
            }

            return inventorApplication;
        }

        /// <summary>
        /// Create new Inventor instance.
        /// </summary>
        /// <param name="startTimeout"></param>
        /// <returns></returns>
        private Inventor.Application StartNewInstance(int startTimeout)
        {
            var result = Activator.CreateInstance(GetTypeFromProgID(this.progID)) as Inventor.Application; // Create instance of Inventor
            this.WaitForReady(result, startTimeout);
            return result;
        }

        /// <summary>
        /// The COM class of the ProgID; where COM activation is unavailable (Mono), the class of the
        /// loaded assemblies that carries that ProgID.
        /// </summary>
        private static Type GetTypeFromProgID(string progId)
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
    }
}
