/*
 * Appends tab-separated, timestamped lines to a per-day log file under the common Documents
 * folder, in a subfolder named after the executing assembly. The constructor fixes the threshold
 * level and creates the folder. Each Log call filters by level, recomputes the file name from the
 * current date, and swallows any write failure after one attempt to record it.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;

namespace EVBERA.LicCommon
{
    public class FileLogger
    {
        private const string LogTimeFormat = "yyyy-MM-dd HH:mm:ss,fff";

        /// <summary>
        /// This static method is useful when we use the class temporarily, for debug purposes
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="logingLevel">Verbose or higher</param>
        public static void LogMe(string msg, TraceLevel logingLevel = TraceLevel.Verbose)
        {
            // The logger's threshold equals the message level, so the message always passes the
            // filter unless the level is Off.
            var logger = new FileLogger(logingLevel);
            logger.Log(msg, logingLevel);
        }

        public FileLogger(TraceLevel logingLevel = TraceLevel.Warning)
        {
            LoggingLevel = logingLevel;
            FileFolderAvailable(FullFileName);
        }

        /// <summary>
        /// represents the file and path to the common 'My Documents'
        /// </summary>
        public string FullFileName
        {
            get
            {
                // The assembly file name without its extension names both the subfolder and the
                // log file prefix.
                String assName = Path.GetFileNameWithoutExtension( Assembly.GetExecutingAssembly().Location);     //fn + ext

                var folderPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments);
                // Recomputed on every access, so a long-running process moves to a new file when
                // the date changes; for example, assembly Foo writes Foo_yyyy-MM-dd.log.
                return Path.Combine(folderPath, "IxsatoSystems", assName, string.Format("{0}_{1:yyyy-MM-dd}.log", assName, DateTime.Now));
            }
        }

        public TraceLevel LoggingLevel { get; set; }

        public string Log(string msg, TraceLevel logingLevel = TraceLevel.Error)
        {
            // TraceLevel orders Off < Error < Warning < Info < Verbose, so a message is written
            // only when its level is at or below the threshold; for example, a Warning logger
            // drops an Info message. The message is returned either way, so callers can reuse it.
            if (this.LoggingLevel == TraceLevel.Off || logingLevel > this.LoggingLevel)
            {
                return msg;
            }
            try
            {
                var fullMsg = string.Format("{0}\t{1}\t{2}\r\n", DateTime.Now.ToString(LogTimeFormat), logingLevel, msg);
                File.AppendAllText(this.FullFileName, fullMsg);
            }
            catch (Exception iEx)
            {    //in case of any issue with File transactions, try to log the error itself; a second failure is ignored
                try
                {
                    // The fallback line starts with a line break so it does not run into a
                    // partially written entry.
                    File.AppendAllText(this.FullFileName,
                                       String.Format("\r\n{0}\t{1}\tLoggin error: {2}", 
                                                     DateTime.Now.ToString(LogTimeFormat), 
                                                     TraceLevel.Error, 
                                                     iEx.Message));
                }
                catch (Exception)
                {
                }
            }
            return msg;
        }

        /// <summary>
        /// A particular case of logging, to log the exception alongside the calling method. This covers most simple cases
        /// </summary>
        /// <param name="method"></param>
        /// <param name="ex"></param>
        /// <param name="stage">an arbitrary string code to highlight the stage in long methods</param>
        /// <returns></returns>
        public string Log(MethodBase method, Exception ex, string stage = null)
        {
            // Produces "Method/stage: message", or "Method: message" when no stage is given,
            // always at Error level.
            string sep = String.IsNullOrWhiteSpace(stage) ? string.Empty : "/" + stage;
            return this.Log(method.Name + sep + ": " + ex.Message, TraceLevel.Error);
        }

        private void FileFolderAvailable(string fullFileName)
        {
            // The trailing separator makes the value a directory path; CreateDirectory also
            // creates any missing parent folders.
            var folder = Path.GetDirectoryName(fullFileName) + Path.DirectorySeparatorChar;
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }
        }

    }
}
