/*
 * Checks and produces a per-machine evaluation file. A generator writes, for one app and one MAC
 * address, SHA-1 hashes of the app id, the normalized MAC and each of six month-end dates, buried
 * between random printable filler. Eva later rehashes the same inputs for every active network
 * interface and looks for matches in the file at EvaFfn. Both sides share Hash and
 * EvalExpiryDates, so a file only matches while its months are still inside the window that
 * EvalExpiryDates builds from the current month. Errors are logged through FileLogger and yield
 * DateTime.MinValue.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;

namespace EVBERA.LicCommon
{
    public class Evaluate
    {
        /// <summary>
        /// File name shared by the temp-folder export in WriteFile and by the path built in EvaFfn.
        /// </summary>
        public const string EvaFn = "registrations.dat";

        #region STANDARD LICENCE

        #region OPERATIONS

        #region 6 MONTH EVAL

        public static bool LicenceIsAvailable(int appId) => LicenceIsAvailable2(appId);

        /// <summary>
        /// Result is a plain string comparison of the machine name with DateTime.Now formatted in
        /// the current culture; appId is not used.
        /// </summary>
        static bool LicenceIsAvailable2(int appId)
        {
            string env_mach = Environment.MachineName;
            string datetime_now = DateTime.Now.ToString();

            return env_mach.Equals(datetime_now);
        }
        #endregion

        #region EQ ENGINE

        internal static DateTime Until(int appId) => Eva(appId);

        /// <summary>
        /// Returns the latest month-end, among those from EvalExpiryDates, whose hash for any Up
        /// interface's MAC appears in the file. Dates are visited in ascending order, so a later
        /// match overwrites an earlier one. DateTime.MinValue means no file, no match or an
        /// exception. The next string records the step reached, so the log names where it failed.
        /// </summary>
        internal static DateTime Eva(int appId)
        {
            DateTime regen = DateTime.MinValue;
            string next = "init";

            try
            {
                next = "RF";    //read file with hashed hardwareIds and tolerant expiry dates
                if (File.Exists(EvaFfn))
                {
                    string hashAccHrwIDs = File.ReadAllText(EvaFfn, new UnicodeEncoding());

                    next = "GANI";  //GetAllNetworkInterfaces
                    foreach (NetworkInterface nwi in NetworkInterface.GetAllNetworkInterfaces().Where(i => i.OperationalStatus == OperationalStatus.Up))
                    {
                        string mac = nwi.GetPhysicalAddress().ToString();
                        foreach (DateTime xpDate in EvalExpiryDates())
                        {
                            string hash = Hash(appId, mac, xpDate);
                            // Case-insensitive search over the whole file text, since the hashes
                            // sit between random filler rather than on their own lines.
                            if (hashAccHrwIDs.IndexOf(hash, StringComparison.InvariantCultureIgnoreCase) > 0)
                                regen = xpDate; //last accepted date should be registered as expiry date for app lic please notice, may not be true, there may be expired evals between
                        }

                    }
                }
            }
            catch (Exception e)
            {
                FileLogger flog = new FileLogger(System.Diagnostics.TraceLevel.Error);
                flog.Log($"Eva/{next}: {e.Message}",
                          System.Diagnostics.TraceLevel.Error);
            }
            return regen;  //return default if any error, hence we don't regenerate
        }

        /// <summary>
        /// One directional hashing used instead of encripting expiry dates, just to verify target days only
        /// </summary>
        private static string Hash(int appId, string mac, DateTime d)
        {
            // Only the year and month of the date enter the hash, so any day in that month gives
            // the same value. For example, appId 7 and MAC "AA-BB" build "7aabb" + yyyyMM + "7",
            // which is UTF-16 encoded, SHA-1 hashed and Base64 encoded to 28 characters.
            string c = string.Format("{0}{1}{2}{3}", appId, GetStdMAC(mac), d.ToString("yyyyMM"), 
                                                  appId);
            byte[] b = (new UnicodeEncoding()).GetBytes(c);
            return Convert.ToBase64String((new SHA1CryptoServiceProvider()).ComputeHash(b));
        }

        /// <summary>
        /// Normalizes so that a dashed upper-case form and the plain hex form from
        /// PhysicalAddress.ToString hash identically.
        /// </summary>
        private static string GetStdMAC(string mac) => mac.ToLowerInvariant().Replace("-", string.Empty);
        #endregion

        #region EqGen

        /// <summary>
        /// Builds the file text: a begin marker with the app id, then filler and a hash for each
        /// month-end, then a final filler and an end marker. Hash order follows EvalExpiryDates, so
        /// the content only matches in Eva during the same month window.
        /// </summary>
        private static string GetEvalLicContent(int appId, string mac, int monthCount = 6)
        {
            var rd = new Random(DateTime.Now.Second);

            var stc = new System.Text.StringBuilder();

            stc.AppendLine();
            stc.AppendLine(string.Format("[BEG AppId:{0}]", appId));

            foreach (DateTime xpDt in EvalExpiryDates(monthCount))
            {
                stc.Append(Ballast);
                stc.Append(Hash(appId, mac, xpDt));
            }

            stc.Append(Ballast);
            stc.AppendLine();
            stc.AppendLine(string.Format("[END AppId:{0}]", appId));

            return stc.ToString();
        }

        private static string Ballast
        {
            get
            {
                // The pause moves the millisecond clock, so consecutive Ballast calls are unlikely
                // to seed Random identically and return the same filler.
                System.Threading.Thread.Sleep(2);

                var rd = new Random(DateTime.Now.Millisecond);
                // Length is 33 to 126 characters, each an ASCII code from 33 to 126, so the filler
                // holds no spaces or line breaks.
                int slen = rd.Next(33, 127);
                var stc = new StringBuilder(slen);
                for (int i = 0; i < slen; i++)
                {
                    stc.Append((char)rd.Next(33, 127));
                }
                return stc.ToString();
            }
        }

        private static List<DateTime> EvalExpiryDates(int monthCount = 6)
        {
            var dts = new List<DateTime>();

            // Starts from day 1 so that AddMonths never has to clamp a day. For example, in month
            // 11 with monthCount 6, the list holds the last days of months 11 and 12 and of months
            // 1 to 4 of the next year.
            DateTime xpd = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);  //start of current month
            for (int i = 0; i < monthCount; i++)
            {
                int yy = xpd.Year;
                int mm = xpd.Month;
                DateTime xpnd = new DateTime(yy, mm, DateTime.DaysInMonth(yy, mm)); //expiry at end of month
                dts.Add(xpnd);
                xpd = xpd.AddMonths(1);
            }
            return dts;
        }

        internal static string EvaFfn
        {
            get
            {
                // Falls back to an empty first segment when PUBLIC is unset, which makes the
                // combined path relative to the current directory.
                List<string> fp = new List<string>() { Environment.GetEnvironmentVariable("PUBLIC") ?? string.Empty, 
                                                       "Documents", 
                                                       "IxsatoSystems", 
                                                       EvaFn };

                return Path.Combine(fp.ToArray());
            }
        }
        /// <summary>
        /// Writes the generated content to the temp folder, replacing any earlier export, then
        /// opens Explorer with that file selected; Eva reads from EvaFfn, not from this temp path.
        /// </summary>
        private static void WriteFile(int appId, string mac, int monthCount = 6)
        {
            string exportPath = Path.Combine(Path.GetTempPath(), EvaFn);
            if (File.Exists(exportPath))
            {
                File.Delete(exportPath);
            }

            File.WriteAllText(exportPath, GetEvalLicContent(appId, mac, monthCount));
            System.Diagnostics.Process.Start("explorer.exe", "/select, \"" + exportPath + "\"");
        }

        /// <summary>
        /// Takes the MAC of the first interface whose status is Up, in the order
        /// GetAllNetworkInterfaces returns them, and gives "N/A" when none is up.
        /// </summary>
        internal static string GetFirstActiveMAC()
        {
            string mac = "N/A";

            foreach (NetworkInterface nwi in NetworkInterface.GetAllNetworkInterfaces().Where(i => i.OperationalStatus == OperationalStatus.Up))
            {
                mac = nwi.GetPhysicalAddress().ToString();
                break;
            }
            return mac;
        }
        #endregion

        #endregion

        #endregion

    }
}
