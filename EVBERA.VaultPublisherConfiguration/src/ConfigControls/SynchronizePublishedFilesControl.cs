/*
 * Lets the user set, in a WinForms control, which lifecycle, lifecycle state, revision scheme and
 * revision index a published file is synchronized to. The constructor clones the saved
 * configuration into a working copy and fills the category and revision-index combo boxes. It then
 * reselects the saved choices. Each SelectedIndexChanged handler writes its selection into the
 * working copy and refills the combo boxes below it: category refills lifecycle and revision
 * scheme, and lifecycle refills state. Each choice is stored either as a concrete object or as an
 * EntityParameter for the source entity, and the handlers null the other field of each pair.
 * GetValues hands out the working copy, and which selectors are enabled follows the checkbox, the
 * chosen category and the entity class.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.Enums;
using EVBERA.VaultPublisherConfiguration.Properties;

namespace EVBERA.VaultPublisherConfiguration.ConfigControls
{
    /// <summary>
    /// User control for purpose change lifecycle status and revisions when published file changed.
    /// </summary>
    public class SynchronizePublishedFilesControl : BaseConfigControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SynchronizePublishedFilesControl"/> class.
        /// </summary>
        /// <param name="vpcCore">The VPC core.</param>
        /// <param name="config">The configuration.</param>
        /// <param name="entityClassId">The entity class identifier.</param>
        public SynchronizePublishedFilesControl(
            PublisherConfigurationCore vpcCore,
            SynchronizePublishedFilesConfiguration config,
            EntityClassIds entityClassId)
            : base(vpcCore)
        {
            // Config holds the saved configuration and is only read afterwards; every edit goes to
            // TempConfig, the clone made in InitializeComponents.
            Config = config;
            EntityClassId = entityClassId;
            // Must run before UpdateValuesBySaveConfig. That method matches items by text in combo
            // boxes filled here, and the handlers its selections fire write into TempConfig, which
            // is also created here.
            InitializeComponents();
            // Reselects the saved values over the defaults picked while the combo boxes were
            // filled. Each selection fires its handler, so this also brings TempConfig back in
            // line with Config.
            UpdateValuesBySaveConfig();
        }

        /// <summary>
        /// Initializes the components.
        /// </summary>
        private void InitializeComponents()
        {
            try
            {
                // Creates the child controls and attaches the event handlers, so no combo box may
                // be touched before this call.
                InitializeComponent();

                DisplayName = "Synchronize lifecycle status and revisions control";
                BaseControl = this;

                Categories = new List<CategoryItemSettingConfiguration>();
                // Only categories assigned to files and accepted by IsEntityClassIdPublishable are
                // offered. Each one is cloned, so TempConfig ends up referring to the clone, not
                // to the entry held by BehaviourServices.
                foreach (var category in VPCCore.BehaviourServices.Categories)
                {
                    if (VPCCore.IsEntityClassIdPublishable(category.Assignment) && category.Assignment == EntityClassIds.File)
                    {
                        Categories.Add((CategoryItemSettingConfiguration)category.Clone());
                    }
                }

                // TempConfig must exist before the combo boxes are filled, because setting their
                // SelectedIndex below fires handlers that assign its properties.
                InitializeTemporaryConfig();
                // InitializeRevisionIndexCombobox reads EntityParameters, so the list has to be
                // built first.
                InitializeEntityParameters();

                InitializeCategoriesCombobox();
                InitializeRevisionIndexCombobox();
            }
            catch(Exception ex)
            {
                // The error is shown but not rethrown, so the constructor still completes and the
                // control keeps whatever lists were filled before the failure.
                Messages.ShowErrorMessageBox(string.Format(Resources.CommonControls_InitializeComponents, DisplayName, ex.Message), "", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Initializes the temporary configuration.
        /// </summary>
        private void InitializeTemporaryConfig()
        {
            // With no saved configuration a default instance is used, so TempConfig is not null
            // after this and the handlers dereference it without checks.
            TempConfig = Config != null ? (SynchronizePublishedFilesConfiguration)Config.Clone() : new SynchronizePublishedFilesConfiguration();
        }

        /// <summary>
        /// Initializes the entity parameters.
        /// </summary>
        private void InitializeEntityParameters()
        {
            // File always comes first and Item, when added, comes second.
            // InitializeRevisionIndexCombobox relies on this order when it picks index 1 for
            // items.
            EntityParameters = new List<EntityParameter>
            {
                new EntityParameter(EntityClassIds.File)
            };

            if (EntityClassId == EntityClassIds.Item)
            {
                EntityParameters.Add(new EntityParameter(EntityClassIds.Item));
            }
        }

        /// <summary>
        /// Initializes the categories combobox.
        /// </summary>
        /// <exception cref="System.Exception"></exception>
        private void InitializeCategoriesCombobox()
        {
            string errMsg;
            try
            {
                // The first entry is a File EntityParameter, which the category handler treats as
                // synchronizing by source entity; the cloned categories follow it.
                cbSelectCategory.Items.Clear();
                cbSelectCategory.Items.Add(new EntityParameter(EntityClassIds.File));

                if (Categories != null)
                {
                    errMsg = string.Empty;
                    // Each category is added on its own, so one failing item does not stop the
                    // loop. The error text is shown once, after the loop, instead of once per
                    // item.
                    Categories.ForEach(c =>
                    {
                        try
                        {
                            cbSelectCategory.Items.Add(c);
                        }
                        catch (Exception ex)
                        {
                            errMsg = string.Join("\r\n", new[]
                            {
                                string.Format(Properties.Resources.CategoryRulesSettingControl_UnableAddRowToDatagridForCategory, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, c, ex.Message)
                            });
                        }
                    });

                    if (!string.IsNullOrWhiteSpace(errMsg))
                    {
                        Messages.ShowErrorMessageBox(errMsg, "", MessageBoxButtons.OK);
                    }

                    // Selecting index 0 picks the File entry and fires
                    // ComboBoxSelectCategory_SelectedIndexChanged. That handler switches
                    // TempConfig to the source-entity method and fills the lifecycle and revision
                    // scheme lists. UpdateValuesBySaveConfig later replaces this choice with the
                    // saved one.
                    if (cbSelectCategory.Items.Count > 0)
                    {
                        cbSelectCategory.SelectedIndex = 0;
                    }
                }
            }
            catch (Exception e)
            {
                // Rethrown with context so that the catch in InitializeComponents shows it in a
                // message box.
                throw new Exception(string.Format(Properties.Resources.CommonControls_UnableSetValueInCombobox, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, Properties.Resources.CommonControls_FileAttachment, e.Message));
            }
        }

        /// <summary>
        /// Initializes the revision index combobox.
        /// </summary>
        private void InitializeRevisionIndexCombobox()
        {
            // The list holds File, plus Item when the control serves items, so index 1 exists only
            // in the Item case. Example: EntityClassId Item gives [File, Item] with Item
            // preselected; any other class gives [File] with File preselected.
            EntityParameters.ForEach(ep => cbRevisionIndex.Items.Add(ep));

            var index = 0;
            if (EntityClassId == EntityClassIds.Item)
            {
                index = 1;
            }

            // Setting the index fires ComboBoxRevisionIndex_SelectedIndexChanged, which stores the
            // chosen parameter in TempConfig.
            if (cbRevisionIndex.Items.Count > 0)
            {
                cbRevisionIndex.SelectedIndex = index;
            }
        }

        /// <summary>
        /// Updates the controls.
        /// </summary>
        public sealed override void UpdateValuesBySaveConfig()
        {
            try
            {
                // The values come from Config, not TempConfig, so this resets the display and the
                // working copy to the saved state.
                var saveConfig = Config;

                if (saveConfig != null)
                {
                    // Changing Checked fires CheckedChanged, which copies the flag into TempConfig
                    // and updates which selectors are enabled; no event fires when the value is
                    // unchanged.
                    chbSynchronizeLifecycleRevisions.Checked = saveConfig.EnableSynchronizeLifecycleRevisions;

                    // The order matters. Selecting the category refills the lifecycle and revision
                    // scheme lists, and selecting the lifecycle refills the state list, so each
                    // parent must be set before its child is looked up in the list.
                    UpdateCategoryValues(saveConfig);
                    UpdateLifecycleValues(saveConfig);
                    UpdateLifecycleStateValues(saveConfig);
                    UpdateRevisionSchemeValues(saveConfig);
                    UpdateRevisionIndexValues(saveConfig);
                }
            }
            catch (Exception ex)
            {
                // Errors are reported but not rethrown, so the constructor finishes even when a
                // saved value cannot be displayed.
                Messages.ShowErrorMessageBox(string.Format(Properties.Resources.CommonControls_UpdateValuesBySaveConfig, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, DisplayName, ex.Message), "", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Updates the revision index values.
        /// </summary>
        /// <param name="cfg">The CFG.</param>
        private void UpdateRevisionIndexValues(SynchronizePublishedFilesConfiguration cfg)
        {
            // Items are matched by display text. FindStringExact returns -1 when no item matches,
            // which clears the selection; the handler then sees a null item and leaves TempConfig
            // unchanged.
            if ((cbRevisionIndex?.Items != null) && (cbRevisionIndex.Items.Count > 0) && (cfg.SynchronizeRevisionIndexBySourceEntity != null))
            {
                cbRevisionIndex.SelectedIndex = cbRevisionIndex.FindStringExact(cfg.SynchronizeRevisionIndexBySourceEntity.ToString());
            }
        }

        /// <summary>
        /// Updates the revision scheme values.
        /// </summary>
        /// <param name="cfg">The CFG.</param>
        private void UpdateRevisionSchemeValues(SynchronizePublishedFilesConfiguration cfg)
        {
            // Only the field belonging to the saved method is used. For a method not handled here,
            // the selection stays where the category handler left it.
            switch (cfg.SynchronizeMethod)
            {
                case SynchronizeMethods.BySourceEntity:
                    if (cfg.SynchronizeRevisionSchemeBySourceEntity != null)
                    {
                        cbSelectRevisionScheme.SelectedIndex = cbSelectRevisionScheme.FindStringExact(cfg.SynchronizeRevisionSchemeBySourceEntity.ToString());
                    }
                    break;
                case SynchronizeMethods.ByCustomSettings:
                    if (cfg.SynchronizeRevisionScheme != null)
                    {
                        // The scheme's text is taken from the category's own scheme with the same
                        // revision definition Id. If none matches, the source-entity text is used
                        // instead, which can match the File entry appended last to the list.
                        var rs = cfg.SynchronizeCategory?.RevisionSchemes.Find(r => r.RevisionDefinition.Id.Equals(cfg.SynchronizeRevisionScheme?.RevisionDefinition?.Id));

                        cbSelectRevisionScheme.SelectedIndex = cbSelectRevisionScheme.FindStringExact(rs != null ? rs.ToString() : cfg.SynchronizeRevisionSchemeBySourceEntity?.ToString());
                    }
                    break;
            }
        }

        /// <summary>
        /// Updates the lifecycle state values.
        /// </summary>
        /// <param name="cfg">The CFG.</param>
        private void UpdateLifecycleStateValues(SynchronizePublishedFilesConfiguration cfg)
        {
            switch (cfg.SynchronizeMethod)
            {
                case SynchronizeMethods.BySourceEntity:
                    if (cfg.SynchronizeLifecycleStateBySourceEntity != null)
                    {
                        cbSelectLifecycleState.SelectedIndex = cbSelectLifecycleState.FindStringExact(cfg.SynchronizeLifecycleStateBySourceEntity.ToString());
                    }
                    break;
                case SynchronizeMethods.ByCustomSettings:
                    if (cfg.SynchronizeLifecycleState != null)
                    {
                        // The lifecycle is found by its definition Id in the saved category, then
                        // the state by its own Id inside that lifecycle. A miss at either step
                        // yields null and falls back to the source-entity text.
                        var lf = cfg.SynchronizeCategory?.LifeCycles.Find(l => l.LifecycleDefinition.Id.Equals(cfg.SynchronizeLifecycle?.LifecycleDefinition?.Id));

                        var lfs = lf?.LifecycleStates.Find(l => l.LifeCycleState.Id.Equals(cfg.SynchronizeLifecycleState?.LifeCycleState?.Id));

                        cbSelectLifecycleState.SelectedIndex = cbSelectLifecycleState.FindStringExact(lfs != null ? lfs.ToString() : cfg.SynchronizeLifecycleStateBySourceEntity?.ToString());
                    }
                    break;
            }
        }

        /// <summary>
        /// Updates the lifecycle values.
        /// </summary>
        /// <param name="cfg">The CFG.</param>
        private void UpdateLifecycleValues(SynchronizePublishedFilesConfiguration cfg)
        {
            switch (cfg.SynchronizeMethod)
            {
                case SynchronizeMethods.BySourceEntity:
                    if (cfg.SynchronizeLifecycleBySourceEntity != null)
                    {
                        cbSelectLifecyle.SelectedIndex = cbSelectLifecyle.FindStringExact(cfg.SynchronizeLifecycleBySourceEntity.ToString());
                    }
                    break;
                case SynchronizeMethods.ByCustomSettings:
                    if (cfg.SynchronizeLifecycle != null)
                    {
                        // The text comes from the category's lifecycle with the same definition
                        // Id, or else from the source-entity parameter, which matches the trailing
                        // File entry.
                        var customLifecycle = cfg.SynchronizeCategory?.LifeCycles.Find(l => l.LifecycleDefinition.Id.Equals(cfg.SynchronizeLifecycle?.LifecycleDefinition?.Id));
                        cbSelectLifecyle.SelectedIndex = cbSelectLifecyle.FindStringExact(customLifecycle != null ? customLifecycle.ToString() : cfg.SynchronizeLifecycleBySourceEntity?.ToString());
                    }
                    break;
            }
        }

        /// <summary>
        /// Updates the category values.
        /// </summary>
        /// <param name="cfg">The CFG.</param>
        private void UpdateCategoryValues(SynchronizePublishedFilesConfiguration cfg)
        {
            // Needs the list filled by InitializeCategoriesCombobox. Categories are matched by
            // their ToString text, so a saved category whose text differs from every clone ends
            // with no selection.
            if ((cbSelectCategory?.Items != null) && (cbSelectCategory.Items.Count > 0))
            {
                switch (cfg.SynchronizeMethod)
                {
                    case SynchronizeMethods.BySourceEntity:
                        if (cfg.SynchronizeCategoryBySourceEntity != null)
                        {
                            cbSelectCategory.SelectedIndex = cbSelectCategory.FindStringExact(cfg.SynchronizeCategoryBySourceEntity.ToString());
                        }
                        break;
                    case SynchronizeMethods.ByCustomSettings:
                        if (cfg.SynchronizeCategory != null)
                        {
                            cbSelectCategory.SelectedIndex = cbSelectCategory.FindStringExact(cfg.SynchronizeCategory.ToString());
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Gets the final value configuration.
        /// </summary>
        /// <returns></returns>
        public sealed override object GetValues()
        {
            try
            {
                // Returns the working copy itself, not a copy, so later edits in the control keep
                // changing the returned object.
                return TempConfig;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Properties.Resources.CommonControls_UnableGetValues, DisplayName, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        /// <summary>
        /// Validates the controls.
        /// </summary>
        /// <returns></returns>
        public sealed override bool ValidateValues()
        {
            try
            {
                // Results are rebuilt on each call; any item whose Result is above Success in the
                // enum order makes validation fail.
                ResultItems.Clear();

                return !ResultItems.Exists(ri => ri.Result > Enums.Results.Success);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Properties.Resources.CommonControls_UnableValidateValues, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, DisplayName, ex.Message));
            }
        }

        /// <summary>
        /// Loads the control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void LoadControl(object sender, EventArgs e)
        {
            // Runs on the Load event, after construction, so the enabled state reflects the
            // checkbox value already restored into TempConfig.
            try
            {
                // Sets state of controls.
                SetControlsByEnableSynchronize(TempConfig.EnableSynchronizeLifecycleRevisions);
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Properties.Resources.LoadErrorOfControl, DisplayName, ex.Message), DisplayName, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Checkboxes the synchronize lifecycle revisions checked changed.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void CheckBoxSynchronizeLifecycleRevisions_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                var enable = chbSynchronizeLifecycleRevisions.Checked;
                // The flag is written to TempConfig first, because SetControlsByEnableSynchronize
                // and the methods it calls read it from there and not from the checkbox.
                TempConfig.EnableSynchronizeLifecycleRevisions = enable;
                SetControlsByEnableSynchronize(enable);
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format("", ex.Message), "", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Comboboxes the select category selected index changed.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void ComboBoxSelectCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The three dependent lists are emptied first, so a new category never keeps
                // entries from the previous one. The revision index list does not depend on the
                // category and is left alone.
                cbSelectLifecyle.Items.Clear();
                cbSelectRevisionScheme.Items.Clear();
                cbSelectLifecycleState.Items.Clear();

                if (cbSelectCategory.SelectedItem == null)
                {
                    return;
                }

                switch (cbSelectCategory.SelectedItem)
                {
                    case CategoryItemSettingConfiguration cat:
                        // A real category selects custom settings, and the source-entity category
                        // is nulled so that only one field of the pair is set.
                        TempConfig.SynchronizeMethod = SynchronizeMethods.ByCustomSettings;
                        TempConfig.SynchronizeCategory = cat;
                        TempConfig.SynchronizeCategoryBySourceEntity = null;

                        // With no lifecycles the lifecycle list stays empty, so no lifecycle or
                        // state handler runs. Instead the lifecycle and state are set to empty
                        // objects, reusing and clearing existing ones, and their source-entity
                        // fields are nulled.
                        if (!cat.LifeCycles.Any())
                        {
                            TempConfig.SynchronizeLifecycleBySourceEntity = null;
                            TempConfig.SynchronizeLifecycleStateBySourceEntity = null;
                            if (TempConfig.SynchronizeLifecycle == null)
                            {
                                TempConfig.SynchronizeLifecycle = new VaultLifecycle();
                            }
                            else
                            {
                                TempConfig.SynchronizeLifecycle.Clear();
                            }

                            if (TempConfig.SynchronizeLifecycleState == null)
                            {
                                TempConfig.SynchronizeLifecycleState = new VaultLifecycleState();
                            }
                            else
                            {
                                TempConfig.SynchronizeLifecycleState.Clear();
                            }
                        }
                        else
                        {
                            // The category's lifecycles come first and a File entry last, so index
                            // 0 below selects the category's first lifecycle, while the File entry
                            // lets the user fall back to the source entity.
                            cat.LifeCycles.ForEach(l => cbSelectLifecyle.Items.Add(l));
                            cbSelectLifecyle.Items.Add(new EntityParameter(EntityClassIds.File));
                        }
                        
                        // Same scheme as for lifecycles: with no revision schemes the list stays
                        // empty and TempConfig keeps an empty scheme object instead of a
                        // source-entity one.
                        if (!cat.RevisionSchemes.Any())
                        {
                            TempConfig.SynchronizeRevisionSchemeBySourceEntity = null;
                            if (TempConfig.SynchronizeRevisionScheme == null)
                            {
                                TempConfig.SynchronizeRevisionScheme = new VaultRevisionScheme();
                            }
                            else
                            {
                                TempConfig.SynchronizeRevisionScheme?.Clear();
                            }
                        }
                        else
                        {
                            cat.RevisionSchemes.ForEach(r => cbSelectRevisionScheme.Items.Add(r));
                            cbSelectRevisionScheme.Items.Add(new EntityParameter(EntityClassIds.File));
                        }

                        break;
                    // Choosing the File entry offers only a File entry in both the lifecycle and
                    // the revision scheme list.
                    case EntityParameter ep:
                        TempConfig.SynchronizeMethod = SynchronizeMethods.BySourceEntity;
                        TempConfig.SynchronizeCategory = null;
                        TempConfig.SynchronizeCategoryBySourceEntity = ep;
                        cbSelectLifecyle.Items.Add(new EntityParameter(EntityClassIds.File));
                        cbSelectRevisionScheme.Items.Add(new EntityParameter(EntityClassIds.File));

                        break;
                }

                // Selecting index 0 fires the lifecycle and revision scheme handlers. They write
                // the default choice into TempConfig, and the lifecycle handler also refills the
                // state list.
                if (cbSelectLifecyle.Items.Count > 0)
                {
                    cbSelectLifecyle.SelectedIndex = 0;
                }

                if (cbSelectRevisionScheme.Items.Count > 0)
                {
                    cbSelectRevisionScheme.SelectedIndex = 0;
                }

                // Runs last because it reads TempConfig.SynchronizeCategory, which is set above.
                SetControlsBySourceEntitySynchronizeOrCustomChoose();
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format("", ex.Message), "", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Comboboxes the select lifecyle selected index changed.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void ComboBoxSelectLifecyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The state list depends only on the chosen lifecycle and is rebuilt from scratch
                // on each change.
                cbSelectLifecycleState.Items.Clear();
                if (cbSelectLifecyle.SelectedItem == null)
                {
                    return;
                }

                switch (cbSelectLifecyle.SelectedItem)
                {
                    // A concrete lifecycle offers its own states, while the source-entity
                    // lifecycle offers only a File entry, in the same way as the category handler.
                    case VaultLifecycle lifecycle:
                        TempConfig.SynchronizeLifecycle = lifecycle;
                        TempConfig.SynchronizeLifecycleBySourceEntity = null;
                        lifecycle.LifecycleStates.ForEach(lifecycleState =>
                        {
                            cbSelectLifecycleState.Items.Add(lifecycleState);
                        });

                        break;
                    case EntityParameter ep:
                        TempConfig.SynchronizeLifecycle = null;
                        TempConfig.SynchronizeLifecycleBySourceEntity = ep;
                        cbSelectLifecycleState.Items.Add(new EntityParameter(EntityClassIds.File));

                        break;
                }

                // Selecting the first state fires
                // ComboBoxSelectLifecycleState_SelectedIndexChanged, so TempConfig gets a state
                // belonging to the new lifecycle whenever one is listed.
                if (cbSelectLifecycleState.Items.Count > 0)
                {
                    cbSelectLifecycleState.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Properties.Resources.PublishToVaultSettingControl_ErrorDuringChangeValueForSelectHowToAttachPublishedFileToOriginalFile, ex.Message), "", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Comboboxes the select lifecycle state selected index changed.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void ComboBoxSelectLifecycleState_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbSelectLifecycleState.SelectedItem == null)
                {
                    return;
                }

                // Depending on the item type, exactly one of SynchronizeLifecycleState and
                // SynchronizeLifecycleStateBySourceEntity is set afterwards, and the other is
                // null.
                switch (cbSelectLifecycleState.SelectedItem)
                {
                    case VaultLifecycleState lifecycleState:
                        TempConfig.SynchronizeLifecycleState = lifecycleState;
                        TempConfig.SynchronizeLifecycleStateBySourceEntity = null;
                        break;
                    case EntityParameter ep:
                        TempConfig.SynchronizeLifecycleState = null;
                        TempConfig.SynchronizeLifecycleStateBySourceEntity = ep;
                        break;
                }

            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Properties.Resources.PublishToVaultSettingControl_ErrorDuringChangeValueForSelectHowToAttachPublishedFileToOriginalFile, ex.Message), "", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Comboboxes the select revision scheme selected index changed.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void ComboBoxSelectRevisionScheme_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbSelectRevisionScheme.SelectedItem == null)
                {
                    return;
                }

                // As with states, the item type decides whether the concrete scheme or the
                // source-entity parameter is kept, and the other field is nulled.
                switch (cbSelectRevisionScheme.SelectedItem)
                {
                    case VaultRevisionScheme revisionScheme:
                        TempConfig.SynchronizeRevisionScheme = revisionScheme;
                        TempConfig.SynchronizeRevisionSchemeBySourceEntity = null;
                        break;
                    case EntityParameter ep:
                        TempConfig.SynchronizeRevisionScheme = null;
                        TempConfig.SynchronizeRevisionSchemeBySourceEntity = ep;
                        break;
                }
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Properties.Resources.PublishToVaultSettingControl_ErrorDuringChangeValueForSelectHowToAttachPublishedFileToItems, ex.Message), "", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Comboboxes the revision index selected index changed.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void ComboBoxRevisionIndex_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbRevisionIndex.SelectedItem == null)
                {
                    return;
                }

                // Every item in this list is an EntityParameter added by
                // InitializeRevisionIndexCombobox, so the cast holds.
                TempConfig.SynchronizeRevisionIndexBySourceEntity = (EntityParameter)cbRevisionIndex.SelectedItem;
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Properties.Resources.PublishToVaultSettingControl_ErrorDuringChangeValueForSelectHowToAttachPublishedFileToOriginalFile, ex.Message), "", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Sets the controls by enable synchronize.
        /// </summary>
        /// <param name="enable">if set to <c>true</c> [enable].</param>
        private void SetControlsByEnableSynchronize(bool enable)
        {
            // Only the category selector follows the checkbox directly. The other selectors also
            // depend on the category and the entity class, which the calls below handle.
            lbSelectCategory.Enabled = enable;
            cbSelectCategory.Enabled = enable;

            SetControlsBySourceEntitySynchronizeOrCustomChoose();

            // Always on end and set state for RevisionIndex control.
            SetRevisionIndexControl();
        }

        /// <summary>
        /// Sets the controls by source entity synchronize or custom choose.
        /// </summary>
        private void SetControlsBySourceEntitySynchronizeOrCustomChoose()
        {
            // Lifecycle, state, scheme and revision index are enabled only with a concrete
            // category and synchronization on. In source-entity mode the lifecycle, state and
            // scheme lists hold just the File entry.
            var enable = TempConfig.SynchronizeCategory != null && TempConfig.EnableSynchronizeLifecycleRevisions;
            lbSelectLifecyle.Enabled = enable;
            cbSelectLifecyle.Enabled = enable;

            lbSelectLifecycleState.Enabled = enable;
            cbSelectLifecycleState.Enabled = enable;

            lbSelectRevisionScheme.Enabled = enable;
            cbSelectRevisionScheme.Enabled = enable;

            lbRevisionIndex.Enabled = enable;
            cbRevisionIndex.Enabled = enable;

            // Always on end and set state for RevisionIndex control.
            SetRevisionIndexControl();
        }

        /// <summary>
        /// Sets the revision index control.
        /// </summary>
        private void SetRevisionIndexControl()
        {
            // Overrides the revision index state set by the caller, because it depends only on the
            // entity class and the checkbox. Example: an Item control with synchronization on
            // keeps the revision index enabled even when the File entry is chosen as category.
            var enable = (EntityClassId == EntityClassIds.Item) && TempConfig.EnableSynchronizeLifecycleRevisions;
            lbRevisionIndex.Enabled = enable;
            cbRevisionIndex.Enabled = enable;
        }

        /// <summary>
        /// Gets or sets the configuration.
        /// </summary>
        /// <value>
        /// The configuration.
        /// </value>
        private SynchronizePublishedFilesConfiguration Config { get; set; }

        /// <summary>
        /// Gets or sets the temporary configuration.
        /// </summary>
        /// <value>
        /// The temporary configuration.
        /// </value>
        private SynchronizePublishedFilesConfiguration TempConfig { get; set; }

        /// <summary>
        /// Gets or sets the categories.
        /// </summary>
        /// <value>
        /// The categories.
        /// </value>
        private List<CategoryItemSettingConfiguration> Categories { get; set; }

        /// <summary>
        /// Gets or sets the entity parameters.
        /// </summary>
        /// <value>
        /// The entity parameters.
        /// </value>
        private List<EntityParameter> EntityParameters { get; set; }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent does not assign components, so this check skips it; the child
            // controls in Controls are disposed by the base Control.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SynchronizePublishedFilesControl));
            chbSynchronizeLifecycleRevisions = new System.Windows.Forms.CheckBox();
            cbSelectCategory = new System.Windows.Forms.ComboBox();
            lbSelectCategory = new System.Windows.Forms.Label();
            lbSelectLifecyle = new System.Windows.Forms.Label();
            cbSelectLifecyle = new System.Windows.Forms.ComboBox();
            cbSelectRevisionScheme = new System.Windows.Forms.ComboBox();
            lbSelectRevisionScheme = new System.Windows.Forms.Label();
            tlpMain = new System.Windows.Forms.TableLayoutPanel();
            lbSelectLifecycleState = new System.Windows.Forms.Label();
            cbSelectLifecycleState = new System.Windows.Forms.ComboBox();
            lbRevisionIndex = new System.Windows.Forms.Label();
            cbRevisionIndex = new System.Windows.Forms.ComboBox();
            tlpMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // chbSynchronizeLifecycleRevisions
            // 
            resources.ApplyResources(chbSynchronizeLifecycleRevisions, "chbSynchronizeLifecycleRevisions");
            chbSynchronizeLifecycleRevisions.Name = "chbSynchronizeLifecycleRevisions";
            chbSynchronizeLifecycleRevisions.UseVisualStyleBackColor = true;
            chbSynchronizeLifecycleRevisions.CheckedChanged += new System.EventHandler(CheckBoxSynchronizeLifecycleRevisions_CheckedChanged);
            // 
            // cbSelectCategory
            // 
            resources.ApplyResources(cbSelectCategory, "cbSelectCategory");
            cbSelectCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbSelectCategory.FormattingEnabled = true;
            cbSelectCategory.Name = "cbSelectCategory";
            cbSelectCategory.SelectedIndexChanged += new System.EventHandler(ComboBoxSelectCategory_SelectedIndexChanged);
            // 
            // lbSelectCategory
            // 
            resources.ApplyResources(lbSelectCategory, "lbSelectCategory");
            lbSelectCategory.Name = "lbSelectCategory";
            // 
            // lbSelectLifecyle
            // 
            resources.ApplyResources(lbSelectLifecyle, "lbSelectLifecyle");
            lbSelectLifecyle.Name = "lbSelectLifecyle";
            // 
            // cbSelectLifecyle
            // 
            resources.ApplyResources(cbSelectLifecyle, "cbSelectLifecyle");
            cbSelectLifecyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbSelectLifecyle.FormattingEnabled = true;
            cbSelectLifecyle.Name = "cbSelectLifecyle";
            cbSelectLifecyle.SelectedIndexChanged += new System.EventHandler(ComboBoxSelectLifecyle_SelectedIndexChanged);
            // 
            // cbSelectRevisionScheme
            // 
            resources.ApplyResources(cbSelectRevisionScheme, "cbSelectRevisionScheme");
            cbSelectRevisionScheme.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbSelectRevisionScheme.FormattingEnabled = true;
            cbSelectRevisionScheme.Name = "cbSelectRevisionScheme";
            cbSelectRevisionScheme.SelectedIndexChanged += new System.EventHandler(ComboBoxSelectRevisionScheme_SelectedIndexChanged);
            // 
            // lbSelectRevisionScheme
            // 
            resources.ApplyResources(lbSelectRevisionScheme, "lbSelectRevisionScheme");
            lbSelectRevisionScheme.Name = "lbSelectRevisionScheme";
            // 
            // tlpMain
            // 
            resources.ApplyResources(tlpMain, "tlpMain");
            tlpMain.Controls.Add(cbSelectCategory, 0, 2);
            tlpMain.Controls.Add(cbSelectRevisionScheme, 0, 8);
            tlpMain.Controls.Add(chbSynchronizeLifecycleRevisions, 0, 0);
            tlpMain.Controls.Add(lbSelectLifecyle, 0, 3);
            tlpMain.Controls.Add(cbSelectLifecyle, 0, 4);
            tlpMain.Controls.Add(lbSelectCategory, 0, 1);
            tlpMain.Controls.Add(lbSelectRevisionScheme, 0, 7);
            tlpMain.Controls.Add(lbSelectLifecycleState, 0, 5);
            tlpMain.Controls.Add(cbSelectLifecycleState, 0, 6);
            tlpMain.Controls.Add(lbRevisionIndex, 0, 9);
            tlpMain.Controls.Add(cbRevisionIndex, 0, 10);
            tlpMain.Name = "tlpMain";
            // 
            // lbSelectLifecycleState
            // 
            resources.ApplyResources(lbSelectLifecycleState, "lbSelectLifecycleState");
            lbSelectLifecycleState.Name = "lbSelectLifecycleState";
            // 
            // cbSelectLifecycleState
            // 
            resources.ApplyResources(cbSelectLifecycleState, "cbSelectLifecycleState");
            cbSelectLifecycleState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbSelectLifecycleState.FormattingEnabled = true;
            cbSelectLifecycleState.Name = "cbSelectLifecycleState";
            cbSelectLifecycleState.SelectedIndexChanged += new System.EventHandler(ComboBoxSelectLifecycleState_SelectedIndexChanged);
            // 
            // lbRevisionIndex
            // 
            resources.ApplyResources(lbRevisionIndex, "lbRevisionIndex");
            lbRevisionIndex.Name = "lbRevisionIndex";
            // 
            // cbRevisionIndex
            // 
            resources.ApplyResources(cbRevisionIndex, "cbRevisionIndex");
            cbRevisionIndex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbRevisionIndex.FormattingEnabled = true;
            cbRevisionIndex.Name = "cbRevisionIndex";
            cbRevisionIndex.SelectedIndexChanged += new System.EventHandler(ComboBoxRevisionIndex_SelectedIndexChanged);
            // 
            // SynchronizePublishedFilesControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            Controls.Add(tlpMain);
            Name = "SynchronizePublishedFilesControl";
            Load += new System.EventHandler(LoadControl);
            tlpMain.ResumeLayout(false);
            tlpMain.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Holds a File entry for source-entity mode, followed by the cloned file categories.
        /// </summary>
        private System.Windows.Forms.ComboBox cbSelectCategory;
        private System.Windows.Forms.Label lbSelectCategory;
        /// <summary>
        /// Refilled whenever the category changes: the category's schemes plus a trailing File
        /// entry, or only a File entry.
        /// </summary>
        private System.Windows.Forms.ComboBox cbSelectRevisionScheme;
        private System.Windows.Forms.Label lbSelectRevisionScheme;
        /// <summary>
        /// Refilled whenever the category changes, with the category's lifecycles plus a trailing
        /// File entry.
        /// </summary>
        private System.Windows.Forms.ComboBox cbSelectLifecyle;
        private System.Windows.Forms.Label lbSelectLifecyle;
        /// <summary>
        /// Master switch; its handler stores the flag in TempConfig and updates which selectors are
        /// enabled.
        /// </summary>
        private System.Windows.Forms.CheckBox chbSynchronizeLifecycleRevisions;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.Label lbSelectLifecycleState;
        /// <summary>
        /// Refilled whenever the lifecycle changes, so its items always belong to the selected
        /// lifecycle.
        /// </summary>
        private System.Windows.Forms.ComboBox cbSelectLifecycleState;
        private System.Windows.Forms.Label lbRevisionIndex;
        /// <summary>
        /// Fixed list of File, plus Item for item controls; it is enabled only for items with
        /// synchronization on.
        /// </summary>
        private System.Windows.Forms.ComboBox cbRevisionIndex;
    }
}
