/*
 * Static helpers shared by the configuration services: building a display name for a Vault entity,
 * reading the current value from a WinForms input control, and converting between a delimited
 * string and a list of strings. The two list helpers are extension methods but not exact inverses,
 * since splitting lowercases values and accepts three separators while joining keeps case and uses
 * one.
 */
using ADC.Settings;
using ADC.Settings.Export.TDF;
using Autodesk.DataManagement.Client.Framework.Forms.Controls;
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Connections;
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Entities;
using Autodesk.DataManagement.Client.Framework.Vault.Currency.FolderHierarchy;
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Properties;
using Autodesk.DataManagement.Client.Framework.Vault.Forms.Controls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace EVBERA.VaultPublisherConfiguration.Services
{
    public static class Common
    {
        /// <summary>
        /// With custEntDisplayName "Part" and class id "X1" the result is "Part (X1)"; a null or
        /// empty display name returns the class id alone.
        /// </summary>
        public static string GetVaultEntityName(string decsriptionEntClassId, string custEntDisplayName)
        {
            // Initialize
            string entityName = string.Empty;

            if (!string.IsNullOrEmpty(custEntDisplayName))
            {
                entityName = $"{custEntDisplayName} ({decsriptionEntClassId})";
            }
            else
            {
                entityName = decsriptionEntClassId;
            }

            return entityName;
        }

        /// <summary>
        /// Returns a TextBox's text, a ComboBox's selected item, a NumericUpDown's decimal Value or
        /// a DateTimePicker's DateTime Value; an empty text box, no selection, or any other control
        /// type gives null.
        /// </summary>
        internal static object GetControlValue(Control c)
        {
            object result = null;

            try
            {
                if (c is TextBox)
                {
                    TextBox textbox = c as TextBox;

                    if (!string.IsNullOrEmpty(textbox.Text))
                    {
                        result = textbox.Text;
                    }
                }
                else if (c is ComboBox)
                {
                    ComboBox combobox = c as ComboBox;

                    if (combobox.SelectedItem != null)
                    {
                        result = combobox.SelectedItem;
                    }
                }
                else if (c is NumericUpDown)
                {
                    NumericUpDown numericupdown = (NumericUpDown)c;

                    result = numericupdown.Value;
                }
                else if (c is DateTimePicker)
                {
                    DateTimePicker datetimepicker = (DateTimePicker)c;

                    result = datetimepicker.Value;
                }

                return result;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Splits on '|', ',' and ';', drops empty parts, then lowercases and trims each part, so
        /// "A, b;;C|" gives a, b, c; a part made only of spaces survives the split and so stays as
        /// an empty string after trimming.
        /// </summary>
        public static List<string> SeparateStringToList(this string stringValue)
        {
            // Initialize
            List<String> values = new List<string>();

            // Return empty list for empty input
            if (string.IsNullOrEmpty(stringValue))
                return values;

            // Split operation
            string[] parts = stringValue.Split(new char[] { '|', ',', ';' }, StringSplitOptions.RemoveEmptyEntries);

            if (parts != null)
            {
                for (int i = 0; i < parts.Length; i++)
                {
                    values.Add(parts[i].ToLower().Trim());
                }
            }

            return values;
        }
        public static string ListToSeparatedString(this List<string> values, string separator = "|")
        {
            string result = string.Empty;

            if (values != null && values.Any())
            {
                StringBuilder sb = new StringBuilder();
                // Each value is trimmed and followed by the separator; assigning to s changes only
                // the lambda's local copy, not the list.
                values.ForEach(s => { s = $"{s.Trim()}{separator}"; sb.Append(s); });
                // Trailing '|' characters are removed, so the default call on "a " and "b" builds
                // "a|b|" and returns "a|b".
                result = sb.ToString().TrimEnd(new char[] { '|' });
            }

            return result;
        }

    }
}
