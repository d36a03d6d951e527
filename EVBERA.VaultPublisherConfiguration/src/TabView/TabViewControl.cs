/*
 * A WinForms user control that shows the published files of one entity: a bold read-only header in
 * the top row, an embedded ViewPublishedFilesControl in the middle row, and two buttons in the
 * bottom row that open the selected file or its folder. Construction runs the designer layout and
 * then builds the embedded control from the current VPCCore and PublishedFiles, and
 * ShowPublishedFilesByEntity pushes both values to it again before each display. The embedded
 * control's SelectedChanged event sets the button states, and both button clicks are passed on to
 * it. Errors in event handlers appear in a message box captioned with DisplayName instead of being
 * rethrown.
 */
using EVBERA.VaultPublisherConfiguration.ViewPublishedFile;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace EVBERA.VaultPublisherConfiguration.TabView
{
    public partial class TabViewControl : UserControl
    {
        /// <summary>
        /// Default Konstruktor für externen Aufrauf 
        /// </summary>
        public TabViewControl()
        {
            // VPCCore stays null on this path, so the embedded control is built without a core
            // until ShowPublishedFilesByEntity passes one.
            PublishedFiles = new List<PublishFile>();

            InitializeComponents();
        }

        /// <summary>
        /// Konstruktor für internen Aufruf aus ´Factory´
        /// </summary>
        public TabViewControl(PublisherConfigurationCore vpcCore, List<PublishFile> publishedFiles)
        {
            VPCCore = vpcCore;
            // The list reference is stored, not copied, so Clear empties the caller's list too.
            PublishedFiles = publishedFiles;
            InitializeComponents();
        }


        #region Form/Userevents
        /// <summary>
        /// Die Initialisierung nach der eigentlichen Initialisiering in Designer
        /// </summary>
        private void InitializeComponents()
        {
            // On any failure the error is only shown, so the control can stay half built with
            // ViewPublishedFilesCtrl null; Clear and ShowPublishedFilesByEntity check for that.
            try
            {
                // Sichergehen, dass die richtige "Font" eingestellt wird. Grund: AutoScaleMode = 'None'.
                Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);

                AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;

                // Default
                Dock = DockStyle.Fill;

                // The designer method creates tbEntityInfo and the layout panels, so every step
                // below that touches them must come after this call.
                InitializeComponent();

                // Starts empty so ResultItems is never null, even before any entity has been
                // shown.
                ResultItems = new List<ResultItem>();

                // die TabView View Part
                tbEntityInfo.BackColor = this.BackColor;
                tbEntityInfo.TextAlign = HorizontalAlignment.Center;
                tbEntityInfo.ReadOnly = true;
                // Builds a bold copy of the control's font, which gives the header the same face
                // and size as the rest of the control.
                tbEntityInfo.Font = new System.Drawing.Font(Font.FontFamily.Name, Font.Size, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);

                ViewPublishedFilesCtrl = new ViewPublishedFilesControl(VPCCore, PublishedFiles);

                // Each change of selection in the grid reaches PublishedFilesSelectedChanged,
                // which enables or shows the buttons.
                ViewPublishedFilesCtrl.SelectedChanged += new ViewPublishedFilesControl.DataGridViewSelectionChangedEventHandler(PublishedFilesSelectedChanged);

                Control vpfCtrl = ViewPublishedFilesCtrl;
                vpfCtrl.Dock = DockStyle.Fill;
                vpfCtrl.Padding = new Padding(0);
                vpfCtrl.Margin = new Padding(0);
                // Column 0, row 1 is the middle cell, between tlpTop in row 0 and tlpButtons in
                // row 2.
                tlpMain.Controls.Add(vpfCtrl, 0, 1);
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format("{0}/{1}: Initialize Config Control error for Entity '{2}'.\r\n{3}.", GetType().Name, MethodBase.GetCurrentMethod().Name, DisplayName, ex.Message), "", MessageBoxButtons.OK);
            }
        }

        internal void Clear()
        {
            // Empties the list in place instead of replacing it, so every holder of the same list
            // reference sees it empty.
            if (PublishedFiles != null) PublishedFiles.Clear();

            if (ViewPublishedFilesCtrl != null) ViewPublishedFilesCtrl.Clear();

            this.InfoEntityText = string.Empty;
        }

        /// <summary>
        /// Das zeigt alle veröffetlichten Dateien für ein Entity an
        /// also z.B. alle veröffetlichten Dateien für eine Item
        /// </summary>
        /// <param name="ei"></param>
        public void ShowPublishedFilesByEntity(EntityItem ei)
        {
            ResultItems = new List<ResultItem>(); // alle reset 

            // The header has two lines: a fixed caption, then the entity name, so ei must not be
            // null.
            this.InfoEntityText = string.Format(
                "Published files for entity\r\n{0}",
                ei.Name);

            if (ViewPublishedFilesCtrl != null)
            {
                ViewPublishedFilesCtrl.VPCCore = VPCCore;
                // Both values are passed again because the public and internal setters may have
                // replaced them after construction.
                ViewPublishedFilesCtrl.PublishedFiles = PublishedFiles;
                ViewPublishedFilesCtrl.ShowPublishedFilesByEntity();
                // If the embedded control is missing, ResultItems stays the empty list created
                // above.
                ResultItems = ViewPublishedFilesCtrl.ResultItems;
            }
        }


        private void LoadControl(object sender, EventArgs e)
        {
            try
            {
                SetTextInControl();

                // Until a row is selected, both buttons are disabled and the folder button is
                // hidden.
                SetControlsByPublishedFileSelection(false, false, false);
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Properties.Resources.LoadErrorOfControl, DisplayName, ex.Message), DisplayName, MessageBoxButtons.OK);
            }
        }

        private void ButtonViewPublishedFile_Click(object sender, EventArgs e)
        {
            try
            {
                ViewPublishedFilesCtrl.OpenPublishedFile();
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(ex.Message, DisplayName, MessageBoxButtons.OK);
            }
        }

        private void ButtonOpenFolderInFileExplorer_Click(object sender, EventArgs e)
        {
            try
            {
                ViewPublishedFilesCtrl.OpenFolderInFileExplorer();
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(ex.Message, DisplayName, MessageBoxButtons.OK);
            }
        }

        private void PublishedFilesSelectedChanged(object sender, EventArgs e)
        {
            try
            {
                // The embedded control decides all three states, and this handler only copies them
                // to the buttons.
                SetControlsByPublishedFileSelection(
                    ViewPublishedFilesCtrl.EnableOpenPublishedFileCommand,
                    ViewPublishedFilesCtrl.EnableOpenPublishedFolderCommand,
                    ViewPublishedFilesCtrl.VisibleOpenPublishedFolderCommand
                    );
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(ex.Message, DisplayName, MessageBoxButtons.OK);
            }
        }
        #endregion

        private void SetTextInControl()
        {
        }

        /// <summary>
        /// Die Button-Zustände werden je Zeilen Selektion gesetzt 
        /// </summary>
        /// <param name="enableOpenPublishedFileCommand"></param>
        /// <param name="enableOpenPublishedFolderCommand"></param>
        /// <param name="visibleOpenPublishedFolderCommand"></param>
        private void SetControlsByPublishedFileSelection(bool enableOpenPublishedFileCommand, bool enableOpenPublishedFolderCommand, bool visibleOpenPublishedFolderCommand)
        {
            try
            {
                btnViewPublishedFile.Enabled = enableOpenPublishedFileCommand;
                btnOpenFolder.Enabled = enableOpenPublishedFolderCommand;
                btnOpenFolder.Visible = visibleOpenPublishedFolderCommand;
            }
            catch (Exception ex)
            {
                // The wrapped message names this type, this method and DisplayName; callers such
                // as LoadControl catch it and show it.
                throw new Exception(string.Format(Properties.Resources.CommonControl_UnableEnableOrDisableControls, GetType().Name, MethodBase.GetCurrentMethod().Name, DisplayName, ex.Message));
            }
        }

        public string DisplayName 
        {
            get
            {
                // Used as the caption of every error box here, with the application name first.
                return string.Format("{0} - {1}", PublisherConfigurationCore.AppNameStatic, "TabView publishing files");
            }
        }

        private ViewPublishedFilesControl ViewPublishedFilesCtrl { get; set; }

        public List<ResultItem> ResultItems { get; private set; }

        internal PublisherConfigurationCore VPCCore { get; set; }

        public List<PublishFile> PublishedFiles { get; set; }

        /// <summary>
        /// Optional auch die nicht veröffetlichten Dateien anzeigen 
        /// </summary>
        private bool AlsoShowNotPublishedFiles { get; set; }

        private string InfoEntityText
        {
            get
            {
                string text = string.Empty;
                // Returns an empty string while the text box has not been created yet.
                if (tbEntityInfo != null) text = tbEntityInfo.Text;
                return text;
            }
            set { tbEntityInfo.Text = value; }
        }
    }
}
