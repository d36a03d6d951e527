/*
 * Supplies the fixed defaults, selection lists and small grid and dialog helpers used by the
 * configuration panels. Most enum lists are built by Descriptions, which drops any member named NA
 * and maps the rest to display text. Each list property builds a new list on every access, so
 * callers get independent lists. The Id helpers and the icon helpers work on the lists the dialog
 * passes in and keep no state.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.Enums;
using EVBERA.VaultPublisherConfiguration.Interfaces;

namespace EVBERA.VaultPublisherConfiguration
{
    /// <summary>
    /// Lists, colours and grid helpers shared by the configuration panels (the core's Utils).
    /// </summary>
    public class ConfigurationUtils
    {
        #region Static values
        /// <summary>
        /// The default flat pattern DXF settings (the Inventor DXF export ini text).
        /// </summary>
        public static string DxfDefaultPublishingSettings =>
            "[FP EXPORT SELECT OPTIONS]\r\n" +
            "AUTOCAD VERSION=AutoCAD 2013\r\n" +
            "USE CUSTOMIZE=No\r\n" +
            "CUSTOMIZE FILE=\r\n" +
            "[FLATPATTERN LAYER OPTIONS]\r\n" +
            "Tangent Lines=IV_TANGENT:Visibility=On;LineType=Continuous;LineWeight=0.05;Color=255,255,0\r\n" +
            "Bend Lines (Front)=IV_BEND:Visibility=On;LineType=Continuous;LineWeight=0.05;Color=255,0,0\r\n" +
            "Bend Lines (Back)=IV_BEND_DOWN:Visibility=On;LineType=Continuous;LineWeight=0.05;Color=255,0,0\r\n" +
            "Outer Profile=IV_OUTER_PROFILE:Visibility=On;LineType=Continuous;LineWeight=0.05;Color=255,255,255\r\n" +
            "Inner Profile=IV_INTERIOR_PROFILES:Visibility=On;LineType=Continuous;LineWeight=0.05;Color=255,255,255\r\n" +
            "[FLATPATTERN GEOMETRY OPTIONS]\r\n" +
            "REBASE GEOMETRY=Yes\r\n" +
            "GROUP GEOMETRY=No\r\n" +
            "REPLACE SPLINE=No\r\n" +
            "CHORD_TOLERANCE=0.01\r\n";

        /// <summary>
        /// The standard paper formats offered for watermarks.
        /// </summary>
        public static IEnumerable<PaperFormat> GetPaperFormats => new List<PaperFormat>
        {
            new PaperFormat(1, "A0", 841, 1189, MeasuringUnits.Millimeters),
            new PaperFormat(2, "A1", 594, 841, MeasuringUnits.Millimeters),
            new PaperFormat(3, "A2", 420, 594, MeasuringUnits.Millimeters),
            new PaperFormat(4, "A3", 297, 420, MeasuringUnits.Millimeters),
            new PaperFormat(5, "A4", 210, 297, MeasuringUnits.Millimeters),
            new PaperFormat(6, "Letter", 8.5, 11, MeasuringUnits.Inches),
        };
        #endregion

        #region Grid
        /// <summary>
        /// These are fixed sizes and colours for the grid rows: selected, error, normal and
        /// warning.
        /// </summary>
        public int DataGridRowHeight => 22;
        public Color SelectedDataGridViewRow => Color.LightSteelBlue;
        public Color DataGridViewRowErrorForeColor => Color.Red;
        public Color DataGridViewRowErrorBackgroundColor => Color.LightPink;
        public Color DataGridViewRowInfo => Color.White;
        public Color DataGridViewRowWarning => Color.LightYellow;

        /// <summary>
        /// The row of the first selected cell, or -1 when nothing is selected.
        /// </summary>
        public int GetSelectRowIndex(DataGridView dgv)
        {
            // Returns the row of the cell at index 0 of SelectedCells. With several cells
            // selected, that is not necessarily the topmost one.
            return dgv.SelectedCells.Count > 0 ? dgv.SelectedCells[0].RowIndex : -1;
        }

        /// <summary>
        /// The column of the clicked cell when it is selected (in a selected row every cell is),
        /// else of the first selected cell, or -1 when nothing is selected.
        /// </summary>
        public int GetSelectColumnIndex(DataGridView dgv)
        {
            // The current cell is used only while it is also selected. Otherwise the result falls
            // back to SelectedCells, as in GetSelectRowIndex.
            if (dgv.CurrentCell != null && dgv.CurrentCell.Selected)
                return dgv.CurrentCell.ColumnIndex;
            return dgv.SelectedCells.Count > 0 ? dgv.SelectedCells[0].ColumnIndex : -1;
        }

        /// <summary>
        /// Shows the section headers ([...]) of an ini text in blue.
        /// </summary>
        public void HighlightText(RichTextBox rtb)
        {
            // start tracks the character offset of each line within the whole text.
            int start = 0;
            foreach (string line in rtb.Text.Split('\n'))
            {
                rtb.Select(start, line.Length);
                // Leading spaces are ignored, so an indented "[...]" line is still coloured as a
                // header. Every other line is reset to the box's fore colour.
                rtb.SelectionColor = line.TrimStart().StartsWith("[") ? Color.Blue : rtb.ForeColor;
                // The +1 accounts for the '\n' that Split removed. For example, in "[A]\nB=1" the
                // first line covers 0 to 3 and the next starts at 4.
                start += line.Length + 1;
            }
            // Clears the selection and leaves the caret at the start of the text.
            rtb.Select(0, 0);
        }
        #endregion

        #region Configuration dialog
        public int GetImageIndex(TabControl tabControl, IConfigControl configControl)
        {
            // Returns -1 when there is no image list. IndexOfKey also gives -1 when no icon was
            // stored under this SystemName.
            return tabControl.ImageList == null ? -1 : tabControl.ImageList.Images.IndexOfKey(configControl.SystemName);
        }

        /// <summary>
        /// The control icons keyed by SystemName; controls without an icon get no entry.
        /// </summary>
        public ImageList GetEntityTypesImageListByConfigControls(List<IConfigControl> configControls)
        {
            ImageList il = new ImageList();
            // Icons are keyed by SystemName, which is the key GetImageIndex looks up.
            configControls.Where(c => c.ControlIcon != null).ToList().ForEach(c => il.Images.Add(c.SystemName, c.ControlIcon));
            return il;
        }

        /// <summary>
        /// The next free configuration Id of the list.
        /// </summary>
        public int GetConfigId(List<PublishingModuleConfiguration> configs)
        {
            // The new Id is the highest Id plus one, so gaps are not reused. For example, Ids 1
            // and 4 give 5, and an empty or null list gives 1.
            return configs == null || configs.Count == 0 ? 1 : configs.Max(c => c.Id) + 1;
        }

        public int GetPackAndGoConfigId(List<PackAndGoConfiguration> configs)
        {
            return configs == null || configs.Count == 0 ? 1 : configs.Max(c => c.Id) + 1;
        }

        public List<TraceLevel> GetLoggingLevels()
        {
            // Returns every TraceLevel value, including Off.
            return Enum.GetValues(typeof(TraceLevel)).Cast<TraceLevel>().ToList();
        }

        public string GetNameForLoggingLevel(TraceLevel level)
        {
            return level.ToString();
        }

        public TraceLevel GetTraceLevelEnumByName(string name)
        {
            // Matching ignores case. A name that is not a TraceLevel makes Enum.Parse throw.
            return (TraceLevel)Enum.Parse(typeof(TraceLevel), name, true);
        }
        #endregion

        #region Lists
        public List<RasterResolutionItem> GetResolutions()
        {
            // These resolutions are offered in ascending order, from 640x480 up to 3840x2160.
            return new List<RasterResolutionItem>
            {
                new RasterResolutionItem(640, 480), new RasterResolutionItem(800, 600), new RasterResolutionItem(1024, 768),
                new RasterResolutionItem(1280, 1024), new RasterResolutionItem(1600, 1200), new RasterResolutionItem(1920, 1080),
                new RasterResolutionItem(2560, 1440), new RasterResolutionItem(3840, 2160),
            };
        }

        public List<string> GetSupportedRasterFormats() => Descriptions<SupportedRasterFormats>(v => v.GetDescription());
        public List<string> SupportedLanguagesTypes => Descriptions<SupportedLanguages>(v => v.GetDescription());
        public List<string> PublishingTargetsTypes => Descriptions<PublishingTargetTypes>(v => v.GetDescription());
        public List<string> VaultTargetPathTypes => Descriptions<PublishToVaultTargetPathTypes>(v => v.GetDescription());
        public List<string> WatermarksTypes => Descriptions<WatermarkTypes>(v => v.GetDescription());
        public List<string> WatermarksLocations => Descriptions<WatermarkLocationTypes>(v => v.GetDescription());
        public List<string> FileLocations => Descriptions<Enums.FileLocations>(v => v.GetDescription());
        public List<string> AdjustPictureTypesDescriptions => Descriptions<AdjustPictureTypes>(v => v.GetDescription());
        public List<string> DwgDxfPublicationConfigMethods => Descriptions<DwgDxfPublicationConfigurationMethods>(v => v.GetDescription());
        public List<string> InventorPublishingApplications => Descriptions<Enums.InventorPublishingApplications>(v => v.GetDescription());
        public List<string> InventorUpdateDocuments => Descriptions<UpdateInventorDocumentTypes>(v => v.GetDescription());
        public List<string> InventorGeoSettings => Descriptions<GeoPublishSettingsTypes>(v => v.GetDescription());
        public List<string> InvPublishRanges => Descriptions<InventorDrawingPublishRanges>(v => v.GetDescription());
        public List<string> RasterPublicationMethodValues => Descriptions<RasterPublicationMethods>(v => v.GetDescription());
        public List<string> RasterSourceDocuments => Descriptions<RasterSourceDocumentTypes>(v => v.GetDescription());
        public List<string> StepApplicationProtocols => Descriptions<StepApplicationProtocol>(v => v.GetDescription());

        public List<DateFormatItem> ConversionDateFormatItems =>
            Enum.GetValues(typeof(DateFormats)).Cast<DateFormats>().Where(f => f != DateFormats.NA).Select(f => new DateFormatItem { ConversionDateFormat = f }).ToList();

        /// <summary>
        /// Installed font families are enumerated again on every access.
        /// </summary>
        public List<FontItem> InstalledFontItems => new InstalledFontCollection().Families.Select(f => new FontItem(f)).ToList();

        public List<ColorItem> SystemColorItems =>
            Enum.GetValues(typeof(KnownColor)).Cast<KnownColor>().Select(Color.FromKnownColor).Where(c => !c.IsSystemColor).Select(c => new ColorItem(c)).ToList();

        /// <summary>
        /// Unlike the other lists, this one is built once per instance and can be replaced.
        /// </summary>
        public List<FontSize> DefaultFontSizes { get; set; } = new double[] { 8, 9, 10, 11, 12, 14, 16, 18, 20, 24, 28, 36, 48, 72 }.Select(s => new FontSize(s)).ToList();

        /// <summary>
        /// Every publisher job, enabled, at the default priority.
        /// </summary>
        public List<PublisherJobItem> PublishersJobs =>
            Enum.GetValues(typeof(PublishingJobTypes)).Cast<PublishingJobTypes>().Select(j => j.JobTypeToString()).Where(n => !string.IsNullOrEmpty(n)).Distinct().Select(n => new PublisherJobItem(n, 9)).ToList();

        /// <summary>
        /// This fixed set of DWF jobs is also created at priority 9.
        /// </summary>
        public List<PublisherJobItem> StandardDwfJobs => new List<string>
        {
            PublisherJobNames.IptToDwf, PublisherJobNames.IamToDwf, PublisherJobNames.IdwToDwf, PublisherJobNames.IpnToDwf,
            PublisherJobNames.DwgToDwf, PublisherJobNames.RvtToDwf, PublisherJobNames.RfaToDwf, PublisherJobNames.RteToDwf,
        }.Select(n => new PublisherJobItem(n, 9)).ToList();

        private static List<string> Descriptions<T>(Func<T, string> getDescription) where T : struct
        {
            // NA is detected by member name, so the helper works for any enum that has a member
            // called NA. The rest keep enum order.
            return Enum.GetValues(typeof(T)).Cast<T>().Where(v => v.ToString() != "NA").Select(getDescription).ToList();
        }
        #endregion
    }
}
