/*
 * Turns a loosely typed value into a bool by trimming its ToString text and matching it, ignoring
 * case, against fixed false words and true words; null or blank text gives false.
 */
using System;

namespace EVBERA.VaultPublisherConfiguration.Services
{
    public class Conversions
    {
        public static bool ToBool(object value)
        {
            bool result;

            if (value == null)
                return false;

            string text = value.ToString().Trim();
            if (text.Length == 0)
                return false;

            if (text.Equals("False", StringComparison.InvariantCultureIgnoreCase))
                return false;
            if (text.Equals("N", StringComparison.InvariantCultureIgnoreCase))
                return false;
            if (text.Equals("Ne", StringComparison.InvariantCultureIgnoreCase))
                return false;
            if (text.Equals("No", StringComparison.InvariantCultureIgnoreCase))
                return false;

            if (text.Equals("True", StringComparison.InvariantCultureIgnoreCase))
                return true;
            if (text.Equals("A", StringComparison.InvariantCultureIgnoreCase))
                return true;
            if (text.Equals("Ano", StringComparison.InvariantCultureIgnoreCase))
                return true;
            if (text.Equals("Y", StringComparison.InvariantCultureIgnoreCase))
                return true;
            if (text.Equals("Yes", StringComparison.InvariantCultureIgnoreCase))
                return true;

            int numVal = 0;
            // Text matching neither word set counts as true only if it parses as a positive int:
            // "2" gives true, while "0", "-1", "1.5" and "abc" give false.
            result = int.TryParse(text, out numVal) && (numVal > 0);

            return result;
        }
    }
}
