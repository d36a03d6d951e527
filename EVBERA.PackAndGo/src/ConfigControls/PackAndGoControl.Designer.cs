namespace EVBERA.PackAndGo.ConfigControls
{
    partial class PackAndGoControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PackAndGoControl));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.dgv = new System.Windows.Forms.DataGridView();
            this.dgvCheckColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvIconColumn = new System.Windows.Forms.DataGridViewImageColumn();
            this.dgvEntityNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvSourceCategoryNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvAssociationsColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvPublishedFilesColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvResultColumn = new System.Windows.Forms.DataGridViewImageColumn();
            this.tlpPublishingModules = new System.Windows.Forms.TableLayoutPanel();
            this.lbPublishingModules = new System.Windows.Forms.Label();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.msMain = new System.Windows.Forms.MenuStrip();
            this.tsmFile = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmOpenSearching = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSaveSearching = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmExit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSelectAllEntities = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmCheckAllEntities = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmCheckSelectedEntities = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmUncheckAllEntities = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmUncheckSelectedEntities = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmRemoveSelectedEntities = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmEditSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmActions = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmPublishing = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmCreateJobs = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmActionsSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmAddEntities = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmAddGeneralEntities = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmAddParentEntityOneLevel = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmAddChildEntityOneLevel = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmAddParentEntitiesAllLevels = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmAddChildEntitiesAllLevels = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmAddAttachments = new System.Windows.Forms.ToolStripMenuItem();
            this.tsPublishing = new System.Windows.Forms.ToolStrip();
            this.tsBtnAddEntities = new System.Windows.Forms.ToolStripSplitButton();
            this.tsBtnAddGeneralEntities = new System.Windows.Forms.ToolStripMenuItem();
            this.tsBtnAddParentEntityOneLevel = new System.Windows.Forms.ToolStripMenuItem();
            this.tsBtnAddChildEntityOneLevel = new System.Windows.Forms.ToolStripMenuItem();
            this.tsBtnAddParentEntitiesAllLevels = new System.Windows.Forms.ToolStripMenuItem();
            this.tsBtnAddChildEntitiesAllLevels = new System.Windows.Forms.ToolStripMenuItem();
            this.tsBtnAddAttachments = new System.Windows.Forms.ToolStripMenuItem();
            this.tsPublishingSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnOpenSearching = new System.Windows.Forms.ToolStripButton();
            this.tsBtnSaveSearching = new System.Windows.Forms.ToolStripButton();
            this.tsBtnSearch = new System.Windows.Forms.ToolStripButton();
            this.tsBtnCreateJobs = new System.Windows.Forms.ToolStripButton();
            this.tsPublishingSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnPublishing = new System.Windows.Forms.ToolStripButton();
            this.tsEdit = new System.Windows.Forms.ToolStrip();
            this.tsBtnSelectAllEntities = new System.Windows.Forms.ToolStripButton();
            this.tsBtnCheckSelectedEntities = new System.Windows.Forms.ToolStripButton();
            this.tsBtnUncheckSelectedEntities = new System.Windows.Forms.ToolStripButton();
            this.tsBtnRemoveSelectedEntities = new System.Windows.Forms.ToolStripButton();
            this.cmsAddAttachments = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsDgvRow = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmsSelectAllEntities = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsCheckAllEntities = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsCheckSelectedEntities = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsUncheckAllEntities = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsUncheckSelectedEntities = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsRemoveSelectedEntities = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.cmsAddGeneralEntities = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsAddParentEntityOneLevel = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsAddChildEntityOneLevel = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsAddParentEntitiesAllLevels = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsAddChildEntitiesAllLevels = new System.Windows.Forms.ToolStripMenuItem();
            this.tsBtnCheckAllEntities = new System.Windows.Forms.ToolStripButton();
            this.tsBtnUncheckAllEntities = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.tlpPublishingModules.SuspendLayout();
            this.tlpMain.SuspendLayout();
            this.msMain.SuspendLayout();
            this.tsPublishing.SuspendLayout();
            this.tsEdit.SuspendLayout();
            this.cmsDgvRow.SuspendLayout();
            this.SuspendLayout();
            // splitContainer
            resources.ApplyResources(this.splitContainer, "splitContainer");
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Panel1.Controls.Add(this.dgv);
            this.splitContainer.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer.Panel2.Controls.Add(this.tlpPublishingModules);
            // dgv
            this.dgv.AllowUserToAddRows = false;
            this.dgv.AllowUserToDeleteRows = false;
            this.dgv.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dgv, "dgv");
            this.dgv.BackgroundColor = System.Drawing.Color.White;
            this.dgv.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            this.dgv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvCheckColumn,
            this.dgvIconColumn,
            this.dgvEntityNameColumn,
            this.dgvSourceCategoryNameColumn,
            this.dgvAssociationsColumn,
            this.dgvPublishedFilesColumn,
            this.dgvResultColumn});
            this.dgv.Name = "dgv";
            this.dgv.RowHeadersVisible = false;
            this.dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView_CellContentClick);
            this.dgv.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DataGridView_CellMouseDoubleClick);
            this.dgv.SelectionChanged += new System.EventHandler(this.DataGridView_SelectionChanged);
            this.dgv.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DataGridView_MouseDown);
            // dgvCheckColumn
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgvCheckColumn.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgvCheckColumn.FillWeight = 10F;
            resources.ApplyResources(this.dgvCheckColumn, "dgvCheckColumn");
            this.dgvCheckColumn.Name = "dgvCheckColumn";
            this.dgvCheckColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // dgvIconColumn
            this.dgvIconColumn.FillWeight = 10F;
            resources.ApplyResources(this.dgvIconColumn, "dgvIconColumn");
            this.dgvIconColumn.Name = "dgvIconColumn";
            this.dgvIconColumn.ReadOnly = true;
            this.dgvIconColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // dgvEntityNameColumn
            this.dgvEntityNameColumn.FillWeight = 50F;
            this.dgvEntityNameColumn.HeaderText = EVBERA.PackAndGo.Properties.Resources.EntityName;
            this.dgvEntityNameColumn.Name = "dgvEntityNameColumn";
            this.dgvEntityNameColumn.ReadOnly = true;
            resources.ApplyResources(this.dgvEntityNameColumn, "dgvEntityNameColumn");
            // dgvSourceCategoryNameColumn
            resources.ApplyResources(this.dgvSourceCategoryNameColumn, "dgvSourceCategoryNameColumn");
            this.dgvSourceCategoryNameColumn.Name = "dgvSourceCategoryNameColumn";
            this.dgvSourceCategoryNameColumn.ReadOnly = true;
            // dgvAssociationsColumn
            resources.ApplyResources(this.dgvAssociationsColumn, "dgvAssociationsColumn");
            this.dgvAssociationsColumn.Name = "dgvAssociationsColumn";
            this.dgvAssociationsColumn.ReadOnly = true;
            // dgvPublishedFilesColumn
            this.dgvPublishedFilesColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dgvPublishedFilesColumn.FillWeight = 147.9368F;
            resources.ApplyResources(this.dgvPublishedFilesColumn, "dgvPublishedFilesColumn");
            this.dgvPublishedFilesColumn.Name = "dgvPublishedFilesColumn";
            this.dgvPublishedFilesColumn.ReadOnly = true;
            // dgvResultColumn
            this.dgvResultColumn.FillWeight = 15F;
            resources.ApplyResources(this.dgvResultColumn, "dgvResultColumn");
            this.dgvResultColumn.Name = "dgvResultColumn";
            this.dgvResultColumn.ReadOnly = true;
            this.dgvResultColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // tlpPublishingModules
            resources.ApplyResources(this.tlpPublishingModules, "tlpPublishingModules");
            this.tlpPublishingModules.BackColor = System.Drawing.SystemColors.Control;
            this.tlpPublishingModules.Controls.Add(this.lbPublishingModules, 0, 0);
            this.tlpPublishingModules.Name = "tlpPublishingModules";
            // lbPublishingModules
            resources.ApplyResources(this.lbPublishingModules, "lbPublishingModules");
            this.lbPublishingModules.Name = "lbPublishingModules";
            // tlpMain
            resources.ApplyResources(this.tlpMain, "tlpMain");
            this.tlpMain.Controls.Add(this.msMain, 0, 0);
            this.tlpMain.Controls.Add(this.tsPublishing, 0, 1);
            this.tlpMain.Controls.Add(this.tsEdit, 0, 2);
            this.tlpMain.Name = "tlpMain";
            // msMain
            resources.ApplyResources(this.msMain, "msMain");
            this.msMain.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.msMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmFile,
            this.tsmEdit,
            this.tsmActions});
            this.msMain.Name = "msMain";
            this.msMain.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            // tsmFile
            this.tsmFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmOpenSearching,
            this.tsmSaveSearching,
            this.tsmExit});
            this.tsmFile.Name = "tsmFile";
            resources.ApplyResources(this.tsmFile, "tsmFile");
            // tsmOpenSearching
            this.tsmOpenSearching.Name = "tsmOpenSearching";
            resources.ApplyResources(this.tsmOpenSearching, "tsmOpenSearching");
            this.tsmOpenSearching.Click += new System.EventHandler(this.ToolStripOpenSearching_Click);
            // tsmSaveSearching
            this.tsmSaveSearching.Name = "tsmSaveSearching";
            resources.ApplyResources(this.tsmSaveSearching, "tsmSaveSearching");
            this.tsmSaveSearching.Click += new System.EventHandler(this.ToolStripSaveSearching_Click);
            // tsmExit
            this.tsmExit.Name = "tsmExit";
            resources.ApplyResources(this.tsmExit, "tsmExit");
            this.tsmExit.Text = EVBERA.PackAndGo.Properties.Resources.Exit;
            this.tsmExit.Click += new System.EventHandler(this.ToolStripExit_Click);
            // tsmEdit
            this.tsmEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmSelectAllEntities,
            this.tsmCheckAllEntities,
            this.tsmCheckSelectedEntities,
            this.tsmUncheckAllEntities,
            this.tsmUncheckSelectedEntities,
            this.tsmRemoveSelectedEntities,
            this.tsmEditSeparator1,
            this.tsmOptions});
            this.tsmEdit.Name = "tsmEdit";
            resources.ApplyResources(this.tsmEdit, "tsmEdit");
            // tsmSelectAllEntities
            this.tsmSelectAllEntities.Name = "tsmSelectAllEntities";
            resources.ApplyResources(this.tsmSelectAllEntities, "tsmSelectAllEntities");
            this.tsmSelectAllEntities.Click += new System.EventHandler(this.ToolStripSelectAll_Click);
            // tsmCheckAllEntities
            this.tsmCheckAllEntities.Name = "tsmCheckAllEntities";
            resources.ApplyResources(this.tsmCheckAllEntities, "tsmCheckAllEntities");
            this.tsmCheckAllEntities.Click += new System.EventHandler(this.ToolStripCheckAllEntities_Click);
            // tsmCheckSelectedEntities
            this.tsmCheckSelectedEntities.Name = "tsmCheckSelectedEntities";
            resources.ApplyResources(this.tsmCheckSelectedEntities, "tsmCheckSelectedEntities");
            this.tsmCheckSelectedEntities.Click += new System.EventHandler(this.ToolStripCheckSelectedEntities_Click);
            // tsmUncheckAllEntities
            this.tsmUncheckAllEntities.Name = "tsmUncheckAllEntities";
            resources.ApplyResources(this.tsmUncheckAllEntities, "tsmUncheckAllEntities");
            this.tsmUncheckAllEntities.Click += new System.EventHandler(this.ToolStripUncheckAllEntities_Click);
            // tsmUncheckSelectedEntities
            this.tsmUncheckSelectedEntities.Name = "tsmUncheckSelectedEntities";
            resources.ApplyResources(this.tsmUncheckSelectedEntities, "tsmUncheckSelectedEntities");
            this.tsmUncheckSelectedEntities.Click += new System.EventHandler(this.ToolStripUncheckSelectedEntities_Click);
            // tsmRemoveSelectedEntities
            this.tsmRemoveSelectedEntities.Name = "tsmRemoveSelectedEntities";
            resources.ApplyResources(this.tsmRemoveSelectedEntities, "tsmRemoveSelectedEntities");
            this.tsmRemoveSelectedEntities.Click += new System.EventHandler(this.ToolStripRemoveSelectedEntities_Click);
            // tsmEditSeparator1
            this.tsmEditSeparator1.Name = "tsmEditSeparator1";
            resources.ApplyResources(this.tsmEditSeparator1, "tsmEditSeparator1");
            // tsmOptions
            this.tsmOptions.Name = "tsmOptions";
            resources.ApplyResources(this.tsmOptions, "tsmOptions");
            this.tsmOptions.Click += new System.EventHandler(this.ToolStripOptions_Click);
            // tsmActions
            this.tsmActions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmSearch,
            this.tsmPublishing,
            this.tsmCreateJobs,
            this.tsmActionsSeparator1,
            this.tsmAddEntities});
            this.tsmActions.Name = "tsmActions";
            resources.ApplyResources(this.tsmActions, "tsmActions");
            // tsmSearch
            this.tsmSearch.Name = "tsmSearch";
            resources.ApplyResources(this.tsmSearch, "tsmSearch");
            this.tsmSearch.Click += new System.EventHandler(this.ToolStripSearch_Click);
            // tsmPublishing
            this.tsmPublishing.Name = "tsmPublishing";
            resources.ApplyResources(this.tsmPublishing, "tsmPublishing");
            this.tsmPublishing.Click += new System.EventHandler(this.ToolStripPublishing_Click);
            // tsmCreateJobs
            this.tsmCreateJobs.Name = "tsmCreateJobs";
            resources.ApplyResources(this.tsmCreateJobs, "tsmCreateJobs");
            this.tsmCreateJobs.Click += new System.EventHandler(this.ToolStripCreateJobs_Click);
            // tsmActionsSeparator1
            this.tsmActionsSeparator1.Name = "tsmActionsSeparator1";
            resources.ApplyResources(this.tsmActionsSeparator1, "tsmActionsSeparator1");
            // tsmAddEntities
            this.tsmAddEntities.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmAddGeneralEntities,
            this.tsmAddParentEntityOneLevel,
            this.tsmAddChildEntityOneLevel,
            this.tsmAddParentEntitiesAllLevels,
            this.tsmAddChildEntitiesAllLevels,
            this.tsmAddAttachments});
            this.tsmAddEntities.Name = "tsmAddEntities";
            resources.ApplyResources(this.tsmAddEntities, "tsmAddEntities");
            // tsmAddGeneralEntities
            this.tsmAddGeneralEntities.Name = "tsmAddGeneralEntities";
            resources.ApplyResources(this.tsmAddGeneralEntities, "tsmAddGeneralEntities");
            this.tsmAddGeneralEntities.Click += new System.EventHandler(this.ToolStripAddGeneralEntities_Click);
            // tsmAddParentEntityOneLevel
            this.tsmAddParentEntityOneLevel.Name = "tsmAddParentEntityOneLevel";
            resources.ApplyResources(this.tsmAddParentEntityOneLevel, "tsmAddParentEntityOneLevel");
            this.tsmAddParentEntityOneLevel.Click += new System.EventHandler(this.ToolStripAddOneLevelOfParentEntity_Click);
            // tsmAddChildEntityOneLevel
            this.tsmAddChildEntityOneLevel.Name = "tsmAddChildEntityOneLevel";
            resources.ApplyResources(this.tsmAddChildEntityOneLevel, "tsmAddChildEntityOneLevel");
            this.tsmAddChildEntityOneLevel.Click += new System.EventHandler(this.ToolStripAddOneLevelOfChildEntity_Click);
            // tsmAddParentEntitiesAllLevels
            this.tsmAddParentEntitiesAllLevels.Name = "tsmAddParentEntitiesAllLevels";
            resources.ApplyResources(this.tsmAddParentEntitiesAllLevels, "tsmAddParentEntitiesAllLevels");
            this.tsmAddParentEntitiesAllLevels.Click += new System.EventHandler(this.ToolStripAddParentEntitiesAllLevels_Click);
            // tsmAddChildEntitiesAllLevels
            this.tsmAddChildEntitiesAllLevels.Name = "tsmAddChildEntitiesAllLevels";
            resources.ApplyResources(this.tsmAddChildEntitiesAllLevels, "tsmAddChildEntitiesAllLevels");
            this.tsmAddChildEntitiesAllLevels.Click += new System.EventHandler(this.ToolStripAddChildEntitiesAllLevels_Click);
            // tsmAddAttachments
            this.tsmAddAttachments.Name = "tsmAddAttachments";
            resources.ApplyResources(this.tsmAddAttachments, "tsmAddAttachments");
            this.tsmAddAttachments.Click += new System.EventHandler(this.ToolStripAddAttachments_Click);
            // tsPublishing
            resources.ApplyResources(this.tsPublishing, "tsPublishing");
            this.tsPublishing.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.tsPublishing.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnAddEntities,
            this.tsPublishingSeparator1,
            this.tsBtnOpenSearching,
            this.tsBtnSaveSearching,
            this.tsBtnSearch,
            this.tsBtnCreateJobs,
            this.tsPublishingSeparator2,
            this.tsBtnPublishing});
            this.tsPublishing.Name = "tsPublishing";
            this.tsPublishing.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            // tsBtnAddEntities
            this.tsBtnAddEntities.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnAddGeneralEntities,
            this.tsBtnAddParentEntityOneLevel,
            this.tsBtnAddChildEntityOneLevel,
            this.tsBtnAddParentEntitiesAllLevels,
            this.tsBtnAddChildEntitiesAllLevels,
            this.tsBtnAddAttachments});
            resources.ApplyResources(this.tsBtnAddEntities, "tsBtnAddEntities");
            this.tsBtnAddEntities.Name = "tsBtnAddEntities";
            // tsBtnAddGeneralEntities
            this.tsBtnAddGeneralEntities.Name = "tsBtnAddGeneralEntities";
            resources.ApplyResources(this.tsBtnAddGeneralEntities, "tsBtnAddGeneralEntities");
            this.tsBtnAddGeneralEntities.Click += new System.EventHandler(this.ToolStripAddGeneralEntities_Click);
            // tsBtnAddParentEntityOneLevel
            this.tsBtnAddParentEntityOneLevel.Name = "tsBtnAddParentEntityOneLevel";
            resources.ApplyResources(this.tsBtnAddParentEntityOneLevel, "tsBtnAddParentEntityOneLevel");
            this.tsBtnAddParentEntityOneLevel.Click += new System.EventHandler(this.ToolStripAddOneLevelOfParentEntity_Click);
            // tsBtnAddChildEntityOneLevel
            this.tsBtnAddChildEntityOneLevel.Name = "tsBtnAddChildEntityOneLevel";
            resources.ApplyResources(this.tsBtnAddChildEntityOneLevel, "tsBtnAddChildEntityOneLevel");
            this.tsBtnAddChildEntityOneLevel.Click += new System.EventHandler(this.ToolStripAddOneLevelOfChildEntity_Click);
            // tsBtnAddParentEntitiesAllLevels
            this.tsBtnAddParentEntitiesAllLevels.Name = "tsBtnAddParentEntitiesAllLevels";
            resources.ApplyResources(this.tsBtnAddParentEntitiesAllLevels, "tsBtnAddParentEntitiesAllLevels");
            this.tsBtnAddParentEntitiesAllLevels.Click += new System.EventHandler(this.ToolStripAddParentEntitiesAllLevels_Click);
            // tsBtnAddChildEntitiesAllLevels
            this.tsBtnAddChildEntitiesAllLevels.Name = "tsBtnAddChildEntitiesAllLevels";
            resources.ApplyResources(this.tsBtnAddChildEntitiesAllLevels, "tsBtnAddChildEntitiesAllLevels");
            this.tsBtnAddChildEntitiesAllLevels.Click += new System.EventHandler(this.ToolStripAddChildEntitiesAllLevels_Click);
            // tsBtnAddAttachments
            this.tsBtnAddAttachments.Name = "tsBtnAddAttachments";
            resources.ApplyResources(this.tsBtnAddAttachments, "tsBtnAddAttachments");
            this.tsBtnAddAttachments.Click += new System.EventHandler(this.ToolStripAddAttachments_Click);
            // tsPublishingSeparator1
            this.tsPublishingSeparator1.Name = "tsPublishingSeparator1";
            resources.ApplyResources(this.tsPublishingSeparator1, "tsPublishingSeparator1");
            // tsBtnOpenSearching
            this.tsBtnOpenSearching.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.tsBtnOpenSearching, "tsBtnOpenSearching");
            this.tsBtnOpenSearching.Name = "tsBtnOpenSearching";
            this.tsBtnOpenSearching.Click += new System.EventHandler(this.ToolStripOpenSearching_Click);
            // tsBtnSaveSearching
            this.tsBtnSaveSearching.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.tsBtnSaveSearching, "tsBtnSaveSearching");
            this.tsBtnSaveSearching.Name = "tsBtnSaveSearching";
            this.tsBtnSaveSearching.Click += new System.EventHandler(this.ToolStripSaveSearching_Click);
            // tsBtnSearch
            resources.ApplyResources(this.tsBtnSearch, "tsBtnSearch");
            this.tsBtnSearch.Name = "tsBtnSearch";
            this.tsBtnSearch.Click += new System.EventHandler(this.ToolStripSearch_Click);
            // tsBtnCreateJobs
            resources.ApplyResources(this.tsBtnCreateJobs, "tsBtnCreateJobs");
            this.tsBtnCreateJobs.Name = "tsBtnCreateJobs";
            this.tsBtnCreateJobs.Click += new System.EventHandler(this.ToolStripCreateJobs_Click);
            // tsPublishingSeparator2
            this.tsPublishingSeparator2.Name = "tsPublishingSeparator2";
            resources.ApplyResources(this.tsPublishingSeparator2, "tsPublishingSeparator2");
            // tsBtnPublishing
            resources.ApplyResources(this.tsBtnPublishing, "tsBtnPublishing");
            this.tsBtnPublishing.Name = "tsBtnPublishing";
            this.tsBtnPublishing.Click += new System.EventHandler(this.ToolStripPublishing_Click);
            // tsEdit
            resources.ApplyResources(this.tsEdit, "tsEdit");
            this.tsEdit.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.tsEdit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnSelectAllEntities,
            this.tsBtnCheckAllEntities,
            this.tsBtnCheckSelectedEntities,
            this.tsBtnUncheckAllEntities,
            this.tsBtnUncheckSelectedEntities,
            this.tsBtnRemoveSelectedEntities});
            this.tsEdit.Name = "tsEdit";
            this.tsEdit.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            // tsBtnSelectAllEntities
            resources.ApplyResources(this.tsBtnSelectAllEntities, "tsBtnSelectAllEntities");
            this.tsBtnSelectAllEntities.Name = "tsBtnSelectAllEntities";
            this.tsBtnSelectAllEntities.Click += new System.EventHandler(this.ToolStripSelectAll_Click);
            // tsBtnCheckSelectedEntities
            resources.ApplyResources(this.tsBtnCheckSelectedEntities, "tsBtnCheckSelectedEntities");
            this.tsBtnCheckSelectedEntities.Name = "tsBtnCheckSelectedEntities";
            this.tsBtnCheckSelectedEntities.Click += new System.EventHandler(this.ToolStripCheckSelectedEntities_Click);
            // tsBtnUncheckSelectedEntities
            resources.ApplyResources(this.tsBtnUncheckSelectedEntities, "tsBtnUncheckSelectedEntities");
            this.tsBtnUncheckSelectedEntities.Name = "tsBtnUncheckSelectedEntities";
            this.tsBtnUncheckSelectedEntities.Click += new System.EventHandler(this.ToolStripUncheckSelectedEntities_Click);
            // tsBtnRemoveSelectedEntities
            resources.ApplyResources(this.tsBtnRemoveSelectedEntities, "tsBtnRemoveSelectedEntities");
            this.tsBtnRemoveSelectedEntities.Name = "tsBtnRemoveSelectedEntities";
            this.tsBtnRemoveSelectedEntities.Click += new System.EventHandler(this.ToolStripRemoveSelectedEntities_Click);
            // cmsAddAttachments
            this.cmsAddAttachments.Name = "cmsAddAttachments";
            resources.ApplyResources(this.cmsAddAttachments, "cmsAddAttachments");
            this.cmsAddAttachments.Click += new System.EventHandler(this.ToolStripAddAttachments_Click);
            // cmsDgvRow
            resources.ApplyResources(this.cmsDgvRow, "cmsDgvRow");
            this.cmsDgvRow.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmsDgvRow.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmsSelectAllEntities,
            this.cmsCheckAllEntities,
            this.cmsCheckSelectedEntities,
            this.cmsUncheckAllEntities,
            this.cmsUncheckSelectedEntities,
            this.cmsRemoveSelectedEntities,
            this.toolStripSeparator1,
            this.cmsAddGeneralEntities,
            this.cmsAddParentEntityOneLevel,
            this.cmsAddChildEntityOneLevel,
            this.cmsAddParentEntitiesAllLevels,
            this.cmsAddChildEntitiesAllLevels,
            this.cmsAddAttachments});
            this.cmsDgvRow.Name = "cmsDgvRow";
            this.cmsDgvRow.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            // cmsSelectAllEntities
            this.cmsSelectAllEntities.Name = "cmsSelectAllEntities";
            resources.ApplyResources(this.cmsSelectAllEntities, "cmsSelectAllEntities");
            this.cmsSelectAllEntities.Click += new System.EventHandler(this.ToolStripSelectAll_Click);
            // cmsCheckAllEntities
            this.cmsCheckAllEntities.Name = "cmsCheckAllEntities";
            resources.ApplyResources(this.cmsCheckAllEntities, "cmsCheckAllEntities");
            this.cmsCheckAllEntities.Click += new System.EventHandler(this.ToolStripCheckAllEntities_Click);
            // cmsCheckSelectedEntities
            this.cmsCheckSelectedEntities.Name = "cmsCheckSelectedEntities";
            resources.ApplyResources(this.cmsCheckSelectedEntities, "cmsCheckSelectedEntities");
            this.cmsCheckSelectedEntities.Click += new System.EventHandler(this.ToolStripCheckSelectedEntities_Click);
            // cmsUncheckAllEntities
            this.cmsUncheckAllEntities.Name = "cmsUncheckAllEntities";
            resources.ApplyResources(this.cmsUncheckAllEntities, "cmsUncheckAllEntities");
            this.cmsUncheckAllEntities.Click += new System.EventHandler(this.ToolStripUncheckAllEntities_Click);
            // cmsUncheckSelectedEntities
            this.cmsUncheckSelectedEntities.Name = "cmsUncheckSelectedEntities";
            resources.ApplyResources(this.cmsUncheckSelectedEntities, "cmsUncheckSelectedEntities");
            this.cmsUncheckSelectedEntities.Click += new System.EventHandler(this.ToolStripUncheckSelectedEntities_Click);
            // cmsRemoveSelectedEntities
            this.cmsRemoveSelectedEntities.Name = "cmsRemoveSelectedEntities";
            resources.ApplyResources(this.cmsRemoveSelectedEntities, "cmsRemoveSelectedEntities");
            this.cmsRemoveSelectedEntities.Click += new System.EventHandler(this.ToolStripRemoveSelectedEntities_Click);
            // toolStripSeparator1
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // cmsAddGeneralEntities
            this.cmsAddGeneralEntities.Name = "cmsAddGeneralEntities";
            resources.ApplyResources(this.cmsAddGeneralEntities, "cmsAddGeneralEntities");
            this.cmsAddGeneralEntities.Click += new System.EventHandler(this.ToolStripAddGeneralEntities_Click);
            // cmsAddParentEntityOneLevel
            this.cmsAddParentEntityOneLevel.Name = "cmsAddParentEntityOneLevel";
            resources.ApplyResources(this.cmsAddParentEntityOneLevel, "cmsAddParentEntityOneLevel");
            this.cmsAddParentEntityOneLevel.Click += new System.EventHandler(this.ToolStripAddOneLevelOfParentEntity_Click);
            // cmsAddChildEntityOneLevel
            this.cmsAddChildEntityOneLevel.Name = "cmsAddChildEntityOneLevel";
            resources.ApplyResources(this.cmsAddChildEntityOneLevel, "cmsAddChildEntityOneLevel");
            this.cmsAddChildEntityOneLevel.Click += new System.EventHandler(this.ToolStripAddOneLevelOfChildEntity_Click);
            // cmsAddParentEntitiesAllLevels
            this.cmsAddParentEntitiesAllLevels.Name = "cmsAddParentEntitiesAllLevels";
            resources.ApplyResources(this.cmsAddParentEntitiesAllLevels, "cmsAddParentEntitiesAllLevels");
            this.cmsAddParentEntitiesAllLevels.Click += new System.EventHandler(this.ToolStripAddParentEntitiesAllLevels_Click);
            // cmsAddChildEntitiesAllLevels
            this.cmsAddChildEntitiesAllLevels.Name = "cmsAddChildEntitiesAllLevels";
            resources.ApplyResources(this.cmsAddChildEntitiesAllLevels, "cmsAddChildEntitiesAllLevels");
            this.cmsAddChildEntitiesAllLevels.Click += new System.EventHandler(this.ToolStripAddChildEntitiesAllLevels_Click);
            // tsBtnCheckAllEntities
            resources.ApplyResources(this.tsBtnCheckAllEntities, "tsBtnCheckAllEntities");
            this.tsBtnCheckAllEntities.Name = "tsBtnCheckAllEntities";
            this.tsBtnCheckAllEntities.Click += new System.EventHandler(this.ToolStripCheckAllEntities_Click);
            // tsBtnUncheckAllEntities
            resources.ApplyResources(this.tsBtnUncheckAllEntities, "tsBtnUncheckAllEntities");
            this.tsBtnUncheckAllEntities.Name = "tsBtnUncheckAllEntities";
            this.tsBtnUncheckAllEntities.Click += new System.EventHandler(this.ToolStripUncheckAllEntities_Click);
            // PackAndGoControl
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.tlpMain);
            this.Name = "PackAndGoControl";
            this.Load += new System.EventHandler(this.LoadControl);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.tlpPublishingModules.ResumeLayout(false);
            this.tlpPublishingModules.PerformLayout();
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.msMain.ResumeLayout(false);
            this.msMain.PerformLayout();
            this.tsPublishing.ResumeLayout(false);
            this.tsPublishing.PerformLayout();
            this.tsEdit.ResumeLayout(false);
            this.tsEdit.PerformLayout();
            this.cmsDgvRow.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.TableLayoutPanel tlpPublishingModules;
        private System.Windows.Forms.MenuStrip msMain;
        private System.Windows.Forms.ToolStripMenuItem tsmFile;
        private System.Windows.Forms.ToolStrip tsPublishing;
        private System.Windows.Forms.ToolStripButton tsBtnOpenSearching;
        private System.Windows.Forms.ToolStripButton tsBtnSaveSearching;
        private System.Windows.Forms.ToolStripButton tsBtnSearch;
        private System.Windows.Forms.DataGridView dgv;
        private System.Windows.Forms.ToolStripButton tsBtnCreateJobs;
        private System.Windows.Forms.ToolStripButton tsBtnPublishing;
        private System.Windows.Forms.ToolStripMenuItem tsmEdit;
        private System.Windows.Forms.ToolStripMenuItem tsmActions;
        private System.Windows.Forms.ToolStripMenuItem tsmSelectAllEntities;
        private System.Windows.Forms.ToolStripMenuItem tsmSearch;
        private System.Windows.Forms.ToolStripMenuItem tsmCreateJobs;
        private System.Windows.Forms.ToolStripMenuItem tsmPublishing;
        private System.Windows.Forms.ToolStripMenuItem tsmOpenSearching;
        private System.Windows.Forms.ToolStripMenuItem tsmSaveSearching;
        private System.Windows.Forms.ToolStripMenuItem tsmExit;
        private System.Windows.Forms.ToolStripMenuItem tsmCheckSelectedEntities;
        private System.Windows.Forms.ToolStripMenuItem tsmUncheckSelectedEntities;
        private System.Windows.Forms.ToolStripMenuItem tsmAddGeneralEntities;
        private System.Windows.Forms.ToolStripSeparator tsmActionsSeparator1;
        private System.Windows.Forms.ToolStripSeparator tsPublishingSeparator1;
        private System.Windows.Forms.ToolStripSeparator tsPublishingSeparator2;
        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.Label lbPublishingModules;
        private System.Windows.Forms.ContextMenuStrip cmsDgvRow;
        private System.Windows.Forms.ToolStripMenuItem cmsSelectAllEntities;
        private System.Windows.Forms.ToolStripMenuItem cmsCheckSelectedEntities;
        private System.Windows.Forms.ToolStripMenuItem cmsUncheckSelectedEntities;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvCheckColumn;
        private System.Windows.Forms.DataGridViewImageColumn dgvIconColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvEntityNameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvSourceCategoryNameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvAssociationsColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvPublishedFilesColumn;
        private System.Windows.Forms.DataGridViewImageColumn dgvResultColumn;
        private System.Windows.Forms.ToolStripMenuItem cmsRemoveSelectedEntities;
        private System.Windows.Forms.ToolStripMenuItem tsmRemoveSelectedEntities;
        private System.Windows.Forms.ToolStripSeparator tsmEditSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsmOptions;
        private System.Windows.Forms.ToolStrip tsEdit;
        private System.Windows.Forms.ToolStripButton tsBtnSelectAllEntities;
        private System.Windows.Forms.ToolStripButton tsBtnCheckSelectedEntities;
        private System.Windows.Forms.ToolStripButton tsBtnUncheckSelectedEntities;
        private System.Windows.Forms.ToolStripButton tsBtnRemoveSelectedEntities;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem cmsAddGeneralEntities;
        private System.Windows.Forms.ToolStripMenuItem cmsAddChildEntityOneLevel;
        private System.Windows.Forms.ToolStripMenuItem cmsAddAttachments;
        private System.Windows.Forms.ToolStripMenuItem tsmAddChildEntityOneLevel;
        private System.Windows.Forms.ToolStripMenuItem tsmAddAttachments;
        private System.Windows.Forms.ToolStripMenuItem tsmAddParentEntityOneLevel;
        private System.Windows.Forms.ToolStripMenuItem cmsAddParentEntityOneLevel;
        private System.Windows.Forms.ToolStripSplitButton tsBtnAddEntities;
        private System.Windows.Forms.ToolStripMenuItem tsBtnAddGeneralEntities;
        private System.Windows.Forms.ToolStripMenuItem tsBtnAddParentEntityOneLevel;
        private System.Windows.Forms.ToolStripMenuItem tsBtnAddChildEntityOneLevel;
        private System.Windows.Forms.ToolStripMenuItem tsBtnAddAttachments;
        private System.Windows.Forms.ToolStripMenuItem tsmAddEntities;
        private System.Windows.Forms.ToolStripMenuItem tsBtnAddParentEntitiesAllLevels;
        private System.Windows.Forms.ToolStripMenuItem tsBtnAddChildEntitiesAllLevels;
        private System.Windows.Forms.ToolStripMenuItem tsmAddParentEntitiesAllLevels;
        private System.Windows.Forms.ToolStripMenuItem tsmAddChildEntitiesAllLevels;
        private System.Windows.Forms.ToolStripMenuItem cmsAddParentEntitiesAllLevels;
        private System.Windows.Forms.ToolStripMenuItem cmsAddChildEntitiesAllLevels;
        private System.Windows.Forms.ToolStripMenuItem cmsCheckAllEntities;
        private System.Windows.Forms.ToolStripMenuItem cmsUncheckAllEntities;
        private System.Windows.Forms.ToolStripMenuItem tsmCheckAllEntities;
        private System.Windows.Forms.ToolStripMenuItem tsmUncheckAllEntities;
        private System.Windows.Forms.ToolStripButton tsBtnCheckAllEntities;
        private System.Windows.Forms.ToolStripButton tsBtnUncheckAllEntities;
    }
}
