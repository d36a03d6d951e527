/*
 * Lets the user build property conditions for one entity class and returns them as a list. The
 * property box is filled once from the Vault properties of the class. Choosing a property fills
 * the condition box with the conditions for its data type, and Add turns the three inputs into a
 * rule object kept in the new grid row's Tag. The stored rules are cloned into rows at start, and
 * GetValues hands back the Tag objects in row order, with Checked read from the first column.
 */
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
    /// The property conditions an entity must meet to be published: a rule is built from a Vault
    /// property of the entity class, a condition that fits the property's type and a value, and
    /// the checked rules count.
    /// </summary>
    public class ConditionRulesSettingControl : BaseConfigControl
    {
        private ComboBox cbProperty;
        private ComboBox cbCondition;
        private TextBox tbValue;
        private Button btnAdd;
        private Button btnRemove;
        private DataGridView dgv;

        private List<ConditionItemSettingConfiguration> Settings { get; }

        public ConditionRulesSettingControl(PublisherConfigurationCore VPCCore, List<ConditionItemSettingConfiguration> settings, EntityClassIds entityClassId) : base(VPCCore)
        {
            // A null list starts the grid empty.
            Settings = settings ?? new List<ConditionItemSettingConfiguration>();
            EntityClassId = entityClassId;
            InitializeComponents();
            UpdateValuesBySaveConfig();
        }

        private void InitializeComponents()
        {
            try
            {
                DisplayName = Resources.ConditionRulesSettingControl_DisplayName;
                BaseControl = this;
                TableLayoutPanel tlp = ConfigLayout.Table(this);
                cbProperty = ConfigLayout.Row(tlp, Resources.CommonControls_Property, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList });
                // The condition items are key/value pairs of member name and description.
                // DisplayMember shows the description, while the key is what gets stored as
                // Condition.
                cbCondition = ConfigLayout.Row(tlp, Resources.CommonControls_Condition, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Value" });
                tbValue = ConfigLayout.Row(tlp, Resources.CommonControls_Value, new TextBox());
                ConfigLayout.Row(tlp, null, ConfigLayout.Buttons(btnAdd = new Button { Text = Resources.CommonControls_Add }, btnRemove = new Button { Text = Resources.CommonControls_Remove }));
                // Full-row selection without multi-select means Remove deletes at most one row.
                dgv = ConfigLayout.Row(tlp, null, new DataGridView { AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill, BackgroundColor = System.Drawing.Color.White }, true);
                dgv.Columns.Add(new DataGridViewCheckBoxColumn { HeaderText = Resources.CommonControls_Check, FillWeight = 15 });
                dgv.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = Resources.CommonControls_Property, ReadOnly = true });
                dgv.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = Resources.CommonControls_Condition, ReadOnly = true });
                dgv.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = Resources.CommonControls_Value, ReadOnly = true });

                // Only properties with a VdfProperty and at least one condition for their data
                // type are offered, sorted by their text. Because of the second test, every
                // property listed here yields a non-empty condition list. A null collection adds
                // nothing.
                VPCCore.VaultPropertiesServices.GetPropertyCollectionByClassId(EntityClassId)?.Where(p => p.VdfProperty != null && GetConditions(p.DataType).Any())
                    .OrderBy(p => p.ToString()).ToList().ForEach(p => cbProperty.Items.Add(p));
                cbProperty.SelectedIndexChanged += ComboBoxProperty_SelectedIndexChanged;
                btnAdd.Click += ButtonAdd_Click;
                // Rows are removed from the grid only; the list passed in is not touched.
                btnRemove.Click += (s, e) => { foreach (DataGridViewRow row in dgv.SelectedRows) dgv.Rows.Remove(row); };
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Resources.CommonControls_InitializeComponents, DisplayName, ex.Message), "", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// The conditions (member name, description) that fit a property type.
        /// </summary>
        private static List<KeyValuePair<string, string>> GetConditions(PropertyTypes propertyType)
        {
            // Any other type gives an empty list, which keeps properties of that type out of the
            // property box.
            switch (propertyType)
            {
                case PropertyTypes.String: return Pairs<StringPropertyConditions>(c => c.GetDescription());
                case PropertyTypes.Number: return Pairs<NumberPropertyConditions>(c => c.GetDescription());
                case PropertyTypes.Date: return Pairs<DatePropertyConditions>(c => c.GetDescription());
                case PropertyTypes.Boolean: return Pairs<BooleanPropertyConditions>(c => c.GetDescription());
                case PropertyTypes.List: return Pairs<ListPropertyConditions>(c => c.GetDescription());
                default: return new List<KeyValuePair<string, string>>();
            }
        }

        private static List<KeyValuePair<string, string>> Pairs<T>(Func<T, string> describe)
        {
            // Enum.GetValues lists a value once per name, so members that share a number would
            // appear twice; Distinct keeps one of each. The key is the value's ToString name, and
            // the value is the text from the given function.
            return Enum.GetValues(typeof(T)).Cast<T>().Distinct().Select(v => new KeyValuePair<string, string>(v.ToString(), describe(v))).ToList();
        }

        private void ComboBoxProperty_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Cleared first so the previous property's conditions never stay behind; with no
                // property chosen, the box stays empty.
                cbCondition.Items.Clear();
                if (cbProperty.SelectedItem is PropertyItemSettingConfiguration p)
                {
                    GetConditions(p.DataType).ForEach(c => cbCondition.Items.Add(c));
                    // Index 0 always exists here, since the property box holds only properties
                    // with at least one condition.
                    cbCondition.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format("{0}.\r\n{1}", Resources.ConditionRulesSettingControl_ErrorWhileSelectingVaultProperty, ex.Message), "", MessageBoxButtons.OK);
            }
        }

        private void ButtonAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // Without both a property and a condition the click does nothing; an empty value
                // is accepted. Nothing compares the new rule with existing rows, so the same rule
                // can be listed twice.
                if (!(cbProperty.SelectedItem is PropertyItemSettingConfiguration p) || !(cbCondition.SelectedItem is KeyValuePair<string, string> condition))
                    return;
                AddRow(new ConditionItemSettingConfiguration { PropItem = p, EntityClassId = EntityClassId, Condition = condition.Key, ConditionDescription = condition.Value, Value = tbValue.Text.Trim() });
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format("{0}.\r\n{1}", Resources.ConditionRulesSettingControl_UnableAddNewConditionSetting, ex.Message), "", MessageBoxButtons.OK);
            }
        }

        private void AddRow(ConditionItemSettingConfiguration ci)
        {
            // Rows.Add returns the new row's index, which is used to attach the rule object as
            // Tag. The grid only shows text; GetValues reads the rule back from the Tag.
            int i = dgv.Rows.Add(ci.Checked, ci.PropItem?.ToString(), ci.ConditionDescription, ci.Value);
            dgv.Rows[i].Tag = ci;
        }

        public sealed override void UpdateValuesBySaveConfig()
        {
            try
            {
                // Each rule is cloned, so ticking rows and GetValues change the copies, not the
                // items of the list passed in. Rows are appended, so each call adds the rules
                // again.
                Settings.ForEach(ci => AddRow(ci.Clone() as ConditionItemSettingConfiguration));
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Resources.CommonControls_UpdateValuesBySaveConfig, GetType().Name, MethodBase.GetCurrentMethod().Name, DisplayName, ex.Message), "", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// The rules in the list's order, each checked as its row is.
        /// </summary>
        public sealed override object GetValues()
        {
            try
            {
                // Commits an edit in progress, so a check box that was just ticked counts.
                dgv.EndEdit();
                return dgv.Rows.Cast<DataGridViewRow>().Select(r =>
                {
                    ConditionItemSettingConfiguration ci = (ConditionItemSettingConfiguration)r.Tag;
                    // The cell value is compared with true, so an unset (null) cell counts as
                    // unchecked.
                    ci.Checked = true.Equals(r.Cells[0].Value);
                    return ci;
                }).ToList();
            }
            catch (Exception ex)
            {
                // The failure is rethrown with the panel name, class and method in the text.
                throw new Exception(string.Format(Resources.CommonControls_UnableGetValues, DisplayName, GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }
    }
}
