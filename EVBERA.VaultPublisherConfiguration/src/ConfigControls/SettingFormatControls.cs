/*
 * Shows a list of paper formats as grid rows and, on GetValues, builds a new list from the rows.
 * Blank rows are dropped, and the kept formats are numbered from 1 in row order.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.Enums;
using EVBERA.VaultPublisherConfiguration.Properties;

namespace EVBERA.VaultPublisherConfiguration.ConfigControls
{
    /// <summary>
    /// The paper formats that watermarks can be limited to: name, width, height and unit, edited in
    /// a grid (a new format on the last row).
    /// </summary>
    public class SettingFormatControls : BaseConfigControl
    {
        private DataGridView dgv;

        /// <summary>
        /// Holds the list passed in and is used only to fill the grid. GetValues never writes back
        /// into it.
        /// </summary>
        private List<PaperFormat> Formats { get; }

        public SettingFormatControls(PublisherConfigurationCore vpcCore, List<PaperFormat> formats) : base(vpcCore)
        {
            // A null list is treated as an empty grid.
            Formats = formats ?? new List<PaperFormat>();
            InitializeComponents();
            UpdateValuesBySaveConfig();
        }

        private void InitializeComponents()
        {
            try
            {
                DisplayName = Resources.SettingFormatsControl;
                BaseControl = this;
                dgv = ConfigLayout.Row(ConfigLayout.Table(this), null, new DataGridView { RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill, BackgroundColor = System.Drawing.Color.White }, true);
                dgv.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = Resources.NewFormatName });
                // The dimension columns are typed as double, so the grid parses typed text into a
                // number.
                dgv.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = Resources.XDimensionFormat, ValueType = typeof(double) });
                dgv.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = Resources.YDimensionFormat, ValueType = typeof(double) });
                DataGridViewComboBoxColumn units = new DataGridViewComboBoxColumn { HeaderText = "Unit" };
                units.Items.AddRange(MeasuringUnits.Millimeters.GetDescription(), MeasuringUnits.Inches.GetDescription());
                dgv.Columns.Add(units);
                // A value that is not a number stays in its cell until it is mended.
                dgv.DataError += (s, e) => e.Cancel = true;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Resources.CommonControls_InitializeComponents, DisplayName, ex.Message), "", MessageBoxButtons.OK);
            }
        }

        public sealed override void UpdateValuesBySaveConfig()
        {
            // Rows are appended in list order without clearing the grid, so this is meant to run
            // once, from the constructor.
            Formats.ForEach(f => dgv.Rows.Add(f.FormatDescription, f.AxisX, f.AxisY, f.MeasuringUnit.GetDescription()));
        }

        /// <summary>
        /// The formats of the filled rows, numbered in order; millimetres where no unit is chosen.
        /// </summary>
        public sealed override object GetValues()
        {
            try
            {
                // Commits the cell still being edited so that its value is included below.
                dgv.EndEdit();
                List<PaperFormat> retval = new List<PaperFormat>();
                // Skips the grid's empty new-entry row and any row whose name is blank or
                // whitespace.
                foreach (DataGridViewRow row in dgv.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow && !string.IsNullOrWhiteSpace(r.Cells[0].Value?.ToString())))
                {
                    // The Id is the count of formats kept so far plus one, so skipped rows leave
                    // no gap. For example, rows "A4", "", "A3" give A4 Id 1 and A3 Id 2. An empty
                    // dimension cell becomes 0.
                    retval.Add(new PaperFormat(retval.Count + 1, row.Cells[0].Value.ToString().Trim(),
                        Convert.ToDouble(row.Cells[1].Value ?? 0, CultureInfo.CurrentCulture), Convert.ToDouble(row.Cells[2].Value ?? 0, CultureInfo.CurrentCulture),
                        row.Cells[3].Value == null ? MeasuringUnits.Millimeters : row.Cells[3].Value.ToString().ToMeasuringUnits()));
                }
                return retval;
            }
            catch (Exception ex)
            {
                // Conversion failures are rethrown with only their message, framed by the panel
                // name, the type and the method.
                throw new Exception(string.Format(Resources.CommonControls_UnableGetValues, DisplayName, GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }
    }
}
