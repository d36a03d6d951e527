/*
 * Shows a list of PublishFile entries as rows of a four-column grid (icon, publishing module,
 * configuration, full path) and lets the user open a published file or its folder. Rows are
 * rebuilt from PublishedFiles whenever the "also show unpublished" check box changes, and
 * unpublished files get an error mark and colour. Each grid selection change recomputes the
 * command flags, applies them to the row context menu through SetControls, then raises
 * SelectedChanged. GetValues hands back the selected PublishFile. The constructor stores the list
 * before building the grid, because InitializeComponents fills the rows immediately.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Autodesk.Connectivity.WebServices;
using Autodesk.DataManagement.Client.Framework.Forms;
using EVBERA.VaultPublisherConfiguration.ConfigControls;
using EVBERA.VaultPublisherConfiguration.Enums;
using EVBERA.VaultPublisherConfiguration.Properties;
using ADSK = Autodesk.Connectivity.WebServices;

namespace EVBERA.VaultPublisherConfiguration.ViewPublishedFile
{
    public class ViewPublishedFilesControl : BaseConfigControl
    {
        private IContainer components;
        private DataGridView dgv;
        private TableLayoutPanel tlpMain;
        private ContextMenuStrip cmsDgvRow;
        private ToolStripMenuItem tsmOpenPublishedFile;
        private CheckBox chbAlsoShowUnpublished;
        private ToolStripMenuItem tsmOpenFolder;
        private DataGridViewImageColumn dgvIconColumn;
        private DataGridViewTextBoxColumn dgvPublishingModuleColumn;
        private DataGridViewTextBoxColumn dgvPublishingConfigurationColumn;
        private DataGridViewTextBoxColumn dgvPublishedFilesColumn;

        /// <summary>
        /// Raised after every grid selection change, once the context menu state has been updated,
        /// so listeners see the flags for the new selection.
        /// </summary>
        public delegate void DataGridViewSelectionChangedEventHandler(object sender, EventArgs e);
        public event DataGridViewSelectionChangedEventHandler SelectedChanged;

        /// <summary>
        /// The list is stored as given, not copied, so a later Clear empties the caller's list too.
        /// Rows are built during InitializeComponents, and the theme is applied only after the grid
        /// exists.
        /// </summary>
        public ViewPublishedFilesControl(PublisherConfigurationCore vpcCore, List<PublishFile> publishedFiles) : base(vpcCore)
        {
            PublishedFiles = publishedFiles;

            InitializeComponents();
            UpdateValuesBySaveConfig();

            ControlThemeMode = new ControlThemeMode(this, dgv);
            UpdateDataGridTheme();
        }

        private void InitializeComponents()
        {
            try
            {
                InitializeComponent();

                BaseControl = this;
                DisplayName = Resources.ViewPublishingFiles;
                // Nothing is selected yet, so opening stays off until
                // DataGridView_SelectionChanged sets it.
                EnableOpenPublishedFileCommand = false;

                // AlsoShowUnpublishedFiles is still false here, so only published files are added.
                // The check box assignment below then raises CheckedChanged (the designer leaves
                // it unchecked), which clears the grid and re-adds every file. With three files,
                // one of them unpublished, the grid briefly has two rows and ends with three.
                AddRows();
                SetTextInControl();

                chbAlsoShowUnpublished.Checked = true;
            }
            catch (Exception ex)
            {
                string message = $"{GetType().Name}/{MethodBase.GetCurrentMethod().Name}: Initialize Config Control error for Entity '{DisplayName}'.\r\n{ex.Message}.";
                Messages.ShowErrorMessageBox(message, string.Empty, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Any exception from the theme update is discarded, so a failed update leaves the grid's
        /// look unchanged and shows no message.
        /// </summary>
        private void UpdateDataGridTheme()
        {
            try
            {
                ControlThemeMode.Update();
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// This control saves nothing, so there is nothing to reload, and validation always passes.
        /// </summary>
        public sealed override void UpdateValuesBySaveConfig()
        {}

        public sealed override bool ValidateValues()
        {
            return true;
        }

        /// <summary>
        /// Empties the backing list itself, not a copy, before clearing the grid rows. Both steps
        /// tolerate null.
        /// </summary>
        internal void Clear()
        {
            PublishedFiles?.Clear();
            dgv?.Rows?.Clear();
        }

        /// <summary>
        /// Rows already in the grid are kept, so Clear is expected to run first. If the check box
        /// is already checked, setting it raises no CheckedChanged, and the rows come only from
        /// AddRows with the current flag. Otherwise the check box handler rebuilds the grid.
        /// </summary>
        public void ShowPublishedFilesByEntity()
        {
            ResultItems = new List<ResultItem>();
            AddRows();
            chbAlsoShowUnpublished.Checked = true;
        }

        private void AddRows()
        {
            try
            {
                // A file is shown when it is published, or when unpublished files are requested.
                // AddRow rethrows its failures, so the first failing file stops the loop, later
                // files are not added, and one message box reports the failure.
                PublishedFiles?.ForEach(pf =>
                {
                    if (pf.IsFilePublished || (!pf.IsFilePublished && AlsoShowUnpublishedFiles))
                    {
                        AddRow(pf);
                    }
                });
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Resources.ErrorDuringUpdateValuesBySaveSonfigurationInThe, GetType().Name, MethodBase.GetCurrentMethod().Name, DisplayName, ex.Message), DisplayName, MessageBoxButtons.OK);
            }
        }

        private void AddRow(PublishFile pf)
        {
            try
            {
                // The row keeps its PublishFile in Tag, which the open, folder and GetValues paths
                // all read back, and uses the shared context menu.
                var row = new DataGridViewRow()
                {
                    Height = VPCCore.Utils.DataGridRowHeight,
                    Tag = pf,
                    ContextMenuStrip = cmsDgvRow
                };

                // Cells are added in the grid's column order (icon, module, configuration, path).
                // The values below are then placed by column index, which depends on that order
                // being set in InitializeComponent.
                row.Cells.Add(new DataGridViewImageCell());
                row.Cells.Add(new DataGridViewTextBoxCell());
                row.Cells.Add(new DataGridViewTextBoxCell());
                row.Cells.Add(new DataGridViewTextBoxCell());

                // The icon is looked up by file name only, and the tooltip is the extension, so
                // for a path ending in "a.pdf" the tooltip reads ".pdf".
                row.Cells[dgvIconColumn.Index].Value = IconManager.GetFileIconByFileName(Path.GetFileName(pf.FullFileName), false).ToBitmap();
                row.Cells[dgvIconColumn.Index].ToolTipText = Path.GetExtension(pf.FullFileName);

                row.Cells[dgvPublishingModuleColumn.Index].Value = pf.PublishModuleType.GetDescription();
                row.Cells[dgvPublishingConfigurationColumn.Index].Value = pf.PublishingSettingConfig.DisplayName;
                row.Cells[dgvPublishedFilesColumn.Index].Value = pf.FullFileName;

                // An unpublished file gets the grid's error glyph with a not-found message on the
                // path cell, and the error text colour on the whole row.
                if (!pf.IsFilePublished)
                {
                    row.Cells[dgvPublishedFilesColumn.Index].ErrorText = string.Format(Resources.FileWasNotFound, pf.FullFileName);
                    row.DefaultCellStyle.ForeColor = VPCCore.Utils.DataGridViewRowErrorForeColor;
                }

                dgv.Rows.Add(row);
            }
            catch (Exception ex)
            {
                // Rethrown with the control and method name so that AddRows can show one combined
                // message.
                throw new Exception(string.Format(Resources.AddNewRowError, GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        /// <summary>
        /// Runs on the Load event. No row starts selected, and the menu state is applied from the
        /// current flags. The theme handler is subscribed here, on each Load.
        /// </summary>
        private void LoadControl(object sender, EventArgs e)
        {
            try
            {
                SetTextInControl();
                dgv.ClearSelection();
                SetControls();

                Library.ThemeChanged += Library_ThemeChanged;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Resources.LoadErrorOfControl, DisplayName, ex.Message), DisplayName, MessageBoxButtons.OK);
            }
        }

        private void Library_ThemeChanged(object sender, Library.UITheme e)
        {
            UpdateDataGridTheme();
        }

        private void DataGridViewPublishedEntities_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Ignores the header row (index -1), the icon column and anything left of it, and
                // any button other than the left one. This path calls OpenPublishedFile without
                // checking EnableOpenPublishedFileCommand, so the outcome for an unpublished row
                // depends on VPCCore.OpenPublishedFile.
                if (e.RowIndex < 0 || e.ColumnIndex <= dgvIconColumn.Index || e.Button != MouseButtons.Left)
                {
                    return;
                }

                OpenPublishedFile();
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(ex.Message, DisplayName, MessageBoxButtons.OK);
            }
        }

        private void ToolStripMenuOpenPublishedFile_Click(object sender, EventArgs e)
        {
            try
            {
                // The menu acts on the selected row, so it does nothing when the grid has no
                // selection.
                if (dgv.SelectedRows?.Count > 0)
                {
                    OpenPublishedFile();
                }
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(ex.Message, DisplayName, MessageBoxButtons.OK);
            }
        }

        private void ToolStripMenuOpenFolderInFileExplorer_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgv.SelectedRows?.Count > 0)
                {
                    OpenFolderInFileExplorer();
                }
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(ex.Message, DisplayName, MessageBoxButtons.OK);
            }
        }

        private void DataGridViewPublishedEntities_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try 
            { 
                // A press anywhere other than a cell, such as the empty area or a header, clears
                // the selection. That raises SelectionChanged and switches the commands off.
                if (dgv.HitTest(e.X, e.Y).Type != DataGridViewHitTestType.Cell)
                {
                    dgv.ClearSelection();
                }
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Resources.ErrorDuringUnselectRows, GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message), DisplayName, MessageBoxButtons.OK);
            }
        }

        private void CheckBoxAlsoShowUnpublishedFiles_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // AddRows reads this flag, so it is set before the grid is emptied and refilled
                // from the full PublishedFiles list.
                AlsoShowUnpublishedFiles = chbAlsoShowUnpublished.Checked;

                dgv.Rows.Clear();

                AddRows();
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Resources.ErrorDuringChangeValue, GetType().Name, MethodBase.GetCurrentMethod().Name, chbAlsoShowUnpublished.Name, ex.Message), DisplayName, MessageBoxButtons.OK);
            }
        }

        private void DataGridView_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // Reset first so that an empty selection leaves opening disabled. The folder flags
                // are recomputed only when a row is selected, so with no selection they keep their
                // previous values.
                EnableOpenPublishedFileCommand = false;

                int rowIndex = VPCCore.Utils.GetSelectRowIndex(dgv);
                if (rowIndex >= 0)
                {
                    PublishFile pf = (PublishFile)dgv.Rows[rowIndex].Tag;
                    EnableOpenPublishedFileCommand = pf.IsFilePublished;

                    // The folder command applies only to files published out of Vault. It is
                    // visible for any such row but enabled only when IsFilePublished is true, so
                    // an unpublished out-of-Vault row shows it greyed.
                    EnableOpenPublishedFolderCommand = pf.IsFilePublished && pf.TargetType == PublishingTargetTypes.PublishingOutFromVault;
                    VisibleOpenPublishedFolderCommand = pf.TargetType == PublishingTargetTypes.PublishingOutFromVault;
                }

                // Menu state is applied before listeners are notified, so SelectedChanged handlers
                // see the updated flags.
                SetControls();
                SelectedChanged?.Invoke(this, e);
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Resources.ErrorDuringSelectRow, GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message), DisplayName, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Requires a selected row, because the index from GetSelectRowIndex is used directly.
        /// Callers either check the selection first or act on a clicked cell, which full-row
        /// selection selects.
        /// </summary>
        public void OpenPublishedFile()
        {
            var rowIndex = VPCCore.Utils.GetSelectRowIndex(dgv);

            if (dgv.Rows[rowIndex].Tag is PublishFile pf)
            {
                VPCCore.OpenPublishedFile(pf);
            }
        }

        internal void OpenFolderInFileExplorer()
        {
            var rowIndex = VPCCore.Utils.GetSelectRowIndex(dgv);

            if (dgv.Rows[rowIndex].Tag is PublishFile pf)
            {
                // Only the directory part of the path is opened, so "C:\Out\a.pdf" opens "C:\Out".
                var folder = Path.GetDirectoryName(pf.FullFileName);
                VPCCore.FolderServices.OpenPathInWindowsExplorer(folder);
            }
        }

        #region IConfigControl Members

        /// <summary>
        /// Returns the PublishFile behind the selected row, or null when nothing is selected. Any
        /// failure is rethrown with the control and method name.
        /// </summary>
        public sealed override object GetValues()
        {
            try
            {
                PublishFile publishFile = null;

                if (dgv.SelectedRows?.Count > 0)
                {
                    int rowIndex = VPCCore.Utils.GetSelectRowIndex(dgv);
                    if (dgv.Rows[rowIndex].Tag is PublishFile pf)
                    {
                        publishFile = pf;
                    }
                }
                
                return publishFile;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.UnableGettingValuesFrom, GetType().Name, MethodBase.GetCurrentMethod().Name, DisplayName, ex.Message));
            }
        }

        #endregion

        #region Methods

        private void SetTextInControl()
        {
        }

        private void SetControls()
        {
            try
            {
                // Disabling the strip disables both items, so for an unpublished row the folder
                // item is unavailable even when it is visible.
                cmsDgvRow.Enabled = this.EnableOpenPublishedFileCommand;

                tsmOpenFolder.Enabled = this.EnableOpenPublishedFolderCommand;
                tsmOpenFolder.Visible = this.VisibleOpenPublishedFolderCommand;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.CommonControl_UnableEnableOrDisableControls, GetType().Name, MethodBase.GetCurrentMethod().Name, DisplayName, ex.Message));
            }
        }

        /// <summary>
        /// Applies the same rule as EnableOpenPublishedFolderCommand, but to the current selection
        /// rather than the cached flag. Returns false when VPCCore or its Utils is missing, nothing
        /// is selected, or the row holds no PublishFile.
        /// </summary>
        internal bool IsEnableOpenFolderInFileExplorer()
        {
            var result = false;

            if (VPCCore?.Utils != null)
            {
                int rowIndex = VPCCore.Utils.GetSelectRowIndex(dgv);
                if (rowIndex > -1)
                {
                    if (dgv.Rows[rowIndex].Tag is PublishFile pf)
                    {
                        result = pf.IsFilePublished && pf.TargetType == PublishingTargetTypes.PublishingOutFromVault;
                    }
                }
            }

            return result;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The same list instance the constructor received; the grid is always rebuilt from it.
        /// </summary>
        internal List<PublishFile> PublishedFiles { get; set; }
        /// <summary>
        /// Mirrors the check box; only its CheckedChanged handler sets it.
        /// </summary>
        private bool AlsoShowUnpublishedFiles { get; set; }
        /// <summary>
        /// Cached command flags. DataGridView_SelectionChanged writes them (InitializeComponents
        /// also sets the file flag), and SetControls applies them to the menu.
        /// </summary>
        internal bool EnableOpenPublishedFileCommand { get; set; }
        internal bool EnableOpenPublishedFolderCommand { get; set; }
        internal bool VisibleOpenPublishedFolderCommand { get; set; }
        private ControlThemeMode ControlThemeMode { get; set; }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// The components container owns the context menu, so disposing it releases the menu, and
        /// the base call disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid is single-select with full-row selection and no user-added rows, so a selected
        /// row always maps to one PublishFile. Columns are added as icon, module, configuration,
        /// path, giving the indexes AddRow depends on. Only the path column fills the remaining
        /// width.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ViewPublishedFilesControl));
            this.dgv = new DataGridView();
            this.dgvIconColumn = new DataGridViewImageColumn();
            this.dgvPublishingModuleColumn = new DataGridViewTextBoxColumn();
            this.dgvPublishingConfigurationColumn = new DataGridViewTextBoxColumn();
            this.dgvPublishedFilesColumn = new DataGridViewTextBoxColumn();
            this.tlpMain = new TableLayoutPanel();
            this.chbAlsoShowUnpublished = new CheckBox();
            this.cmsDgvRow = new ContextMenuStrip(this.components);
            this.tsmOpenPublishedFile = new ToolStripMenuItem();
            this.tsmOpenFolder = new ToolStripMenuItem();
            ((ISupportInitialize)(this.dgv)).BeginInit();
            this.tlpMain.SuspendLayout();
            this.cmsDgvRow.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            this.dgv.AllowUserToDeleteRows = false;
            this.dgv.AllowUserToResizeRows = false;
            this.dgv.BackgroundColor = Color.White;
            resources.ApplyResources(this.dgv, "dgv");
            this.dgv.Columns.AddRange(new DataGridViewColumn[] {
                this.dgvIconColumn,
                this.dgvPublishingModuleColumn,
                this.dgvPublishingConfigurationColumn,
                this.dgvPublishedFilesColumn});
            this.dgv.MultiSelect = false;
            this.dgv.Name = "dgv";
            this.dgv.RowHeadersVisible = false;
            this.dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgv.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.DataGridViewPublishedEntities_CellMouseDoubleClick);
            this.dgv.SelectionChanged += new EventHandler(this.DataGridView_SelectionChanged);
            this.dgv.MouseDown += new MouseEventHandler(this.DataGridViewPublishedEntities_MouseDown);
            // 
            // dgvIconColumn
            // 
            this.dgvIconColumn.FillWeight = 10F;
            resources.ApplyResources(this.dgvIconColumn, "dgvIconColumn");
            this.dgvIconColumn.Name = "dgvIconColumn";
            this.dgvIconColumn.ReadOnly = true;
            this.dgvIconColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            // 
            // dgvPublishingModuleColumn
            // 
            this.dgvPublishingModuleColumn.FillWeight = 60F;
            resources.ApplyResources(this.dgvPublishingModuleColumn, "dgvPublishingModuleColumn");
            this.dgvPublishingModuleColumn.Name = "dgvPublishingModuleColumn";
            this.dgvPublishingModuleColumn.ReadOnly = true;
            // 
            // dgvPublishingConfigurationColumn
            // 
            this.dgvPublishingConfigurationColumn.FillWeight = 60F;
            resources.ApplyResources(this.dgvPublishingConfigurationColumn, "dgvPublishingConfigurationColumn");
            this.dgvPublishingConfigurationColumn.Name = "dgvPublishingConfigurationColumn";
            this.dgvPublishingConfigurationColumn.ReadOnly = true;
            // 
            // dgvPublishedFilesColumn
            // 
            this.dgvPublishedFilesColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dgvPublishedFilesColumn.FillWeight = 80F;
            resources.ApplyResources(this.dgvPublishedFilesColumn, "dgvPublishedFilesColumn");
            this.dgvPublishedFilesColumn.Name = "dgvPublishedFilesColumn";
            this.dgvPublishedFilesColumn.ReadOnly = true;
            // 
            // tlpMain
            // 
            resources.ApplyResources(this.tlpMain, "tlpMain");
            this.tlpMain.Controls.Add(this.dgv, 0, 0);
            this.tlpMain.Controls.Add(this.chbAlsoShowUnpublished, 0, 1);
            this.tlpMain.Name = "tlpMain";
            // 
            // chbAlsoShowUnpublished
            // 
            resources.ApplyResources(this.chbAlsoShowUnpublished, "chbAlsoShowUnpublished");
            this.chbAlsoShowUnpublished.Name = "chbAlsoShowUnpublished";
            this.chbAlsoShowUnpublished.UseVisualStyleBackColor = true;
            this.chbAlsoShowUnpublished.CheckedChanged += new EventHandler(this.CheckBoxAlsoShowUnpublishedFiles_CheckedChanged);
            // 
            // cmsDgvRow
            // 
            resources.ApplyResources(this.cmsDgvRow, "cmsDgvRow");
            this.cmsDgvRow.ImageScalingSize = new Size(20, 20);
            this.cmsDgvRow.Items.AddRange(new ToolStripItem[] {
                this.tsmOpenPublishedFile,
                this.tsmOpenFolder});
            this.cmsDgvRow.Name = "cmsDgvRow";
            // 
            // tsmOpenPublishedFile
            // 
            this.tsmOpenPublishedFile.Name = "tsmOpenPublishedFile";
            resources.ApplyResources(this.tsmOpenPublishedFile, "tsmOpenPublishedFile");
            this.tsmOpenPublishedFile.Click += new EventHandler(this.ToolStripMenuOpenPublishedFile_Click);
            // 
            // tsmOpenFolder
            // 
            this.tsmOpenFolder.Name = "tsmOpenFolder";
            resources.ApplyResources(this.tsmOpenFolder, "tsmOpenFolder");
            this.tsmOpenFolder.Click += new EventHandler(this.ToolStripMenuOpenFolderInFileExplorer_Click);
            // 
            // ViewPublishedFilesControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(this.tlpMain);
            this.Name = "ViewPublishedFilesControl";
            this.Load += new EventHandler(this.LoadControl);
            ((ISupportInitialize)(this.dgv)).EndInit();
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.cmsDgvRow.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
