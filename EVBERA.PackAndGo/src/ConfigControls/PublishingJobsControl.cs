/*
 * Shows the caller's list of PackAndGoJobRequest objects in a grid, one row per request, and lets
 * the user mark which ones to process or drop them from the list. Each row keeps its request in
 * its Tag, so the checkbox click, a double click on another column and the context-menu commands
 * all map a row back to its request and change the request, the checkbox cell and the row colour
 * together. The list is the caller's own reference, so edits to Checked and removals land in that
 * list directly; GetValues returns null. The constructor stores the core and the list before
 * building the grid, because building the rows reads both.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EVBERA.VaultPublisherConfiguration;
using EVBERA.VaultPublisherConfiguration.ConfigControls;

namespace EVBERA.PackAndGo.ConfigControls
{
	public partial class PublishingJobsControl : BaseConfigControl
	{
		/// <summary>
		/// Source of the module name, the row height and the highlight colour used for checked
		/// rows.
		/// </summary>
		private PackAndGoCore PAGCore { get; }
		/// <summary>
		/// The caller's list itself; checking, unchecking and removing rows change it in place.
		/// </summary>
		private List<PackAndGoJobRequest> PackAndGoJobRequests { get; }

		/// <summary>
		/// Both properties must be set before InitializeComponents runs, since AddRow reads PAGCore
		/// and the list. UpdateValuesBySaveConfig is empty, so that call changes nothing.
		/// </summary>
		internal PublishingJobsControl(PackAndGoCore pagCore, List<PackAndGoJobRequest> packAndGoJobRequests) : base(pagCore.VPCCore)
		{
			PAGCore = pagCore;
			PackAndGoJobRequests = packAndGoJobRequests;
			InitializeComponents();
			UpdateValuesBySaveConfig();
		}

		#region Initialize Components
		/// <summary>
		/// The designer setup must come first: AddRows and SetTextInControl use the grid, its
		/// columns and the menu items that InitializeComponent creates.
		/// </summary>
		private void InitializeComponents()
		{
			try
			{
				// Initialize components
				InitializeComponent();

				// Set properties
				DisplayName = string.Format(PAGCore.ModuleName, Properties.Resources.CreatePublishingJobs);
				BaseControl = this;

				// Create form as all records from caller
				AddRows();

				// Set strings in control
				SetTextInControl();
			}
			catch (Exception ex)
			{
				// The error is shown but not rethrown, so construction finishes even when the grid
				// is only partly filled.
				Messages.ShowErrorMessageBox(string.Format(Properties.Resources.InitializeControlError, GetType().Name, MethodBase.GetCurrentMethod().Name, DisplayName, ex.Message), "", MessageBoxButtons.OK);
			}
		}
		#endregion

		#region Configuration
		/// <summary>
		/// Empty: the rows come from the request list, not from a saved configuration.
		/// </summary>
		public sealed override void UpdateValuesBySaveConfig() { }

		#endregion

		/// <summary>
		/// Nothing is checked here; it always returns true.
		/// </summary>
		public sealed override bool ValidateValues()
		{
			try
			{
				// Everything is ok
				return true;
			}
			catch (Exception ex)
			{
				throw new Exception(string.Format(Properties.Resources.UnableValidateValues, GetType().Name, MethodBase.GetCurrentMethod().Name, DisplayName, ex.Message));
			}
		}

		#region Methods
		/// <summary>
		/// Add rows to grid view
		/// </summary>
		private void AddRows()
		{
			try
			{
				// A null list gives an empty grid. AddRow rethrows on failure, which ends ForEach
				// at the first bad request; rows added before it stay.
				PackAndGoJobRequests?.ForEach(AddRow);
			}
			catch (Exception ex)
			{
				Messages.ShowErrorMessageBox(string.Format(Properties.Resources.ErrorDuringUpdateValuesBySaveConfiguration, GetType().Name, MethodBase.GetCurrentMethod().Name, DisplayName, ex.Message), DisplayName, MessageBoxButtons.OK);
			}
		}

		/// <summary>
		/// Add row to grid view
		/// </summary>
		private void AddRow(PackAndGoJobRequest pagJobRequest)
		{
			try
			{
				// The Tag is how every handler finds the request behind a row, and each row
				// carries the context menu so a right click on it opens the menu.
				DataGridViewRow newRow = new DataGridViewRow
				{
					Height = PAGCore.VPCCore.Utils.DataGridRowHeight,
					Tag = pagJobRequest,
					ContextMenuStrip = cmsDgvRow
				};
				// Cells go in the same order as the designer's columns (check, icon, entity name,
				// job), so the lookups by column Index below hit the right cell.
				newRow.Cells.Add(new DataGridViewCheckBoxCell());
				newRow.Cells.Add(new DataGridViewImageCell());
				newRow.Cells.Add(new DataGridViewTextBoxCell());
				newRow.Cells.Add(new DataGridViewTextBoxCell());

				// Set values
				newRow.Cells[dgvCheckColumn.Index].Value = pagJobRequest.Checked;
				// The format gets the source entity and either a single space or the Not resource,
				// depending on whether the request is checked.
				newRow.Cells[dgvCheckColumn.Index].ToolTipText = string.Format(Properties.Resources.ForEntityWillBeCreateJob, pagJobRequest.PublisherJob.PublishEntity.SourceEntity, pagJobRequest.Checked ? " " : Properties.Resources.Not);

				// When no icon is found the ?. leaves the cell value null instead of throwing.
				newRow.Cells[dgvIconColumn.Index].Value = IconManager.GetEntityIcon(pagJobRequest.PublisherJob.PublishEntity.SourceEntity)?.ToBitmap();  // Set appropriate icon
				newRow.Cells[dgvIconColumn.Index].ToolTipText = PAGCore.VPCCore.PublishingEntityServices.GetToolTipExtension(pagJobRequest.PublisherJob.PublishEntity.SourceEntity);

				newRow.Cells[dgvEntityNameColumn.Index].Value = pagJobRequest.PublisherJob.PublishEntity.SourceEntity.ToString();

				newRow.Cells[dgvJobNameColumn.Index].Value = pagJobRequest.PublisherJob.JobType;

				// Checked rows get the highlight colour and unchecked rows the grid background;
				// the check and toggle methods below apply the same rule.
				newRow.DefaultCellStyle.BackColor = pagJobRequest.Checked ? PAGCore.VPCCore.Utils.SelectedDataGridViewRow : dgv.BackgroundColor;

				// Add row to data grid view
				dgv.Rows.Add(newRow);
			}
			catch (Exception ex)
			{
				throw new Exception(string.Format(Properties.Resources.AddNewRowError, GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
			}
		}

		#endregion

		#region Events

		/// <summary>
		/// Clears the selection when the control loads, so no row shows as selected at first.
		/// </summary>
		private void LoadControl(object sender, EventArgs e)
		{
			try
			{
				dgv.ClearSelection();
			}
			catch (Exception ex)
			{
				Messages.ShowErrorMessageBox(string.Format(Properties.Resources.LoadErrorOfControl, DisplayName, ex.Message), DisplayName, MessageBoxButtons.OK);
			}
		}

		private void DataGridView_MouseDown(object sender, MouseEventArgs e)
		{
			try
			{
				// A press outside any cell, such as on a column header or the empty area under the
				// rows, clears the selection.
				if (dgv.HitTest(e.X, e.Y).Type != DataGridViewHitTestType.Cell)
				{
					dgv.ClearSelection();
				}
			}
			catch (Exception ex)
			{
				Messages.ShowErrorMessageBox(string.Format(Properties.Resources.ErrorDuringUnselectRows, GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message), DisplayName, MessageBoxButtons.OK);
			}
		}

		/// <summary>
		/// A left double click on any column to the right of the check column toggles that row; the
		/// check column itself is left out because CellContentClick already toggles it, and a
		/// double click there would toggle it twice.
		/// </summary>
		private void DataGridView_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			try
			{
				// Avoid click on disabled cell
				if (e.RowIndex < 0 || e.ColumnIndex <= dgvCheckColumn.Index || e.Button != MouseButtons.Left)
				{
					return;
				}

				// Change check value
				ChangeCheckedDataGridRow(e.RowIndex, e.ColumnIndex, dgvCheckColumn.Index);
			}
			catch (Exception ex)
			{
				Messages.ShowErrorMessageBox(ex.Message, DisplayName, MessageBoxButtons.OK);
			}
		}

		private void DataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				// Only a click on the checkbox cell's content toggles; RowIndex -1, the header
				// row, is ignored.
				if (e.ColumnIndex == dgvCheckColumn.Index && e.RowIndex >= 0)
				{
					// Change check value
					ChangeCheckedDataGridRow(e.RowIndex, e.ColumnIndex, dgvCheckColumn.Index);
				}
			}
			catch (Exception ex)
			{
				Messages.ShowErrorMessageBox(ex.Message, DisplayName, MessageBoxButtons.OK);
			}
		}

		private void ToolStripMenuSelectAll_Click(object sender, EventArgs e)
		{
			try
			{
				SelectAllEntities();
			}
			catch (Exception ex)
			{
				Messages.ShowErrorMessageBox(ex.Message, DisplayName, MessageBoxButtons.OK);
			}
		}

		/// <summary>
		/// The helpers called from these menu handlers throw wrapped exceptions, and each handler
		/// shows them in a message box.
		/// </summary>
		private void ToolStripCheckSelectedEntities_Click(object sender, EventArgs e)
		{
			try
			{
				CheckUncheckSelectedEntities(true);
			}
			catch (Exception ex)
			{
				Messages.ShowErrorMessageBox(ex.Message, DisplayName, MessageBoxButtons.OK);
			}
		}

		private void ToolStripUncheckSelectedEntities_Click(object sender, EventArgs e)
		{
			try
			{
				CheckUncheckSelectedEntities(false);
			}
			catch (Exception ex)
			{
				Messages.ShowErrorMessageBox(ex.Message, DisplayName, MessageBoxButtons.OK);
			}
		}

		private void ToolStripRemoveSelectedEntities_Click(object sender, EventArgs e)
		{
			try
			{
				RemoveSelectedEntities();
			}
			catch (Exception ex)
			{
				Messages.ShowErrorMessageBox(ex.Message, DisplayName, MessageBoxButtons.OK);
			}
		}

		private void DataGridView_SelectionChanged(object sender, EventArgs e)
		{
			try
			{
				// Check if at least one row selectd in datagridview and set controls
				bool enableControls = PAGCore.VPCCore.Utils.GetSelectRowIndex(dgv) >= 0;
				// The context menu is enabled only while the utility reports a selected row index
				// of 0 or more.
				SetControlsByChangeSelectionInDataGridView(enableControls);
			}
			catch (Exception ex)
			{
				Messages.ShowErrorMessageBox(string.Format(Properties.Resources.ErrorDuringSelectRow, GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message), DisplayName, MessageBoxButtons.OK);
			}
		}

		#endregion

		/// <summary>
		/// Select all entities in the datagridview
		/// </summary>
		private void SelectAllEntities()
		{
			try
			{
				// SelectAll runs only when the grid has rows.
				if (dgv != null && dgv.Rows.Count > 0)
				{
					dgv.SelectAll();
				}
			}
			catch (Exception ex)
			{
				throw new Exception(string.Format(Properties.Resources.ErrorDuringSelectedAllEntities, GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
			}
		}

		/// <summary>
		/// Check or uncheck selected entities
		/// </summary>
		/// <param name="check">true : check selected entities; false : uncheck them</param>
		private void CheckUncheckSelectedEntities(bool check)
		{
			try
			{
				// Only the selected rows are touched. For each row whose Tag is a request, the
				// request, the checkbox cell and the row colour are set to the same value.
				if (dgv != null && dgv.Rows.Count > 0 && dgv.SelectedRows.Count > 0)
				{
					foreach (DataGridViewRow row in dgv.SelectedRows)
					{
						if (row.Tag is PackAndGoJobRequest record)
						{
							// Update item
							record.Checked = check;
							// Update datagridview
							row.Cells[dgvCheckColumn.Index].Value = check;
							
							// Update cell back color
							row.DefaultCellStyle.BackColor = record.Checked ? PAGCore.VPCCore.Utils.SelectedDataGridViewRow : dgv.BackgroundColor;
						}
					}
				}
			}
			catch (Exception ex)
			{
				throw new Exception(string.Format(Properties.Resources.ErrorDuringCheckUncheckSelectedEntities, GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
			}
		}

		/// <summary>
		/// Remove selected entities in the datagridview
		/// </summary>
		private void RemoveSelectedEntities()
		{
			try
			{
				// With full-row selection the selected cells cover every selected row. The grid
				// row and its request are removed together, so the list holds only what the grid
				// still shows.
				foreach (DataGridViewCell cell in dgv.SelectedCells)
				{
					if (cell.RowIndex >= 0 && cell.Selected)
					{
						if (dgv.Rows[cell.RowIndex].Tag is PackAndGoJobRequest record)
						{
							// Remove row from datagridview
							dgv.Rows.RemoveAt(cell.RowIndex);
							// Remove item
							PackAndGoJobRequests.Remove(record);
						}
					}
				}
			}
			catch (Exception ex)
			{
				throw new Exception(string.Format(Properties.Resources.ErrorDuringRemovedSelectedEntities, GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
			}
		}

		/// <summary>
		/// The result lives in the shared request list, so nothing is returned.
		/// </summary>
		public sealed override object GetValues()
		{
			try
			{
				return null;
			}
			catch (Exception ex)
			{
				throw new Exception(string.Format(Properties.Resources.UnableGettingValuesFrom, GetType().Name, MethodBase.GetCurrentMethod().Name, DisplayName, ex.Message));
			}
		}

		/// <summary>
		/// Set texts in the control
		/// </summary>
		private void SetTextInControl()
		{
			try
			{
				// Context menu
				// Select all entities
				cmsSelectAllEntities.ToolTipText = Properties.Resources.SelectAllDisplayedEntities;
				// Each menu icon is loaded at 24x24 and turned into a bitmap, because a menu item
				// takes an Image, not an Icon.
				cmsSelectAllEntities.Image = new Icon(IconManager.SelectAllEntitiesIcon, new Size(24, 24)).ToBitmap();
				cmsSelectAllEntities.ImageAlign = ContentAlignment.MiddleCenter;

				// Check all selected entities
				cmsCheckSelectedEntities.ToolTipText = Properties.Resources.CheckAllSelectedEntities;
				cmsCheckSelectedEntities.Image = new Icon(IconManager.CheckAllEntitiesIcon, new Size(24, 24)).ToBitmap();
				cmsCheckSelectedEntities.ImageAlign = ContentAlignment.MiddleCenter;

				// Uncheck all selected entities
				cmsUncheckSelectedEntities.ToolTipText = Properties.Resources.UncheckAllSelectedEntities;
				cmsUncheckSelectedEntities.Image = new Icon(IconManager.UncheckAllEntitiesIcon, new Size(24, 24)).ToBitmap();
				cmsUncheckSelectedEntities.ImageAlign = ContentAlignment.MiddleCenter;

				// Remove selected entities from the list
				cmsRemoveSelectedEntities.ToolTipText = Properties.Resources.RemoveAllSelectedEntitiesInTheList;
				cmsRemoveSelectedEntities.Image = IconManager.RemoveCrossImage;
				cmsRemoveSelectedEntities.ImageAlign = ContentAlignment.MiddleCenter;

				dgvCheckColumn.ToolTipText = Properties.Resources.CheckEntityForPublishing;
				dgvIconColumn.ToolTipText = Properties.Resources.EntityIcon;
				// Only the entity name column gets its header text set here; the other columns
				// keep what the designer resources give them.
				dgvEntityNameColumn.HeaderText = Properties.Resources.EntityName;
				dgvEntityNameColumn.ToolTipText = Properties.Resources.EntityName;
				dgvJobNameColumn.ToolTipText = Properties.Resources.VaultPublisherJobName;
			}
			catch (Exception ex)
			{
				throw new Exception(string.Format(Properties.Resources.ErrorWhileSettingTexts, GetType().Name, MethodBase.GetCurrentMethod().Name, DisplayName, ex.Message));
			}
		}

		/// <summary>
		/// Change the check value in the data grid row
		/// </summary>
		/// <param name="rowIndex">Row index</param>
		/// <param name="columnIndex">Column index</param>
		/// <param name="checkBoxCellIndex">Check box cell index</param>
		private void ChangeCheckedDataGridRow(int rowIndex, int columnIndex, int checkBoxCellIndex)
		{
			// Toggles one row. With an unchecked row: the value False becomes "False", parses to
			// false, and the else branch sets the request and the cell to true and uses the
			// highlight colour.
			try
			{
				// Check if data grid row tag is null
				if (!(dgv.Rows[rowIndex].Tag is PackAndGoJobRequest record))
				{
					return;
				}

				// The cell value is read back as text and parsed. A null value or non-boolean text
				// throws here, and the catch below shows it in a message box.
				if (bool.Parse(dgv.Rows[rowIndex].Cells[dgvCheckColumn.Index].Value.ToString()))
				{
					record.Checked = false;
					dgv.Rows[rowIndex].Cells[dgvCheckColumn.Index].Value = false;

					// Update row background
					dgv.Rows[rowIndex].DefaultCellStyle.BackColor = dgv.BackgroundColor;
				}
				else
				{
					record.Checked = true;
					dgv.Rows[rowIndex].Cells[dgvCheckColumn.Index].Value = true;

					// Update row background
					dgv.Rows[rowIndex].DefaultCellStyle.BackColor = PAGCore.VPCCore.Utils.SelectedDataGridViewRow;
				}

				// Update cell tooltip
				dgv.Rows[rowIndex].Cells[dgvCheckColumn.Index].ToolTipText = string.Format(Properties.Resources.TheEntityWillBeProcessed, record.PublisherJob.PublishEntity.SourceEntity, record.Checked ? " " : Properties.Resources.Not);
			}
			catch (Exception ex)
			{
				// columnIndex and checkBoxCellIndex appear only in this error text.
				Messages.ShowErrorMessageBox(string.Format(Properties.Resources.ErrorDuringModifyCheckedValueForPublishingEntityInRowIndexColumnIndexCellIndex, GetType().Name, MethodBase.GetCurrentMethod().Name, rowIndex, columnIndex, checkBoxCellIndex, ex.Message), DisplayName, MessageBoxButtons.OK);
			}
		}

		/// <summary>
		/// Set container controls when change selection in the data grid view
		/// </summary>
		/// <param name="enable">Enable or disable controls</param>
		private void SetControlsByChangeSelectionInDataGridView(bool enable)
		{
			try
			{
				// Enables or disables the whole context menu, not single items, depending on
				// whether a row is selected.
				cmsDgvRow.Enabled = enable;
			}
			catch (Exception ex)
			{
				throw new Exception(string.Format(Properties.Resources.UnableEnableOrDisableControl, GetType().Name, MethodBase.GetCurrentMethod().Name, DisplayName, ex.Message));
			}
		}

		/// <summary>
		/// The control asks for a fixed size of 500 by 350.
		/// </summary>
		public sealed override Size GetControlSize() => new Size(500, 350);
	}
}
