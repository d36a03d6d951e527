using System.Drawing;

namespace EVBERA.LicCommon
{
    /// <summary>
    /// Brand colours of the licence dialogs; the same colours the designer gives the buttons and the grid.
    /// </summary>
    public static class LicColors
    {
        public static Color ValrizoDarkBlue { get; } = Color.DarkBlue;
        public static Color ValrizoLightBlue { get; } = Color.DeepSkyBlue;
        public static Color ValrizoSmokeBlue { get; } = Color.LightSteelBlue;
    }
}
