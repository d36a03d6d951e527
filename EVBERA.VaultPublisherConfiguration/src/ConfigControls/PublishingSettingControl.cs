/*
 * Provides a grid-based editor for a list of publishing module configurations of one module type,
 * letting the user add, copy, edit, remove and enable or disable entries. The constructor builds
 * the designer layout and fills the grid from the list it is given, and each row's Tag holds the
 * configuration object shown in that row. Add and edit open a SettingsControl inside a modal
 * StandardForm and write the dialog's result back into both the grid and the list. Row additions,
 * removals and check-box toggles raise ConfigurationCountsChanged so a host can refresh its
 * counts. Private workers wrap failures in a new Exception with a formatted resource message, and
 * the event handlers that call them catch it and show a message box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using EVBERA.VaultPublisherConfiguration;
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.Enums;
using EVBERA.VaultPublisherConfiguration.Forms;
using EVBERA.VaultPublisherConfiguration.Properties;

namespace EVBERA.VaultPublisherConfiguration.ConfigControls
{
	/// <summary>
	/// Base-class members used here (VPCCore, EntityClassId, DisplayName, BaseControl) are set or
	/// read through BaseConfigControl, and this class overrides GetValues, UpdateValuesBySaveConfig
	/// and ValidateValues from it.
	/// </summary>
	public class PublishingSettingControl : BaseConfigControl
	{
		/// <summary>
		/// Raised after rows are added or removed and after an entry's check box is toggled;
		/// handlers receive the grid's own event args, so they should not depend on a specific args
		/// type.
		/// </summary>
		public event EVBERA.VaultPublisherConfiguration.ConfigControls.PublishingSettingControl.ConfigurationCountsChangedEventHandler ConfigurationCountsChanged;

		/// <summary>
		/// Assigned to the configuration just created by AddPublishSettings.
		/// </summary>
		private EVBERA.VaultPublisherConfiguration.CentralConfig.PublishingModuleConfiguration SelectedPublishingSettingConfig
		{
			get;
			set;
		}

		/// <summary>
		/// The list passed to the constructor is held by reference and changed in place by add,
		/// copy, edit and remove, so the caller's list reflects every change made in the grid.
		/// </summary>
		internal List<EVBERA.VaultPublisherConfiguration.CentralConfig.PublishingModuleConfiguration> Config
		{
			get;
		}

		/// <summary>
		/// Chooses which concrete configuration type GetNewBasePublishingModuleConfig creates when
		/// the user adds an entry.
		/// </summary>
		internal EVBERA.VaultPublisherConfiguration.Enums.PublishModuleTypes PublishModule
		{
			get;
		}

		/// <summary>
		/// These Disable* flags are copied onto every SettingsControl opened for add or edit; they
		/// must be set before the user opens a dialog to take effect there.
		/// </summary>
		internal bool DisableViewAdditionalSettingsTab
		{
			get;
			set;
		}

		internal bool DisableViewCategoryRulesTab
		{
			get;
			set;
		}

		internal bool DisableViewConditionRulesTab
		{
			get;
			set;
		}

		internal bool DisableViewConfigNameControl
		{
			get;
			set;
		}

		internal bool DisableViewCustomProcessesTab
		{
			get;
			set;
		}

		internal bool DisableViewPublishingFileNameTab
		{
			get;
			set;
		}

		internal bool DisableViewPublishingIntoVaultTab
		{
			get;
			set;
		}

		internal bool DisableViewPublishingOutTab
		{
			get;
			set;
		}

		/// <summary>
		/// Order matters: the designer controls must exist before UpdateValuesBySaveConfig adds
		/// rows, since AddRow uses the grid and its columns. Rows added here raise
		/// ConfigurationCountsChanged only to handlers already attached, and none can be attached
		/// while the constructor runs.
		/// </summary>
		public PublishingSettingControl(PublisherConfigurationCore vpcCore, List<EVBERA.VaultPublisherConfiguration.CentralConfig.PublishingModuleConfiguration> config, EVBERA.VaultPublisherConfiguration.Enums.EntityClassIds entityClassId, EVBERA.VaultPublisherConfiguration.Enums.PublishModuleTypes publishModule) : base(vpcCore)
		{
			this.Config = config;
			base.EntityClassId = entityClassId;
			this.PublishModule = publishModule;
			this.InitializeComponents();
			this.UpdateValuesBySaveConfig();
		}

		/// <summary>
		/// Creates a configuration of the type chosen by PublishModule, gives it a fresh Id and
		/// lets the user fill it in a modal dialog; only an OK result adds it to Config and to the
		/// grid, and cancelling leaves both unchanged.
		/// </summary>
		private void AddPublishSettings()
		{
			try
			{
				EVBERA.VaultPublisherConfiguration.CentralConfig.PublishingModuleConfiguration basePublishingModuleConfig = this.GetNewBasePublishingModuleConfig();
				// The Id is taken from the current list before the dialog opens, so it is computed
				// against the entries present at this moment.
				basePublishingModuleConfig.Id = base.VPCCore.Utils.GetConfigId(this.Config);
				EVBERA.VaultPublisherConfiguration.ConfigControls.SettingsControl settingsControl = new EVBERA.VaultPublisherConfiguration.ConfigControls.SettingsControl(base.VPCCore, basePublishingModuleConfig, base.EntityClassId)
				{
					DisableViewConfigNameControl = this.DisableViewConfigNameControl,
					DisableViewPublishingOutTab = this.DisableViewPublishingOutTab,
					DisableViewPublishingIntoVaultTab = this.DisableViewPublishingIntoVaultTab,
					DisableViewPublishingFileNameTab = this.DisableViewPublishingFileNameTab,
					DisableViewCategoryRulesTab = this.DisableViewCategoryRulesTab,
					DisableViewCustomProcessesTab = this.DisableViewCustomProcessesTab,
					DisableViewConditionRulesTab = this.DisableViewConditionRulesTab,
					DisableViewAdditionalSettingsTab = this.DisableViewAdditionalSettingsTab
				};
				EVBERA.VaultPublisherConfiguration.Forms.StandardForm standardForm = new EVBERA.VaultPublisherConfiguration.Forms.StandardForm(base.VPCCore, settingsControl, true)
				{
					FormIcon = IconManager.Configuration
				};
				// The using block disposes the form, and the hosted settings control with it, once
				// the dialog closes, whatever the result.
				using (standardForm)
				{
					if (standardForm.ShowDialog() != DialogResult.OK)
					{
						return;
					}
					else
					{
						// The dialog's values are read back as a new object rather than the base
						// object passed in, and that returned object is what gets stored in both
						// the list and the row Tag.
						EVBERA.VaultPublisherConfiguration.CentralConfig.PublishingModuleConfiguration valuesAsPublishingModuleConfiguration = settingsControl.GetValues() as EVBERA.VaultPublisherConfiguration.CentralConfig.PublishingModuleConfiguration;
						this.Config.Add(valuesAsPublishingModuleConfiguration);
						this.AddRow(valuesAsPublishingModuleConfiguration);
						this.SelectedPublishingSettingConfig = valuesAsPublishingModuleConfiguration;
					}
				}
			}
			catch (Exception exception)
			{
				throw new Exception(string.Format(Resources.PublishingSettingControl_UnableAddNewConfigurationSetting, base.GetType().Name, MethodBase.GetCurrentMethod().Name, exception.Message));
			}
		}

		/// <summary>
		/// Builds one row with a check-box cell and a text cell in that order, which must match the
		/// column order set in InitializeComponent, then stores the configuration in Tag so later
		/// handlers can get it back from a row.
		/// </summary>
		private void AddRow(EVBERA.VaultPublisherConfiguration.CentralConfig.PublishingModuleConfiguration pmc)
		{
			try
			{
				DataGridViewRow row = new DataGridViewRow()
				{
					Height = base.VPCCore.Utils.DataGridRowHeight,
					Tag = pmc
				};
				row.Cells.Add(new DataGridViewCheckBoxCell());
				row.Cells.Add(new DataGridViewTextBoxCell());
				// Cells are addressed by the column's Index rather than a fixed position, so
				// moving columns in the designer keeps values in the right cells.
				row.Cells[this.dgvCheckColumn.Index].Value = pmc.Enable;
				row.Cells[this.dgvConfigNameColumn.Index].Value = pmc.DisplayName;
				// Adding the row raises RowsAdded, which re-enables the buttons and raises
				// ConfigurationCountsChanged.
				this.dgv.Rows.Add(row);
				// Colours are applied after the row is in the grid, using its DefaultCellStyle.
				this.SetGridRowColors(row, pmc);
			}
			catch (Exception exception)
			{
				throw new Exception(string.Format(Resources.CommonControls_AddNewRowToDataGridError, base.GetType().Name, MethodBase.GetCurrentMethod().Name, exception.Message));
			}
		}

		/// <summary>
		/// Each button handler delegates to a worker and turns any wrapped exception from it into
		/// an error message box, so no exception leaves a UI event.
		/// </summary>
		private void ButtonCopy_Click(object sender, EventArgs e)
		{
			try
			{
				this.CopyPublishSettings();
			}
			catch (Exception exception)
			{
				Messages.ShowErrorMessageBox(exception.Message, "", MessageBoxButtons.OK);
			}
		}

		private void ButtonEdit_Click(object sender, EventArgs e)
		{
			try
			{
				this.EditPublishSettings();
			}
			catch (Exception exception)
			{
				Messages.ShowErrorMessageBox(exception.Message, "", MessageBoxButtons.OK);
			}
		}

		private void ButtonAdd_Click(object sender, EventArgs e)
		{
			try
			{
				this.AddPublishSettings();
			}
			catch (Exception exception)
			{
				Messages.ShowErrorMessageBox(exception.Message, "", MessageBoxButtons.OK);
			}
		}

		private void ButtonRemove_Click(object sender, EventArgs e)
		{
			try
			{
				this.RemovePublishSettings();
			}
			catch (Exception exception)
			{
				Messages.ShowErrorMessageBox(exception.Message, "", MessageBoxButtons.OK);
			}
		}

		/// <summary>
		/// Duplicates the selected entry: the clone gets a new Id and a display name built from the
		/// Resources.CopyOf format with the original name, then is added to the end of both Config
		/// and the grid. Nothing happens when no row is selected or the row's Tag is not a
		/// configuration.
		/// </summary>
		private void CopyPublishSettings()
		{
			try
			{
				int selectRowIndex = base.VPCCore.Utils.GetSelectRowIndex(this.dgv);
				if (selectRowIndex >= 0)
				{
					if (!(this.dgv.Rows[selectRowIndex].Tag is EVBERA.VaultPublisherConfiguration.CentralConfig.PublishingModuleConfiguration tag))
					{
						return;
					}
					else
					{
						// Clone is used so edits to the copy do not touch the original entry that
						// stays in the list.
						EVBERA.VaultPublisherConfiguration.CentralConfig.PublishingModuleConfiguration publishingModuleConfiguration = (EVBERA.VaultPublisherConfiguration.CentralConfig.PublishingModuleConfiguration)tag.Clone();
						publishingModuleConfiguration.Id = base.VPCCore.Utils.GetConfigId(this.Config);
						publishingModuleConfiguration.DisplayName = string.Format(Resources.CopyOf, tag.DisplayName);
						this.Config.Add(publishingModuleConfiguration);
						this.AddRow(publishingModuleConfiguration);
					}
				}
			}
			catch (Exception exception)
			{
				throw new Exception(string.Format(Resources.CopyPublishingConfigurationError, base.GetType().Name, MethodBase.GetCurrentMethod().Name, exception.Message));
			}
		}

		/// <summary>
		/// Handles clicks on the check-box column: it reads the pending check state, stores it in
		/// the row's configuration, recolours the row and raises ConfigurationCountsChanged. Clicks
		/// on header cells (row index below zero) and on the name column are ignored.
		/// </summary>
		private void DataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			bool isChecked = false;
			try
			{
				if (e.RowIndex < 0)
				{
					return;
				}
				else if (string.Equals(this.dgv.Columns[e.ColumnIndex].HeaderText, this.dgvCheckColumn.HeaderText, StringComparison.OrdinalIgnoreCase))
				{
					// EditedFormattedValue is read because at CellContentClick time a check-box
					// cell's new state is still pending and not yet in Value; anything other than
					// a boxed true, including null, counts as unchecked.
					if (this.dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].EditedFormattedValue != null && this.dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].EditedFormattedValue.Equals(true))
					{
						isChecked = true;
					}
					if (!(this.dgv.Rows[e.RowIndex].Tag is EVBERA.VaultPublisherConfiguration.CentralConfig.PublishingModuleConfiguration tag))
					{
						return;
					}
					else
					{
						tag.Enable = isChecked;
						// Writing Value commits the state into the cell so it matches the
						// configuration's Enable flag.
						this.dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = isChecked;
						this.SetGridRowColors(this.dgv.Rows[e.RowIndex], tag);
						if (this.ConfigurationCountsChanged != null)
						{
							this.ConfigurationCountsChanged(this, e);
						}
					}
				}
			}
			catch (Exception exception)
			{
				Messages.ShowErrorMessageBox(string.Format(Resources.PublishingSettingControl_ErrorDuringModifyCheckedValueForPublishingConfiguration, this.GetType().Name, MethodBase.GetCurrentMethod().Name, exception.Message), "", MessageBoxButtons.OK);
			}
		}

		/// <summary>
		/// A mouse press on anything other than a cell, such as empty grid space or a header,
		/// clears the selection, which raises SelectionChanged and lets it update the buttons.
		/// </summary>
		private void DataGridView_MouseDown(object sender, MouseEventArgs e)
		{
			try
			{
				if (this.dgv.HitTest(e.X, e.Y).Type != DataGridViewHitTestType.Cell)
				{
					this.dgv.ClearSelection();
				}
			}
			catch (Exception exception)
			{
				Messages.ShowErrorMessageBox(string.Format(Resources.ErrorDuringUnselectRows, this.GetType().Name, MethodBase.GetCurrentMethod().Name, exception.Message), this.DisplayName, MessageBoxButtons.OK);
			}
		}

		/// <summary>
		/// A double-click on cell content opens the editor; EditPublishSettings only acts when the
		/// selected column is the name column.
		/// </summary>
		private void DataGridView_PublishingSettings_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				this.EditPublishSettings();
			}
			catch (Exception exception)
			{
				Messages.ShowErrorMessageBox(exception.Message, "", MessageBoxButtons.OK);
			}
		}

		/// <summary>
		/// Buttons stay enabled while the grid has at least one row; when the last row is removed,
		/// RowsRemoved disables them.
		/// </summary>
		private void DataGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
		{
			try
			{
				this.SetControls(this.dgv.RowCount > 0);
				if (this.ConfigurationCountsChanged != null)
				{
					this.ConfigurationCountsChanged(this, e);
				}
			}
			catch (Exception exception)
			{
				Messages.ShowErrorMessageBox(exception.Message, "", MessageBoxButtons.OK);
			}
		}

		private void DataGridView_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
		{
			try
			{
				this.SetControls(this.dgv.RowCount > 0);
				if (this.ConfigurationCountsChanged != null)
				{
					this.ConfigurationCountsChanged(this, e);
				}
			}
			catch (Exception exception)
			{
				Messages.ShowErrorMessageBox(exception.Message, "", MessageBoxButtons.OK);
			}
		}

		/// <summary>
		/// Enables edit, remove and copy only when GetSelectRowIndex reports a row index of zero or
		/// more.
		/// </summary>
		private void DataGridView_SelectionChanged(object sender, EventArgs e)
		{
			try
			{
				this.SetControls(base.VPCCore.Utils.GetSelectRowIndex(this.dgv) >= 0);
			}
			catch (Exception exception)
			{
				Messages.ShowErrorMessageBox(string.Format(Resources.ErrorDuringSelectRow, this.GetType().Name, MethodBase.GetCurrentMethod().Name, exception.Message), this.DisplayName, MessageBoxButtons.OK);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Opens the selected entry in a modal settings dialog and, on OK, replaces both the row's
		/// Tag and the list entry with the values the dialog returns. It does nothing when no row
		/// is selected or when the selected column is not the name column.
		/// </summary>
		private void EditPublishSettings()
		{
			try
			{
				int selectColumnIndex = base.VPCCore.Utils.GetSelectColumnIndex(this.dgv);
				int selectRowIndex = base.VPCCore.Utils.GetSelectRowIndex(this.dgv);
				if (selectRowIndex >= 0 && string.Equals(this.dgv.Columns[selectColumnIndex].HeaderText, this.dgvConfigNameColumn.HeaderText, StringComparison.OrdinalIgnoreCase))
				{
					if (!(this.dgv.Rows[selectRowIndex].Tag is EVBERA.VaultPublisherConfiguration.CentralConfig.PublishingModuleConfiguration tag))
					{
						return;
					}
					else
					{
						EVBERA.VaultPublisherConfiguration.ConfigControls.SettingsControl configurationSettingsControl = new EVBERA.VaultPublisherConfiguration.ConfigControls.SettingsControl(base.VPCCore, tag, base.EntityClassId)
						{
							DisableViewConfigNameControl = this.DisableViewConfigNameControl,
							DisableViewPublishingOutTab = this.DisableViewPublishingOutTab,
							DisableViewPublishingIntoVaultTab = this.DisableViewPublishingIntoVaultTab,
							DisableViewPublishingFileNameTab = this.DisableViewPublishingFileNameTab,
							DisableViewCategoryRulesTab = this.DisableViewCategoryRulesTab,
							DisableViewCustomProcessesTab = this.DisableViewCustomProcessesTab,
							DisableViewConditionRulesTab = this.DisableViewConditionRulesTab,
							DisableViewAdditionalSettingsTab = this.DisableViewAdditionalSettingsTab
						};
						EVBERA.VaultPublisherConfiguration.Forms.StandardForm standardForm = new EVBERA.VaultPublisherConfiguration.Forms.StandardForm(base.VPCCore, configurationSettingsControl, true)
						{
							FormIcon = IconManager.Configuration
						};
						using (standardForm)
						{
							if (standardForm.ShowDialog() != DialogResult.OK)
							{
								return;
							}
							else
							{
								EVBERA.VaultPublisherConfiguration.CentralConfig.PublishingModuleConfiguration valuesAsPublishingModuleConfiguration = configurationSettingsControl.GetValues() as EVBERA.VaultPublisherConfiguration.CentralConfig.PublishingModuleConfiguration;
								if (valuesAsPublishingModuleConfiguration != null)
								{
									// The returned object takes over the original's Enable state
									// and Id, so the row's check box keeps its state and
									// UpdatePublishingSettings can find the list entry by that Id.
									valuesAsPublishingModuleConfiguration.Enable = tag.Enable;
									valuesAsPublishingModuleConfiguration.Id = tag.Id;
									// The grid row is updated before the list; a failure in the
									// list update is wrapped and rethrown, so it leaves the row
									// already changed.
									this.UpdateDataGridRow(this.dgv, valuesAsPublishingModuleConfiguration, selectRowIndex);
									this.UpdatePublishingSettings(valuesAsPublishingModuleConfiguration);
								}
							}
						}
					}
				}
			}
			catch (Exception exception)
			{
				throw new Exception(string.Format(Resources.PublishingSettingControl_UnableEditConfigurationSetting, base.GetType().Name, MethodBase.GetCurrentMethod().Name, exception.Message));
			}
		}

		/// <summary>
		/// Returns the largest Id in Config plus one, for example 8 for Ids 3, 7 and 5; with a null
		/// or empty list it returns 1.
		/// </summary>
		private int GetConfigId()
		{
			int retval = 0;
			List<EVBERA.VaultPublisherConfiguration.CentralConfig.PublishingModuleConfiguration> config = this.Config;
			if (config != null)
			{
				config.ForEach((EVBERA.VaultPublisherConfiguration.CentralConfig.PublishingModuleConfiguration i) => {
					if (i.Id > retval)
					{
						retval = i.Id;
						// This return only ends the current lambda call; ForEach still visits the
						// remaining entries.
						return;
					}
				});
			}
			retval++;
			return retval;
		}

		/// <summary>
		/// Maps PublishModule to a new instance of the matching configuration class, for example
		/// InventorPdf gives an InventorPdfConfiguration. NA and any value not listed throw an
		/// ArgumentException, which is rewrapped with the module value in the message.
		/// </summary>
		private EVBERA.VaultPublisherConfiguration.CentralConfig.PublishingModuleConfiguration GetNewBasePublishingModuleConfig()
		{
			EVBERA.VaultPublisherConfiguration.CentralConfig.PublishingModuleConfiguration publishingModuleConfiguration = null;
			try
			{
				switch (this.PublishModule)
				{
					case EVBERA.VaultPublisherConfiguration.Enums.PublishModuleTypes.CopyNativeFiles:
					{
						publishingModuleConfiguration = new EVBERA.VaultPublisherConfiguration.CentralConfig.CopyNativeFilesConfiguration();
						break;
					}
					case EVBERA.VaultPublisherConfiguration.Enums.PublishModuleTypes.Eplan:
					{
						publishingModuleConfiguration = new EVBERA.VaultPublisherConfiguration.CentralConfig.EplanConfiguration();
						break;
					}
					case EVBERA.VaultPublisherConfiguration.Enums.PublishModuleTypes.UpdateVisualization:
					{
						publishingModuleConfiguration = new EVBERA.VaultPublisherConfiguration.CentralConfig.UpdateVisualizationConfiguration();
						break;
					}
					case EVBERA.VaultPublisherConfiguration.Enums.PublishModuleTypes.AutoCadPdf:
					{
						publishingModuleConfiguration = new EVBERA.VaultPublisherConfiguration.CentralConfig.AutoCadPdfConfiguration();
						break;
					}
					case EVBERA.VaultPublisherConfiguration.Enums.PublishModuleTypes.AutoCadDwg:
					{
						publishingModuleConfiguration = new EVBERA.VaultPublisherConfiguration.CentralConfig.AutoCadDwgConfiguration();
						break;
					}
					case EVBERA.VaultPublisherConfiguration.Enums.PublishModuleTypes.AutoCadRaster:
					{
						publishingModuleConfiguration = new EVBERA.VaultPublisherConfiguration.CentralConfig.AutoCadRasterConfiguration();
						break;
					}
					case EVBERA.VaultPublisherConfiguration.Enums.PublishModuleTypes.InventorPdf:
					{
						publishingModuleConfiguration = new EVBERA.VaultPublisherConfiguration.CentralConfig.InventorPdfConfiguration();
						break;
					}
					case EVBERA.VaultPublisherConfiguration.Enums.PublishModuleTypes.InventorDxf:
					{
						publishingModuleConfiguration = new EVBERA.VaultPublisherConfiguration.CentralConfig.InventorDxfConfiguration();
						break;
					}
					case EVBERA.VaultPublisherConfiguration.Enums.PublishModuleTypes.OfficePdf:
					{
						publishingModuleConfiguration = new EVBERA.VaultPublisherConfiguration.CentralConfig.OfficePdfConfiguration();
						break;
					}
					case EVBERA.VaultPublisherConfiguration.Enums.PublishModuleTypes.InventorStep:
					{
						publishingModuleConfiguration = new EVBERA.VaultPublisherConfiguration.CentralConfig.InventorStepConfiguration();
						break;
					}
					case EVBERA.VaultPublisherConfiguration.Enums.PublishModuleTypes.InventorSat:
					{
						publishingModuleConfiguration = new EVBERA.VaultPublisherConfiguration.CentralConfig.InventorSatConfiguration();
						break;
					}
					case EVBERA.VaultPublisherConfiguration.Enums.PublishModuleTypes.InventorDrawingToAutoCad:
					{
						publishingModuleConfiguration = new EVBERA.VaultPublisherConfiguration.CentralConfig.InventorDrawingToAutoCadConfiguration();
						break;
					}
					case EVBERA.VaultPublisherConfiguration.Enums.PublishModuleTypes.InventorGeo:
					{
						publishingModuleConfiguration = new EVBERA.VaultPublisherConfiguration.CentralConfig.InventorGeoConfiguration();
						break;
					}
					case EVBERA.VaultPublisherConfiguration.Enums.PublishModuleTypes.InventorStl:
					{
						publishingModuleConfiguration = new EVBERA.VaultPublisherConfiguration.CentralConfig.InventorStlConfiguration();
						break;
					}
					case EVBERA.VaultPublisherConfiguration.Enums.PublishModuleTypes.InventorJt:
					{
						publishingModuleConfiguration = new EVBERA.VaultPublisherConfiguration.CentralConfig.InventorJtConfiguration();
						break;
					}
					case EVBERA.VaultPublisherConfiguration.Enums.PublishModuleTypes.InventorBom:
					{
						publishingModuleConfiguration = new EVBERA.VaultPublisherConfiguration.CentralConfig.InventorBomConfiguration();
						break;
					}
					case EVBERA.VaultPublisherConfiguration.Enums.PublishModuleTypes.Inventor3dPdf:
					{
						publishingModuleConfiguration = new EVBERA.VaultPublisherConfiguration.CentralConfig.Inventor3dPdfConfiguration();
						break;
					}
					case EVBERA.VaultPublisherConfiguration.Enums.PublishModuleTypes.InventorRaster:
					{
						publishingModuleConfiguration = new EVBERA.VaultPublisherConfiguration.CentralConfig.InventorRasterConfiguration();
						break;
					}
					case EVBERA.VaultPublisherConfiguration.Enums.PublishModuleTypes.PublishingThumbnail:
					{
						publishingModuleConfiguration = new EVBERA.VaultPublisherConfiguration.CentralConfig.ThumbnailConfiguration();
						break;
					}
					case EVBERA.VaultPublisherConfiguration.Enums.PublishModuleTypes.PublishingVisualization:
					{
						publishingModuleConfiguration = new EVBERA.VaultPublisherConfiguration.CentralConfig.PublishingVisualizationConfiguration();
						break;
					}
					case EVBERA.VaultPublisherConfiguration.Enums.PublishModuleTypes.NA:
					default:
					{
						throw new ArgumentException(Resources.PublishingSettingControl_IsNotDefinitionPublishModuleForGettingNewConfiguration);
					}
				}
				return publishingModuleConfiguration;
			}
			catch (Exception exception)
			{
				throw new Exception(string.Format(Resources.PublishingSettingControl_ErrorWhileObtainingNewConfiguration, base.GetType().Name, MethodBase.GetCurrentMethod().Name, this.PublishModule, exception.Message));
			}
		}

		/// <summary>
		/// Designer layout: a group box holding the grid and the add, edit, copy and remove
		/// buttons, with texts and positions taken from the resource file. The grid allows a single
		/// full-row selection and no user-added or user-deleted rows; the check column is editable
		/// while the name column is read-only. With fill sizing, fill weights of 15 and about 90
		/// give the check column roughly 14 percent of the width.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(EVBERA.VaultPublisherConfiguration.ConfigControls.PublishingSettingControl));
			this.gbPublishSettings = new GroupBox();
			this.btnRemove = new Button();
			this.btnCopy = new Button();
			this.btnEdit = new Button();
			this.dgv = new DataGridView();
			this.dgvCheckColumn = new DataGridViewCheckBoxColumn();
			this.dgvConfigNameColumn = new DataGridViewTextBoxColumn();
			this.btnAdd = new Button();
			this.gbPublishSettings.SuspendLayout();
			((ISupportInitialize)this.dgv).BeginInit();
			base.SuspendLayout();
			resources.ApplyResources(this.gbPublishSettings, "gbPublishSettings");
			this.gbPublishSettings.Controls.Add(this.btnRemove);
			this.gbPublishSettings.Controls.Add(this.btnCopy);
			this.gbPublishSettings.Controls.Add(this.btnEdit);
			this.gbPublishSettings.Controls.Add(this.dgv);
			this.gbPublishSettings.Controls.Add(this.btnAdd);
			this.gbPublishSettings.Name = "gbPublishSettings";
			this.gbPublishSettings.TabStop = false;
			resources.ApplyResources(this.btnRemove, "btnRemove");
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.UseVisualStyleBackColor = true;
			this.btnRemove.Click += new EventHandler(this.ButtonRemove_Click);
			resources.ApplyResources(this.btnCopy, "btnCopy");
			this.btnCopy.Name = "btnCopy";
			this.btnCopy.UseVisualStyleBackColor = true;
			this.btnCopy.Click += new EventHandler(this.ButtonCopy_Click);
			resources.ApplyResources(this.btnEdit, "btnEdit");
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.UseVisualStyleBackColor = true;
			this.btnEdit.Click += new EventHandler(this.ButtonEdit_Click);
			resources.ApplyResources(this.dgv, "dgv");
			this.dgv.AllowUserToAddRows = false;
			this.dgv.AllowUserToDeleteRows = false;
			this.dgv.AllowUserToResizeRows = false;
			this.dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			this.dgv.BackgroundColor = Color.White;
			this.dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgv.Columns.AddRange(new DataGridViewColumn[] { this.dgvCheckColumn, this.dgvConfigNameColumn });
			this.dgv.MultiSelect = false;
			this.dgv.Name = "dgv";
			this.dgv.RowHeadersVisible = false;
			this.dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.dgv.ShowEditingIcon = false;
			this.dgv.ShowRowErrors = false;
			this.dgv.CellContentClick += new DataGridViewCellEventHandler(this.DataGridView_CellContentClick);
			this.dgv.CellContentDoubleClick += new DataGridViewCellEventHandler(this.DataGridView_PublishingSettings_CellContentDoubleClick);
			this.dgv.RowsAdded += new DataGridViewRowsAddedEventHandler(this.DataGridView_RowsAdded);
			this.dgv.RowsRemoved += new DataGridViewRowsRemovedEventHandler(this.DataGridView_RowsRemoved);
			this.dgv.SelectionChanged += new EventHandler(this.DataGridView_SelectionChanged);
			this.dgv.MouseDown += new MouseEventHandler(this.DataGridView_MouseDown);
			this.dgvCheckColumn.FillWeight = 15f;
			resources.ApplyResources(this.dgvCheckColumn, "dgvCheckColumn");
			this.dgvCheckColumn.Name = "dgvCheckColumn";
			this.dgvCheckColumn.Resizable = DataGridViewTriState.True;
			this.dgvCheckColumn.SortMode = DataGridViewColumnSortMode.Automatic;
			this.dgvConfigNameColumn.FillWeight = 90.01644f;
			resources.ApplyResources(this.dgvConfigNameColumn, "dgvConfigNameColumn");
			this.dgvConfigNameColumn.Name = "dgvConfigNameColumn";
			this.dgvConfigNameColumn.ReadOnly = true;
			resources.ApplyResources(this.btnAdd, "btnAdd");
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.UseVisualStyleBackColor = true;
			this.btnAdd.Click += new EventHandler(this.ButtonAdd_Click);
			resources.ApplyResources(this, "$this");
			base.AutoScaleMode = AutoScaleMode.Dpi;
			base.Controls.Add(this.gbPublishSettings);
			base.Name = "PublishingSettingControl";
			base.Load += new EventHandler(this.LoadControl);
			this.gbPublishSettings.ResumeLayout(false);
			((ISupportInitialize)this.dgv).EndInit();
			base.ResumeLayout(false);
		}

		/// <summary>
		/// A failure while building the layout is shown in a message box rather than thrown, so the
		/// constructor goes on to fill the grid.
		/// </summary>
		private void InitializeComponents()
		{
			try
			{
				this.InitializeComponent();
				this.DisplayName = Resources.PublishingSettingControl_DisplayName;
				// Sets BaseControl to this instance, so the base class uses this control as the
				// one to work with.
				this.BaseControl = this;
			}
			catch (Exception exception)
			{
				Messages.ShowErrorMessageBox(string.Format(Resources.CommonControls_InitializeComponents, this.DisplayName, exception.Message), "", MessageBoxButtons.OK);
			}
		}

		/// <summary>
		/// On first load the selection that the grid makes by default is cleared and the buttons
		/// are disabled, even though rows may already exist, so the user must pick a row before
		/// editing, copying or removing.
		/// </summary>
		private void LoadControl(object sender, EventArgs e)
		{
			try
			{
				this.dgv.ClearSelection();
				this.SetControls(false);
				this.SetTextInControl();
			}
			catch (Exception exception)
			{
				Messages.ShowErrorMessageBox(exception.Message, "", MessageBoxButtons.OK);
			}
		}

		/// <summary>
		/// Removes every selected row's configuration from Config, matched by the object stored in
		/// the row's Tag, and then removes the row itself; each row removal raises RowsRemoved.
		/// Header cells and cells no longer selected are skipped.
		/// </summary>
		private void RemovePublishSettings()
		{
			try
			{
				foreach (DataGridViewCell selectedCell in this.dgv.SelectedCells)
				{
					if (selectedCell.RowIndex < 0 || !selectedCell.Selected)
					{
						continue;
					}
					EVBERA.VaultPublisherConfiguration.CentralConfig.PublishingModuleConfiguration tag = this.dgv.Rows[selectedCell.RowIndex].Tag as EVBERA.VaultPublisherConfiguration.CentralConfig.PublishingModuleConfiguration;
					this.Config.Remove(tag);
					this.dgv.Rows.RemoveAt(selectedCell.RowIndex);
				}
			}
			catch (Exception exception)
			{
				throw new Exception(string.Format(Resources.PublishingSettingControl_UnableRemoveConfigurationSetting, base.GetType().Name, MethodBase.GetCurrentMethod().Name, exception.Message));
			}
		}

		/// <summary>
		/// The add button is never touched here, so adding stays available with no rows or
		/// selection.
		/// </summary>
		private void SetControls(bool enable)
		{
			try
			{
				this.btnEdit.Enabled = enable;
				this.btnRemove.Enabled = enable;
				this.btnCopy.Enabled = enable;
			}
			catch (Exception exception)
			{
				throw new Exception(string.Format(Resources.CommonControl_UnableEnableOrDisableControls, this.GetType().Name, MethodBase.GetCurrentMethod().Name, this.DisplayName, exception.Message));
			}
		}

		/// <summary>
		/// Enabled entries get the highlight back colour and disabled ones the grid's background
		/// colour. Entries whose TargetPublicationConfig uses a parameter target file name are
		/// shown in the error fore colour with an error message on the name cell; for all others
		/// the fore colour and error text are reset, which matters when a row is recoloured after
		/// an edit.
		/// </summary>
		private void SetGridRowColors(DataGridViewRow row, EVBERA.VaultPublisherConfiguration.CentralConfig.PublishingModuleConfiguration pmc)
		{
			row.DefaultCellStyle.BackColor = (pmc.Enable ? base.VPCCore.Utils.SelectedDataGridViewRow : this.dgv.BackgroundColor);
			if (!pmc.TargetPublicationConfig.UseParameterTargetFileName)
			{
				row.DefaultCellStyle.ForeColor = this.dgv.ForeColor;
				row.Cells[this.dgvConfigNameColumn.Index].ErrorText = string.Empty;
				return;
			}
			else
			{
				row.DefaultCellStyle.ForeColor = base.VPCCore.Utils.DataGridViewRowErrorForeColor;
				row.Cells[this.dgvConfigNameColumn.Index].ErrorText = string.Format("The configuration does not match the standard publishing settings.", Array.Empty<object>());
				return;
			}
		}

		private void SetTextInControl()
		{
		}

		/// <summary>
		/// Puts a new configuration object into an existing row and refreshes its cells and
		/// colours; the index must be a valid row index, otherwise the indexer throws and the error
		/// is wrapped with that index.
		/// </summary>
		private void UpdateDataGridRow(DataGridView dgvUpdate, EVBERA.VaultPublisherConfiguration.CentralConfig.PublishingModuleConfiguration pmc, int index)
		{
			try
			{
				dgvUpdate.Rows[index].Tag = pmc;
				dgvUpdate.Rows[index].Cells[this.dgvCheckColumn.Index].Value = pmc.Enable;
				dgvUpdate.Rows[index].Cells[this.dgvConfigNameColumn.Index].Value = pmc.DisplayName;
				this.SetGridRowColors(dgvUpdate.Rows[index], pmc);
			}
			catch (Exception exception)
			{
				throw new Exception(string.Format(Resources.PublishingSettingControl_ErrorDuringUpdateDatagridRow, new object[] { this.GetType().Name, MethodBase.GetCurrentMethod().Name, index, exception.Message }));
			}
		}

		/// <summary>
		/// Returns the same list instance the control edits, not a copy, so the caller sees every
		/// add, copy, edit and remove.
		/// </summary>
		public sealed override object GetValues()
		{
			object config;
			try
			{
				config = this.Config;
			}
			catch (Exception exception)
			{
				throw new Exception(string.Format(Resources.CommonControls_UnableGetValues, this.DisplayName, base.GetType().Name, MethodBase.GetCurrentMethod().Name, exception.Message));
			}
			return config;
		}

		/// <summary>
		/// Replaces the list entry whose Id matches the edited configuration. If no entry has that
		/// Id, FindIndex returns -1, the indexer throws, and the error is wrapped and rethrown.
		/// </summary>
		private void UpdatePublishingSettings(EVBERA.VaultPublisherConfiguration.CentralConfig.PublishingModuleConfiguration pmcNew)
		{
			try
			{
				int index = this.Config.FindIndex((EVBERA.VaultPublisherConfiguration.CentralConfig.PublishingModuleConfiguration t) => t.Id.Equals(pmcNew.Id));
				this.Config[index] = pmcNew;
			}
			catch (Exception exception)
			{
				throw new Exception(string.Format(Resources.PublishingSettingControl_ErrorDuringUpdateListOfConfigurationSettings, base.GetType().Name, MethodBase.GetCurrentMethod().Name, exception.Message));
			}
		}

		/// <summary>
		/// Adds one grid row per entry in Config, in list order; a null list adds nothing. A
		/// failure is shown in a message box instead of being thrown.
		/// </summary>
		public sealed override void UpdateValuesBySaveConfig()
		{
			try
			{
				List<EVBERA.VaultPublisherConfiguration.CentralConfig.PublishingModuleConfiguration> config = this.Config;
				if (config != null)
				{
					config.ForEach(new Action<EVBERA.VaultPublisherConfiguration.CentralConfig.PublishingModuleConfiguration>(this.AddRow));
				}
			}
			catch (Exception exception)
			{
				Messages.ShowErrorMessageBox(string.Format(Resources.CommonControls_UpdateValuesBySaveConfig, new object[] { base.GetType().Name, MethodBase.GetCurrentMethod().Name, this.DisplayName, exception.Message }), "", MessageBoxButtons.OK);
			}
		}

		/// <summary>
		/// Always reports the values as valid.
		/// </summary>
		public sealed override bool ValidateValues()
		{
			bool retval;
			try
			{
				retval = true;
			}
			catch (Exception exception)
			{
				throw new Exception(string.Format(Resources.CommonControls_UnableValidateValues, base.GetType().Name, MethodBase.GetCurrentMethod().Name, this.DisplayName, exception.Message));
			}
			return retval;
		}

		/// <summary>
		/// Signature used by ConfigurationCountsChanged; the EventArgs passed may be any of the
		/// grid events' args.
		/// </summary>
		public delegate void ConfigurationCountsChangedEventHandler(object sender, EventArgs e);

		private IContainer components;

		private GroupBox gbPublishSettings;

		private Button btnAdd;

		/// <summary>
		/// Each row's Tag holds the configuration shown in that row, and add, copy and edit keep
		/// that object also present in Config.
		/// </summary>
		private DataGridView dgv;

		private Button btnRemove;

		private Button btnEdit;

		/// <summary>
		/// Column header texts are compared case-insensitively in the click and edit handlers to
		/// tell the two columns apart.
		/// </summary>
		private DataGridViewCheckBoxColumn dgvCheckColumn;

		private DataGridViewTextBoxColumn dgvConfigNameColumn;

		private Button btnCopy;
	}
}
