/*
 * Shows the licence passed to the constructor as a two-column key/value grid and lets the user
 * load, delete or request licence files. The constructor stores the LicenceInfo. Load applies
 * localized texts and colours and fixes the minimum size. Shown then fills the grid through
 * UpdateLicStatus, which runs again after a file is loaded or the detail view is toggled. Link
 * cells carry tag strings that the grid's click and formatting handlers switch on. The caller
 * learns the outcome only from RunStdHlxDialog and CloseAboutDialog, which are set just before
 * Close.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EVBERA.LicCommon.Properties;

namespace EVBERA.LicCommon
{
    public partial class DlgLicStatus : Form
    {
        /// <summary>
        /// If InitializeComponent throws, the error is shown in a message box and LicInfoHlx is
        /// left unset.
        /// </summary>
        public DlgLicStatus(LicenceInfo licInfo)
        {
            try
            {
                InitializeComponent();
                LicInfoHlx = licInfo;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Optional logo the caller sets before showing the dialog. Load uses the built-in resource
        /// image when it is null.
        /// </summary>
        internal Image Logo { get; set; }

        /// <summary>
        /// Set by UpdateLicStatus from the displayed status text. btnRunRegistration_Click reads it
        /// to decide whether to offer removal of the current licence.
        /// </summary>
        private bool LicIsValid { get; set; }

        public LicenceInfo LicInfoHlx { get; private set; }

        /// <summary>
        /// Appended to the localized title after " - " in Load. With the empty default, the title
        /// ends in " - ".
        /// </summary>
        public string TitleText { get; set; } = "";

        /// <summary>
        /// Set to true only by btnRunRegistration_Click, just before the dialog closes.
        /// </summary>
        public bool RunStdHlxDialog { get; private set; }

        /// <summary>
        /// Set to true by the reset and registration handlers before Close, and read by the caller
        /// afterwards.
        /// </summary>
        public bool CloseAboutDialog { get; private set; }

        private bool _showDetail;
        /// <summary>
        /// The setter keeps the button's image and tooltip in step with the flag: image index 1
        /// with detail and 0 without. The tooltip names the view a click will switch to. It does
        /// not rebuild the grid, so callers must call UpdateLicStatus afterwards.
        /// </summary>
        private bool ShowDetail
        {
            get => _showDetail;
            set
            {
                _showDetail = value;
                btnSwitchDetail.ImageIndex = _showDetail ? 1 : 0;
                toolTip.SetToolTip(btnSwitchDetail, _showDetail ? Resources.ShowBasicLicenceData : Resources.ShowAdvanceLicenceData);
            }
        }

        private void DlgLicStatus_Load(object sender, EventArgs e)
        {
            Icon = Resources.Valrizo;
            pbLogo.Image = Logo == null ? Resources.valrizo210x120 : Logo;
            // Captures the designer size as the minimum. UpdateLicStatus derives the form size
            // from MinimumSize, so this must run before the first grid build, which happens in
            // Shown after Load.
            MinimumSize = Size;
            
            Text = Resources.LicenceState + @" - " + TitleText;
            lblAppName.Visible = false;

            btnSendLicReq.Text = Resources.SendLicenceRequest;
            // The colours from LicColors replace the designer colours set in InitializeComponent.
            btnSendLicReq.BackColor = LicColors.ValrizoDarkBlue;
            btnLoadLicFile.Text = Resources.LoadLicFile;
            btnLoadLicFile.BackColor = LicColors.ValrizoDarkBlue;
            btnResetLicence.Text = Resources.ResetLicence;
            btnResetLicence.BackColor = LicColors.ValrizoDarkBlue;
            btnOnlineRegistration.Text = Resources.OnLineRegistration;
            btnOnlineRegistration.BackColor = LicColors.ValrizoLightBlue;
            dataGridView.GridColor = LicColors.ValrizoSmokeBlue;
        }

        private void DlgLicStatus_Shown(object sender, EventArgs e)
        {
            try
            {
                // Each showing starts in the basic view, and the setter fixes the button image and
                // tooltip before the grid is filled.
                ShowDetail = false;
                UpdateLicStatus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnLoadLicFile_Click(object sender, EventArgs e)
        {
            try
            {
                using (var filediag = new OpenFileDialog())
                {
                    filediag.Title = @"Valrizo licence";
                    filediag.InitialDirectory = Filer.GetDownloadsPath();
                    filediag.Filter = @"API Key files (*.key)|*.key|Valrizo lic files (*.hxalic)|*.hxalic|All files (*.*)|*.*";
                    filediag.FilterIndex = 1;
                    filediag.RestoreDirectory = true;
                    if (filediag.ShowDialog() == DialogResult.OK)
                    {
                        // Nothing is deleted until the user confirms. The default button is Cancel
                        // (Button2), so pressing Enter keeps the existing files.
                        if (!string.IsNullOrWhiteSpace(filediag.FileName) && MessageBox.Show(@"'" + Path.GetFileName(filediag.FileName) + @"' " + Resources.FileWillReplaceExistingLicFiles, Resources.Warning, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.OK)
                        {
                            // Existing .licence and .token files and the evaluation file are
                            // removed before the chosen file is copied.
                            DeleteAllLicFiles();
                            var ffn = string.Empty;
                            // The extension is lower-cased, so ".KEY" maps the same way as ".key".
                            // A ".dat" file is not offered by the filter and is reachable only
                            // through "All files".
                            switch (Path.GetExtension(filediag.FileName?.ToLower()))
                            {
                                case @".hxalic":
                                    ffn = LicInfoHlx.FfnStandaloneLic;
                                    break;
                                case @".key":
                                    ffn = LicInfoHlx.FfnApiKey;
                                    break;
                                case @".dat":
                                    ffn = Evaluate.EvaFfn;
                                    break;
                            }
                            // Creates the target folder when it is missing, so File.Copy does not
                            // fail on an absent directory.
                            if (!Directory.Exists(Path.GetDirectoryName(ffn)))
                            {
                                Directory.CreateDirectory(Path.GetDirectoryName(ffn));
                            }
                            // Overwrite is true, so an existing target file is replaced.
                            File.Copy(filediag.FileName, ffn, true);
                            // LicInfoHlx itself is unchanged, so the grid picks up only the
                            // evaluation-file check. The following message asks for a restart so
                            // the new licence is loaded.
                            UpdateLicStatus();
                            MessageBox.Show(Resources.RestartAppToLoadLicence ?? "", Resources.CallToUserAction ?? "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Deletes the *.licence and *.token files in the top level of TokenAndLicenceFolderPath,
        /// then the evaluation file, and returns the names it deleted. The list is empty when
        /// nothing matched. errMsg names the current stage, so a failure is logged and rethrown
        /// with that stage as a prefix. Files removed before the failure stay deleted.
        /// </summary>
        private System.Collections.Generic.List<string> DeleteAllLicFiles()
        {

            var delFiles = new System.Collections.Generic.List<string>();
            var errMsg = "init";
            try
            {
                errMsg = "DeleteAllLicenceAndTokenFiles";
                var dInfo = new DirectoryInfo(LicInfoHlx.TokenAndLicenceFolderPath);
                var fileTypes = new System.Collections.Generic.List<string>();
                fileTypes.Add(@"*.licence");
                fileTypes.Add(@"*.token");
                foreach (var fileType in fileTypes)
                {
                    foreach (var fi in dInfo.EnumerateFiles(fileType, SearchOption.TopDirectoryOnly))
                    {
                        fi.Delete();
                        delFiles.Add(fi.Name);
                    }
                }
                errMsg = "DeleteEvalLicFile";
                if (File.Exists(Evaluate.EvaFfn))
                {
                    File.Delete(Evaluate.EvaFfn);
                    // A fixed name is recorded here, not the name taken from Evaluate.EvaFfn.
                    delFiles.Add("registrations.dat");
                }
            }
            catch (Exception ex)
            {
                FileLogger.LogMe($"{errMsg}: {ex.Message}", System.Diagnostics.TraceLevel.Error);
                // Only the message text is carried over. Each caller shows it from its own catch
                // block.
                throw new Exception($"{errMsg}: {ex.Message}");
            }
            return delFiles;
        }

        private void btnSendLicReq_Click(object sender, EventArgs e)
        {
            try
            {
                // The finally block restores the default cursor even when starting the mail client
                // throws.
                Cursor = Cursors.WaitCursor;
                var mailto = @"licensing@vendor.example";
                var sb = new System.Text.StringBuilder();
                sb.AppendLine($@"AppName: {LicInfoHlx.AppName}");
                // "%0D%0A" is a URL-encoded CR LF, which a mailto body needs for line breaks. The
                // StringBuilder's own raw newlines come between the items.
                sb.AppendLine(@"%0D%0A");
                sb.AppendLine($@"AppId: {LicInfoHlx.AppId}");
                sb.AppendLine(@"%0D%0A");
                sb.AppendLine($@"HardwareId: {LicInfoHlx.HardwareId}");
                sb.AppendLine(@"%0D%0A");
                sb.AppendLine($@"MAC: {Evaluate.GetFirstActiveMAC()}");
                // Starting a mailto URI hands the message to the default mail handler. The subject
                // and body values are inserted without further encoding.
                System.Diagnostics.Process.Start(
                    $@"mailto:{mailto}?subject={Resources.LicReqMailSubject}&body={sb.ToString()}");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Assembly.GetExecutingAssembly().GetName().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void btnLoadEvaluateLic_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Works on a copy of LicInfoHlx, so the evaluation overrides below never change the stored
        /// licence. The grid is cleared and refilled on each call. Four rows are always shown, and
        /// the detail view adds six more.
        /// </summary>
        private void UpdateLicStatus()
        {
            var displayedLic = CopyLicInfo(LicInfoHlx);
            dataGridView.Rows.Clear();
            // An existing evaluation file overrides type, status and expiry. For example, an
            // expiry from Evaluate.Until that lies before now gives "Expired".
            if (File.Exists(Evaluate.EvaFfn))
            {
                var expiry = Evaluate.Until(displayedLic.AppId);
                displayedLic.Type = @"Evaluate";
                displayedLic.Status = DateTime.Now <= expiry ? @"Valid" : @"Expired";
                displayedLic.Expiry = expiry;
            }
            dataGridView.Rows.Add(@"Licence Type", displayedLic.Type);
            dataGridView.Rows.Add(@"Licence Status", displayedLic.Status);
            // This is a case-insensitive prefix test, so "Valid" and "valid until ..." count as
            // valid and "Expired" does not.
            LicIsValid = displayedLic.Status.StartsWith(@"valid", StringComparison.CurrentCultureIgnoreCase);
            var r = new DataGridViewRow();
            r.Cells.Add(new DataGridViewTextBoxCell { Value = @"Expiry" });
            // The cell shows only the date, and its tooltip holds the full date and time.
            r.Cells.Add(new DataGridViewTextBoxCell { Value = displayedLic.Expiry.ToString(@"yyyy-MM-dd"), ToolTipText = displayedLic.Expiry.ToString() });
            dataGridView.Rows.Add(r);
            r = new DataGridViewRow();
            r.Cells.Add(new DataGridViewTextBoxCell { Value = @"Shopping site" });
            // The tag marks this link for both grid handlers. CellFormatting shows ShopText, while
            // Value keeps the URL that a click opens.
            r.Cells.Add(new DataGridViewLinkCell { Value = displayedLic.ShopURL, ToolTipText = displayedLic.ShopURL, Tag = tagOnUrlShop });
            dataGridView.Rows.Add(r);

            if (ShowDetail)
            {
                dataGridView.Rows.Add("AppId", displayedLic.AppId);

                dataGridView.Rows.Add(@"Hardware Id", displayedLic.HardwareId);
                dataGridView.Rows.Add(@"MAC Id", Evaluate.GetFirstActiveMAC());
                dataGridView.Rows.Add(@"FeatureCode", displayedLic.FeatureCode);

                var cellApiKey = new DataGridViewTextBoxCell { Value = @"API Key" };
                cellApiKey.ToolTipText = @"API Key licence type is preferred for large companies";
                // The link text tells whether the file exists. The tag lets a click open the
                // file's location.
                var cellApiKeyValue = new DataGridViewLinkCell { Value = File.Exists(displayedLic.FfnApiKey) ? @"available (" + Path.GetFileName(displayedLic.FfnApiKey) + @")" : @"not present" };
                cellApiKeyValue.ToolTipText = @"click here to open API Key file (" + Path.GetFileName(displayedLic.FfnApiKey) + @") location";
                cellApiKeyValue.Tag = tagOnApiKey;
                var rowApiKey = new DataGridViewRow();
                rowApiKey.Cells.Add(cellApiKey);
                rowApiKey.Cells.Add(cellApiKeyValue);
                dataGridView.Rows.Add(rowApiKey);

                var cellStand = new DataGridViewTextBoxCell { Value = @"Standalone Licence" };
                cellStand.ToolTipText = @"Standalone licence type is preferred for computers with restricted internet connection";
                var cellStandValue = new DataGridViewLinkCell { Value = File.Exists(displayedLic.FfnStandaloneLic) ? @"available (" + Path.GetFileName(displayedLic.FfnStandaloneLic) + @")" : @"not present" };
                cellStandValue.ToolTipText = @"click here to open Standalone licence file (" + Path.GetFileName(displayedLic.FfnStandaloneLic) + @") location";
                cellStandValue.Tag = tagOnStandalone;
                var rowStand = new DataGridViewRow();
                rowStand.Cells.Add(cellStand);
                rowStand.Cells.Add(cellStandValue);
                dataGridView.Rows.Add(rowStand);
            }
            // With detail, the height is the minimum plus 130 pixels, so a 400-pixel minimum
            // becomes 530. The width always stays at the minimum.
            Size = ShowDetail ? new Size(MinimumSize.Width, MinimumSize.Height + 130) : new Size(MinimumSize.Width, MinimumSize.Height);
            dataGridView.ClearSelection();
            dataGridView.Refresh();
        }

        /// <summary>
        /// Copies the listed fields into a new object, so overrides applied to the copy leave
        /// LicInfoHlx untouched.
        /// </summary>
        private LicenceInfo CopyLicInfo(LicenceInfo licInfo)
        {
            return new LicenceInfo()
            {
                FfnApiKey = licInfo.FfnApiKey,
                AppId = licInfo.AppId,
                Expiry = licInfo.Expiry,
                FeatureCode = licInfo.FeatureCode,
                HardwareId = licInfo.HardwareId,
                ShopText = licInfo.ShopText,
                ShopURL = licInfo.ShopURL,
                FfnStandaloneLic = licInfo.FfnStandaloneLic,
                Status = licInfo.Status,
                Type = licInfo.Type,
                TokenAndLicenceFolderPath = licInfo.TokenAndLicenceFolderPath
            };
        }

        /// <summary>
        /// Escape without modifiers closes the dialog. The base call still runs, so other keys keep
        /// their normal handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (Control.ModifierKeys == 0 && keyData == Keys.Escape)
            {
                Close();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// The confirmation defaults to Cancel. After deletion, the deleted names are listed only
        /// if there are any. CloseAboutDialog is set and RunStdHlxDialog stays false. If deletion
        /// throws, the dialog stays open and shows the error.
        /// </summary>
        private void btnResetLicence_Click(object sender, EventArgs e)
        {
            try
            {
                if (MessageBox.Show(Resources.LicenceWillBeRemoved ?? "", Resources.ResetLicence ?? "", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.OK)
                {
                    var delFiles = DeleteAllLicFiles();
                    if (delFiles.Any())
                    {
                        MessageBox.Show(string.Join(Environment.NewLine, delFiles), Resources.FilesDeleted ?? "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    CloseAboutDialog = true;
                    Close();
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, @"Error");
            }
        }

        private void dataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                var cell = dataGridView[e.ColumnIndex, e.RowIndex];

                // Interpolating the tag turns a null tag into "", which matches no case, so
                // ordinary cells are ignored.
                switch ($"{cell.Tag}")
                {
                    case tagOnApiKey:
                        ShowFolderAndFile(LicInfoHlx.FfnApiKey);
                        dataGridView.ClearSelection();
                        break;
                    case tagOnStandalone:
                        ShowFolderAndFile(LicInfoHlx.FfnStandaloneLic);
                        dataGridView.ClearSelection();
                        break;
                    case tagOnUrlShop:
                        // Opens the cell's Value, which is the URL, not the ShopText shown in the
                        // cell.
                        if (!string.IsNullOrWhiteSpace($"{cell.Value}"))
                            System.Diagnostics.Process.Start(cell.Value.ToString());
                        dataGridView.ClearSelection();
                        break;
                }
                dataGridView.ClearSelection();
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, @"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs each time a cell is formatted for display. It swaps the shop link's displayed text
        /// for ShopText and clears the selection whenever a link or button cell is formatted, so
        /// those cells never show highlighted.
        /// </summary>
        private void dataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                var cell = dataGridView[e.ColumnIndex, e.RowIndex];

                if ($"{cell.Tag}" == tagOnUrlShop)
                    e.Value = LicInfoHlx.ShopText;

                if (cell is DataGridViewButtonCell|| cell is DataGridViewLinkCell)
                    dataGridView.ClearSelection();
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, @"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// UpdateLicStatus assigns these tags and both grid handlers match them. They must be
        /// constants to serve as switch case labels.
        /// </summary>
        private const string tagOnApiKey = @"APIKeyFile";
        private const string tagOnStandalone = @"StandaloneFile";
        private const string tagOnUrlShop = @"ShopURL";
        /// <summary>
        /// If the file exists, Explorer opens with the file selected. If only its folder exists,
        /// the folder is opened. With an empty path, or neither present, nothing happens.
        /// </summary>
        private static void ShowFolderAndFile(string ffn)
        {
            if (!string.IsNullOrWhiteSpace(ffn))
            {
                if (File.Exists(ffn))
                {
                    System.Diagnostics.Process.Start(@"explorer.exe", @"/select, """ + ffn + @"""");
                }
                else
                {
                    if (Directory.Exists(Path.GetDirectoryName(ffn)))
                    {
                        System.Diagnostics.Process.Start(Path.GetDirectoryName(ffn));
                    }
                }
            }
        }

        private void btnSwitchDetail_Click(object sender, EventArgs e)
        {
            // The setter only updates the button, so the grid is rebuilt explicitly afterwards.
            ShowDetail = !ShowDetail;
            UpdateLicStatus();
        }

        /// <summary>
        /// With a valid licence, Yes deletes the licence files first and No keeps them. Cancel, the
        /// default (Button3), returns without closing. With an invalid licence there is no prompt.
        /// Both flags are then set so the caller can run its registration dialog.
        /// </summary>
        private void btnRunRegistration_Click(object sender, EventArgs e)
        {
            try
            {
                if (LicIsValid)
                {
                    switch (MessageBox.Show(Resources.LicenceWillBeRemoved ?? "", Resources.ResetLicence ?? "", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button3))
                    {
                        case DialogResult.No:
                            break;
                        case DialogResult.Yes:
                            DeleteAllLicFiles();
                            break;
                        default:
                            return;
                    }
                }

                RunStdHlxDialog = true;
                CloseAboutDialog = true;
                Close();
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, @"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
