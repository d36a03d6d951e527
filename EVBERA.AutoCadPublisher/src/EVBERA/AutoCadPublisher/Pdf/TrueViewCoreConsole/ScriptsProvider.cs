/*
 * Writes small console script files into a fixed folder under the temp path and returns their
 * paths. Each property read rewrites its file, and ScriptPath creates the folder when it is
 * missing, so a caller can pass the returned path straight to the console.
 */
using System.IO;

namespace EVBERA.AutoCadPublisher.Pdf.TrueViewCoreConsole
{
    /// <summary>
    /// Позволяет получить готовый файл скрипта
    /// </summary>
    class ScriptsProvider
    {
        /// <summary>
        /// Скрипт получения списка макетов
        /// </summary>
        public static string GetLayoutsScript
        {
            get
            {
                string GetLayoutsFile = Path.Combine(ScriptPath, "GetLayouts.scr");
                // The file is rewritten on every read, so edits made to it on disk do not last.
                File.WriteAllText(GetLayoutsFile, "_PLOT\r\n_Y\r\n?\r\n");

                return GetLayoutsFile;
            }
        }

        /// <summary>
        /// Расположение скриптов
        /// </summary>
        public static string ScriptPath
        {
            get
            {
                var scriptFolder = Path.GetTempPath();
                // The same folder under the user's temp path is used on every call, so all scripts
                // share it.
                string scriptPath = Path.Combine(scriptFolder, @"HolixaP4V", "Scripts");
                if (!Directory.Exists(scriptPath))
                {
                    Directory.CreateDirectory(scriptPath);
                }
                return scriptPath;
            }
        }
        
        public static string PublishScript
        {
            get
            {
                var publishScriptFile = Path.Combine(ScriptPath, "PUBLISH.scr");
                File.WriteAllText(publishScriptFile, "_-PUBLISH\r\n");

                return publishScriptFile;
            }
        }
    }
}
