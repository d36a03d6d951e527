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
    /// The categories of the entity class whose entities a module publishes: every category of the
    /// class, the saved ones checked. Only the checked categories are rules.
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
                clbCategories = ConfigLayout.Row(ConfigLayout.Table(this), Resources.CategoryRulesSettingControl_Categories, new CheckedListBox { CheckOnClick = true }, true);
                // The vault's categories of this entity class, by name (CategoryItemSettingConfiguration.ToString).
                VPCCore.BehaviourServices.Categories.Where(c => c.Assignment == EntityClassId).ToList().ForEach(c => clbCategories.Items.Add(c));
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
                    long id = ((CategoryItemSettingConfiguration)clbCategories.Items[i]).Category.ID;
                    clbCategories.SetItemChecked(i, Settings.Exists(s => s.Category != null && s.Category.ID == id));
                }
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Resources.CommonControls_UpdateValuesBySaveConfig, GetType().Name, MethodBase.GetCurrentMethod().Name, DisplayName, ex.Message), "", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// The checked categories, each a rule for this entity class.
        /// </summary>
        public sealed override object GetValues()
        {
            try
            {
                return clbCategories.CheckedItems.Cast<CategoryItemSettingConfiguration>()
                    .Select(c => new CategoryItemSettingConfiguration { Category = c.Category, Checked = true, Assignment = EntityClassId, LifeCycles = c.LifeCycles, RevisionSchemes = c.RevisionSchemes })
                    .ToList();
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.CommonControls_UnableGetValues, DisplayName, GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }
    }
}
