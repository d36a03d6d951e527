/*
 * Stores, reads and deletes per-user string settings under HKEY_CURRENT_USER. Each key path is
 * built from a fixed root, the calling assembly's name and a section name that defaults to
 * "Settings". Each method rebuilds that path itself, so settings are kept apart by the assembly
 * that calls them. Writes and deletes use only RegistryRootPath, while reads try two other
 * hard-coded roots in turn when the key is missing.
 */
using Microsoft.Win32;
using System.Reflection;

namespace Ixsato.EVVETIA.Common4VLT.Utilities
{
    public class Registry
    {
        public const string RegistryRootPath = @"Software\IxsatoSystems\";

        public static void SetUserSetting(string sOptionalSectionName, string sKeyName, string sValue)
        {
            if (string.IsNullOrEmpty(sOptionalSectionName))
            {
                sOptionalSectionName = "Settings";
            }

            // For example, an empty section from an assembly named Tool gives RegistryRootPath +
            // "Tool\Settings"; the name is that of the assembly calling this method, not of this
            // library.
            string sPath = RegistryRootPath + Assembly.GetCallingAssembly().GetName().Name + "\\" + sOptionalSectionName;

            // CreateSubKey opens the key for writing and first creates any keys missing along the
            // path.
            Microsoft.Win32.RegistryKey hkcu = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(sPath);
            hkcu.SetValue(sKeyName, sValue);

        }

        public static void DeleteUserSetting(string sOptionalSectionName, string sKeyName)
        {
            if (string.IsNullOrEmpty(sOptionalSectionName))
            {
                sOptionalSectionName = "Settings";
            }

            string sPath = RegistryRootPath + Assembly.GetCallingAssembly().GetName().Name + "\\" + sOptionalSectionName;

            // Because CreateSubKey is used, deleting from a section that never existed still
            // creates its empty key.
            Microsoft.Win32.RegistryKey hkcu = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(sPath);
            // DeleteValue throws when the value is absent; the empty catch turns that, and any
            // other failure, into a silent no-op.
            try
            {
                hkcu.DeleteValue(sKeyName);
            }
            catch { }
        }

        public static void DeleteTree(string sOptionalSectionName)
        {
            if (string.IsNullOrEmpty(sOptionalSectionName))
            {
                sOptionalSectionName = "Settings";
            }

            string sPath = RegistryRootPath + Assembly.GetCallingAssembly().GetName().Name + "\\" + sOptionalSectionName;

            // DeleteSubKeyTree removes the section with all its subkeys and values; a missing
            // section or any other error is ignored.
            try
            {
                Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(sPath);
            }
            catch { }
        }

        public static string GetUserSetting(string sOptionalSectionName, string sKeyName, string sDefaultValue)
        {
            if (string.IsNullOrEmpty(sOptionalSectionName))
            {
                sOptionalSectionName = "Settings";
            }

            string sPath = RegistryRootPath + Assembly.GetCallingAssembly().GetName().Name + "\\" + sOptionalSectionName;

            // The key is opened read-only; null means the section key doesn't exist under this
            // root.
            RegistryKey hkcu = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(sPath);
            if (hkcu == null)
            {
                sPath = @"Software\Ixsato-Systems\" + Assembly.GetCallingAssembly().GetName().Name + "\\" + sOptionalSectionName;
                hkcu = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(sPath);
            }

            if (hkcu == null)
            {
                sPath = @"Software\CAD Studio\" + Assembly.GetCallingAssembly().GetName().Name + "\\" + sOptionalSectionName;
                hkcu = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(sPath);
            }

            // The fallback stops at the first root where the key exists, so a value missing there
            // returns the default even if a later root holds it.
            if (hkcu == null)
            {
                return sDefaultValue;
            }
            else
            {
                // GetValue supplies the default when the name is absent, and ToString turns
                // non-string values such as DWORD numbers into text.
                return hkcu.GetValue(sKeyName, sDefaultValue).ToString();
            }
        }
    }
}
