using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace EVBERA.VaultPublisherConfiguration.ConfigControls
{
    /// <summary>
    /// The plain layout of the configuration panels that have no designer file: a table of rows,
    /// each a label and its editor, filling the panel.
    /// </summary>
    internal static class ConfigLayout
    {
        /// <summary>
        /// A two-column table (labels, editors) at the top of the parent, as high as its rows; it
        /// fills the parent once it has a filling row.
        /// </summary>
        internal static TableLayoutPanel Table(Control parent)
        {
            TableLayoutPanel tlp = new TableLayoutPanel { Dock = DockStyle.Top, AutoSize = true, ColumnCount = 2, RowCount = 0, Padding = new Padding(6) };
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 220));
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            parent.Controls.Add(tlp);
            return tlp;
        }

        /// <summary>
        /// Adds a row: the label and its editor, or the editor across both columns when the label
        /// is null. A filling row (a grid, tabs) takes the height left; other rows take their
        /// editor's height.
        /// </summary>
        internal static T Row<T>(TableLayoutPanel tlp, string label, T editor, bool fill = false) where T : Control
        {
            int row = tlp.RowCount++;
            tlp.RowStyles.Add(fill ? new RowStyle(SizeType.Percent, 100) : new RowStyle(SizeType.AutoSize));
            if (fill)
            {
                tlp.AutoSize = false;
                tlp.Dock = DockStyle.Fill;
                editor.Dock = DockStyle.Fill;
            }
            else
                editor.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            if (label != null)
                tlp.Controls.Add(new Label { Text = label, AutoSize = true, Anchor = AnchorStyles.Top | AnchorStyles.Left, Margin = new Padding(3, 6, 3, 0) }, 0, row);
            tlp.Controls.Add(editor, label == null ? 0 : 1, row);
            if (label == null)
                tlp.SetColumnSpan(editor, 2);
            return editor;
        }

        /// <summary>
        /// A drop-down list of the members of an enumeration (NA left out unless asked for), shown
        /// by their descriptions, with one selected.
        /// </summary>
        internal static EnumComboBox2<T> EnumCombo<T>(Func<T, string> describe, T selected, bool withNA = false) where T : struct
        {
            EnumComboBox2<T> cb = new EnumComboBox2<T> { DropDownStyle = ComboBoxStyle.DropDownList };
            cb.SetItemsWithDisplayNames(Enum.GetValues(typeof(T)).Cast<T>().Where(v => withNA || v.ToString() != "NA").Distinct().ToDictionary(v => v, describe));
            cb.SelectedEnumValue = selected;
            return cb;
        }

        /// <summary>
        /// A button row of the given texts, left to right.
        /// </summary>
        internal static FlowLayoutPanel Buttons(params Button[] buttons)
        {
            FlowLayoutPanel flp = new FlowLayoutPanel { AutoSize = true, WrapContents = false };
            foreach (Button b in buttons)
            {
                b.AutoSize = true;
                flp.Controls.Add(b);
            }
            return flp;
        }
    }
}
