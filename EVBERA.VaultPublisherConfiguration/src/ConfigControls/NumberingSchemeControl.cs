/*
 * Lets the user pick a Vault entity kind and one of its numbering schemes, then builds one input
 * control per field of that scheme and hands back the scheme with the texts typed into those
 * inputs. Construction loads the entity list and selects its first entry, which fires the entity
 * handler; that handler refills the scheme list and selects its first entry, which fires the
 * scheme handler to rebuild the field row. Reading GetValues stores the current field texts on the
 * selected scheme and returns it. Errors inside event handlers are shown in message boxes, while
 * errors elsewhere are rethrown with the class and method name added.
 */
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.Enums;
using EVBERA.VaultPublisherConfiguration.Interfaces;
using EVBERA.VaultPublisherConfiguration.ValuesConfig;
using Autodesk.Connectivity.WebServices;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace EVBERA.VaultPublisherConfiguration.ConfigControls
{
    public partial class NumberingSchemeControl : UserControl, INamingExtension
    {
        public NumberingSchemeControl(PublisherConfigurationCore vpcCore)
        {
            // Must be set before InitializeComponents, because Utils is built from it there.
            VPCCore = vpcCore;
            InitializeComponents();
        }

        private void InitializeComponents()
        {
            try
            {
                InitializeComponent();
                Utils = new CentralConfig.NumberingSchemeControlUtils(VPCCore);
                SelectedVaultEntityItem = null;
                SelectedNumberingScheme = null;

                //Load VaultEntitiesItems
                cbVaultEntitiesItems.Items.AddRange(Utils.VaultEntitiesItems.ToArray());
                // Setting the index fires ComboBoxVaultEntitiesItems_SelectedIndexChanged, so the
                // scheme list and field row are already filled when the constructor returns; an
                // empty entity list makes this throw, and the catch below rewraps it.
                cbVaultEntitiesItems.SelectedIndex = 0;

                // Created before SetTextInForm, which attaches tooltips through it.
                ToolTips = new ToolTip();

                SetTextInForm();
            }
            catch (Exception e)
            {
                // Only the message of the caught exception is carried into the new one.
                throw new Exception(string.Format(Properties.Resources.ErrorDuringInitializationOfControl,
                GetType().Name, MethodBase.GetCurrentMethod().Name, Properties.Resources.VaultNumberingScheme, e.Message));
            }
        }

        private void ComboBoxVaultEntitiesItems_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // The handler runs from a UI event, so failures end in an error box below instead
                // of leaving the control.
                SelectedVaultEntityItem = cbVaultEntitiesItems.SelectedItem as VaultEntityItem;
                ChangeNumberingSchemeByVaultEntity(SelectedVaultEntityItem);
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(
                    string.Format(Properties.Resources.ErrorChangingEntitySelection,
                    GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        private void ComboBoxNumberingScheme_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // With no schemes listed the handler does nothing, so SelectedNumberingScheme and
                // the field row keep their earlier values.
                if (cbNumberingScheme?.Items.Count > 0)
                {
                    SelectedNumberingScheme = cbNumberingScheme.SelectedItem as NumberingSchemeNamingItem;
                    // SelectedItem is null while no entry is selected, and then the row is left
                    // unchanged.
                    if (SelectedNumberingScheme == null) { return; }

                    ChangeTableLayout();
                }
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(
                    string.Format(Properties.Resources.ErrorWhileChangingNumericSchemeSelection,
                    GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        /// <summary>
        /// Both checks always run, so both warnings can appear at once; the result is false if
        /// either selection is missing.
        /// </summary>
        private bool ValidValues()
        {
            bool valid = true;
            try
            {
                if (SelectedVaultEntityItem == null)
                {
                    Messages.ShowWarningMessageBox(Properties.Resources.NoEntitySelected);
                    valid = false;
                }

                if (SelectedNumberingScheme == null)
                {
                    Messages.ShowWarningMessageBox(
                        Properties.Resources.NoNumberingSchemeSelected);
                    valid = false;
                }

                return valid;
            }
            catch (Exception e)
            {
                throw new Exception(string.Format(Properties.Resources.CommonControls_UnableValidateValues,
                GetType().Name, MethodBase.GetCurrentMethod().Name, Properties.Resources.VaultNumberingScheme, e.Message));
            }
        }

        private void ChangeTableLayout()
        {
            try
            {
                // The panel is emptied first because GetFieldImputs reads every control in it, so
                // inputs from a previous scheme would otherwise be read back too.
                tlpNumberingLayout.Controls.Clear();

                if (SelectedNumberingScheme == null) { return; }

                // Controls are added in FieldArray order, and the panel grows by columns, so
                // GetFieldImputs later returns the field texts in that same left-to-right order.
                foreach (NumSchmField field in SelectedNumberingScheme.NumberingScheme.FieldArray)
                {
                    var control = Utils.ControlFactory.GetControl(field);
                    control.Dock = DockStyle.Left;
                    tlpNumberingLayout.Controls.Add(control);
                }
            }
            catch (Exception e)
            {
                throw new Exception(
                    string.Format(Properties.Resources.CanNotChangeTheComponentsOfANumericScheme, GetType().Name,
                    MethodBase.GetCurrentMethod().Name, e.Message));
            }
        }

        private void UpdateNumSchmValue()
        {
            try
            {
                if (NumberingScheme == null)
                { NumberingScheme = new NumberingSchemeNamingItem(); }

                // NumberingScheme now refers to the selected item itself, so the field texts are
                // written onto the object held in the scheme list; with no scheme selected, the
                // next line throws and is rewrapped.
                NumberingScheme = SelectedNumberingScheme;
                NumberingScheme.NumberingSchemeFields = GetFieldImputs();
            }
            catch (Exception e)
            {
                throw new Exception(string.Format(Properties.Resources.UnableGettingValuesFrom,
                GetType().Name, MethodBase.GetCurrentMethod().Name, Properties.Resources.VaultNumberingScheme, e.Message));
            }
        }

        /// <summary>
        /// Collects the texts of enabled TextBoxes and of all ComboBoxes in panel order and skips
        /// disabled text boxes and other control types. For example, a disabled TextBox, a ComboBox
        /// showing "A" and an enabled TextBox holding "001" give ["A", "001"].
        /// </summary>
        private List<string> GetFieldImputs()
        {
            List<string> numSchmFieldsResult = new List<string>();

            try
            {
                foreach (Control item in tlpNumberingLayout.Controls)
                {
                    if (item is TextBox && item.Enabled)
                    {
                        numSchmFieldsResult.Add(item.Text);
                    }

                    if (item is ComboBox)
                    {
                        numSchmFieldsResult.Add(item.Text);
                    }
                }

                if (!numSchmFieldsResult.Any())
                {
                    // An empty row still yields one empty string, so callers always get at least
                    // one entry.
                    numSchmFieldsResult.Add("");
                }

                return numSchmFieldsResult;
            }
            catch (Exception e)
            {
                throw new Exception(
                    string.Format(Properties.Resources.ErrorGettingNumberSchemeComponents,
                    GetType().Name, MethodBase.GetCurrentMethod().Name, e.Message));
            }
        }

        private void ChangeNumberingSchemeByVaultEntity(VaultEntityItem vaultEntityItem)
        {
            try
            {
                // The list is cleared first so schemes from the previously selected entity do not
                // build up.
                cbNumberingScheme.Items.Clear();
                // Only File and ChangeOrder fill the list; every other entity leaves it empty, and
                // the field row then keeps its earlier contents.
                switch (vaultEntityItem.EntityClassId)
                {
                    case EntityClassIds.File:
                        PopulateFilesNumberingSchemes();
                        break;
                    case EntityClassIds.ChangeOrder:
                        PopulateChangeOrdersNumberingSchemes();
                        break;
                    case EntityClassIds.NA:
                        break;
                    case EntityClassIds.Folder:
                        break;
                    case EntityClassIds.Link:
                        break;
                    case EntityClassIds.Item:
                        break;
                    case EntityClassIds.Attachment:
                        break;
                    case EntityClassIds.ItemBomStructure:
                        break;
                    case EntityClassIds.ItemBomRel:
                        break;
                    case EntityClassIds.CustomEntity:
                        break;
                    default:
                        break;
                }
            }
            catch (Exception e)
            {
                throw new Exception(string.Format(Properties.Resources.UnableToSetNumberingSchemeForEntity,
                GetType().Name, MethodBase.GetCurrentMethod().Name, vaultEntityItem.EntityClassId, e.Message));
            }
        }

        private void PopulateFilesNumberingSchemes()
        {
            try
            {
                if (Utils?.FileNumberingSchemes?.Count != 0)
                {
                    cbNumberingScheme.Items.AddRange(Utils?.FileNumberingSchemes?.ToArray());
                    // Selecting the first scheme fires
                    // ComboBoxNumberingScheme_SelectedIndexChanged, which rebuilds the field row
                    // for it.
                    cbNumberingScheme.SelectedIndex = 0;
                }
            }
            catch (Exception e)
            {
                throw new Exception($"{GetType().Name}/{MethodBase.GetCurrentMethod().Name}.\r\n{e.Message}");
            }
        }

        private void PopulateChangeOrdersNumberingSchemes()
        {
            try
            {
                if (Utils?.ChangeOrderNumberingSchemes?.Count != 0)
                {
                    cbNumberingScheme.Items.AddRange(Utils?.ChangeOrderNumberingSchemes?.ToArray());
                    cbNumberingScheme.SelectedIndex = 0;
                }
            }
            catch (Exception e)
            {
                throw new Exception($"{GetType().Name}/{MethodBase.GetCurrentMethod().Name}.\r\n{e.Message}");
            }
        }

        private void SetTextInForm()
        {
            try
            {
                ToolTips.SetToolTip(cbVaultEntitiesItems,
                    Properties.Resources.SelecAVaultEntityWithDefinedNumberingSchemes);

                ToolTips.SetToolTip(cbNumberingScheme,
                    Properties.Resources.SelectANumberingSchemeForTheSelectedVaultEntity);
            }
            catch (Exception e)
            {
                throw new Exception(
                    string.Format(Properties.Resources.ErrorWhileSettingTextsInThe,
                    GetType().Name, MethodBase.GetCurrentMethod().Name, Properties.Resources.VaultNumberingScheme, e.Message));
            }
        }

        /// <summary>
        /// Each read recomputes the result from the current field row and overwrites
        /// NumberingSchemeFields on the selected scheme.
        /// </summary>
        public object GetValues
        {
            get
            {
                UpdateNumSchmValue(); return NumberingScheme;
            }
        }

        private PublisherConfigurationCore VPCCore { get; set; }

        /// <summary>
        /// Holds the scheme last returned by GetValues; it is the same object as the selected
        /// scheme.
        /// </summary>
        internal NumberingSchemeNamingItem NumberingScheme { get; set; }
        internal NumberingSchemeNamingItem SelectedNumberingScheme { get; private set; }
        /// <summary>
        /// Set only by the entity combo box handler.
        /// </summary>
        internal VaultEntityItem SelectedVaultEntityItem { get; private set; }
        internal NumberingSchemeControlUtils Utils { get; set; }
        private ToolTip ToolTips { get; set; }
    }
}
