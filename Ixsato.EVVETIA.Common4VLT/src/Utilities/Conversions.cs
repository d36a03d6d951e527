using System;
using System.Text;

namespace Ixsato.EVVETIA.Common4VLT.Utilities
{
    /// <summary>
    /// Lenient conversions of job parameter and setting values.
    /// </summary>
    public class Conversions
    {
        /// <summary>
        /// Yes words (True, A, Ano, Y, Yes) and positive integers give true; anything else gives false.
        /// </summary>
        public static bool ToBool(object value)
        {
            string str = value == null ? string.Empty : value.ToString().Trim();
            foreach (string yes in new[] { "True", "A", "Ano", "Y", "Yes" })
            {
                if (str.Equals(yes, StringComparison.InvariantCultureIgnoreCase))
                    return true;
            }
            return int.TryParse(str, out int numVal) && numVal > 0;
        }

        /// <summary>
        /// Null or blank gives 0; other text must be a whole number.
        /// </summary>
        public static long ToLong(object value)
        {
            string str = value == null || value is DBNull ? string.Empty : value.ToString().Trim();
            return str.Length == 0 ? 0 : long.Parse(str);
        }

        public static int ToInt(object value)
        {
            return (int)ToLong(value);
        }

        /// <summary>
        /// Packs a text (such as a connection string) into one job parameter value; StringDecode reverses it.
        /// </summary>
        public static string StringEncode(string value)
        {
            return value == null ? null : Convert.ToBase64String(Encoding.UTF8.GetBytes(value));
        }

        public static string StringDecode(string value)
        {
            return string.IsNullOrEmpty(value) ? value : Encoding.UTF8.GetString(Convert.FromBase64String(value));
        }
    }
}
