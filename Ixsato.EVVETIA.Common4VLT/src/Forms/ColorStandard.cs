/*
 * Holds the shared background colors that forms use to mark warning and error states, as read-only
 * static properties.
 */
using System.Drawing;

namespace Ixsato.EVVETIA.Common4VLT.Forms
{
    public class ColorStandard
    {
        public ColorStandard()
        {
        }

        public static Color Background_Warning { get; } = System.Drawing.Color.LightYellow;
        public static Color Background_Error { get; } = System.Drawing.Color.LightPink;
    }
}
