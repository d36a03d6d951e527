using System;
using System.Windows.Data;
using System.Windows;
using System.Globalization;

namespace Ixsato.LicenseLT.UI.Converters
{
    /// <summary>
    /// Converter class to determine Visibility property for grid containing license fail n fo
    /// </summary>
    public class LicenseValidInvalidVisibilityConverter : IValueConverter
    {
        /// <summary>
        /// Converter to return Visibility to display Validation of License at UI
        /// </summary>
        /// <param name="value">True/False indication of product version validation result</param>
        /// <param name="targetType">Expected target data type - Visibility</param>
        /// <param name="parameter">Unused</param>
        /// <param name="culture">Culture</param>
        /// <returns>Returns appropriate Vibility property based on Validity value passed</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // System.Convert.ToBoolean treats null as false, so a missing binding value hides the
            // grid; a string must read "True" or "False", and any other text throws
            // FormatException.
            if (System.Convert.ToBoolean(value))
            {
                return Visibility.Visible;
            }
            else
            {
                // Hidden keeps the grid's layout space reserved, so nearby elements do not shift
                // when licence status toggles; Collapsed would give that space back.
                return Visibility.Hidden;
            }
        }

        /// <summary>
        /// Unused in this application
        /// </summary>
        /// <returns>Throws an exception</returns>
        public object ConvertBack(object value, Type targetType,
        object parameter, System.Globalization.CultureInfo culture)
        {
            // Only one-way bindings are expected; a TwoWay binding through this converter throws
            // as soon as the target changes.
            throw new NotSupportedException("Conversion not supported");
        }
    }
}
