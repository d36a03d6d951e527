/*
 * Describes a named paper format by its two side lengths and a measuring unit, and shows it as
 * text for display.
 */
using System;
using EVBERA.VaultPublisherConfiguration.Enums;


namespace EVBERA.VaultPublisherConfiguration.CentralConfig
{
    public class PaperFormat
    {
        /// <summary>
        /// Starts in millimeters, with Id 0, both axes 0 and no description.
        /// </summary>
        public PaperFormat()
        {
            MeasuringUnit = MeasuringUnits.Millimeters;
        }

        public PaperFormat(int id, string formatDescription, double axisX, double axisY, MeasuringUnits measuringUnit)
        {
            Id = id;
            FormatDescription = formatDescription;
            AxisX = axisX;
            AxisY = axisY;
            MeasuringUnit = measuringUnit;
        }

        public override string ToString()
        {
            if (!string.IsNullOrWhiteSpace(FormatDescription))
            {
                // Both axes are rounded to two decimals and formatted with the current culture, so
                // "A4" with 210.004 and 297 gives "A4 (210x297 " followed by the unit shortcut and
                // ")".
                return string.Format("{0} ({1}x{2} {3})", FormatDescription, Math.Round(AxisX, 2), Math.Round(AxisY, 2), MeasuringUnit.GetUnitShortcut());
            }
            // A null or blank description always yields this resource text, whatever the sizes
            // are.
            return Properties.Resources.FormatIsNotDefined;
        }

        public int Id { get; set; }

        public string FormatDescription { get; set; }

        public double AxisX { get; set; }

        public double AxisY { get; set; }

        public MeasuringUnits MeasuringUnit { get; set; }
    }
}
