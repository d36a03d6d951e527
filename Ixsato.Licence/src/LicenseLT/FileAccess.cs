/*
 * Keeps the current user's token and licence files in one per-user folder. The path properties are
 * recomputed on each read, and the methods take any path, so callers pass TokenFilePath or
 * LicenseFilePath themselves. Writes create the folder first and overwrite the file; deletes raise
 * no error when the file is absent.
 */
using Ixsato.Licence.ClientServices.Models.V2;
using Ixsato.Licence.Services.Models;
using Newtonsoft.Json;
using System;
using System.IO;

namespace Ixsato.LicenseLT
{
    /// <summary>
    /// The token file (JSON, TokenFileV4) and the licence file (the server's bytes) of the current
    /// user, in LocalApplicationData\IxsatoSystems\Licence.
    /// </summary>
    public static class FileAccess
    {
        private static string Folder => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "IxsatoSystems", "Licence");

        public static string LicenseFilePath => Path.Combine(Folder, "Licence.licence");

        public static string TokenFilePath => Path.Combine(Folder, "Token.token");

        public static TokenFileV4 GetTokenFileContent(string path)
        {
            // File.ReadAllText throws FileNotFoundException for a missing file, and text that is
            // not valid JSON makes JsonConvert throw.
            return JsonConvert.DeserializeObject<TokenFileV4>(File.ReadAllText(path));
        }

        public static void CreateTokenFileContent(string path, Token token)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            // Only UserName and Value are stored, under the keys username and token.
            File.WriteAllText(path, JsonConvert.SerializeObject(new TokenFileV4 { username = token.UserName, token = token.Value }));
        }

        public static void DeleteTokenFileContent(string path)
        {
            if (File.Exists(path)) File.Delete(path);
        }

        public static void CreateLicenseFileContent(string path, byte[] content)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            // The server's bytes are written as they are, replacing any earlier file.
            File.WriteAllBytes(path, content);
        }

        public static void DeleteLicenseFileContent(string path)
        {
            if (File.Exists(path)) File.Delete(path);
        }
    }

    /// <summary>
    /// Paths of the licence and token files used by a licence manager.
    /// </summary>
    public class LicensePaths
    {
        /// <summary>
        /// Instance wrappers of the static paths, so they follow the same per-user folder.
        /// </summary>
        public string LicenseFilePath => FileAccess.LicenseFilePath;

        public string TokenFilePath => FileAccess.TokenFilePath;
    }
}
