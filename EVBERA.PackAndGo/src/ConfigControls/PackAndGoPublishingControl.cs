/*
 * Lets the user pick a pack-and-go rule and adjust its output root, folder structure, package
 * type, original-file option and naming, then previews the target file names in a grid of the
 * checked entities. Construction fills the combos and the grid while Initializing is set, caches
 * property values for every enabled rule's naming, and then selects the central configuration. The
 * Load event computes the first preview. Edits are written into PackAndGoConfig, which is the
 * clone of the selected rule. Root, path mode, naming and rule changes call
 * UpdateTargetsPublishingFileNames, which clears the target column, rebuilds each entity's target
 * list and rewrites the grid. GetValues returns PackAndGoConfig to the host, and ValidateValues
 * checks its root folder and zip name.
 */
using Autodesk.Connectivity.WebServices;
using EVBERA.VaultPublisherConfiguration;
using EVBERA.VaultPublisherConfiguration.Enums;
using EVBERA.PackAndGo.Properties;
using EVBERA.VaultPublisherConfiguration.Forms;
using EVBERA.VaultPublisherConfiguration.ConfigControls;
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EVBERA.FilePathBuilder;
using CentralConfig = EVBERA.VaultPublisherConfiguration.CentralConfig;
using Results = EVBERA.VaultPublisherConfiguration.Enums.Results;
using Services = EVBERA.VaultPublisherConfiguration.Services;

namespace EVBERA.PackAndGo.ConfigControls
{
    public partial class PackAndGoPublishingControl : BaseConfigControl
    {
        #region "   Properties    "

        /// <summary>     The PackAndGo core object.      </summary>
        private PackAndGoCore PAGCore { get; }

        /// <summary>     The PackAndGo entities.      </summary>
        internal List<PackAndGoEntity> PackAndGoEntities { get; set; }

        /// <summary>     The PackAndGo configuration.        </summary>
        private CentralConfig.PackAndGoConfiguration PackAndGoConfig { get; set; }

        /// <summary>     The Selected PackAndGo Configuration.        </summary>
        private CentralConfig.PackAndGoConfiguration SelectedPackAndGoConfig { get; set; }

        /// <summary>       The PackAndGo configurations.       </summary>
        private List<CentralConfig.PackAndGoConfiguration> PackAndGoConfigurations { get; set; }

        /// <summary>   List of file Propinsts to check updating of settings.     </summary>
        private List<PropInst> FilePropInsts { get; set; } = new List<PropInst>();

        /// <summary>   List of item Propinsts to check updating of settings.     </summary>
        private List<PropInst> ItemPropInsts { get; set; } = new List<PropInst>();

        /// <summary>   List of all publishing files founded in browser.    </summary>
        private List<EntityItem> FoundedPublishingFiles { get; set; } = new List<EntityItem>();

        /// <summary>   List of all publishing files ids founded in browser.    </summary>
        private List<long> FoundedPublishingFilesIds { get; set; } = new List<Int64>();

        /// <summary>   List of all parent files (source entities) of packages.    </summary>
        private List<EntityItem> SourceEntities { get; set; } = new List<EntityItem>();

        /// <summary>   List of all parent files ids (source entities) of packages.    </summary>
        private List<long> SourceEntityIterationIds { get; set; } = new List<Int64>();

        /// <summary>   List of folders for each founded publishing file.    </summary>
        private Dictionary<long, EntityItem> Folders { get; set; } = new Dictionary<long, EntityItem>();

        /// <summary>   Information describing the initializing.    </summary>
        private bool Initializing { get; set; }

        #region "   References for cursors  "

        /// <summary>   Gets the wait cursor.   </summary>
        private Cursor WaitCursor
        {
            get
            {
                return Cursors.WaitCursor;
            }
        }

        /// <summary>   Gets the default cursor.   </summary>
        private Cursor DefaultCursor
        {
            get
            {
                return Cursors.Default;
            }
        }

        #endregion "     "
        #endregion "     "

        /// <summary>
        /// The order of the two calls matters. InitializeComponents fills the rules combobox and
        /// clears Initializing, so the selection made by UpdateValuesBySaveConfig runs the rule
        /// handler in full, including a preview update.
        /// </summary>
        internal PackAndGoPublishingControl(PackAndGoCore pagCore, List<PackAndGoEntity> packAndGoEntities) : base(pagCore.VPCCore)
        {
            PAGCore = pagCore;
            PackAndGoEntities = packAndGoEntities;

            InitializeComponents();
            UpdateValuesBySaveConfig();
        }

        #region "   Inicialization  "

        /// <summary>
        /// If any step throws, the error is shown in a message box and Initializing is never reset.
        /// Every handler that checks the flag then keeps skipping its writes and preview updates.
        /// </summary>
        private void InitializeComponents()
        {
            try
            {
                Initializing = true;

                InitializeComponent();
                // PAGCore.ModuleName is used as the format string, and the Publishing resource
                // fills its placeholder.
                DisplayName = string.Format(PAGCore.ModuleName, Resources.Publishing);
                BaseControl = this;

                // Falls back to an empty configuration when no central one exists, so the handlers
                // that dereference PackAndGoConfig before a rule is chosen still have an object to
                // write into.
                PackAndGoConfig = PAGCore.CentralPackAndGoConfig ?? new CentralConfig.PackAndGoConfiguration();

                // This must run before the rules combobox is filled. That combobox's handler, and
                // the preview it triggers, read the rule list and the cached property instances
                // that this call loads.
                InitializePropertiesForNaming();
                // Setting SelectedIndex to 0 in the path mode and package type combos raises their
                // handlers. Those handlers skip writing into PackAndGoConfig while Initializing is set.
                InitializePathModeCombobox();
                InitializePackageTypesComboBox();
                // The rules combobox is filled after the path mode and package type combos, so
                // selecting its first item shows that rule's values in them.
                InitializePackAndGoRulesCombobox();

                // Rows grow to fit all cell text, because the published and target file cells hold
                // several names separated by carriage returns.
                dgv.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
                dgv.RowsDefaultCellStyle.WrapMode = DataGridViewTriState.True;
                // Rows are built after the rule has been selected, but their target column stays
                // empty until LoadControl or a later edit computes the names.
                AddRows();

                SetTextAndIconsInControl();

                Initializing = false;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Resources.InitializeErrorIn, GetType().Name,
                    MethodBase.GetCurrentMethod().Name, DisplayName, ex.Message),
                    DisplayName, MessageBoxButtons.OK);
            }
        }

        /// <summary>   Initializes the properties for naming.  </summary>
        private void InitializePropertiesForNaming()
        {
            // This rule list fills the rules combobox, and each of its enabled entries has its
            // naming properties cached below.
            PackAndGoConfigurations = PAGCore.GetPackAndGoConfigurations();

            // The ids collected here are the entity ids later passed to the property service for
            // file properties. Folders is keyed by the same iteration ids.
            FoundedPublishingFiles = GetFoundedePublishingFilesByPackAndGoEntities(PackAndGoEntities);
            FoundedPublishingFiles.ForEach(ei => FoundedPublishingFilesIds.Add(ei.VdfEntity.EntityIterationId));

            // Item properties are queried for these source entity iteration ids, not for the
            // published files.
            SourceEntities = GetSourceEntitesByPackAndGoEntities(PackAndGoEntities);
            SourceEntities.ForEach(ei => SourceEntityIterationIds.Add(ei.VdfEntity.EntityIterationId));

            Folders = VPCCore.FolderServices.GetFoldersByFileEntities(FoundedPublishingFiles);

            // Only enabled rules have their property values pre-fetched. A disabled rule still
            // appears in the combobox, but its properties are only fetched if its naming is edited
            // through the naming dialog.
            foreach (var config in PackAndGoConfigurations)
            {
                if (config.Enable)
                {
                    UpdatePropertyCollections(config.PublishingFileNameSettings);
                }
            }
        }

        /// <summary>   Initializes the PackAndGo rules combobox. </summary>
        private void InitializePackAndGoRulesCombobox()
        {
            try
            {
                // The combobox holds the configuration objects themselves, so it shows their
                // ToString text and SelectedItem can be cast back to PackAndGoConfiguration.
                PackAndGoConfigurations.ForEach(p => cbPackAndGoRules.Items.Add(p));

                if (cbPackAndGoRules.Items.Count > 0)
                {
                    cbPackAndGoRules.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.InitializeCollectionOfRulesError,
                    GetType().Name, MethodBase.GetCurrentMethod().Name, PAGCore.ModuleName, ex.Message));
            }
        }

        /// <summary>   Initializes the package types combo box.    </summary>
        private void InitializePackageTypesComboBox()
        {
            try
            {
                List<PackAndGoPackageTypes> packageTypes = new List<PackAndGoPackageTypes>()
                {
                    PackAndGoPackageTypes.UncompressedPackage,
                    PackAndGoPackageTypes.ZipPackage,
                };

                // The items are description strings. ComboBoxTypeOfPackage_SelectedIndexChanged
                // turns them back into the enum with ToPackAndGoPackageTypes, and the rule handler
                // matches them with GetDescription, so both conversions must agree.
                packageTypes.ForEach(p => cbTypeOfPackage.Items.Add(p.GetDescription()));

                if (cbTypeOfPackage.Items.Count > 0)
                {
                    cbTypeOfPackage.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {

                throw new Exception(string.Format(Resources.InitializePackageTypesCollectionAndComboboxError,
                    GetType().Name, MethodBase.GetCurrentMethod().Name, PAGCore.ModuleName, ex.Message));
            }
        }

        #region "   Path Mode Settings  "

        /// <summary>   Initializes the path mode combobox.    </summary>
        private void InitializePathModeCombobox()
        {
            try
            {
                var pathModeValues = GetPathModeValues();
                // Items are display strings rather than enum values. The handler maps them back
                // with GetTargetStructureByName, which must produce exactly the text that
                // GetTargetStructureName built.
                cbPathModeSetting.Items.AddRange(pathModeValues.ToArray());

                if (cbPathModeSetting.Items.Count > 0)
                {
                    // Because the list is sorted, index 0 is whichever label sorts first
                    // alphabetically, not necessarily the first enum value.
                    cbPathModeSetting.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.UnableSetPathStructuresCombobox, GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        /// <summary>   Gets the tagret structures.     </summary>
        /// <returns>   The tagret structures.  </returns>
        private List<string> GetPathModeValues()
        {
            try
            {
                List<string> retval = new List<string>();

                foreach (TargetStructure targetStructure in Enum.GetValues(typeof(TargetStructure)))
                {
                    // EcoNumber is left out of the choices. If a rule uses it, the Contains check
                    // in the rule handler fails and the combobox keeps its previous selection.
                    if (targetStructure == TargetStructure.EcoNumber)
                    {
                        continue;
                    }
                    retval.Add(GetTargetStructureName(targetStructure));
                }

                // Sorting uses the default string comparer on the localized labels, so the order
                // can change with the resource language.
                retval = retval.OrderBy(t => t).ToList();

                return retval;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.UnableGetPathStructures, GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        /// <summary>
        /// Gets the name of the target structure.
        /// </summary>
        /// <param name="targetStructure">The target structure.</param>
        /// <returns></returns>
        private string GetTargetStructureName(TargetStructure targetStructure)
        {
            // Each label is either a plain resource string or Resources.FolderStructure followed
            // by a fixed pattern suffix. GetTargetStructureByName rebuilds the same strings to
            // reverse this mapping.
            string subFolderStructure;

            switch (targetStructure)
            {
                case TargetStructure.FlatList:
                    subFolderStructure = Resources.FlatList;
                    break;
                case TargetStructure.FolderHirearchy:
                    subFolderStructure = Resources.VaultFolderHierarchy;
                    break;
                case TargetStructure.XX_XX_XXXXXXXX:
                    subFolderStructure = string.Format("{0} XX\\XX\\XXXXXXXX", Resources.FolderStructure);
                    break;
                case TargetStructure.XX_XX_XX_XXXXXXXXX:
                    subFolderStructure = string.Format("{0} XX\\XX\\XX\\XXXXXXXX", Resources.FolderStructure);
                    break;
                case TargetStructure.X_XX_XX_XX:
                    subFolderStructure = string.Format("{0} X\\XX\\XX\\XXXXXXXX", Resources.FolderStructure);
                    break;
                case TargetStructure.XXX_XX:
                    subFolderStructure = string.Format("{0} XXX\\XX\\XXXXXXXX", Resources.FolderStructure);
                    break;
                case TargetStructure.EcoNumber:
                    subFolderStructure = Resources.EcoNumber;
                    break;
                case TargetStructure.XX_XXXXXXXX:
                    subFolderStructure = string.Format("{0} XX\\XXXXXXXX", Resources.FolderStructure);
                    break;
                default:
                    // Any enum value without a case throws, and that also fails GetPathModeValues
                    // and the combobox initialization.
                    throw new Exception(string.Format(Resources.NotImplementedValue, targetStructure.ToString()));
            }
            return subFolderStructure;
        }

        /// <summary>
        /// Gets the target structure by its name.
        /// </summary>
        /// <param name="targetStructureName">The name of the target structure.</param>
        /// <returns></returns>
        private TargetStructure GetTargetStructureByName(string targetStructureName)
        {
            // Each comparison ignores case, and the first match wins. Text that matches no label
            // throws, and ComboBoxPathModeSetting_SelectedIndexChanged shows that as an error
            // message.
            TargetStructure targetStructure;

            if (targetStructureName.Equals(Resources.FlatList, StringComparison.OrdinalIgnoreCase))
            { targetStructure = TargetStructure.FlatList; }
            else if (targetStructureName.Equals(Resources.VaultFolderHierarchy, StringComparison.OrdinalIgnoreCase))
            { targetStructure = TargetStructure.FolderHirearchy; }
            else if (targetStructureName.Equals(string.Format("{0} XX\\XX\\XXXXXXXX", Resources.FolderStructure), StringComparison.OrdinalIgnoreCase))
            { targetStructure = TargetStructure.XX_XX_XXXXXXXX; }
            else if (targetStructureName.Equals(string.Format("{0} XX\\XX\\XX\\XXXXXXXX", Resources.FolderStructure), StringComparison.OrdinalIgnoreCase))
            { targetStructure = TargetStructure.XX_XX_XX_XXXXXXXXX; }
            else if (targetStructureName.Equals(string.Format("{0} XXX\\XX\\XXXXXXXX", Resources.FolderStructure), StringComparison.OrdinalIgnoreCase))
            { targetStructure = TargetStructure.XXX_XX; }
            else if (targetStructureName.Equals(string.Format("{0} X\\XX\\XX\\XXXXXXXX", Resources.FolderStructure), StringComparison.OrdinalIgnoreCase))
            { targetStructure = TargetStructure.X_XX_XX_XX; }
            else if (targetStructureName.Equals(Resources.EcoNumber, StringComparison.OrdinalIgnoreCase))
            { targetStructure = TargetStructure.EcoNumber; }
            else if (targetStructureName.Equals(string.Format("{0} XX\\XXXXXXXX", Resources.FolderStructure), StringComparison.OrdinalIgnoreCase))
            { targetStructure = TargetStructure.XX_XXXXXXXX; }
            else
            { throw new Exception(string.Format(Resources.NotImplementedValue, targetStructureName)); }

            return targetStructure;
        }

        #endregion "     "
        #endregion "     "

        #region "   BaseControl Members "

        /// <summary>   Updates the values by save configuration described in the overriding abstract class.    </summary>
        public sealed override void UpdateValuesBySaveConfig()
        {
            try
            {
                // Leaves the combobox on the first rule chosen during initialization when there is
                // no central configuration to restore.
                if (PAGCore.CentralPackAndGoConfig != null)
                {
                    // Selecting the central configuration raises
                    // ComboBoxPackAndGoRules_SelectedIndexChanged. That handler replaces
                    // PackAndGoConfig with a clone of it and refreshes the combos and the preview.
                    cbPackAndGoRules.SelectedItem = PAGCore.CentralPackAndGoConfig;
                }
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Resources.ErrorDuringUpdateValuesBySaveConfiguration, GetType().Name,
                    MethodBase.GetCurrentMethod().Name, DisplayName, ex.Message),
                     DisplayName, MessageBoxButtons.OK);
            }
        }

        /// <summary>   Updates the values from settings controls described in the overriding abstract class.    </summary>
        /// <returns>   Custom class object.   </returns>
        public sealed override object GetValues()
        {
            try
            {
                // This is the working copy that the handlers have edited, not the item stored in
                // the rules combobox.
                return PackAndGoConfig;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.UnableGettingValuesFrom, GetType().Name,
                    MethodBase.GetCurrentMethod().Name, DisplayName, ex.Message));
            }
        }


        #endregion "     "

        #region "   DataGridView    "

        private void AddRows()
        {
            try
            {
                List<DataGridViewRow> rows = new List<DataGridViewRow>();

                // With a null entity list the grid stays empty. Only entities whose Checked flag
                // is set get a row.
                PackAndGoEntities?.ForEach(pagEntity =>
                {
                    if (pagEntity.Checked)
                    {
                        rows.Add(this.AddRow(pagEntity));
                    }
                });
                // All rows are added in one call, so the grid lays out once instead of once per
                // entity.
                dgv.Rows.AddRange(rows.ToArray());
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Resources.ErrorDuringUpdateValuesBySaveConfiguration, GetType().Name,
                   MethodBase.GetCurrentMethod().Name, DisplayName, ex.Message),
                    DisplayName, MessageBoxButtons.OK);
            }
        }

        /// <summary>   Creates a row for the entity. </summary>
        /// <param name="pe">   The entity object.</param>
        private DataGridViewRow AddRow(PackAndGoEntity pe)
        {
            try
            {
                // Cells are created in the same order as the designer columns: one image cell
                // followed by five text cells. The index lookups below therefore land on matching
                // cell types. The Tag holds the entity so UpdatePublishingFileNamesInDataGrid can
                // find it again.
                DataGridViewRow row = new DataGridViewRow()
                {
                    Height = PAGCore.VPCCore.Utils.DataGridRowHeight,
                    Tag = pe,
                    Cells = { new DataGridViewImageCell(), new DataGridViewTextBoxCell(),
                        new DataGridViewTextBoxCell(), new DataGridViewTextBoxCell(), new DataGridViewTextBoxCell(),
                        new DataGridViewTextBoxCell() }
                };

                // A null icon leaves the image cell empty instead of throwing.
                row.Cells[dgvIconColumn.Index].Value = pe.EntityIcon?.ToBitmap();
                row.Cells[dgvIconColumn.Index].ToolTipText = PAGCore.VPCCore.PublishingEntityServices.GetToolTipExtension(pe.SourceEntity);
                row.Cells[dgvEntityNameColumn.Index].Value = pe.SourceEntity.ToString();
                row.Cells[dgvSourceCategoryNameColumn.Index].Value = pe.SourceEntity.CategoryName;
                row.Cells[dgvAssociationsColumn.Index].Value = PAGCore.GetAssociationsFileNamesForpublishing(pe);

                string foundedPublishingFiles = string.Empty;
                // Only files with IsFilePublished set are listed. Each name is followed by a
                // carriage return, which the cell wraps on. For example, files a and b give
                // "a\rb\r", and TrimEnd turns that into "a\rb".
                pe.FoundedPublishingFiles.ForEach(pf =>
                {
                    if (pf.IsFilePublished)
                    {
                        foundedPublishingFiles += string.Format("{0}\r", pf.FullFileName);
                    }
                });
                row.Cells[dgvPublishedFilesColumn.Index].Value = foundedPublishingFiles.TrimEnd();
                // The target column starts empty and is filled by
                // UpdatePublishingFileNamesInDataGrid once names are computed.
                row.Cells[dgvTargetPublishingFilesColumn.Index].Value = string.Empty;

                return row;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.AddNewRowError, GetType().Name,
                   MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        /// <summary>   Updates targets publishing file names in data grid.    </summary>
        private void UpdatePublishingFileNamesInDataGrid()
        {
            // Rows without a PackAndGoEntity tag are skipped. A failure in one row is reported and
            // the loop moves on to the next row.
            foreach (DataGridViewRow row in dgv.Rows)
            {
                if (row.Tag is PackAndGoEntity pagEntity)
                {
                    try
                    {
                        // The names are appended to whatever the cell already holds, so
                        // ClearPublishedFilesValues must run first or the names would pile up with
                        // each update.
                        string publishingFileName = row.Cells[dgvTargetPublishingFilesColumn.Index].Value?.ToString();
                        for (int i = 0; i < pagEntity.TargetPublishingFiles.Count; i++)
                        {
                            // Target and found files are paired by position, and a target name is
                            // only shown when its found file is published. For example, with
                            // published and unpublished files at positions 0 and 1, only target 0
                            // is added, which gives "\rname0", trimmed to "name0".
                            if (pagEntity.FoundedPublishingFiles[i].IsFilePublished)
                            {
                                publishingFileName += string.Format("\r{0}", pagEntity.TargetPublishingFiles[i].FullFileName);
                            }
                        }

                        row.Cells[dgvTargetPublishingFilesColumn.Index].Value = publishingFileName.TrimStart().TrimEnd();
                    }
                    catch (Exception ex)
                    {
                        Messages.ShowErrorMessageBox(string.Format(Resources.ErrorWhileUpdatePublishingFileNamesForEntityInRow, GetType().Name,
                              MethodBase.GetCurrentMethod().Name, pagEntity.SourceEntity, ex.Message),
                           DisplayName, MessageBoxButtons.OK);
                    }
                }
            }
        }
        #endregion "     "

        #region "   Public methods  "

        private void LoadControl(object sender, EventArgs e)
        {
            try
            {
                // Clears the row that the grid selects by default, so no entity appears
                // highlighted when the control is first shown.
                dgv.ClearSelection();
                // This is the first preview. Rule selections made during initialization skip it
                // because Initializing is set.
                this.UpdateTargetsPublishingFileNames();
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Resources.LoadErrorOfControl, DisplayName, ex.Message), DisplayName, MessageBoxButtons.OK);
            }
        }

        #endregion "     "

        #region "   Evnets  "

        #region "   PackAndGo Rules Event   "

        private void ComboBoxPackAndGoRules_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = WaitCursor;

                // A null selection happens when the combobox is reset to no item. In that case
                // only the remembered selection is updated below.
                if (cbPackAndGoRules.SelectedItem != null)
                {
                    CentralConfig.PackAndGoConfiguration config = cbPackAndGoRules.SelectedItem as CentralConfig.PackAndGoConfiguration;

                    // For a file source, a name definition that uses an item property cannot be
                    // resolved. The rule is refused and the previous accepted rule is selected
                    // again, which raises this handler once more for that rule.
                    if (PAGCore.SourceEntityClassId == EntityClassIds.File &&
                        config.PublishingFileNameSettings.Name.Exists(n => n.PropertyProjectName?.EntityClassId == EntityClassIds.Item))
                    {
                        Messages.ShowWarningMessageBox(Resources.UnableToBuildThePublishedFileNameAPropertyForItemWasUsedInTheNameDefinitionButTheSourceEntityIsFile,
                            DisplayName, MessageBoxButtons.OK);
                        cbPackAndGoRules.SelectedItem = SelectedPackAndGoConfig;
                        return;
                    }

                    var packAndGoConfigClon = (CentralConfig.PackAndGoConfiguration)config?.Clone();
                    
                    // PackAndGoConfig is assigned before the other controls are set, so their
                    // handlers compare against and write into this clone. Equal values then cause
                    // no extra preview updates.
                    PackAndGoConfig = packAndGoConfigClon;
                    tbRoot.Text = packAndGoConfigClon?.PublishingOutSetting.RootPath;

                    if (cbPathModeSetting != null && cbPathModeSetting.Items.Count > 0)
                    {
                        // The label is looked up because the combobox holds strings. An EcoNumber
                        // rule, which has no label in the list, leaves the current selection
                        // unchanged.
                        if (cbPathModeSetting.Items.Contains(GetTargetStructureName(packAndGoConfigClon.PublishingOutSetting.FolderStructure)))
                        { cbPathModeSetting.SelectedItem = GetTargetStructureName(packAndGoConfigClon.PublishingOutSetting.FolderStructure); }
                    }

                    if (cbTypeOfPackage != null && cbTypeOfPackage.Items.Count > 0)
                    {
                        if (cbTypeOfPackage.Items.Contains(packAndGoConfigClon.PackAndGoPackageType.GetDescription()))
                        { cbTypeOfPackage.SelectedItem = packAndGoConfigClon.PackAndGoPackageType.GetDescription(); }
                    }

                    chbIncludeOriginalFiles.Checked = packAndGoConfigClon.IncludeOriginalFiles;
                }

                if (!Initializing)
                {
                    // During initialization the preview is postponed to LoadControl, because the
                    // grid rows do not exist yet when this first runs.
                    this.UpdateTargetsPublishingFileNames();
                }

                // Remembered only after a rule has been accepted, so the file/item check above can
                // go back to this value when it rejects a rule.
                SelectedPackAndGoConfig = (CentralConfig.PackAndGoConfiguration)cbPackAndGoRules.SelectedItem;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format("'{0}'.\r\n{1}", DisplayName, ex.Message),
                    DisplayName, MessageBoxButtons.OK);
            }
            finally
            {
                // Runs after the early return as well, so the wait cursor is always reset.
                this.Cursor = DefaultCursor;
            }
        }

        #endregion "     "

        #region "   Path Settings   "

        /// <summary>   Event handler. Called by Button for click events.   </summary>
        /// <param name="sender">   Source of the event.</param>
        /// <param name="e">        Event information.  </param>
        private void ButtonRootPath_Click(object sender, EventArgs e)
        {
            try
            {
                var rootPath = PackAndGoConfig.PublishingOutSetting.RootPath;
                using (var fbd = new FolderBrowserDialog())
                {
                    // Starts the dialog at the current root only when that folder exists.
                    // Otherwise the dialog uses its own default.
                    if (System.IO.Directory.Exists(rootPath))
                    {
                        fbd.SelectedPath = rootPath;
                    }

                    if (fbd.ShowDialog() == DialogResult.OK)
                    {
                        this.Cursor = WaitCursor;
                        // The text box is updated before the configuration. Later, when focus
                        // leaves the text box, TextBoxRoot_Leave finds both values equal and does
                        // not rebuild the preview a second time.
                        tbRoot.Text = fbd.SelectedPath;
                        PackAndGoConfig.PublishingOutSetting.RootPath = fbd.SelectedPath;
                        this.UpdateTargetsPublishingFileNames();

                    }
                }
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Resources.UnableSetRootPath, ex.Message), DisplayName, MessageBoxButtons.OK);
            }
            finally
            {
                this.Cursor = DefaultCursor;
            }
        }

        /// <summary>       Event handler. Called by TextBoxRoot for text changed events. </summary>
        /// <param name="sender">   Source of the event.</param>
        /// <param name="e">        Event information.</param>
        private void TextBoxRoot_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>       Event handler. Called by TextBoxRoot for leave events.  </summary>
        /// <param name="sender">   Source of the event.</param>
        /// <param name="e">        Event information.</param>
        private void TextBoxRoot_Leave(object sender, EventArgs e)
        {
            try
            {
                // The comparison ignores case, so typing "C:\Out" over "c:\out" keeps the stored
                // value and skips the preview rebuild. Pressing Return also reaches this handler,
                // because ProcessCmdKey moves focus to the next control.
                if (!PackAndGoConfig.PublishingOutSetting.RootPath.Equals(tbRoot.Text, StringComparison.InvariantCultureIgnoreCase))
                {
                    this.Cursor = WaitCursor;
                    PackAndGoConfig.PublishingOutSetting.RootPath = tbRoot.Text;

                    if (!Initializing)
                    {
                        this.UpdateTargetsPublishingFileNames();
                    }
                }
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Resources.UnableSetRootPath, ex.Message), DisplayName, MessageBoxButtons.OK);
            }
            finally
            {
                this.Cursor = DefaultCursor;
            }
        }

        /// <summary>       Event handler. Called by ComboBoxRootStructure for selected index changed events.  </summary>
        /// <param name="sender">   Source of the event.</param>
        /// <param name="e">        Event information.  </param>
        private void ComboBoxPathModeSetting_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The label is converted first so that reselecting the structure already stored in
                // the configuration does nothing.
                var subFolderStructure = GetTargetStructureByName(cbPathModeSetting.Text);

                if (!Initializing && PackAndGoConfig.PublishingOutSetting.FolderStructure != subFolderStructure)
                {
                    this.Cursor = WaitCursor;
                    // Only a real change from user input is written and previewed, because the
                    // outer condition already excludes initialization and unchanged values.
                    PackAndGoConfig.PublishingOutSetting.FolderStructure = GetTargetStructureByName(cbPathModeSetting.Text);

                    if (!Initializing)
                    {
                        this.UpdateTargetsPublishingFileNames();
                    }
                }
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Resources.ErrorDuringChangeValueOfRootPath, ex.Message), DisplayName, MessageBoxButtons.OK);
            }
            finally
            {
                this.Cursor = DefaultCursor;
            }
        }

        #endregion "     "

        #region "   DataGridView    "

        /// <summary>       Event handler. Called by DataGridView for 'mouse down' events.  </summary>
        /// <param name="sender">   Source of the event.</param>
        /// <param name="e">        Event information.  </param>
        private void DataGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Clicking an empty area, a header or outside the cells clears the selection.
                // Clicks on cells keep the normal row selection.
                if (dgv.HitTest(e.X, e.Y).Type != DataGridViewHitTestType.Cell)
                {
                    dgv.ClearSelection();
                }
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Resources.ErrorDuringUnselectRows, GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message),
                 DisplayName, MessageBoxButtons.OK);
            }
        }

        #endregion "     "

        #region "   Package Settings    "

        private void CheckBoxIncludeOriginalFiles_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // There is no Initializing guard here. When the rule handler sets Checked during
                // initialization, it writes the same value back into the clone it came from.
                PackAndGoConfig.IncludeOriginalFiles = chbIncludeOriginalFiles.Checked;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Resources.UnableToChangeIncludeOriginalFilesValue, ex.Message), DisplayName, MessageBoxButtons.OK);
            }
        }

        private void ComboBoxTypeOfPackage_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The preview is not rebuilt here, because the package type does not feed
                // UpdateTargetsPublishingFileNames.
                if (cbTypeOfPackage.SelectedItem != null && !Initializing)
                {
                    PackAndGoConfig.PackAndGoPackageType = cbTypeOfPackage.SelectedItem.ToString().ToPackAndGoPackageTypes();
                }
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Resources.UnableToSetPackageType, PAGCore.ModuleName, ex.Message),
                DisplayName, MessageBoxButtons.OK);
            }
        }

        #endregion "     "

        #region "   Naming Settings "

        private void ButtonNameSettings_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = WaitCursor;
                // The naming control edits the current rule's name settings. It is given the
                // source entity class, so it knows whether the source is a file or an item.
                var publishingControl = new NamingControl(PAGCore.VPCCore, PackAndGoConfig.PublishingFileNameSettings, PAGCore.SourceEntityClassId, PublishModuleTypes.NA, null);
                using (var standardForm = new StandardForm(PAGCore.VPCCore, publishingControl, false)
                {
                    FormTitle = string.IsNullOrWhiteSpace(publishingControl.DisplayName) ? PAGCore.ModuleName : publishingControl.DisplayName,
                    FormIcon = IconManager.PackAndGoIconLightUI
                })
                { 
                    // A cancelled dialog leaves the configuration and the preview untouched. The
                    // finally block still resets the cursor.
                    if (standardForm.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }

                    var naming = publishingControl.GetValues() as CentralConfig.Namings;
                    if (IsNamingChanged(naming, PackAndGoConfig.PublishingFileNameSettings))
                    {
                        // Property values for the new naming are fetched before it is assigned and
                        // before the preview is rebuilt. Otherwise the lookups in
                        // UpdateTargetsPublishingFileNames would find no matching cached values
                        // for the new properties.
                        this.UpdatePropertyCollections(naming);
                        PackAndGoConfig.PublishingFileNameSettings = naming;
                        this.UpdateTargetsPublishingFileNames();
                    }

                }
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Resources.PublishingError, GetType().Name,
                    MethodBase.GetCurrentMethod().Name, DisplayName, ex.Message),
                    DisplayName, MessageBoxButtons.OK);
            }
            finally
            {
                Cursor = DefaultCursor;
            }
        }

        private bool IsNamingChanged(Namings newNamings, Namings oldNamings)
        {
            return true;
        }

        /// <summary>   Updates targets publishing file names.     </summary>
        private void UpdateTargetsPublishingFileNames()
        {
            // Without entities or name settings there is nothing to build, so the grid keeps its
            // current text.
            if (PackAndGoEntities == null || PackAndGoConfig.PublishingFileNameSettings == null)
            {
                return;
            }

            // The target cells are cleared first because UpdatePublishingFileNamesInDataGrid
            // appends to the existing cell text.
            this.ClearPublishedFilesValues();

            PackAndGoEntities.ForEach(pagEntity =>
            {
                // The list is emptied first so that each rebuild replaces the targets instead of
                // adding to them. Names are computed for every entity, including unchecked ones
                // that have no grid row.
                pagEntity.TargetPublishingFiles.Clear();

                pagEntity.FoundedPublishingFiles.ForEach(pf =>
                {
                    // The folder comes from the dictionary built at initialization, keyed by the
                    // found file's iteration id. The indexer throws if that id is missing, and the
                    // calling handler reports the error.
                    var folder = Folders[pf.SourceEntity.VdfEntity.EntityIterationId];
                    // File properties are looked up by the found file's iteration id, while item
                    // properties use the package source entity's iteration id.
                    var filePropInstsForNaming = GetFilePropInstsForNamingByIterationId(PackAndGoConfig.PublishingFileNameSettings, pf.SourceEntity.VdfEntity.EntityIterationId);
                    var itemPropInstsForNaming = GetItemPropInstsForNamingByIterationId(PackAndGoConfig.PublishingFileNameSettings, pagEntity.SourceEntity.VdfEntity.EntityIterationId);

                    pagEntity.TargetPublishingFiles.AddRange(
                        PAGCore.VPCCore.NamingBuilder.GetPublishingFullFileNameByCustomNamingConfig(
                        pf, pagEntity.SourceEntity, pf.SourceEntity, null, folder, PackAndGoConfig.PublishingOutSetting.RootPath,
                        PackAndGoConfig.PublishingOutSetting.FolderStructure, PackAndGoConfig.PublishingFileNameSettings,
                        filePropInstsForNaming, itemPropInstsForNaming));
                });
            });

            this.UpdatePublishingFileNamesInDataGrid();
        }

        /// <summary>   Gets FilePropinsts for naming.  </summary>
        /// <param name="namings">  The Namings.</param>
        /// <param name="id">       The iteration Id</param>
        /// <returns>   The FilePropinsts for naming. </returns>
        private List<PropInst> GetFilePropInstsForNamingByIterationId(Namings namings, long id)
        {
            var filePropInstsForNaming = new List<PropInst>();
            // Returns an empty list when the naming has no Name entries or nothing is cached, so
            // the naming builder gets no values instead of null.
            if (namings != null && namings.Name.Any() && FilePropInsts != null && FilePropInsts.Any())
            {
                // The cache is narrowed to this entity first. Each configured file property then
                // picks at most one instance by property definition id, in the order of
                // namings.FileProperties. Properties with no cached value are left out.
                var matchedById = FilePropInsts.Where(pi => pi.EntityId.Equals(id)).ToList();
                foreach (var ni in namings.FileProperties)
                {
                    var filePropInst = matchedById.Find(pi => pi.PropDefId.Equals(ni.PropertyProjectName.Property.VdfProperty.Id));
                    if (filePropInst != null)
                    {
                        filePropInstsForNaming.Add(filePropInst);
                    }
                }
            }
            return filePropInstsForNaming;
        }

        /// <summary>   Gets ItemPropinsts for naming.  </summary>
        /// <param name="namings">  The Namings.</param>
        /// <param name="id">       The iteration Id</param>
        /// <returns>   The ItemPropinsts for naming. </returns>
        private List<PropInst> GetItemPropInstsForNamingByIterationId(Namings namings, long id)
        {
            var itemPropInstsForNaming = new List<PropInst>();
            // This works like the file variant but reads ItemProperties and ItemPropInsts. The id
            // passed in is the package source entity's iteration id.
            if (namings != null && namings.Name.Any() && ItemPropInsts != null && ItemPropInsts.Any())
            {
                var matchedById = ItemPropInsts.Where(pi => pi.EntityId.Equals(id)).ToList();
                foreach (var ni in namings.ItemProperties)
                {
                    var itemPropInst = matchedById.Find(pi => pi.PropDefId.Equals(ni.PropertyProjectName.Property.VdfProperty.Id));
                    if (itemPropInst != null)
                    {
                        itemPropInstsForNaming.Add(itemPropInst);
                    }
                }
            }
            return itemPropInstsForNaming;
        }

        /// <summary>
        /// Gets the founded e publishing files by pack and go entities.
        /// </summary>
        /// <param name="packAndGoEntities">The PackAndGo entities.</param>
        /// <returns></returns>
        private List<EntityItem> GetFoundedePublishingFilesByPackAndGoEntities(List<PackAndGoEntity> packAndGoEntities)
        {
            var retval = new List<EntityItem>();

            // Every found file of every entity contributes its source entity, whether or not it is
            // published. The same entity can therefore appear more than once.
            PackAndGoEntities.ForEach(pagEntity =>
            {
                pagEntity.FoundedPublishingFiles.ForEach(pf =>
                {
                    retval.Add(pf.SourceEntity);
                });
            });

            return retval;
        }

        /// <summary>
        /// Gets the source entities by pack and go entities.
        /// </summary>
        /// <param name="packAndGoEntities">The PackAndGo entities.</param>
        /// <returns></returns>
        private List<EntityItem> GetSourceEntitesByPackAndGoEntities(List<PackAndGoEntity> packAndGoEntities)
        {
            var retval = new List<EntityItem>();

            // One entry per package entity, in list order. Their iteration ids are used for the
            // item property query.
            PackAndGoEntities.ForEach(pag =>
            {
                retval.Add(pag.SourceEntity);
            });

            return retval;
        }

        /// <summary>   Clears the published files values.  </summary>
        private void ClearPublishedFilesValues()
        {
            try
            {
                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    // The error text is also reset, so a marker from an earlier run does not stay
                    // on a row after the names are rebuilt.
                    dgv.Rows[i].Cells[dgvTargetPublishingFilesColumn.Index].Value = string.Empty;
                    dgv.Rows[i].Cells[dgvTargetPublishingFilesColumn.Index].ErrorText = string.Empty;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.ErrorWhileClearingColumn, GetType().Name,
                   MethodBase.GetCurrentMethod().Name, dgvPublishedFilesColumn.HeaderText, ex.Message));
            }
        }

        /// <summary>   Updates the property collections.  </summary>
        /// <param name="naming">   The naming.</param>
        private void UpdatePropertyCollections(Namings naming)
        {
            if (naming.FileProperties.Any())
            {
                // The property service is asked for every found file id and every file property id
                // of this naming in one call.
                var propInsts = VPCCore.Connection.WebServiceManager.PropertyService
                    .GetProperties(EntityClassIds.File.ToVaultEntityClassId(), FoundedPublishingFilesIds.ToArray(), naming.FilePropertyIds.ToArray());

                if (propInsts != null && propInsts.Any())
                {
                    foreach (PropInst propInst in propInsts)
                    {
                        // The caches grow across calls. Each pair of entity id and property
                        // definition id is kept once, so the values fetched for earlier rules stay
                        // available when the user switches rules.
                        if (!FilePropInsts.Exists(pi => pi.EntityId.Equals(propInst.EntityId) && pi.PropDefId.Equals(propInst.PropDefId)))
                        {
                            FilePropInsts.Add(propInst);
                        }
                    }
                }
            }

            if (naming.ItemProperties.Any())
            {
                // Item properties are requested for the source entity iteration ids, which matches
                // the ids used by GetItemPropInstsForNamingByIterationId.
                var propInsts = VPCCore.Connection.WebServiceManager.PropertyService
                    .GetProperties(EntityClassIds.Item.ToVaultEntityClassId(), SourceEntityIterationIds.ToArray(), naming.ItemPropertyIds.ToArray());

                if (propInsts != null && propInsts.Any())
                {
                    foreach (PropInst propInst in propInsts)
                    {
                        if (!ItemPropInsts.Exists(pi => pi.EntityId.Equals(propInst.EntityId) && pi.PropDefId.Equals(propInst.PropDefId)))
                        {
                            ItemPropInsts.Add(propInst);
                        }
                    }
                }
            }
        }

        #endregion "     "
        #endregion "    "

        #region "   Dispose && Overrides    "

        /// <summary>   
        /// Processes a dialog key. 
        /// </summary>
        /// <param name="msg">  [in,out] A <see cref="T:System.Windows.Forms.Message" />, passed by reference, that represents the Win32 message to process.</param>
        /// <param name="keyData"> One of the <see cref="T:System.Windows.Forms.Keys" /> values that represents the key to process.</param>
        /// <returns>   
        /// true if the key was processed by the control; otherwise, false.
        /// </returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Return)
            {
                // Return is handled as Tab for every control except a multiline text box, which
                // keeps Return for new lines. The call moves focus forward and wraps at the end.
                // Leaving tbRoot this way raises its Leave handler.
                if ((ActiveControl is TextBoxBase) == false || (ActiveControl as TextBoxBase).Multiline == false)
                {
                    SelectNextControl(ActiveControl, true, true, true, true);
                    return true;
                }
                
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary> Sets the text and icons in control.    </summary>
        private void SetTextAndIconsInControl()
        {
            try
            {
                dgvIconColumn.ToolTipText = Resources.EntityIcon;
                // These texts come from the Resources class, so they override any header and
                // tooltip text applied from the form's resource file during InitializeComponent.
                dgvEntityNameColumn.HeaderText = Resources.EntityName;
                dgvEntityNameColumn.ToolTipText = Resources.EntityName;
                dgvPublishedFilesColumn.ToolTipText = Resources.SearchedForPublishedFiles;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.ErrorWhileSettingTexts,
                    GetType().Name, MethodBase.GetCurrentMethod().Name, DisplayName, ex.Message));
            }
        }

        /// <summary>
        /// Validates the values before save values.    
        /// </summary>
        /// <returns>   
        /// True if it succeeds, false if it fails.
        /// </returns>
        public sealed override bool ValidateValues()
        {
            try
            {
                GetValues();

                // The list is rebuilt on each validation, so results from an earlier call do not
                // affect this one.
                ResultItems.Clear();

                try
                {
                    // Any exception from the folder check is recorded as an error item instead of
                    // ending validation, so the zip check below still runs.
                    Services.FolderLibrary.LocalFolderAvailable(
                        PackAndGoConfig.PublishingOutSetting.RootPath, true);
                }
                catch (Exception ex)
                {
                    ResultItems.Add(new ResultItem(DisplayName,
                        string.Format("Local folder '{0}' is not available.\r\n{1}", PackAndGoConfig.PublishingOutSetting.RootPath, ex.Message),
                        Results.Error, null));
                }

                // Only zip packages have their file name checked. The name is built from the root
                // path and the configured zip file name.
                if (PackAndGoConfig.PackAndGoPackageType == PackAndGoPackageTypes.ZipPackage)
                {
                    string fileNameForZip = Services.FileLibrary.GetZipFileNameByEntityName(
                        PackAndGoConfig.PublishingOutSetting.RootPath, PackAndGoConfig.ZipFileName);

                    try
                    {
                        Services.FileLibrary.IsExistingFileInLocalDirectory(fileNameForZip, true);
                    }
                    catch (Exception ex)
                    {
                        ResultItems.Add(new ResultItem(DisplayName,
                            string.Format("Error during check file name '{0}'.\r\n{1}", fileNameForZip, ex.Message),
                            Results.Error, null));
                    }
                }

                // Validation passes only when no result is above Success.
                return !ResultItems.Exists(ri => ri.Result > Results.Success);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.UnableValidateValues,
                    GetType().Name, MethodBase.GetCurrentMethod().Name, DisplayName, ex.Message));
            }
        }

        /// <summary>   Gets the size of this instance.  </summary>
        /// <returns>   A Size. </returns>
        public override sealed Size GetControlSize()
        {
            // A fixed size is reported regardless of content: 800 pixels wide and 700 high.
            return new Size(800, 700);
        }
        #endregion "     "
    }
}
