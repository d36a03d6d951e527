/*
 * Wraps a System.Drawing Color so that its text form, through ToString, is the color's Name.
 */
using System.Drawing;


namespace EVBERA.VaultPublisherConfiguration.CentralConfig
{
    public class ColorItem
    {
        public ColorItem(Color color)
        {
            SystemColor = color;
        }

        public override string ToString()
        {
            return SystemColor.Name;
        }

        public Color SystemColor { get; set; }
    }
}
