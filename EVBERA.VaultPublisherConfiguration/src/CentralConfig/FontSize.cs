/*
 * Wraps a numeric font size whose text form is rounded to two decimals.
 */
using System;
using System.Globalization;


namespace EVBERA.VaultPublisherConfiguration.CentralConfig
{
    public class FontSize
    {
        public FontSize(double size)
        {
            Size = size;
        }

        public override string ToString()
        {
            // Invariant culture keeps a dot separator on every locale, so 10.456 shows as "10.46".
            return Math.Round(Size, 2).ToString(CultureInfo.InvariantCulture);
        }

        public double Size { get; set; }
    }
}
