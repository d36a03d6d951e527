/*
 * Shows the pack and go entities held by the core in a grid and lets the user check, select, add
 * and remove them. It searches which published files belong to each entity and copies those files
 * to a target folder or a zip package. Menu items, toolbar buttons and the row context menu all
 * route to the same click handlers; each handler calls one worker method and shows any exception
 * in a message box, while the workers wrap their errors with type and method names and rethrow.
 * The grid rows and PAGCore.PackAndGoEntities are kept in step by hand: each row's Tag holds its
 * PackAndGoEntity, and every add, remove and check change updates both. A search fills each
 * entity's FoundedPublishingFiles and the published files column, and the publishing step then
 * copies from the entities' found and target file lists into the configured output.
 */
namespace EVBERA.PackAndGo.ConfigControls
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.IO.Compression;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using EVBERA.VaultPublisherConfiguration;
    using EVBERA.VaultPublisherConfiguration.CentralConfig;
    using EVBERA.VaultPublisherConfiguration.ConfigControls;
    using EVBERA.VaultPublisherConfiguration.Enums;
    using EVBERA.VaultPublisherConfiguration.Forms;
    using EVBERA.VaultPublisherConfiguration.LocalConfig;
    using EVBERA.VaultPublisherConfiguration.Services;
    using Results = EVBERA.VaultPublisherConfiguration.Enums.Results;

    /// <summary>
    /// Provides a control for the pack and go module to interact with a user.
    /// </summary>
    internal partial class PackAndGoControl : BaseConfigControl
    {
        #region Constructors

        /// <summary>
        /// Base constructor for this plugin configuration control (form).
        /// </summary>
        public PackAndGoControl(PackAndGoCore pagCore) : base(pagCore.VPCCore)
        {
            // PAGCore has to be assigned before InitializeComponents runs, because that method
            // reads the module name, the source entity class, the module controls and the entity
            // list from it.
            this.PAGCore = pagCore;
            this.InitializeComponents();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the pack and go core.
        /// </summary>
        private PackAndGoCore PAGCore { get; }

        /// <summary>
        /// Gets or sets a value indicating whether the published files were searched.
        /// </summary>
        private bool Searched { get; set; }

        #endregion

        #region Initialize components

        /// <summary>
        /// Method InitializeComponents.
        /// </summary>
        private void InitializeComponents()
        {
            // Errors anywhere in setup are shown in a message box rather than rethrown, so
            // construction completes even when the module controls or the rows fail to load. The
            // steps after the failing one are then skipped.
            try
            {
                // Main components initialization.
                this.InitializeComponent();

                // Set first values.
                this.DisplayName = this.PAGCore.ModuleName;
                this.BaseControl = this;

                // Sets appearance DataGridView and initializes controls.
                this.dgv.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
                // Rows size to all their cells and text wraps, so longer cell text, such as a list
                // of several published files, raises the row height instead of being cut off.
                this.dgv.RowsDefaultCellStyle.WrapMode = DataGridViewTriState.True;
                // The associations column is shown only when the module's source entities are
                // documents. For any other source class it stays hidden, although AddRow still
                // fills its cells.
                this.dgvAssociationsColumn.Visible = this.PAGCore.SourceEntityClassId == EntityClassIds.Document;
                this.dgvResultColumn.Visible = false;
                // Order matters here: module controls are laid out before rows are added, and the
                // rows come from PAGCore.PackAndGoEntities as it stands at construction. Searched
                // is reset afterwards, so the control starts in the not-searched state.
                this.InitializePublishingModuleControls();
                this.AddRows();
                this.Searched = false;
                this.SetControlsByRunSearching();
                this.SetTextAndIconsInControl();
            }
            catch (Exception e)
            {
                Messages.ShowErrorMessageBox(string.Format(Properties.Resources.InitializeErrorIn, this.GetType().Name, MethodBase.GetCurrentMethod().Name, this.DisplayName, e.Message), this.DisplayName, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Method initialize the publishing module controls.
        /// </summary>
        private void InitializePublishingModuleControls()
        {
            try
            {
                // Row 0 of tlpPublishingModules already holds the heading label, so module
                // controls start at row 1. The height sum starts at 0 and the width at a 25-pixel
                // floor, so the panel is never narrower than that, even with no module controls.
                int i = 1, newHeightSize = 0, newWidthSize = 25;

                // With a null module list the loop is skipped, and only the starting values above
                // size the panel.
                this.PAGCore.PublishingModuleControls?.ForEach(pmc =>
                {
                    // Each control adds its height plus 2 pixels of spacing to the scrollable
                    // height, and the widest control sets the width. Example: controls of 120 by
                    // 200 and 80 by 310 pixels give a height of 122 + 82 = 204 and a width of 310.
                    newHeightSize += pmc.Height + 2;
                    newWidthSize = pmc.Size.Width > newWidthSize ? pmc.Size.Width : newWidthSize;

                    // Add publish module control
                    pmc.Dock = DockStyle.Fill;
                    // Each control fills its own new auto-sized row, so the table grows by one row
                    // per control, and the rows follow the order of the core's list.
                    this.tlpPublishingModules.Controls.Add(pmc, 0, i);
                    this.tlpPublishingModules.RowCount++;
                    this.tlpPublishingModules.RowStyles.Add(new RowStyle(SizeType.AutoSize));

                    // Subscription to events
                    pmc.ConfigChanged += new PublishingModuleControl.ConfigurationChangedEventHandler(this.PublishingModuleControl_ConfigChanged);

                    i++;
                });

                // The right panel is widened to the widest module control. The splitter is placed
                // so that this panel keeps that width plus a vertical scroll bar and a 25-pixel
                // margin. Example: a split container 1000 wide, a 17-pixel scroll bar and a widest
                // control of 310 give a splitter distance of 1000 − (17 + 25 + 310) = 648.
                this.splitContainer.Panel2.Size = new Size(newWidthSize, this.splitContainer.Panel2.Size.Height);
                this.splitContainer.SplitterDistance = this.splitContainer.Width - (SystemInformation.VerticalScrollBarWidth + 25 + newWidthSize);
                // Setting AutoScrollMinSize to the summed heights lets the panel scroll when the
                // stacked controls are taller than the window. Fixing Panel2 keeps its width on
                // resize, so the grid panel absorbs the change.
                this.splitContainer.Panel2.AutoScrollMinSize = new Size(newWidthSize, newHeightSize);
                this.splitContainer.FixedPanel = FixedPanel.Panel2;
            }
            catch (Exception e)
            {
                // Failures are wrapped and rethrown, so they surface in the message box of
                // InitializeComponents and stop the rest of its setup.
                throw new Exception(string.Format(EVBERA.PackAndGo.Properties.Resources.ErrorDuringInitializePublishingModuleControls, this.GetType().Name, MethodBase.GetCurrentMethod().Name, e.Message));
            }
        }

        #endregion // Initialize components

        #region Implementation of IConfigControl

        /// <summary>
        /// Method UpdateValuesBySaveConfig.
        /// </summary>
        public sealed override void UpdateValuesBySaveConfig()
        {
        }

        /// <summary>
        /// Retrieves the values of this control.
        /// </summary>
        /// <returns>
        /// Always null.
        /// </returns>
        /// <seealso cref="IConfigControl.GetValues" />
        public sealed override object GetValues()
        {
            return null;
        }

        #endregion // Implementation of IConfigControl

        #region Utils methods

        /// <summary>
        /// Method AddRows.
        /// </summary>
        private void AddRows()
        {
            List<DataGridViewRow> rows;

            try
            {
                // Rows are gathered first and added with one AddRange call rather than one Add per
                // entity. A null entity list adds nothing.
                rows = new List<DataGridViewRow>();
                this.PAGCore.PackAndGoEntities?.ForEach(pag =>
                {
                    // If AddRow throws for one entity, the whole batch is abandoned: no row is
                    // added, and the error box below is shown.
                    rows.Add(this.AddRow(pag));
                });

                this.dgv.Rows.AddRange(rows.ToArray());
            }
            catch (Exception e)
            {
                Messages.ShowErrorMessageBox(string.Format(EVBERA.PackAndGo.Properties.Resources.ErrorDuringUpdateValuesBySaveConfiguration, this.GetType().Name, MethodBase.GetCurrentMethod().Name, this.DisplayName, e.Message), this.DisplayName, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Method AddRow.
        /// </summary>
        private DataGridViewRow AddRow(PackAndGoEntity pe)
        {
            try
            {
                // The row is built unbound and detached from the grid. It carries the entity in
                // Tag, which every later handler uses to map a row back to its PackAndGoEntity,
                // and it shares the single row context menu.
                DataGridViewRow dvRow = new DataGridViewRow
                {
                    Height = this.PAGCore.VPCCore.Utils.DataGridRowHeight,
                    Tag = pe,
                    ContextMenuStrip = this.cmsDgvRow,
                    Cells =
                    {
                        new DataGridViewCheckBoxCell(),
                        new DataGridViewImageCell(),
                        new DataGridViewTextBoxCell(),
                        new DataGridViewTextBoxCell(),
                        new DataGridViewTextBoxCell()
                    }
                };

                // The checkbox value, its tooltip and the row's back colour all come from
                // pe.Checked; ChangeCheckedDataGridRow and the check/uncheck methods later keep
                // the same things in step. The tooltip format gets a blank for checked entities
                // and the Not resource for unchecked ones.
                dvRow.Cells[this.dgvCheckColumn.Index].Value = pe.Checked;
                dvRow.Cells[this.dgvCheckColumn.Index].ToolTipText = string.Format(Properties.Resources.TheEntityWillBeProcessed, pe.SourceEntity, pe.Checked ? " " : Properties.Resources.Not);
                // An entity without an icon leaves the icon cell null.
                dvRow.Cells[this.dgvIconColumn.Index].Value = pe.EntityIcon?.ToBitmap();
                dvRow.Cells[this.dgvIconColumn.Index].ToolTipText = this.PAGCore.VPCCore.PublishingEntityServices.GetToolTipExtension(pe.SourceEntity);
                // The entity's ToString result is the display name here, and it is also the key
                // that AddPublishedFileToDataGrid uses to match rows.
                dvRow.Cells[this.dgvEntityNameColumn.Index].Value = pe.SourceEntity.ToString();
                dvRow.Cells[this.dgvSourceCategoryNameColumn.Index].Value = pe.SourceEntity.CategoryName;
                // The associations text comes from the core for every row, whether the column is
                // visible or not.
                dvRow.Cells[this.dgvAssociationsColumn.Index].Value = this.PAGCore.GetAssociationsFileNamesForpublishing(pe);
                // Checked rows take the shared selected-row colour; unchecked ones take the grid's
                // background colour, which the designer sets to white.
                dvRow.DefaultCellStyle.BackColor = pe.Checked ? this.PAGCore.VPCCore.Utils.SelectedDataGridViewRow : this.dgv.BackgroundColor;


                return dvRow;
            }
            catch (Exception e)
            {
                throw new Exception(string.Format(EVBERA.PackAndGo.Properties.Resources.AddNewRowError, this.GetType().Name, MethodBase.GetCurrentMethod().Name, e.Message));
            }

        }

        /// <summary>
        /// Method AddPublishedFileToDataGrid.
        /// </summary>
        private void AddPublishedFileToDataGrid(EntityItem sourceEntity, PublishFile publishedFile)
        {
            try
            {
                // Every row is scanned, and each row whose entity name matches, ignoring case,
                // gets the file. The loop does not stop at the first match, so two rows whose
                // entities print the same name both receive it.
                foreach (DataGridViewRow dvRow in this.dgv.Rows)
                {
                    if (dvRow.Tag is PackAndGoEntity pag && pag.SourceEntity.ToString().Equals(sourceEntity.ToString(), StringComparison.OrdinalIgnoreCase))
                    {
                        // New file names are appended after a carriage return, and the whole text
                        // is trimmed, which drops the leading separator on the first entry.
                        // Example: an empty cell plus A.pdf gives a carriage return followed by
                        // A.pdf, which trims to A.pdf; adding B.dxf then gives A.pdf, a carriage
                        // return, and B.dxf.
                        string value = dvRow.Cells[this.dgvPublishedFilesColumn.Index].Value?.ToString();
                        value += $"\r{publishedFile.FullFileName}";
                        dvRow.Cells[this.dgvPublishedFilesColumn.Index].Value = value.TrimStart().TrimEnd();

                        // Any result ranked above Success counts as a failure. Its message is
                        // appended to the cell's error text in the same way, and the cell text
                        // turns to the shared error colour. ClearPublishedFilesValues resets both
                        // before the next search.
                        if (publishedFile.ResultItm.Result > Results.Success)
                        {
                            string errorText = dvRow.Cells[this.dgvPublishedFilesColumn.Index].ErrorText;
                            errorText += $"\r{publishedFile.ResultItm.Message}";
                            dvRow.Cells[this.dgvPublishedFilesColumn.Index].ErrorText = errorText.TrimStart().TrimEnd();
                            dvRow.Cells[this.dgvPublishedFilesColumn.Index].Style.ForeColor = this.PAGCore.VPCCore.Utils.DataGridViewRowErrorForeColor;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Errors are shown here, not rethrown, so one failing row does not stop the search
                // that called this method.
                Messages.ShowErrorMessageBox(string.Format(Properties.Resources.ErrorWhileAddingPublishedFileForEntityToRow, this.GetType().Name, MethodBase.GetCurrentMethod().Name, sourceEntity, e.Message), this.DisplayName, MessageBoxButtons.OK);
            }
        }

        #endregion

        #region Control events

        /// <summary>
        /// Method LoadControl.
        /// </summary>
        private void LoadControl(object sender, EventArgs e)
        {
            try
            {
                // The control can be hosted without a parent form at load time. In that case
                // closing is not hooked, and ParentForm_FormClosing never saves the local
                // configuration or clears temp files.
                if (this.ParentForm != null)
                {
                    this.ParentForm.FormClosing += this.ParentForm_FormClosing;
                }

                // The grid starts with no row selected, so the selection-based commands follow an
                // empty selection from the outset.
                this.dgv.ClearSelection();
            }
            catch (Exception e1)
            {
                Messages.ShowErrorMessageBox(string.Format(Properties.Resources.LoadErrorOfControl, this.DisplayName, e1.Message), this.DisplayName, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Method PublishingModuleControl_ConfigChanged.
        /// </summary>
        private void PublishingModuleControl_ConfigChanged(object sender, EventArgs e)
        {
            try
            {
                // Only events raised by a PublishingModuleControl are looked at; other senders are
                // ignored.
                if (sender is PublishingModuleControl pmc)
                {
                    this.PAGCore.PublishingModuleControls.Find(p => p.PubModule.PublishModuleType.Equals(pmc.PubModule.PublishModuleType));
                }
            }
            catch (Exception e1)
            {
                Messages.ShowErrorMessageBox(e1.Message, this.DisplayName, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Method DataGridView_CellMouseDoubleClick.
        /// </summary>
        private void DataGridView_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // Header rows (index below 0), the check column and any column to its left, and
                // buttons other than the left one are ignored. The check column itself is toggled
                // by DataGridView_CellContentClick instead.
                if (e.RowIndex < 0 || e.ColumnIndex <= this.dgvCheckColumn.Index || e.Button != MouseButtons.Left)
                {
                    return;
                }

                // A double-click on any other cell of a data row toggles that row's checked state.
                this.ChangeCheckedDataGridRow(e.RowIndex, e.ColumnIndex, this.dgvCheckColumn.Index);
            }
            catch (Exception e1)
            {
                Messages.ShowErrorMessageBox(e1.Message, this.DisplayName, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Method DataGridView_CellContentClick.
        /// </summary>
        private void DataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Only content clicks on the checkbox cell of a data row toggle the entity. Clicks
                // elsewhere in the row only change the selection.
                if (e.ColumnIndex == this.dgvCheckColumn.Index && e.RowIndex >= 0)
                {
                    this.ChangeCheckedDataGridRow(e.RowIndex, e.ColumnIndex, this.dgvCheckColumn.Index);
                }
            }
            catch (Exception e1)
            {
                Messages.ShowErrorMessageBox(e1.Message, this.DisplayName, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Method DataGridView_MouseDown
        /// </summary>
        private void DataGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // A press that lands anywhere but a cell, such as a header or the empty area under
                // the last row, clears the selection. That in turn disables the selection-based
                // commands.
                if (this.dgv.HitTest(e.X, e.Y).Type != DataGridViewHitTestType.Cell)
                {
                    this.dgv.ClearSelection();
                }
            }
            catch (Exception e1)
            {
                Messages.ShowErrorMessageBox(string.Format(EVBERA.PackAndGo.Properties.Resources.ErrorDuringUnselectRows, this.GetType().Name, MethodBase.GetCurrentMethod().Name, e1.Message), this.DisplayName, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Method DataGridView_SelectionChanged
        /// </summary>
        private void DataGridView_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // A returned index of 0 or more is taken to mean at least one row is selected, and
                // the selection-based menu items and buttons are enabled to match.
                bool enable = this.PAGCore.VPCCore.Utils.GetSelectRowIndex(this.dgv) >= 0;
                this.SetControlsByChangeSelectionInDataGridView(enable);
            }
            catch (Exception e1)
            {
                Messages.ShowErrorMessageBox(string.Format(Properties.Resources.ErrorDuringSelectRow, this.GetType().Name, MethodBase.GetCurrentMethod().Name, e1.Message), this.DisplayName, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Method ToolStripExit_Click.
        /// </summary>
        private void ToolStripExit_Click(object sender, EventArgs e)
        {
            try
            {
                // Closing the parent form raises FormClosing, which runs ParentForm_FormClosing
                // when LoadControl hooked it. With no parent form, nothing happens.
                this.ParentForm?.Close();
            }
            catch (Exception e1)
            {
                Messages.ShowErrorMessageBox(e1.Message, this.DisplayName, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Method ParentForm_FormClosing.
        /// </summary>
        private void ParentForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // On close, the handle-destroyed notification is raised first, then the local
                // configuration is saved and the temporary folder emptied. A failure in any step
                // skips the steps after it and shows an error, but the form still closes because
                // e.Cancel is never set.
                this.OnHandleDestroyed(new EventArgs());
                this.PAGCore.VPCCore.SaveLocalConfiguration();
                FolderLibrary.ClearTemp();
            }
            catch (Exception e1)
            {
                Messages.ShowErrorMessageBox(string.Format(Properties.Resources.ErrorDuringCloseDialog, this.GetType().Name, MethodBase.GetCurrentMethod().Name, e1.Message), this.DisplayName, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// The click handlers below are shared by the main menu, the toolbars and the row context
        /// menu. Each delegates to one worker and turns any exception, including the wrapped ones
        /// the workers rethrow, into an error box.
        /// </summary>
        private void ToolStripSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                this.SelectAllEntities();
            }
            catch (Exception e1)
            {
                Messages.ShowErrorMessageBox(e1.Message, this.DisplayName, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Check all and uncheck all reuse one worker with a flag; the selected-row variants do the
        /// same with CheckUncheckSelectedEntities.
        /// </summary>
        private void ToolStripCheckAllEntities_Click(object sender, EventArgs e)
        {
            try
            {
                this.CheckUncheckAllEntities(true);
            }
            catch (Exception e1)
            {
                Messages.ShowErrorMessageBox(e1.Message, this.DisplayName, MessageBoxButtons.OK);
            }
        }

        private void ToolStripCheckSelectedEntities_Click(object sender, EventArgs e)
        {
            try
            {
                this.CheckUncheckSelectedEntities(true);
            }
            catch (Exception e1)
            {
                Messages.ShowErrorMessageBox(e1.Message, this.DisplayName, MessageBoxButtons.OK);
            }
        }

        private void ToolStripUncheckAllEntities_Click(object sender, EventArgs e)
        {
            try
            {
                this.CheckUncheckAllEntities(false);
            }
            catch (Exception e1)
            {
                Messages.ShowErrorMessageBox(e1.Message, this.DisplayName, MessageBoxButtons.OK);
            }
        }

        private void ToolStripUncheckSelectedEntities_Click(object sender, EventArgs e)
        {
            try
            {
                this.CheckUncheckSelectedEntities(false);
            }
            catch (Exception e1)
            {
                Messages.ShowErrorMessageBox(e1.Message, this.DisplayName, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Rows and their entities are removed together; see RemoveSelectedEntities.
        /// </summary>
        private void ToolStripRemoveSelectedEntities_Click(object sender, EventArgs e)
        {
            try
            {
                this.RemoveSelectedEntities();
            }
            catch (Exception e1)
            {
                Messages.ShowErrorMessageBox(e1.Message, this.DisplayName, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Method ToolStripOpenSearching_Click.
        /// </summary>
        private void ToolStripOpenSearching_Click(object sender, EventArgs e)
        {
            try
            {
                this.OpenSearching();
            }
            catch (Exception e1)
            {
                Messages.ShowErrorMessageBox(e1.Message, this.DisplayName, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Method ToolStripSaveSearching_Click.
        /// </summary>
        private void ToolStripSaveSearching_Click(object sender, EventArgs e)
        {
            try
            {
                this.SaveSearching();
            }
            catch (Exception e1)
            {
                Messages.ShowErrorMessageBox(e1.Message, this.DisplayName, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Method ToolStripSearch_Click.
        /// </summary>
        private void ToolStripSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // A manual search runs the same pass that adding entities triggers, rebuilding
                // every row's published files from scratch.
                this.SearchPublishedFiles();
            }
            catch (Exception e1)
            {
                Messages.ShowErrorMessageBox(e1.Message, this.DisplayName, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Method ToolStripCreateJobs_Click.
        /// </summary>
        private void ToolStripCreateJobs_Click(object sender, EventArgs e)
        {
            try
            {
                // Job creation works on the whole entity list, not just the selected rows; the
                // core builds the job requests from it.
                this.CreateJobs();
            }
            catch (Exception e1)
            {
                Messages.ShowErrorMessageBox(e1.Message, this.DisplayName, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Method ToolStripPublishing_Click.
        /// </summary>
        private void ToolStripPublishing_Click(object sender, EventArgs e)
        {
            try
            {
                // Publishing also receives the whole entity list. Unchecked entities are skipped
                // later, when files are copied.
                this.PackAndGoPublishing();
            }
            catch (Exception e1)
            {
                Messages.ShowErrorMessageBox(e1.Message, this.DisplayName, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Method ToolStripAddGeneralEntities_Click.
        /// </summary>
        private void ToolStripAddGeneralEntities_Click(object sender, EventArgs e)
        {
            try
            {
                // This command stays enabled with no selection; the entities of any selected rows
                // are still passed to the add dialog.
                this.AddGeneralEntities();
            }
            catch (Exception e1)
            {
                Messages.ShowErrorMessageBox(e1.Message, this.DisplayName, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Method ToolStripOptions_Click.
        /// </summary>
        private void ToolStripOptions_Click(object sender, EventArgs e)
        {
            try
            {
                // Options can reload the whole entity list; see ShowOptionsDialog.
                this.ShowOptionsDialog();
            }
            catch (Exception e1)
            {
                Messages.ShowErrorMessageBox(e1.Message, this.DisplayName, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Method ToolStripAddOneLevelOfParentEntity_Click.
        /// </summary>
        private void ToolStripAddOneLevelOfParentEntity_Click(object sender, EventArgs e)
        {
            try
            {
                // File and document entities get the same rule: no children and one level of
                // parents. GetPackAndGoEntities receives one entry for each of the two classes.
                var fileAssConfig = new EntityAssociationsLevelsConfig { EntitClassId = EntityClassIds.File, ChildAssociationLevel = AssociationLevels.NoAssociations, PerentAssociationLevel = AssociationLevels.OneLevel };
                var docAssConfig = new EntityAssociationsLevelsConfig { EntitClassId = EntityClassIds.Document, ChildAssociationLevel = AssociationLevels.NoAssociations, PerentAssociationLevel = AssociationLevels.OneLevel };
                var entityAsstList = new List<EntityAssociationsLevelsConfig> { fileAssConfig, docAssConfig };

                this.AddEntitiesByAssociationsLevelsConfig(entityAsstList);
            }
            catch (Exception e1)
            {
                Messages.ShowErrorMessageBox(e1.Message, this.DisplayName, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Method ToolStripAddParentEntitiesAllLevels_Click.
        /// </summary>
        private void ToolStripAddParentEntitiesAllLevels_Click(object sender, EventArgs e)
        {
            try
            {
                // This is the same pair as the one-level parent case, but parents are followed
                // through all levels; children stay excluded.
                var fileAssConfig = new EntityAssociationsLevelsConfig { EntitClassId = EntityClassIds.File, ChildAssociationLevel = AssociationLevels.NoAssociations, PerentAssociationLevel = AssociationLevels.AllLevels };
                var docAssConfig = new EntityAssociationsLevelsConfig { EntitClassId = EntityClassIds.Document, ChildAssociationLevel = AssociationLevels.NoAssociations, PerentAssociationLevel = AssociationLevels.AllLevels };
                var entityAsstList = new List<EntityAssociationsLevelsConfig> { fileAssConfig, docAssConfig };

                this.AddEntitiesByAssociationsLevelsConfig(entityAsstList);
            }
            catch (Exception e1)
            {
                Messages.ShowErrorMessageBox(e1.Message, this.DisplayName, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Method ToolStripAddOneLevelOfChildEntity_Click.
        /// </summary>
        private void ToolStripAddOneLevelOfChildEntity_Click(object sender, EventArgs e)
        {
            try
            {
                // This is the reverse of the parent variant: one level of children for files and
                // documents, and no parents.
                var fileAssConfig = new EntityAssociationsLevelsConfig { EntitClassId = EntityClassIds.File, ChildAssociationLevel = AssociationLevels.OneLevel, PerentAssociationLevel = AssociationLevels.NoAssociations };
                var docAssConfig = new EntityAssociationsLevelsConfig { EntitClassId = EntityClassIds.Document, ChildAssociationLevel = AssociationLevels.OneLevel, PerentAssociationLevel = AssociationLevels.NoAssociations };
                var entityAsstList = new List<EntityAssociationsLevelsConfig> { fileAssConfig, docAssConfig };

                this.AddEntitiesByAssociationsLevelsConfig(entityAsstList);
            }
            catch (Exception e1)
            {
                Messages.ShowErrorMessageBox(e1.Message, this.DisplayName, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Method ToolStripAddChildEntitiesAllLevels_Click.
        /// </summary>
        private void ToolStripAddChildEntitiesAllLevels_Click(object sender, EventArgs e)
        {
            try
            {
                // Children are followed through all levels for files and documents, with no
                // parents. Every new entity found triggers its own search.
                var fileAssConfig = new EntityAssociationsLevelsConfig { EntitClassId = EntityClassIds.File, ChildAssociationLevel = AssociationLevels.AllLevels, PerentAssociationLevel = AssociationLevels.NoAssociations };
                var docAssConfig = new EntityAssociationsLevelsConfig { EntitClassId = EntityClassIds.Document, ChildAssociationLevel = AssociationLevels.AllLevels, PerentAssociationLevel = AssociationLevels.NoAssociations };
                var entityAsstList = new List<EntityAssociationsLevelsConfig> { fileAssConfig, docAssConfig };

                this.AddEntitiesByAssociationsLevelsConfig(entityAsstList);
            }
            catch (Exception e1)
            {
                Messages.ShowErrorMessageBox(e1.Message, this.DisplayName, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Method ToolStripAddAttachments_Click.
        /// </summary>
        private void ToolStripAddAttachments_Click(object sender, EventArgs e)
        {
            try
            {
                this.AddAttachmentEntities();
            }
            catch (Exception e1)
            {
                Messages.ShowErrorMessageBox(e1.Message, this.DisplayName, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Method OpenSearching.
        /// </summary>
        private void OpenSearching()
        {
        }

        /// <summary>
        /// Method SaveSearching.
        /// </summary>
        private void SaveSearching()
        {
        }

        /// <summary>
        /// Method AddGeneralEntities.
        /// </summary>
        private void AddGeneralEntities()
        {
            // The wait cursor is set before the try block, so the finally block restores it on
            // success, cancel or error.
            this.Cursor = Cursors.WaitCursor;

            try
            {
                // The entities of the selected rows are passed to the dialog. With nothing
                // selected, the list is empty, not null.
                List<EntityItem> sourceEnetities = this.GetEntitiesFromSelectedRows();
                var ctrl = new AddEntitiesControl(this.PAGCore, sourceEnetities, AddingEntitiesTypes.AddEntities);
                StandardForm form = new StandardForm(this.PAGCore.VPCCore, ctrl, false)
                {
                    FormTitle = string.IsNullOrWhiteSpace(ctrl.DisplayName) ? this.PAGCore.ModuleName : ctrl.DisplayName,
                    FormIcon = IconManager.AddGeneralEntitiesIcon,
                    ButtonOkText = EVBERA.PackAndGo.Properties.Resources.AddEntities,
                    ButtonOkToolTipText = string.Format(EVBERA.PackAndGo.Properties.Resources.AddEntitiesToTheList, this.PAGCore.ModuleName)
                };

                using (form)
                {
                    // Only OK adds anything; cancelling the dialog leaves the list and the grid
                    // unchanged.
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        // The dialog's values are expected to be a list of EntityItem. The as cast
                        // yields null for anything else, and that value is passed on to the core.
                        var entities = ctrl.GetValues() as List<EntityItem>;

                        this.PAGCore.GetPackAndGoEntities(entities, null, PackAndGoEntityTypes.GeneralEntity)?.ForEach(pagEntity =>
                        {
                            // An entity is skipped when one with the same EntityIterationId is
                            // already in the core list. So adding the same item twice, or reaching
                            // it by two paths, yields a single row.
                            if (!this.PAGCore.PackAndGoEntities.Exists(p => p.SourceEntity.VdfEntity.EntityIterationId.Equals(pagEntity.SourceEntity.VdfEntity.EntityIterationId)))
                            {
                                // Each new entity is added to the core list and the grid together,
                                // and a full search then runs. So n new entities cost n searches,
                                // each one clearing and rebuilding the published files of every
                                // row.
                                this.PAGCore?.PackAndGoEntities.Add(pagEntity);
                                this.dgv.Rows.Add(this.AddRow(pagEntity));
                                this.SearchPublishedFiles();
                            }
                        });
                    }
                }
            }
            catch (Exception e)
            {
                // Errors are rethrown with the type, method and display name in front; the click
                // handler shows them.
                throw new Exception($"{this.GetType().Name}/{MethodBase.GetCurrentMethod().Name}: {this.DisplayName} .\r\n{e.Message}");
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Method AddEntitiesByAssociationsLevelsConfig.
        /// </summary>
        private void AddEntitiesByAssociationsLevelsConfig(List<EntityAssociationsLevelsConfig> associationLevels)
        {
            this.Cursor = Cursors.WaitCursor;

            try
            {
                // Associated entities are looked up from the selected rows only, so with no
                // selection the core gets an empty list. The commands that lead here are disabled
                // while nothing is selected.
                List<EntityItem> sourceEnetities = this.GetEntitiesFromSelectedRows();

                // Results are deduplicated by iteration id, and each new entity is added to list
                // and grid and triggers a search, as in AddGeneralEntities.
                this.PAGCore.GetPackAndGoEntities(sourceEnetities, associationLevels, PackAndGoEntityTypes.GeneralEntity)?.ForEach(pagEntity =>
                {
                    if (!this.PAGCore.PackAndGoEntities.Exists(p => p.SourceEntity.VdfEntity.EntityIterationId.Equals(pagEntity.SourceEntity.VdfEntity.EntityIterationId)))
                    {
                        this.PAGCore?.PackAndGoEntities.Add(pagEntity);
                        this.dgv.Rows.Add(this.AddRow(pagEntity));
                        this.SearchPublishedFiles();
                    }
                });
            }
            catch (Exception e)
            {
                throw new Exception($"{this.GetType().Name}/{MethodBase.GetCurrentMethod().Name}: {this.DisplayName} .\r\n{e.Message}");
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Method AddAttachmentEntities.
        /// </summary>
        private void AddAttachmentEntities()
        {
            this.Cursor = Cursors.WaitCursor;

            try
            {
                // attachmentsEntities is declared once, outside the loop over classes. The filter
                // branch appends to it and the other branch replaces it, so a later class can see
                // earlier attachments again; the iteration-id check below keeps them from being
                // added twice.
                var attachmentsEntities = new List<EntityItem>();
                List<EntityItem> sourceEnetities = this.GetEntitiesFromSelectedRows();

                // Selected entities are processed one class at a time, because each class has its
                // own association settings in the local configuration.
                foreach (var clsId in sourceEnetities.Select(s => s.EntityClassId).Distinct())
                {
                    var entities = sourceEnetities.Where(w => w.EntityClassId == clsId).ToList();
                    // The local configuration needs an entry for every class among the selected
                    // entities. FirstOrDefault yields null otherwise, and reading
                    // OnlyNotPublisherAttachments on null throws into the wrapped error.
                    var assLevels = this.PAGCore.VPCCore.VPLocalConfig.PackAndGoLocalConfig.EntitiesAssociationsLevelsConfigs.FirstOrDefault(w => w.EntitClassId == clsId);
                    var attachments = this.VPCCore.EntityService.GetEntitiesAttachments(entities);

                    // With OnlyNotPublisherAttachments set, attachments whose comment contains a
                    // fixed marker text are dropped and the rest are collected. Otherwise every
                    // returned attachment is taken as it is.
                    if (assLevels.OnlyNotPublisherAttachments)
                    {
                        attachments?.ForEach(itm =>
                        {
                            if (!itm.Comment.Contains("Vault Publisher"))
                            {
                                attachmentsEntities.Add(itm);
                            }
                        });
                    }
                    else
                    {
                        attachmentsEntities = attachments;
                    }

                    // Attachments enter the list with the attachment entity type. A search treats
                    // such an entity as a file of its own rather than matching it against module
                    // settings.
                    this.PAGCore.GetPackAndGoEntities(attachmentsEntities, null, PackAndGoEntityTypes.Attachmnet)?.ForEach(pagEntity =>
                    {
                        if (!this.PAGCore.PackAndGoEntities.Exists(p => p.SourceEntity.VdfEntity.EntityIterationId.Equals(pagEntity.SourceEntity.VdfEntity.EntityIterationId)))
                        {
                            this.PAGCore?.PackAndGoEntities.Add(pagEntity);
                            this.dgv.Rows.Add(this.AddRow(pagEntity));
                            this.SearchPublishedFiles();
                        }
                    });
                }
            }
            catch (Exception e)
            {
                throw new Exception($"{this.GetType().Name}/{MethodBase.GetCurrentMethod().Name}: {this.DisplayName} .\r\n{e.Message}");
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Method GetEntitiesFromSelectedRows.
        /// </summary>
        private List<EntityItem> GetEntitiesFromSelectedRows()
        {
            var sourceEntities = new List<EntityItem>();

            // Collects the source entities of the selected rows in the grid's SelectedRows order.
            // Rows without a PackAndGoEntity tag are skipped.
            foreach (DataGridViewRow dvRow in this.dgv.SelectedRows)
            {
                if (dvRow != null)
                {
                    if (dvRow.Tag is PackAndGoEntity pagEntity)
                    {
                        sourceEntities.Add(pagEntity?.SourceEntity);
                    }
                }
            }

            return sourceEntities;
        }

        /// <summary>
        /// Method SearchPublishedFiles.
        /// </summary>
        private void SearchPublishedFiles()
        {
            // Searched is cleared before anything else, so a search that throws or stops at the
            // settings check leaves the control marked as not searched.
            this.Cursor = Cursors.WaitCursor;
            this.Searched = false;
            this.SetControlsByRunSearching();

            try
            {
                // Every row's published files cell and every entity's found and target file lists
                // are cleared first, so results never pile up across searches.
                this.ClearPublishedFilesValues();

                // When the check fails, the core result list is replaced with this control's
                // result items and shown, and the search ends. The finally block still restores
                // the cursor.
                if (!this.CheckPublishingSettings())
                {
                    this.PAGCore.Result.ClearResultItems();
                    this.PAGCore.Result.AddItems(this.ResultItems);
                    this.PAGCore.Result.ShowResults();
                    return;
                }

                // Each entity is handled by its type. General entities keep only those source
                // published files that match an enabled setting of an enabled module;
                // published-file and attachment entities stand for themselves.
                this.PAGCore.PackAndGoEntities.ForEach(pagEntity =>
                {
                    switch (pagEntity.PackAndGoEntityType)
                    {
                        case PackAndGoEntityTypes.GeneralEntity:
                            // Only module controls the user enabled count. Within each, only
                            // settings enabled for publishing whose direction is from the vault
                            // for the control's selected direction count.
                            this.PAGCore.PublishingModuleControls.Where(p => p.EnablePublishingModule).ToList().ForEach(pmc =>
                            {
                                pmc.PubModule.PublishingModuleSettings.ForEach(pms =>
                                {
                                    if (pms.EnableForPublishing && pms.IsPublishingDirectionFromVault(pmc.SelectedPublishingDirectionType))
                                    {
                                        pagEntity.SourcePublishedFiles.ForEach(pf =>
                                        {
                                            // A source published file is kept when its module
                                            // type, its target type and its setting all match; the
                                            // setting is compared by its string form, ignoring
                                            // case. Example: an entity with three published files,
                                            // of which one comes from the enabled setting for the
                                            // selected direction, ends with one found file.
                                            if (pf.PublishModuleType == pmc.PubModule.PublishModuleType && pf.TargetType == pmc.SelectedPublishingDirectionType && pf.PublishingSettingConfig.ToString().Equals(pms.ToString(), StringComparison.OrdinalIgnoreCase))
                                            {
                                                pagEntity.FoundedPublishingFiles.Add(pf);

                                                // Found files are recorded for every general entity,
                                                // checked or not, but only checked entities show
                                                // them in the grid.
                                                if (pagEntity.Checked)
                                                {
                                                    this.AddPublishedFileToDataGrid(pagEntity.SourceEntity, pf);
                                                }
                                            }
                                        });
                                    }
                                });
                            });
                            break;

                        case PackAndGoEntityTypes.PublishingFile:
                        case PackAndGoEntityTypes.Attachmnet:
                            // The core builds one PublishFile from the entity itself. It is
                            // recorded and shown whatever the entity's checked state.
                            PublishFile packAndGoFile = this.PAGCore.GetPackAndGoPublishingFile(pagEntity.SourceEntity);
                            pagEntity.FoundedPublishingFiles.Add(packAndGoFile);
                            this.AddPublishedFileToDataGrid(pagEntity.SourceEntity, packAndGoFile);
                            break;

                        default:
                            break;
                    }
                });

                // This is reached only after every entity has been processed; an exception skips
                // it and leaves Searched false.
                this.Searched = true;
                this.SetControlsByRunSearching();
            }
            catch (Exception e)
            {
                throw new Exception(string.Format(EVBERA.PackAndGo.Properties.Resources.SearchPublishedFilesError, this.GetType().Name, MethodBase.GetCurrentMethod().Name, e.Message));
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Method CheckPublishingSettings.
        /// </summary>
        private bool CheckPublishingSettings()
        {
            try
            {
                // ResultItems is shared with SearchPublishedFiles, which copies it into the core's
                // result list on failure. It is cleared first so it holds only this check's
                // outcome.
                this.ResultItems.Clear();

                // The checks are ordered. With no checked entity, only that error is added and the
                // module settings are not examined. The second error needs at least one checked
                // entity and no enabled setting in any module control, whether that control is
                // enabled or not.
                if (!this.PAGCore.PackAndGoEntities.Exists(p => p.Checked))
                {
                    this.ResultItems.Add(new ResultItem(this.DisplayName, Properties.Resources.HaveNotBeenCheckedAnyEntitiesForProcessing, Results.Error, null));
                }
                else if (!this.PAGCore.PublishingModuleControls.Exists(p => p.PubModule.PublishingModuleSettings.Exists(s => s.EnableForPublishing)))
                {
                    this.ResultItems.Add(new ResultItem(this.DisplayName, Properties.Resources.HaveNotBeenCheckedAnyPublishingConfigurationInModule, Results.Error, null));
                }

                // Any result item above Success fails the check.
                return !this.ResultItems.Exists(ri => ri.Result > Results.Success);
            }
            catch (Exception e)
            {
                throw new Exception(string.Format(Properties.Resources.ErrorWhileCheckingPublishingSettings, this.GetType().Name, MethodBase.GetCurrentMethod().Name, e.Message));
            }
        }

        /// <summary>
        /// Method CreateJobs.
        /// </summary>
        private void CreateJobs()
        {
            this.Cursor = Cursors.WaitCursor;

            try
            {
                // Job requests are built from every entity in the core list. An empty result means
                // nothing needs a job, and the method ends with an info message before any dialog
                // opens.
                var jobRequests = this.PAGCore.GetPublishingJobItems(this.PAGCore.PackAndGoEntities);



                if (!jobRequests.Any())
                {
                    Messages.ShowInfoMessageBox(Properties.Resources.AllEntitiesHaveAPublishedFilesThereAreNeedNotToCreatePublishingJobs, $"{this.DisplayName} - Create jobs", MessageBoxButtons.OK);
                    return;
                }

                // The dialog shows the requests. After OK, each request's Checked flag decides
                // whether its job is created.
                var ctrl = new PublishingJobsControl(this.PAGCore, jobRequests);
                var form = new StandardForm(this.PAGCore.VPCCore, ctrl, false)
                {
                    FormTitle = ctrl.DisplayName,
                    FormIcon = new Icon(IconManager.PublishersJobsLightUI, new Size(16, 16)),
                    ButtonOkText = Properties.Resources.CreateJobs,
                    ButtonOkToolTipText = Properties.Resources.CreatePublishingJobs,
                };

                using (form)
                {
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        string resultMessage = string.Empty;

                        // Jobs are created one by one in list order, and a success line is
                        // appended for each. A failure in CreateJob stops the loop, keeps the jobs
                        // already created and skips the summary message.
                        jobRequests.ForEach(jr =>
                        {
                            if (jr.Checked)
                            {
                                this.PAGCore.VPCCore.JobServices.CreateJob(jr.PublisherJob);
                                resultMessage += string.Format(Properties.Resources.EntityJobWasSuccessfulAdded, jr.PublisherJob.PublishEntity.SourceEntity, jr.PublisherJob.JobType);
                            }
                        });

                        // With no request checked, the message stays empty and no box is shown.
                        if (!string.IsNullOrWhiteSpace(resultMessage))
                        {
                            Messages.ShowInfoMessageBox(resultMessage, this.DisplayName, MessageBoxButtons.OK);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw new Exception(string.Format(Properties.Resources.CreatePublishingJobsError, this.GetType().Name, MethodBase.GetCurrentMethod().Name, this.DisplayName, e.Message));
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Method PackAndGoPublishing.
        /// </summary>
        private void PackAndGoPublishing()
        {
            try
            {
                // The publishing dialog gets the whole entity list. Its value, the central pack
                // and go configuration, is stored on the core before copying, and the copy step
                // reads the output path, package type and options from there.
                var ctrl = new PackAndGoPublishingControl(this.PAGCore, this.PAGCore.PackAndGoEntities);
                var form = new StandardForm(this.PAGCore.VPCCore, ctrl, false)
                {
                    FormTitle = string.IsNullOrWhiteSpace(ctrl.DisplayName) ? this.PAGCore.ModuleName : ctrl.DisplayName,
                    FormIcon = new Icon(IconManager.PackAndGoIconLightUI, new Size(16, 16)),
                    ButtonOkText = Properties.Resources.Publishing,
                    ButtonOkToolTipText = string.Format(this.PAGCore.ModuleName, Properties.Resources.Publishing),
                };

                using (form)
                {
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        // The wait cursor is set only after OK, for the copy; the finally block
                        // restores it on every path.
                        this.Cursor = Cursors.WaitCursor;

                        this.PAGCore.CentralPackAndGoConfig = ctrl.GetValues() as PackAndGoConfiguration;
                        this.CopyPublishedFiles();

                        // On success, the root path is shown and the user is asked whether to open
                        // it; Yes opens it in Windows Explorer.
                        if (Messages.ShowInfoMessageBox(string.Format(Properties.Resources.PublishingToPathWasSuccessful, this.PAGCore.ModuleName, this.PAGCore.CentralPackAndGoConfig.PublishingOutSetting.RootPath), this.DisplayName, MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            this.PAGCore.VPCCore.FolderServices.OpenPathInWindowsExplorer(this.PAGCore.CentralPackAndGoConfig.PublishingOutSetting.RootPath);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw new Exception(string.Format(Properties.Resources.PublishingError, this.GetType().Name, MethodBase.GetCurrentMethod().Name, this.DisplayName, e.Message));
            }
            finally
            {
                this.Cursor = Cursors.Default;
                // Temp files are cleared after every run, whether it succeeds, is cancelled or
                // fails. In zip mode this empties the staging folder the package was built from.
                FolderLibrary.ClearTemp();
            }
        }

        /// <summary>
        /// Method CopyPublishedFiles.
        /// </summary>
        internal void CopyPublishedFiles()
        {
            try
            {
                // The order is: published files of each entity first, then the optional originals,
                // then the zip built from the staging folder, which by then holds every copied
                // file.
                this.PAGCore.PackAndGoEntities.ForEach(this.CopyFileToTargetPath);

                // "Include original files": the native files of the entities are copied the same
                // way, as the published files of an entity made for them.
                if (this.PAGCore.CentralPackAndGoConfig.IncludeOriginalFiles)
                {
                    this.PAGCore.PackAndGoEntities.Select(this.GetOriginalFilesEntity).ToList().ForEach(this.CopyFileToTargetPath);
                }

                if (this.PAGCore.CentralPackAndGoConfig.PackAndGoPackageType == PackAndGoPackageTypes.ZipPackage)
                {
                    // In zip mode, CopyFileToTargetPath wrote into the pack and go temporary
                    // folder instead of the root path. The contents of that folder, without the
                    // folder itself, become the entries of ZipFileName under the root path.
                    // ZipFile.CreateFromDirectory throws if that file already exists.
                    var zipFileName = Path.Combine(this.PAGCore.CentralPackAndGoConfig.PublishingOutSetting.RootPath, this.PAGCore.CentralPackAndGoConfig.ZipFileName);

                    // The root path is created here because, in zip mode, nothing else has written
                    // to it.
                    if (!Directory.Exists(this.PAGCore.CentralPackAndGoConfig.PublishingOutSetting.RootPath))
                    {
                        Directory.CreateDirectory(this.PAGCore.CentralPackAndGoConfig.PublishingOutSetting.RootPath);
                    }

                    ZipFile.CreateFromDirectory(FolderLibrary.GetPackAndGoTemporaryFolder, zipFileName, CompressionLevel.Optimal, false);
                }
            }
            catch (Exception e)
            {
                throw new Exception(string.Format(Properties.Resources.ErrorDuringCopyPublishingFilesToTargetPaths, this.GetType().Name, MethodBase.GetCurrentMethod().Name, e.Message));
            }
        }

        private void CopyFileToTargetPath(PackAndGoEntity pagEntity)
        {
            // Target files and found files are read by the same index, so target i must belong to
            // found file i. Example: with two targets, index 0 copies found file 0 to target 0,
            // and index 1 does the same for the pair at 1.
            for (int i = 0; i < pagEntity.TargetPublishingFiles.Count; i++)
            {
                try
                {
                    // Unchecked entities and found files that are not yet published are skipped
                    // silently.
                    if (pagEntity.Checked && pagEntity.FoundedPublishingFiles[i].IsFilePublished)
                    {
                        // In zip mode, the target is rewritten into the staging folder, keeping
                        // its subfolder below the root path; otherwise the target's own full name
                        // is used.
                        var copyToPath = this.PAGCore.CentralPackAndGoConfig.PackAndGoPackageType == PackAndGoPackageTypes.ZipPackage ? this.GetZipPackAndGoPath(pagEntity.TargetPublishingFiles[i].FullFileName) : pagEntity.TargetPublishingFiles[i].FullFileName;

                        // Files published into the vault are first downloaded to the root temp
                        // folder under the target's file name. The download returns the path it
                        // actually wrote, and the file is copied on only when that path differs
                        // from the destination.
                        if (pagEntity.TargetPublishingFiles[i].TargetType == PublishingTargetTypes.PublishingIntoVault)
                        {
                            var tempPathForDownloadedFileEntity = Path.Combine(EVBERA.VaultPublisherConfiguration.Services.FolderLibrary.GetRootTempFolder, Path.GetFileName(copyToPath));
                            tempPathForDownloadedFileEntity = this.PAGCore.VPCCore.FileServices.DownloadFileEntity(pagEntity.TargetPublishingFiles[i].PublishedFile, tempPathForDownloadedFileEntity);

                            if (!copyToPath.Equals(tempPathForDownloadedFileEntity))
                            {
                                this.PAGCore.VPCCore.FileServices.CopyFileToTargetDirectory(tempPathForDownloadedFileEntity, copyToPath);
                            }
                        }
                        else
                        {
                            // Other targets already exist on disk and are copied straight from the
                            // found file's full name.
                            this.PAGCore.VPCCore.FileServices.CopyFileToTargetDirectory(pagEntity.FoundedPublishingFiles[i].FullFileName, copyToPath);
                        }
                    }
                }
                catch (Exception e)
                {
                    // Any copy failure stops the whole run, wrapped with the file pair; files
                    // copied before it stay where they are.
                    throw new Exception(string.Format(Properties.Resources.IsNotPossibleCopyFileFromTo, pagEntity.SourcePublishedFiles[i], pagEntity.TargetPublishingFiles[i], e.Message));
                }
            }
        }

        /// <summary>
        /// An entity holding the native vault files of the given one (a file itself, or the files
        /// that an item's found files are published from) as published files, with their targets
        /// in the package's layout and naming.
        /// </summary>
        private PackAndGoEntity GetOriginalFilesEntity(PackAndGoEntity pagEntity)
        {
            var config = this.PAGCore.CentralPackAndGoConfig;
            // A file entity is its own original. For other classes, the found files' source
            // entities that are files are taken, once per EntityIterationId, keeping the first.
            // Example: found files from A, A and B give the originals A and B.
            var files = pagEntity.SourceEntity.EntityClassId == EntityClassIds.File
                ? new List<EntityItem> { pagEntity.SourceEntity }
                : pagEntity.FoundedPublishingFiles.Select(pf => pf.SourceEntity).Where(ei => ei.EntityClassId == EntityClassIds.File).GroupBy(ei => ei.VdfEntity.EntityIterationId).Select(g => g.First()).ToList();
            // Each original becomes a PublishFile through the same core method that the search
            // uses for published-file and attachment entities.
            var originals = files.Select(this.PAGCore.GetPackAndGoPublishingFile).ToList();

            // The source list and the found list are the same list. The target names come from the
            // naming builder with the configured root path, folder structure and file name
            // settings, and SelectMany lets one original map to several targets.
            return new PackAndGoEntity(pagEntity.SourceEntity)
            {
                SourcePublishedFiles = originals,
                FoundedPublishingFiles = originals,
                TargetPublishingFiles = originals.SelectMany(pf => this.PAGCore.VPCCore.NamingBuilder.GetPublishingFullFileNameByCustomNamingConfig(pf, pagEntity.SourceEntity, pf.SourceEntity, null, null,
                    config.PublishingOutSetting.RootPath, config.PublishingOutSetting.FolderStructure, config.PublishingFileNameSettings, null, null)).ToList()
            };
        }

        private string GetZipPackAndGoPath(string fullFileName)
        {
            // A path with no file name part is returned unchanged.
            var res = fullFileName;
            var fileName = Path.GetFileName(fullFileName);
            var directoryName = Path.GetDirectoryName(fullFileName);

            if (!string.IsNullOrWhiteSpace(fileName))
            {
                // The root path is cut from the directory and separators are trimmed from both
                // ends, leaving the subfolder. Example: root C:\Out and C:\Out\Parts\A.pdf give
                // Parts, so the file goes to the staging folder under Parts\A.pdf; a file directly
                // in C:\Out has an empty subfolder and lands at the staging folder's top. Replace
                // is case-sensitive and removes the root text wherever it occurs.
                var subFolder = directoryName?.Replace(this.PAGCore.CentralPackAndGoConfig.PublishingOutSetting.RootPath, "").TrimEnd('\\', '/').TrimStart('\\', '/');
                res = string.IsNullOrWhiteSpace(subFolder)
                      ? Path.Combine(EVBERA.VaultPublisherConfiguration.Services.FolderLibrary.GetPackAndGoTemporaryFolder, fileName)
                      : Path.Combine(EVBERA.VaultPublisherConfiguration.Services.FolderLibrary.GetPackAndGoTemporaryFolder, subFolder, fileName);
            }

            return res;
        }

        /// <summary>
        /// Method SelectAllEntities.
        /// </summary>
        private void SelectAllEntities()
        {
            try
            {
                // Does nothing on an empty grid.
                if (this.dgv != null && this.dgv.Rows.Count > 0)
                {
                    this.dgv.SelectAll();
                }
            }
            catch (Exception e)
            {
                throw new Exception(string.Format(Properties.Resources.ErrorDuringSelectedAllEntities, this.GetType().Name, MethodBase.GetCurrentMethod().Name, e.Message));
            }
        }

        /// <summary>
        /// Method CheckUncheckSelectedEntities.
        /// </summary>
        private void CheckUncheckSelectedEntities(bool check)
        {
            try
            {
                // Needs at least one selected row. Each selected row's entity, checkbox and colour
                // are set to the given value, whether or not they already had it.
                if (this.dgv != null && this.dgv.Rows.Count > 0 && this.dgv.SelectedRows.Count > 0)
                {
                    foreach (DataGridViewRow dgvRow in this.dgv.SelectedRows)
                    {
                        if (dgvRow.Tag is PackAndGoEntity pagEntity)
                        {
                            pagEntity.Checked = check;
                            dgvRow.Cells[this.dgvCheckColumn.Index].Value = check;
                            dgvRow.DefaultCellStyle.BackColor = pagEntity.Checked ? this.PAGCore.VPCCore.Utils.SelectedDataGridViewRow : this.dgv.BackgroundColor;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw new Exception(string.Format(Properties.Resources.ErrorDuringCheckUncheckSelectedEntities, this.GetType().Name, MethodBase.GetCurrentMethod().Name, e.Message));
            }
        }

        /// <summary>
        /// Method CheckUncheckAllEntities.
        /// </summary>
        private void CheckUncheckAllEntities(bool check)
        {
            try
            {
                if (this.dgv != null && this.dgv.Rows.Count > 0)
                {
                    // Same as the selected variant, but over every row in the grid.
                    foreach (DataGridViewRow dgvRow in this.dgv.Rows)
                    {
                        if (dgvRow.Tag is PackAndGoEntity pagEntity)
                        {
                            pagEntity.Checked = check;
                            dgvRow.Cells[this.dgvCheckColumn.Index].Value = check;
                            dgvRow.DefaultCellStyle.BackColor = pagEntity.Checked ? this.VPCCore.Utils.SelectedDataGridViewRow : this.dgv.BackgroundColor;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw new Exception(string.Format(Properties.Resources.ErrorDuringCheckUncheckSelectedEntities, this.GetType().Name, MethodBase.GetCurrentMethod().Name, e.Message));
            }
        }

        /// <summary>
        /// Method RemoveSelectedEntities.
        /// </summary>
        private void RemoveSelectedEntities()
        {
            try
            {
                // Walks the selected cells, so with full-row selection each row is reached through
                // one of its cells. The row is removed from the grid and its entity from the core
                // list together, which keeps the rows and PackAndGoEntities matched.
                foreach (DataGridViewCell dgvCell in this.dgv.SelectedCells)
                {
                    // Header cells (negative row index) and cells that are no longer selected are
                    // skipped.
                    if (dgvCell.RowIndex >= 0 && dgvCell.Selected)
                    {
                        if (this.dgv.Rows[dgvCell.RowIndex].Tag is PackAndGoEntity pe)
                        {
                            this.dgv.Rows.RemoveAt(dgvCell.RowIndex);
                            this.PAGCore.PackAndGoEntities.Remove(pe);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw new Exception(string.Format(Properties.Resources.ErrorDuringRemovedSelectedEntities, this.GetType().Name, MethodBase.GetCurrentMethod().Name, e.Message));
            }
        }

        /// <summary>
        /// Method ShowOptionsDialog.
        /// </summary>
        private void ShowOptionsDialog()
        {
            this.Cursor = Cursors.WaitCursor;

            try
            {
                // The options dialog edits the local pack and go configuration. On OK, the
                // returned value replaces it and is saved for the current server and vault, so the
                // settings are kept per connection.
                var ctrl = new OptionsControl(this.PAGCore, this.PAGCore.VPCCore.VPLocalConfig.PackAndGoLocalConfig);
                var form = new StandardForm(this.PAGCore.VPCCore, ctrl, false)
                {
                    FormTitle = string.IsNullOrWhiteSpace(ctrl.DisplayName) ? this.PAGCore.ModuleName : ctrl.DisplayName,
                    FormIcon = new Icon(IconManager.PackAndGoIconLightUI, new Size(16, 16)),
                    ButtonOkText = Properties.Resources.SaveChanges,
                    ButtonOkToolTipText = Properties.Resources.SavesChangesToLocalConfiguration,
                };

                using (form)
                {
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        if (ctrl.GetValues() is PackAndGoLocalConfiguration local)
                        {
                            this.PAGCore.VPCCore.VPLocalConfig.PackAndGoLocalConfig = local;
                            this.PAGCore.VPCCore.VPLocalConfig.Save(this.PAGCore.VPCCore.Connection.Server, this.PAGCore.VPCCore.Connection.Vault);
                        }

                        // When the source entity's association settings changed and the user
                        // agrees, the grid is cleared, the core reloads its list, and the rows are
                        // rebuilt from it, so grid and list are replaced together. Declining keeps
                        // the old rows even though the settings changed.
                        if (ctrl.DirtyBySourceEntity && Messages.ShowQuestionMessageBox($"Association's configuration for entity '{this.PAGCore.SourceEntityClassId.GetDescription()}' was changed.\r\nDo you want reload entities?", ctrl.DisplayName, MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            this.dgv.Rows.Clear();
                            this.PAGCore.ReloadPackAndGoEntities();
                            this.AddRows();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw new Exception($"{this.GetType().Name}/{MethodBase.GetCurrentMethod().Name}: {this.PAGCore.ModuleName} error.\r\n{e.Message}");
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Method ChangeCheckedDataGridRow.
        /// </summary>
        private void ChangeCheckedDataGridRow(int rowIndex, int columnIndex, int checkBoxCellIndex)
        {
            try
            {
                // Rows without an entity tag are left alone.
                if (!(this.dgv.Rows[rowIndex].Tag is PackAndGoEntity pe))
                {
                    return;
                }

                // The current state is read from the cell, not from the entity, and parsed from
                // its text, True or False; a null cell value throws here and ends in the error box
                // below. Each branch sets the entity, the cell and the colour to the opposite
                // state.
                if (bool.Parse(this.dgv.Rows[rowIndex].Cells[this.dgvCheckColumn.Index].Value.ToString()))
                {
                    pe.Checked = false;
                    this.dgv.Rows[rowIndex].Cells[this.dgvCheckColumn.Index].Value = false;
                    this.dgv.Rows[rowIndex].DefaultCellStyle.BackColor = this.dgv.BackgroundColor;
                }
                else
                {
                    pe.Checked = true;
                    this.dgv.Rows[rowIndex].Cells[this.dgvCheckColumn.Index].Value = true;
                    this.dgv.Rows[rowIndex].DefaultCellStyle.BackColor = this.PAGCore.VPCCore.Utils.SelectedDataGridViewRow;
                }

                // The tooltip is rebuilt after either branch, so it states the new state.
                this.dgv.Rows[rowIndex].Cells[this.dgvCheckColumn.Index].ToolTipText = string.Format(Properties.Resources.TheEntityWillBeProcessed, pe.SourceEntity, pe.Checked ? " " : Properties.Resources.Not);
            }
            catch (Exception e)
            {
                // Errors are shown with the row, column and checkbox indexes rather than rethrown,
                // because the callers are grid event handlers.
                Messages.ShowErrorMessageBox(string.Format(Properties.Resources.ErrorDuringModifyCheckedValueForPublishingEntityInRowIndexColumnIndexCellIndex, this.GetType().Name, MethodBase.GetCurrentMethod().Name, rowIndex, columnIndex, checkBoxCellIndex, e.Message), this.DisplayName, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Method ClearPublishedFilesValues.
        /// </summary>
        private void ClearPublishedFilesValues()
        {
            try
            {
                // Resets each row's published files text, error text and colour to the grid's
                // defaults.
                for (int i = 0; i < this.dgv.Rows.Count; i++)
                {
                    this.dgv.Rows[i].Cells[this.dgvPublishedFilesColumn.Index].Value = string.Empty;
                    this.dgv.Rows[i].Cells[this.dgvPublishedFilesColumn.Index].ErrorText = string.Empty;
                    this.dgv.Rows[i].Cells[this.dgvPublishedFilesColumn.Index].Style.ForeColor = this.dgv.ForeColor;

                    if (this.dgv.Rows[i].Tag is PackAndGoEntity pagEntity)
                    {
                        pagEntity.FoundedPublishingFiles.Clear();
                        pagEntity.TargetPublishingFiles.Clear();
                    }
                }

                // The core list is cleared as well, which also covers entities that have no row in
                // the grid.
                this.PAGCore.PackAndGoEntities.ForEach(pagEntity =>
                {
                    pagEntity.FoundedPublishingFiles.Clear();
                    pagEntity.TargetPublishingFiles.Clear();
                });
            }
            catch (Exception e)
            {
                throw new Exception(string.Format(Properties.Resources.ErrorWhileClearingColumn, this.GetType().Name, MethodBase.GetCurrentMethod().Name, this.dgvPublishedFilesColumn.HeaderText, e.Message));
            }
        }

        /// <summary>
        /// Method SetTextAndIconsInControl.
        /// </summary>
        private void SetTextAndIconsInControl()
        {
            try
            {
                // Main Toolstrip        
                this.tsBtnOpenSearching.ToolTipText = EVBERA.PackAndGo.Properties.Resources.OpenigDialogForLoadSavedSearching;
                this.tsBtnOpenSearching.ImageAlign = ContentAlignment.MiddleCenter;
                this.tsmOpenSearching.ToolTipText = EVBERA.PackAndGo.Properties.Resources.OpenigDialogForLoadSavedSearching;
                this.tsmOpenSearching.ImageAlign = ContentAlignment.MiddleCenter;

                this.tsBtnSaveSearching.ToolTipText = EVBERA.PackAndGo.Properties.Resources.OpenigDialogForSaveSearching;
                this.tsBtnSaveSearching.ImageAlign = ContentAlignment.MiddleCenter;
                this.tsmSaveSearching.Text = EVBERA.PackAndGo.Properties.Resources.SaveSearching;
                this.tsmSaveSearching.ToolTipText = EVBERA.PackAndGo.Properties.Resources.OpenigDialogForSaveSearching;
                this.tsmSaveSearching.ImageAlign = ContentAlignment.MiddleCenter;

                // Each command appears on up to three surfaces: a toolbar button, a main menu item
                // and a context menu item. Each surface gets the same resource tooltip and a 24 by
                // 24 icon, so a new command has to be set on all of them.
                this.tsBtnSearch.ToolTipText = EVBERA.PackAndGo.Properties.Resources.SearchPublishedFiles;
                this.tsBtnSearch.Image = new Icon(IconManager.FindIcon, new Size(24, 24)).ToBitmap();
                this.tsBtnSearch.ImageAlign = ContentAlignment.MiddleCenter;
                this.tsmSearch.ToolTipText = EVBERA.PackAndGo.Properties.Resources.SearchPublishedFiles;
                this.tsmSearch.Image = new Icon(IconManager.FindIcon, new Size(24, 24)).ToBitmap();
                this.tsmSearch.ImageAlign = ContentAlignment.MiddleCenter;

                this.tsBtnAddGeneralEntities.ToolTipText = EVBERA.PackAndGo.Properties.Resources.AddsAnyEntitiesToThePackAndGoList;
                this.tsBtnAddGeneralEntities.Image = new Icon(IconManager.AddGeneralEntitiesIcon, new Size(24, 24)).ToBitmap();
                this.tsBtnAddGeneralEntities.ImageAlign = ContentAlignment.MiddleCenter;
                this.tsmAddGeneralEntities.ToolTipText = EVBERA.PackAndGo.Properties.Resources.AddsAnyEntitiesToThePackAndGoList;
                this.tsmAddGeneralEntities.Image = new Icon(IconManager.AddGeneralEntitiesIcon, new Size(24, 24)).ToBitmap();
                this.tsmAddGeneralEntities.ImageAlign = ContentAlignment.MiddleCenter;
                this.cmsAddGeneralEntities.ToolTipText = EVBERA.PackAndGo.Properties.Resources.AddsAnyEntitiesToThePackAndGoList;
                this.cmsAddGeneralEntities.Image = new Icon(IconManager.AddGeneralEntitiesIcon, new Size(24, 24)).ToBitmap();
                this.cmsAddGeneralEntities.ImageAlign = ContentAlignment.MiddleCenter;

                this.tsBtnAddParentEntityOneLevel.ToolTipText = EVBERA.PackAndGo.Properties.Resources.AddsOneLevelOfParentEntityFromTheSelectedEntity;
                this.tsBtnAddParentEntityOneLevel.Image = new Icon(IconManager.AddOneLevelOfParentEntity, new Size(24, 24)).ToBitmap();
                this.tsBtnAddParentEntityOneLevel.ImageAlign = ContentAlignment.MiddleCenter;
                this.tsmAddParentEntityOneLevel.ToolTipText = EVBERA.PackAndGo.Properties.Resources.AddsOneLevelOfParentEntityFromTheSelectedEntity;
                this.tsmAddParentEntityOneLevel.Image = new Icon(IconManager.AddOneLevelOfParentEntity, new Size(24, 24)).ToBitmap();
                this.tsmAddParentEntityOneLevel.ImageAlign = ContentAlignment.MiddleCenter;
                this.cmsAddParentEntityOneLevel.ToolTipText = EVBERA.PackAndGo.Properties.Resources.AddsOneLevelOfParentEntityFromTheSelectedEntity;
                this.cmsAddParentEntityOneLevel.Image = new Icon(IconManager.AddOneLevelOfParentEntity, new Size(24, 24)).ToBitmap();
                this.cmsAddParentEntityOneLevel.ImageAlign = ContentAlignment.MiddleCenter;

                // This text is fixed English rather than a resource, and it replaces the text the
                // designer applied to the button.
                this.tsBtnAddChildEntityOneLevel.Text = "Add child entity (one level)";
                this.tsBtnAddChildEntityOneLevel.ToolTipText = EVBERA.PackAndGo.Properties.Resources.AddsOneLevelOfChildEntityFromTheSelectedEntity;
                this.tsBtnAddChildEntityOneLevel.Image = new Icon(IconManager.AddOneLevelOfChildEntityIcon, new Size(24, 24)).ToBitmap();
                this.tsBtnAddChildEntityOneLevel.ImageAlign = ContentAlignment.MiddleCenter;
                this.tsmAddChildEntityOneLevel.ToolTipText = EVBERA.PackAndGo.Properties.Resources.AddsOneLevelOfChildEntityFromTheSelectedEntity;
                this.tsmAddChildEntityOneLevel.Image = new Icon(IconManager.AddOneLevelOfChildEntityIcon, new Size(24, 24)).ToBitmap();
                this.tsmAddChildEntityOneLevel.ImageAlign = ContentAlignment.MiddleCenter;
                this.cmsAddChildEntityOneLevel.ToolTipText = EVBERA.PackAndGo.Properties.Resources.AddsOneLevelOfChildEntityFromTheSelectedEntity;
                this.cmsAddChildEntityOneLevel.Image = new Icon(IconManager.AddOneLevelOfChildEntityIcon, new Size(24, 24)).ToBitmap();
                this.cmsAddChildEntityOneLevel.ImageAlign = ContentAlignment.MiddleCenter;

                this.tsBtnAddParentEntitiesAllLevels.ToolTipText = EVBERA.PackAndGo.Properties.Resources.AddsAllLevelsOfParentEntityFromTheSelectedEntity;
                this.tsBtnAddParentEntitiesAllLevels.Image = new Icon(IconManager.AddAllLevelsOfParentEntitiesIcon, new Size(24, 24)).ToBitmap();
                this.tsBtnAddParentEntitiesAllLevels.ImageAlign = ContentAlignment.MiddleCenter;
                this.tsmAddParentEntitiesAllLevels.ToolTipText = EVBERA.PackAndGo.Properties.Resources.AddsAllLevelsOfParentEntityFromTheSelectedEntity;
                this.tsmAddParentEntitiesAllLevels.Image = new Icon(IconManager.AddAllLevelsOfParentEntitiesIcon, new Size(24, 24)).ToBitmap();
                this.tsmAddParentEntitiesAllLevels.ImageAlign = ContentAlignment.MiddleCenter;
                this.cmsAddParentEntitiesAllLevels.ToolTipText = EVBERA.PackAndGo.Properties.Resources.AddsAllLevelsOfParentEntityFromTheSelectedEntity;
                this.cmsAddParentEntitiesAllLevels.Image = new Icon(IconManager.AddAllLevelsOfParentEntitiesIcon, new Size(24, 24)).ToBitmap();
                this.cmsAddParentEntitiesAllLevels.ImageAlign = ContentAlignment.MiddleCenter;

                this.tsBtnAddChildEntitiesAllLevels.ToolTipText = EVBERA.PackAndGo.Properties.Resources.AddsAllLevelsOfChildEntityFromTheSelectedEntity;
                this.tsBtnAddChildEntitiesAllLevels.Image = new Icon(IconManager.AddAllLevelsOfChildEntitiesIcon, new Size(24, 24)).ToBitmap();
                this.tsBtnAddChildEntitiesAllLevels.ImageAlign = ContentAlignment.MiddleCenter;
                this.tsmAddChildEntitiesAllLevels.ToolTipText = EVBERA.PackAndGo.Properties.Resources.AddsAllLevelsOfChildEntityFromTheSelectedEntity;
                this.tsmAddChildEntitiesAllLevels.Image = new Icon(IconManager.AddAllLevelsOfChildEntitiesIcon, new Size(24, 24)).ToBitmap();
                this.tsmAddChildEntitiesAllLevels.ImageAlign = ContentAlignment.MiddleCenter;
                this.cmsAddChildEntitiesAllLevels.ToolTipText = EVBERA.PackAndGo.Properties.Resources.AddsAllLevelsOfChildEntityFromTheSelectedEntity;
                this.cmsAddChildEntitiesAllLevels.Image = new Icon(IconManager.AddAllLevelsOfChildEntitiesIcon, new Size(24, 24)).ToBitmap();
                this.cmsAddChildEntitiesAllLevels.ImageAlign = ContentAlignment.MiddleCenter;

                this.tsBtnAddAttachments.ToolTipText = EVBERA.PackAndGo.Properties.Resources.AddsAttachmentsFromTheSelectedEntity;
                this.tsBtnAddAttachments.Image = new Icon(IconManager.AddAttachmentsIcon, new Size(24, 24)).ToBitmap();
                this.tsBtnAddAttachments.ImageAlign = ContentAlignment.MiddleCenter;
                this.tsmAddAttachments.ToolTipText = EVBERA.PackAndGo.Properties.Resources.AddsAttachmentsFromTheSelectedEntity;
                this.tsmAddAttachments.Image = new Icon(IconManager.AddAttachmentsIcon, new Size(24, 24)).ToBitmap();
                this.tsmAddAttachments.ImageAlign = ContentAlignment.MiddleCenter;
                this.cmsAddAttachments.ToolTipText = EVBERA.PackAndGo.Properties.Resources.AddsAttachmentsFromTheSelectedEntity;
                this.cmsAddAttachments.Image = new Icon(IconManager.AddAttachmentsIcon, new Size(24, 24)).ToBitmap();
                this.cmsAddAttachments.ImageAlign = ContentAlignment.MiddleCenter;

                this.tsBtnCreateJobs.ToolTipText = EVBERA.PackAndGo.Properties.Resources.CreatesJobsForPublishingFilesThatWereNotFound;
                this.tsBtnCreateJobs.Image = new Icon(IconManager.PublishersJobsLightUI, new Size(24, 24)).ToBitmap();
                this.tsBtnCreateJobs.ImageAlign = ContentAlignment.MiddleCenter;
                this.tsmCreateJobs.ToolTipText = EVBERA.PackAndGo.Properties.Resources.CreatesJobsForPublishingFilesThatWereNotFound;
                this.tsmCreateJobs.Image = new Icon(IconManager.PublishersJobsLightUI, new Size(24, 24)).ToBitmap();
                this.tsmCreateJobs.ImageAlign = ContentAlignment.MiddleCenter;

                // The format string uses only placeholder {1}, so the resource argument is ignored
                // and the text is the module name followed by three dots. The tooltip formats the
                // resource with the module name.
                this.tsBtnPublishing.Text = string.Format("{1}...", Properties.Resources.PublishingModule, this.PAGCore.ModuleName);
                this.tsBtnPublishing.ToolTipText = string.Format(Properties.Resources.PublishingModule, this.PAGCore.ModuleName);
                this.tsBtnPublishing.Image = new Icon(IconManager.PackAndGoIconLightUI, new Size(24, 24)).ToBitmap();
                this.tsBtnPublishing.ImageAlign = ContentAlignment.MiddleCenter;
                this.tsmPublishing.Text = string.Format("{1}...", Properties.Resources.PublishingModule, this.PAGCore.ModuleName);
                this.tsmPublishing.ToolTipText = string.Format(Properties.Resources.PublishingModule, this.PAGCore.ModuleName);
                this.tsmPublishing.Image = new Icon(IconManager.PackAndGoIconLightUI, new Size(24, 24)).ToBitmap();
                this.tsmPublishing.ImageAlign = ContentAlignment.MiddleCenter;

                // Edit toolstrip
                this.tsmSelectAllEntities.ToolTipText = Properties.Resources.SelectAllDisplayedEntities;
                this.tsmSelectAllEntities.Image = new Icon(IconManager.SelectAllEntitiesIcon, new Size(24, 24)).ToBitmap();
                this.tsmSelectAllEntities.ImageAlign = ContentAlignment.MiddleCenter;
                this.cmsSelectAllEntities.ToolTipText = Properties.Resources.SelectAllDisplayedEntities;
                this.cmsSelectAllEntities.Image = new Icon(IconManager.SelectAllEntitiesIcon, new Size(24, 24)).ToBitmap();
                this.cmsSelectAllEntities.ImageAlign = ContentAlignment.MiddleCenter;
                this.tsBtnSelectAllEntities.ToolTipText = Properties.Resources.SelectAllDisplayedEntities;
                this.tsBtnSelectAllEntities.Image = new Icon(IconManager.SelectAllEntitiesIcon, new Size(24, 24)).ToBitmap();
                this.tsBtnSelectAllEntities.ImageAlign = ContentAlignment.MiddleCenter;

                this.cmsCheckAllEntities.ToolTipText = Properties.Resources.CheckAllEntitiesString;
                this.cmsCheckAllEntities.Image = new Icon(IconManager.CheckAllEntitiesIcon, new Size(24, 24)).ToBitmap();
                this.cmsCheckAllEntities.ImageAlign = ContentAlignment.MiddleCenter;
                this.tsmCheckAllEntities.ToolTipText = Properties.Resources.CheckAllEntitiesString;
                this.tsmCheckAllEntities.Image = new Icon(IconManager.CheckAllEntitiesIcon, new Size(24, 24)).ToBitmap();
                this.tsmCheckAllEntities.ImageAlign = ContentAlignment.MiddleCenter;
                this.tsBtnCheckAllEntities.ToolTipText = Properties.Resources.CheckAllEntitiesString;
                this.tsBtnCheckAllEntities.Image = new Icon(IconManager.CheckAllEntitiesIcon, new Size(24, 24)).ToBitmap();
                this.tsBtnCheckAllEntities.ImageAlign = ContentAlignment.MiddleCenter;

                this.tsmCheckSelectedEntities.ToolTipText = Properties.Resources.CheckAllSelectedEntities;
                this.tsmCheckSelectedEntities.Image = new Icon(IconManager.CheckAllEntitiesIcon, new Size(24, 24)).ToBitmap();
                this.tsmCheckSelectedEntities.ImageAlign = ContentAlignment.MiddleCenter;
                this.cmsCheckSelectedEntities.ToolTipText = Properties.Resources.CheckAllSelectedEntities;
                this.cmsCheckSelectedEntities.Image = new Icon(IconManager.CheckAllEntitiesIcon, new Size(24, 24)).ToBitmap();
                this.cmsCheckSelectedEntities.ImageAlign = ContentAlignment.MiddleCenter;
                this.tsBtnCheckSelectedEntities.ToolTipText = Properties.Resources.CheckAllSelectedEntities;
                this.tsBtnCheckSelectedEntities.Image = new Icon(IconManager.CheckAllEntitiesIcon, new Size(24, 24)).ToBitmap();
                this.tsBtnCheckSelectedEntities.ImageAlign = ContentAlignment.MiddleCenter;

                this.cmsUncheckAllEntities.ToolTipText = Properties.Resources.UncheckAllEntitiesString;
                this.cmsUncheckAllEntities.Image = new Icon(IconManager.UncheckAllEntitiesIcon, new Size(24, 24)).ToBitmap();
                this.cmsUncheckAllEntities.ImageAlign = ContentAlignment.MiddleCenter;
                this.tsmUncheckAllEntities.ToolTipText = Properties.Resources.UncheckAllEntitiesString;
                this.tsmUncheckAllEntities.Image = new Icon(IconManager.UncheckAllEntitiesIcon, new Size(24, 24)).ToBitmap();
                this.tsmUncheckAllEntities.ImageAlign = ContentAlignment.MiddleCenter;
                this.tsBtnUncheckAllEntities.ToolTipText = Properties.Resources.UncheckAllEntitiesString;
                this.tsBtnUncheckAllEntities.Image = new Icon(IconManager.UncheckAllEntitiesIcon, new Size(24, 24)).ToBitmap();
                this.tsBtnUncheckAllEntities.ImageAlign = ContentAlignment.MiddleCenter;

                this.tsmUncheckSelectedEntities.ToolTipText = Properties.Resources.UncheckAllSelectedEntities;
                this.tsmUncheckSelectedEntities.Image = new Icon(IconManager.UncheckAllEntitiesIcon, new Size(24, 24)).ToBitmap();
                this.tsmUncheckSelectedEntities.ImageAlign = ContentAlignment.MiddleCenter;
                this.cmsUncheckSelectedEntities.ToolTipText = Properties.Resources.UncheckAllSelectedEntities;
                this.cmsUncheckSelectedEntities.Image = new Icon(IconManager.UncheckAllEntitiesIcon, new Size(24, 24)).ToBitmap();
                this.cmsUncheckSelectedEntities.ImageAlign = ContentAlignment.MiddleCenter;
                this.tsBtnUncheckSelectedEntities.ToolTipText = Properties.Resources.UncheckAllSelectedEntities;
                this.tsBtnUncheckSelectedEntities.Image = new Icon(IconManager.UncheckAllEntitiesIcon, new Size(24, 24)).ToBitmap();
                this.tsBtnUncheckSelectedEntities.ImageAlign = ContentAlignment.MiddleCenter;

                this.tsmRemoveSelectedEntities.ToolTipText = EVBERA.PackAndGo.Properties.Resources.RemoveAllSelectedEntitiesInTheList;
                // The three remove items share one image instance instead of each getting a new
                // bitmap.
                this.tsmRemoveSelectedEntities.Image = IconManager.RemoveCrossImage;
                this.tsmRemoveSelectedEntities.ImageAlign = ContentAlignment.MiddleCenter;
                this.cmsRemoveSelectedEntities.ToolTipText = EVBERA.PackAndGo.Properties.Resources.RemoveAllSelectedEntitiesInTheList;
                this.cmsRemoveSelectedEntities.Image = IconManager.RemoveCrossImage;
                this.cmsRemoveSelectedEntities.ImageAlign = ContentAlignment.MiddleCenter;
                this.tsBtnRemoveSelectedEntities.ToolTipText = EVBERA.PackAndGo.Properties.Resources.RemoveAllSelectedEntitiesInTheList;
                this.tsBtnRemoveSelectedEntities.Image = IconManager.RemoveCrossImage;
                this.tsBtnRemoveSelectedEntities.ImageAlign = ContentAlignment.MiddleCenter;

                this.tsmOptions.Text = Properties.Resources.Options + "...";
                this.tsmOptions.ToolTipText = string.Format(Properties.Resources.OptionsForLocalSettings, this.PAGCore.ModuleName);
                this.tsmOptions.ImageAlign = ContentAlignment.MiddleCenter;

                // Text column headers
                this.dgvCheckColumn.ToolTipText = Properties.Resources.CheckEntityForPublishing;
                this.dgvIconColumn.ToolTipText = Properties.Resources.EntityIcon;
                // The name header is set again from the resource, which the designer has already
                // done.
                this.dgvEntityNameColumn.HeaderText = Properties.Resources.EntityName;
                this.dgvEntityNameColumn.ToolTipText = Properties.Resources.EntityName;
                this.dgvSourceCategoryNameColumn.ToolTipText = Properties.Resources.SourceEntityCategory;
                this.dgvAssociationsColumn.ToolTipText = Properties.Resources.SourceEntityAssociatons;
                this.dgvPublishedFilesColumn.ToolTipText = Properties.Resources.SearchedForPublishedFiles;
                this.dgvResultColumn.ToolTipText = Properties.Resources.ResultOfSearchingPublishedFiles;
            }
            catch (Exception e)
            {
                throw new Exception(string.Format(Properties.Resources.ErrorWhileSettingTexts, this.GetType().Name, MethodBase.GetCurrentMethod().Name, this.DisplayName, e.Message));
            }
        }

        /// <summary>
        /// Method SetControlsByRunSearching.
        /// </summary>
        private void SetControlsByRunSearching()
        {
        }

        /// <summary>
        /// Method SetControlsByChangeSelectionInDataGridView.
        /// </summary>
        private void SetControlsByChangeSelectionInDataGridView(bool enable)
        {
            try
            {
                // Only commands that act on selected rows follow the selection: check, uncheck and
                // remove selected, and the four association and attachment adds. Select all, check
                // all, uncheck all and add general entities stay enabled, because they work
                // without a selection.
                this.cmsCheckSelectedEntities.Enabled = enable;
                this.cmsUncheckSelectedEntities.Enabled = enable;
                this.cmsRemoveSelectedEntities.Enabled = enable;
                this.cmsAddParentEntityOneLevel.Enabled = enable;
                this.cmsAddParentEntitiesAllLevels.Enabled = enable;
                this.cmsAddChildEntityOneLevel.Enabled = enable;
                this.cmsAddChildEntitiesAllLevels.Enabled = enable;
                this.cmsAddAttachments.Enabled = enable;

                this.tsBtnCheckSelectedEntities.Enabled = enable;
                this.tsBtnUncheckSelectedEntities.Enabled = enable;
                this.tsBtnRemoveSelectedEntities.Enabled = enable;
                this.tsBtnAddParentEntityOneLevel.Enabled = enable;
                this.tsBtnAddParentEntitiesAllLevels.Enabled = enable;
                this.tsBtnAddChildEntityOneLevel.Enabled = enable;
                this.tsBtnAddChildEntitiesAllLevels.Enabled = enable;
                this.tsBtnAddAttachments.Enabled = enable;

                this.tsmCheckSelectedEntities.Enabled = enable;
                this.tsmUncheckSelectedEntities.Enabled = enable;
                this.tsmRemoveSelectedEntities.Enabled = enable;
                this.tsmAddParentEntityOneLevel.Enabled = enable;
                this.tsmAddParentEntitiesAllLevels.Enabled = enable;
                this.tsmAddChildEntityOneLevel.Enabled = enable;
                this.tsmAddChildEntitiesAllLevels.Enabled = enable;
                this.tsmAddAttachments.Enabled = enable;
            }
            catch (Exception e)
            {
                throw new Exception(string.Format(Properties.Resources.UnableEnableOrDisableControl, this.GetType().Name, MethodBase.GetCurrentMethod().Name, this.DisplayName, e.Message));
            }
        }

        /// <summary>
        /// Method ValidateValues.
        /// </summary>
        public sealed override bool ValidateValues()
        {
            try
            {
                // Always valid: the control holds no values to check.
                return true;
            }
            catch (Exception e)
            {
                throw new Exception(string.Format(Properties.Resources.UnableValidateValues, this.GetType().Name, MethodBase.GetCurrentMethod().Name, this.DisplayName, e.Message));
            }
        }

        /// <summary>
        /// Method GetControlSize.
        /// </summary>
        public sealed override Size GetControlSize()
        {
            // A fixed size of 1040 by 640 pixels, independent of the module controls' widths.
            return new Size(1040, 640);
        }

        #endregion
    }
}
