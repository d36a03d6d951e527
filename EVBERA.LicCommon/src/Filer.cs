/*
 * Returns the path that the shell's known-folder API reports for FolderDownloads, and throws
 * NotSupportedException on Windows versions below 6, where that API is absent. The shell allocates
 * the returned string, so it is copied into a managed string and the native buffer is freed in
 * finally.
 */
using System;
using System.Runtime.InteropServices;

namespace EVBERA.LicCommon
{
    public class Filer
    {
        private static Guid FolderDownloads = new Guid("374DE290-123F-4565-9164-39C4925E467B");

        [DllImport("shell32.dll", CharSet = CharSet.Auto)]
        private static extern int SHGetKnownFolderPath(ref Guid id, int flags, IntPtr token, out IntPtr path);

        public static string GetDownloadsPath()
        {
            if ((Environment.OSVersion.Version.Major < 6)) throw new NotSupportedException();
            IntPtr pathPtr = IntPtr.Zero;
            try
            {
                SHGetKnownFolderPath(ref FolderDownloads, 0, IntPtr.Zero, out pathPtr);
                string pathString = Marshal.PtrToStringUni(pathPtr);
                return pathString;
            }
            finally
            {
                Marshal.FreeCoTaskMem(pathPtr);
            }
        }

    }
}
