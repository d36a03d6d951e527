/*
 * Exposes the current process's main window handle, read once at construction, as a WinForms
 * IWin32Window.
 */
namespace EVBERA.VaultCommon.Forms
{
    public class Win32Window : System.Windows.Forms.IWin32Window
    {
        private System.IntPtr _hwnd;
        public Win32Window()
        {
            // Zero when the process has no main window yet; windows created later are not picked
            // up.
            _hwnd = System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle;
        }

        public System.IntPtr Handle { get { return _hwnd; } }
    }
}
