/*
 * Wraps an optional FontFamily. ToString returns the family name, or an empty string when no
 * family is set, which is the constructor's default.
 */
using System.Drawing;


namespace EVBERA.VaultPublisherConfiguration.CentralConfig
{
    public class FontItem
    {
        public FontItem(FontFamily font = null)
        {
            Font = font;
        }

        public override string ToString()
        {
            var retVal = string.Empty;
            if (Font != null)
            {
                retVal = Font.Name;
            }

            return retVal;
        }

        public FontFamily Font { get; set; }
    }
}
