namespace EVBERA.PackAndGo.ConfigControls
{
	partial class PublishingJobsControl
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
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PublishingJobsControl));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
			this.dgv = new System.Windows.Forms.DataGridView();
			this.dgvCheckColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvIconColumn = new System.Windows.Forms.DataGridViewImageColumn();
			this.dgvEntityNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvJobNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.cmsDgvRow = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.cmsSelectAllEntities = new System.Windows.Forms.ToolStripMenuItem();
			this.cmsCheckSelectedEntities = new System.Windows.Forms.ToolStripMenuItem();
			this.cmsUncheckSelectedEntities = new System.Windows.Forms.ToolStripMenuItem();
			this.cmsRemoveSelectedEntities = new System.Windows.Forms.ToolStripMenuItem();
			this.tlpMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
			this.cmsDgvRow.SuspendLayout();
			this.SuspendLayout();
			// 
			// tlpMain
			// 
			resources.ApplyResources(this.tlpMain, "tlpMain");
			this.tlpMain.Controls.Add(this.dgv, 0, 1);
			this.tlpMain.Name = "tlpMain";
			// 
			// dgv
			// 
			this.dgv.AllowUserToAddRows = false;
			this.dgv.AllowUserToDeleteRows = false;
			this.dgv.AllowUserToResizeRows = false;
			this.dgv.BackgroundColor = System.Drawing.Color.White;
			resources.ApplyResources(this.dgv, "dgv");
			this.dgv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvCheckColumn,
            this.dgvIconColumn,
            this.dgvEntityNameColumn,
            this.dgvJobNameColumn});
			this.dgv.Name = "dgv";
			this.dgv.RowHeadersVisible = false;
			this.dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgv.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView_CellContentClick);
			this.dgv.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DataGridView_CellMouseDoubleClick);
			this.dgv.SelectionChanged += new System.EventHandler(this.DataGridView_SelectionChanged);
			this.dgv.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DataGridView_MouseDown);
			// 
			// dgvCheckColumn
			// 
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.dgvCheckColumn.DefaultCellStyle = dataGridViewCellStyle1;
			this.dgvCheckColumn.FillWeight = 10F;
			resources.ApplyResources(this.dgvCheckColumn, "dgvCheckColumn");
			this.dgvCheckColumn.Name = "dgvCheckColumn";
			this.dgvCheckColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			// 
			// dgvIconColumn
			// 
			this.dgvIconColumn.FillWeight = 10F;
			resources.ApplyResources(this.dgvIconColumn, "dgvIconColumn");
			this.dgvIconColumn.Name = "dgvIconColumn";
			this.dgvIconColumn.ReadOnly = true;
			this.dgvIconColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			// 
			// dgvEntityNameColumn
			// 
			this.dgvEntityNameColumn.FillWeight = 50F;
			resources.ApplyResources(this.dgvEntityNameColumn, "dgvEntityNameColumn");
			this.dgvEntityNameColumn.Name = "dgvEntityNameColumn";
			this.dgvEntityNameColumn.ReadOnly = true;
			// 
			// dgvJobNameColumn
			// 
			this.dgvJobNameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.dgvJobNameColumn.FillWeight = 147.9368F;
			resources.ApplyResources(this.dgvJobNameColumn, "dgvJobNameColumn");
			this.dgvJobNameColumn.Name = "dgvJobNameColumn";
			this.dgvJobNameColumn.ReadOnly = true;
			// 
			// cmsDgvRow
			// 
			resources.ApplyResources(this.cmsDgvRow, "cmsDgvRow");
			this.cmsDgvRow.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.cmsDgvRow.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmsSelectAllEntities,
            this.cmsCheckSelectedEntities,
            this.cmsUncheckSelectedEntities,
            this.cmsRemoveSelectedEntities});
			this.cmsDgvRow.Name = "cmsDgvRow";
			// 
			// cmsSelectAllEntities
			// 
			this.cmsSelectAllEntities.Name = "cmsSelectAllEntities";
			resources.ApplyResources(this.cmsSelectAllEntities, "cmsSelectAllEntities");
			this.cmsSelectAllEntities.Click += new System.EventHandler(this.ToolStripMenuSelectAll_Click);
			// 
			// cmsCheckSelectedEntities
			// 
			this.cmsCheckSelectedEntities.Name = "cmsCheckSelectedEntities";
			resources.ApplyResources(this.cmsCheckSelectedEntities, "cmsCheckSelectedEntities");
			this.cmsCheckSelectedEntities.Click += new System.EventHandler(this.ToolStripCheckSelectedEntities_Click);
			// 
			// cmsUncheckSelectedEntities
			// 
			this.cmsUncheckSelectedEntities.Name = "cmsUncheckSelectedEntities";
			resources.ApplyResources(this.cmsUncheckSelectedEntities, "cmsUncheckSelectedEntities");
			this.cmsUncheckSelectedEntities.Click += new System.EventHandler(this.ToolStripUncheckSelectedEntities_Click);
			// 
			// cmsRemoveSelectedEntities
			// 
			this.cmsRemoveSelectedEntities.Name = "cmsRemoveSelectedEntities";
			resources.ApplyResources(this.cmsRemoveSelectedEntities, "cmsRemoveSelectedEntities");
			this.cmsRemoveSelectedEntities.Click += new System.EventHandler(this.ToolStripRemoveSelectedEntities_Click);
			// 
			// PublishingJobsControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.tlpMain);
			this.Name = "PublishingJobsControl";
			this.Load += new System.EventHandler(this.LoadControl);
			this.tlpMain.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
			this.cmsDgvRow.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private System.Windows.Forms.TableLayoutPanel tlpMain;
		private System.Windows.Forms.DataGridView dgv;
		private System.Windows.Forms.DataGridViewTextBoxColumn dgvCheckColumn;
		private System.Windows.Forms.DataGridViewImageColumn dgvIconColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn dgvEntityNameColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn dgvJobNameColumn;
		private System.Windows.Forms.ContextMenuStrip cmsDgvRow;
		private System.Windows.Forms.ToolStripMenuItem cmsSelectAllEntities;
		private System.Windows.Forms.ToolStripMenuItem cmsCheckSelectedEntities;
		private System.Windows.Forms.ToolStripMenuItem cmsUncheckSelectedEntities;
		private System.Windows.Forms.ToolStripMenuItem cmsRemoveSelectedEntities;
	}
}
