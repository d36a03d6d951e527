using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace EVBERA.VaultCommon.Forms
{
    /// <summary>
    /// Lists the restrictions of an operation for an administrator, who may close the dialog
    /// (the operation stays restricted) or ignore them (DialogResult.Ignore).
    /// </summary>
    public class RestrictionsResultForm : Form
    {
        public RestrictionsResultForm(string caption, string description, Dictionary<string, string> restrictions)
        {
            Text = caption;
            Size = new Size(640, 400);
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;

            TableLayoutPanel tlp = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 1, RowCount = 3, Padding = new Padding(8) };
            tlp.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            tlp.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            tlp.RowStyles.Add(new RowStyle(SizeType.AutoSize));

            Label lbDescription = new Label { Text = description, AutoSize = true, MaximumSize = new Size(600, 0), Margin = new Padding(0, 0, 0, 8) };

            ListView lvRestrictions = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HeaderStyle = ColumnHeaderStyle.Nonclickable };
            lvRestrictions.Columns.Add("Object", 200);
            lvRestrictions.Columns.Add("Restriction", 400);
            foreach (KeyValuePair<string, string> restriction in restrictions)
                lvRestrictions.Items.Add(new ListViewItem(new[] { restriction.Key, restriction.Value }));

            FlowLayoutPanel flpButtons = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            Button btnClose = new Button { Text = "Close", DialogResult = DialogResult.Cancel };
            Button btnIgnore = new Button { Text = "Ignore", DialogResult = DialogResult.Ignore };
            flpButtons.Controls.Add(btnClose);
            flpButtons.Controls.Add(btnIgnore);

            tlp.Controls.Add(lbDescription, 0, 0);
            tlp.Controls.Add(lvRestrictions, 0, 1);
            tlp.Controls.Add(flpButtons, 0, 2);
            Controls.Add(tlp);
            AcceptButton = btnClose;
            CancelButton = btnClose;
        }
    }
}
