/*
 * Opens files with retries, waiting one second between failed attempts until a time limit runs
 * out.
 */
using System;
using System.IO;
using System.Threading.Tasks;

namespace Ixsato.Licence.Common.Utils
{
    public static class FileInfoExtension
    {
        /// <summary>
        /// Append is only valid with write-only access, so that mode gets Write and every other
        /// mode gets ReadWrite. The next overload then adds FileShare.None.
        /// </summary>
        public static Task<FileStream> Open(this FileInfo fileInfo, FileMode mode, TimeSpan timeOut) => Open(fileInfo, mode, mode == FileMode.Append ? FileAccess.Write : FileAccess.ReadWrite, timeOut);
        public static Task<FileStream> Open(this FileInfo fileInfo, FileMode mode, FileAccess access, TimeSpan timeOut) => Open(fileInfo, mode, access, FileShare.None, timeOut);
        public static async Task<FileStream> Open(this FileInfo fileInfo, FileMode mode, FileAccess access, FileShare share, TimeSpan timeOut)
        {
            var startTime = DateTime.UtcNow;
            // With a zero or negative timeout, no attempt is made and FileLoadException is thrown
            // at once. The filter lets an IOException raised after the deadline propagate instead
            // of being retried.
            while (startTime + timeOut > DateTime.UtcNow)
            {
                try
                {
                    return fileInfo.Open(mode, access, share);
                }
                catch (IOException) when (startTime + timeOut > DateTime.UtcNow)
                {
                    await Task.Delay(1000).ConfigureAwait(false);
                }
            }

            throw new FileLoadException("TimeOut while trying to access the file");
        }
    }
}
