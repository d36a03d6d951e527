using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.Enums;
using EVBERA.VaultPublisherConfiguration.Properties;

namespace EVBERA.VaultPublisherConfiguration.ConfigControls
{
    /// <summary>
    /// The categories of the vault's files and items, each shown with its assignment, the saved ones
    /// checked. Only the checked categories are rules, each for its own assignment: a module for items
    /// checks the files of the item as well, so it needs a file rule beside its item rule.
    /// </summary>
    public class CategoryRulesSettingControl : BaseConfigControl
    {
        private CheckedListBox clbCategories;

        private List<CategoryItemSettingConfiguration> Settings { get; }

        public CategoryRulesSettingControl(PublisherConfigurationCore VPCCore, List<CategoryItemSettingConfiguration> settings, EntityClassIds entityClassId) : base(VPCCore)
        {
            Settings = settings ?? new List<CategoryItemSettingConfiguration>();
            EntityClassId = entityClassId;
            InitializeComponents();
            UpdateValuesBySaveConfig();
        }

        private void InitializeComponents()
        {
            try
            {
                DisplayName = Resources.CategoryRulesSettingControl_DisplayName;
                BaseControl = this;
                clbCategories = ConfigLayout.Row(ConfigLayout.Table(this), Resources.CategoryRulesSettingControl_Categories, new CheckedListBox { CheckOnClick = true, FormattingEnabled = true }, true);
                clbCategories.Format += (sender, e) => e.Value = $"{e.ListItem} ({((CategoryItemSettingConfiguration)e.ListItem).Assignment.GetDescription()})";
                // The vault's file and item categories as the behaviours read them. A category of both files and items
                // stands there once, as an item category: it is offered for files too, in the same order.
                VPCCore.BehaviourServices.Categories
                    .SelectMany(c => c.Assignment == EntityClassIds.Item && VPCCore.BehaviourServices.GetCategoryByEntityClassIdAndId(EntityClassIds.File, c.Category.ID) != null
                        ? new[] { new CategoryItemSettingConfiguration { Category = c.Category, Assignment = EntityClassIds.File, LifeCycles = c.LifeCycles, RevisionSchemes = c.RevisionSchemes }, c }
                        : new[] { c })
                    .OrderBy(c => c.Assignment.GetDescription()).ThenBy(c => c.Category.Name).ToList().ForEach(c => clbCategories.Items.Add(c));
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Resources.CommonControls_InitializeComponents, DisplayName, ex.Message), "", MessageBoxButtons.OK);
            }
        }

        public sealed override void UpdateValuesBySaveConfig()
        {
            try
            {
                for (int i = 0; i < clbCategories.Items.Count; i++)
                {
                    CategoryItemSettingConfiguration category = (CategoryItemSettingConfiguration)clbCategories.Items[i];
                    clbCategories.SetItemChecked(i, Settings.Exists(s => s.Category != null && s.Category.ID == category.Category.ID && s.Assignment == category.Assignment));
                }
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Resources.CommonControls_UpdateValuesBySaveConfig, GetType().Name, MethodBase.GetCurrentMethod().Name, DisplayName, ex.Message), "", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// The checked categories, each a rule for its own assignment.
        /// </summary>
        public sealed override object GetValues()
        {
            try
            {
                return clbCategories.CheckedItems.Cast<CategoryItemSettingConfiguration>()
                    .Select(c => new CategoryItemSettingConfiguration { Category = c.Category, Checked = true, Assignment = c.Assignment, LifeCycles = c.LifeCycles, RevisionSchemes = c.RevisionSchemes })
                    .ToList();
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.CommonControls_UnableGetValues, DisplayName, GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }
    }
}
