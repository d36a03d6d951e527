using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using EVBERA.VaultPublisherConfiguration.Enums;
using EVBERA.VaultPublisherConfiguration.Properties;

using Autodesk.Connectivity.WebServices;
using Autodesk.DataManagement.Client.Framework.Vault.Currency.Properties;

namespace EVBERA.VaultPublisherConfiguration.CentralConfig
{
    /// <summary>
    /// Builds the Windows Forms controls that display the values of a Vault property, according to its type
    /// or to its list of possible values.
    /// </summary>
    internal class PropertyControlsFactory
    {
        public PropertyControlsFactory()
        {
            this.ToolTips = new ToolTip();
        }

        /// <summary>
        /// Controls the procedure for instantiating the Windows Forms component with respect to values and legibility.
        /// </summary>
        /// <param name="propertyItem">The memory map of the Vault property installed in the local computer</param>
        /// <param name="readOnly">Value to indicate whether configured control is disabled, or not.</param>
        /// <param name="propInst">The instance of the Vault property corresponding to a VdfProperty of a given file</param>
        /// <returns>The control instanced from the type of the Vault property</returns>
        internal Control GetControl(PropertyItemSettingConfiguration propertyItem, PropInst propInst = null, bool readOnly = true)
        {
            Control vdfPropControl = null;
            if (propertyItem != null && propertyItem.VdfProperty != null)
            {
                // Properties with a value list always get a drop-down, with the instance's current
                // value preselected when it is in the list; all others are built by data type.
                vdfPropControl = propertyItem.VdfProperty.HasListValues ? this.GetControlByListProperty(propertyItem, readOnly) : this.GetConrolByStandardProperty(propertyItem, propInst, readOnly);
                if (propertyItem.VdfProperty.HasListValues && propInst != null && propInst.Val != null)
                {
                    ((ComboBox)vdfPropControl).SelectedItem = propInst.Val.ToString();
                }
            }

            // Null is returned when the item or its VdfProperty is missing, so callers must handle
            // a missing control.
            return vdfPropControl;
        }

        /// <summary>
        /// Delivers the control component associated with a standard Vault property based on its type.
        /// </summary>
        /// <param name="propertyItem">The memory map of the Vault property installed in the local computer</param>
        /// <param name="readOnly">Value to indicate whether configured control is disabled, or not.</param>
        /// <param name="propInst">The instance of the Vault property corresponding to a VdfProperty of a given file</param>
        /// <returns>The control instanced from the type of the Vault property</returns>
        private Control GetConrolByStandardProperty(PropertyItemSettingConfiguration propertyItem, PropInst propInst, bool readOnly)
        {
            Control control = null;

            try
            {
                switch (propertyItem.DataType)
                {
                    case PropertyTypes.String:
                        // The text, number and date builders fall back to a "no value" label when
                        // propInst or its value is null, so the result is not always an editable
                        // control.
                        control = this.GetTextBoxControl(propInst, !readOnly);
                        break;
                    case PropertyTypes.Number:
                        control = this.GetNumericUpDownControl(propInst, !readOnly);
                        break;
                    case PropertyTypes.Date:
                        control = this.GetDateTimePickerControl(propInst, !readOnly);
                        break;
                    case PropertyTypes.Boolean:
                        // The Boolean drop-down starts on True; its selection and enabled state are
                        // then set from propInst and readOnly.
                        control = this.GetBooleanComboBoxControl();
                        control.Enabled = !readOnly;
                        if (propInst != null && propInst.Val != null && bool.TryParse(propInst.Val.ToString(), out bool boolValue) && !boolValue)
                        {
                            ((ComboBox)control).SelectedIndex = 1;
                        }
                        break;
                    default:
                        control = this.GetDefaulLabelControl();
                        break;
                }
                return control;
            }
            catch (Exception exp)
            {
                throw new Exception(string.Format(Resources.ErrorGettingTheControlForTheStandardVaultProperty, GetType().Name, MethodBase.GetCurrentMethod().Name, propertyItem, exp.Message));
            }
        }

        /// <summary>
        /// Delivers a text type control populated with the text value of the Vault property.
        /// </summary>
        /// <param name="propInst">The instance of the Vault property corresponding to a VdfProperty of a given file</param>
        /// <param name="enable">Value to indicate whether configured control is enabled, or not.</param>
        /// <returns>The control configured as type text</returns>
        private Control GetTextBoxControl(PropInst propInst, bool enable)
        {
            Control textBox = null;

            string value = string.Empty;
            // Associate the value of the Vault property if it is available and not null.
            if (propInst != null && propInst.Val != null)
            {
                value = propInst.Val.ToString();
                textBox = new TextBox
                {
                    Dock = DockStyle.Fill,
                    Enabled = enable
                };
                textBox.Text = value;
                this.ToolTips.SetToolTip(textBox, Resources.TheTextValueOfThePropertyOfTheSelectedEntity);
            }
            else
            {
                textBox = this.GetEmptyValuLabelControl();
            }
            return textBox;
        }

        /// <summary>
        /// Delivers a numeric type control populated with the numeric value of the Vault property.
        /// </summary>
        /// <param name="propInst">The instance of the Vault property corresponding to a VdfProperty of a given file</param>
        /// <param name="enable">Value to indicate whether configured control is enabled, or not.</param>
        /// <returns>The control configured as type numeric</returns>
        private Control GetNumericUpDownControl(PropInst propInst, bool enable)
        {
            Control numericUpDown = null;

            decimal value = default;
            // Associates the value of the Vault property if it is available and not null.
            if (propInst != null && propInst.Val != null)
            {
                // An unparsable value leaves value at 0 and the control still appears.
                _ = decimal.TryParse(propInst.Val.ToString(), out value);
                numericUpDown = new NumericUpDown
                {
                    Dock = DockStyle.Fill,
                    Enabled = enable
                };
                ((NumericUpDown)numericUpDown).Value = value;
                this.ToolTips.SetToolTip(numericUpDown, Resources.TheNumericValueOfThePropertyOfTheSelectedEntity);
            }
            else
            {
                numericUpDown = this.GetEmptyValuLabelControl();
            }
            return numericUpDown;
        }

        /// <summary>
        /// Delivers a date type control populated with the date value of the Vault property.
        /// </summary>
        /// <param name="propInst">The instance of the Vault property corresponding to a VdfProperty of a given file</param>
        /// <param name="enable">Value to indicate whether configured control is enabled, or not.</param>
        /// <returns>The configured control as date type</returns>
        private Control GetDateTimePickerControl(PropInst propInst, bool enable)
        {
            Control dateTimePicker = null;

            // Parsing this literal depends on the current culture's date format; it only serves as
            // the value when TryParse fails, and TryParse sets its out value to DateTime.MinValue
            // on failure anyway.
            DateTime value = DateTime.Parse("1.1.1970");

            // Associates the value of the Vault property if available and not null.
            if (propInst != null && propInst.Val != null)
            {
                _ = DateTime.TryParse(propInst.Val.ToString(), out value);
                dateTimePicker = new DateTimePicker
                {
                    Dock = DockStyle.Fill,
                    Enabled = enable

                };
                ((DateTimePicker)dateTimePicker).Value = value;
                this.ToolTips.SetToolTip(dateTimePicker, Resources.DateValueOfSelectedEntityProperty);

            }
            else
            {
                dateTimePicker = this.GetEmptyValuLabelControl();
            }
            return dateTimePicker;
        }

        /// <summary>
        /// Delivers a type control of the ComboBox class populated with the logical values of the Vault property.
        /// These values are listed in the <see cref="BooleanValues"/> enumeration.
        /// </summary>
        /// <returns></returns>
        private Control GetBooleanComboBoxControl()
        {
            Control comboBox = new ComboBox
            {
                Dock = DockStyle.Fill,
                DropDownStyle = ComboBoxStyle.DropDownList
            };
            ((ComboBox)comboBox).Items.AddRange(new object[]
            {
                BooleanValues.True.GetDescription(),
                BooleanValues.False.GetDescription()
            });
            this.ToolTips.SetToolTip(comboBox, Resources.TheLogicalValueOfThePropertyOfTheSelectedEntity);
            ((ComboBox)comboBox).SelectedIndex = 0;
            return comboBox;
        }

        /// <summary>
        /// Returns a default type control of the Label class for any type of Vault property for which no implementation has yet
        /// been prepared.
        /// </summary>
        /// <returns></returns>
        private Control GetDefaulLabelControl()
        {

            Control label = new Label
            {
                Dock = DockStyle.Fill,
                Text = Resources.UnsupportedPropertyTypeToBuildAName
            };
            this.ToolTips.SetToolTip(label, Resources.ThePropertyDoesNotHaveAValueForTheSelectedEntity);
            return label;
        }

        /// <summary>
        /// Returns a a label type control when no value has been defined for the Vault property.
        /// </summary>
        /// <returns></returns>
        internal Control GetEmptyValuLabelControl()
        {
            Control emptyValueLabel = new Label
            {
                Dock = DockStyle.Fill,
                Text = Resources.NoValue
            };
            // A new Font is built so only the style changes to italic while name and size are kept
            // from the label's current font.
            emptyValueLabel.Font = new Font(emptyValueLabel.Font.Name, emptyValueLabel.Font.Size, FontStyle.Italic);
            this.ToolTips.SetToolTip(emptyValueLabel, Resources.ThePropertyDoesNotHaveAValueForTheSelectedEntity);
            return emptyValueLabel;
        }

        /// <summary>
        /// This method instantiates the component of the ComboBox type (equivalent to Combo Box or ListControl).
        /// In this same component all the possible values (or the list of values) of the Vault property are configured.
        /// </summary>
        /// <param name="propertyItem">The memory map of the Vault property installed in the local computer</param>
        /// <returns>The instanced control to the available values of the Vault property.</returns>
        private Control GetControlByListProperty(PropertyItemSettingConfiguration propertyItem, bool readOnly)
        {
            try
            {
                Control comboContolByListProperty = new ComboBox
                {
                    Dock = DockStyle.Fill,
                    DropDownStyle = ComboBoxStyle.DropDownList
                };
                ((ComboBox)comboContolByListProperty).Items.AddRange(this.GetLitValues(propertyItem).ToArray());
                // Unlike the numbering list, an empty value list is allowed here and leaves the
                // drop-down without a selection.
                if (((ComboBox)comboContolByListProperty).Items.Count > 0)
                {
                    ((ComboBox)comboContolByListProperty).SelectedIndex = 0;
                }
                return comboContolByListProperty;
            }
            catch (Exception exp)
            {
                throw new Exception(string.Format(Resources.ErrorGettingAControlToTheVaultPropertyWithTheListOfValue, GetType().Name, MethodBase.GetCurrentMethod().Name, propertyItem, exp.Message));
            }
        }

        /// <summary>
        /// Generic method that provides the list of the possible values of a Vault property item expressing its content as a unique value,
        /// formatted as String. 
        /// </summary>
        /// <param name="propertyItem">The memory map of the Vault property installed in the local computer</param>
        /// <returns>List of strings with the possible values of a Vault property.</returns>
        private List<string> GetLitValues(PropertyItemSettingConfiguration propertyItem)
        {
            List<string> listValues = new List<string>();
            try
            {
                if (propertyItem != null && propertyItem.VdfProperty != null)
                {
                    foreach (PropertyDefinition.EnumeratedValue enumeratedValue in propertyItem.VdfProperty.ValueList)
                    {
                        // Null entries and null values are skipped, so the drop-down may list
                        // fewer items than the property defines.
                        if (enumeratedValue != null && enumeratedValue.Value != null)
                        {
                            listValues.Add(enumeratedValue.Value.ToString());
                        }
                    }
                }
                return listValues;
            }
            catch (Exception exp)
            {
                throw new Exception(string.Format(Resources.ErrorRetrievingAttributeValuesFor, GetType().Name, MethodBase.GetCurrentMethod().Name, propertyItem, exp.Message));
            }
        }

        /// <summary>
        /// Auxiliary property to assign tooltips to the controls generated by the class.
        /// </summary>
        private ToolTip ToolTips { get; set; }

    }

}
