/*
 * Turns the fields of a Vault numbering scheme into Windows Forms controls that preview each
 * field. GetControl switches on the field's type tag and casts the field to the matching subclass.
 * Fixed parts become a disabled TextBox sized to fit its text, free text becomes an editable
 * TextBox, and list fields become a drop-down filled by GetCodeArray. The ToolTip created in the
 * constructor is shared by every control this instance returns. Unknown field types raise
 * ArgumentException.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Autodesk.Connectivity.WebServices;

namespace EVBERA.VaultPublisherConfiguration.CentralConfig
{
    /// <summary>
    /// Internal class that classifies the available naming scheme components in the Vault environment, to build
    /// a Windows Forms control based on these constituents.
    /// </summary>
    internal class NumberingSchemeControlFactory
    {
        public NumberingSchemeControlFactory()
        {
            // GetControl writes every tooltip through this shared instance, so it must be created
            // before any control is built.
            this.ToolTips = new ToolTip();
        }

        /// <summary>
        /// Controls the Windows Forms component based on the constituent of a numbering scheme to be instantiated.
        /// </summary>
        /// <param name="numSchmField"></param>
        /// <returns></returns>
        public Control GetControl(NumSchmField numSchmField)
        {
            // Each case that does not throw assigns a control, so the method never returns null.
            Control control = null;
            // use a switch statement because the fields or constituents of the naming schemes are not polymorphic.
            switch (numSchmField.FieldTyp)
            {
                case FieldType.AUTOGEN: // Automatically generated number.
                    // FieldTyp must match the runtime subclass; otherwise the `as` cast yields
                    // null and the next statement throws NullReferenceException.
                    AutogenField autogenField = numSchmField as AutogenField;
                    // The placeholder has one '#' per generated digit, so Len 5 gives "#####" and
                    // Len 0 gives an empty box.
                    control = new TextBox
                    {
                        Text = "".PadRight(autogenField.Len, '#'),
                        Enabled = false
                    };
                    // The box takes the measured size of its own text in its own font, so it grows
                    // with the field length instead of using the default TextBox width.
                    Size textSizeAutogenField = TextRenderer.MeasureText(control.Text, control.Font);
                    control.Width = textSizeAutogenField.Width;
                    control.Height = textSizeAutogenField.Height;
                    ToolTips.SetToolTip(control, "Automatically generated number");
                    break;
                case FieldType.DELIM: // Delimiter.
                    DelimField delimField = numSchmField as DelimField;
                    control = new TextBox
                    {
                        Text = delimField.DelimVal.ToString(),
                        Enabled = false
                    };
                    Size textSizeDelimField = TextRenderer.MeasureText(control.Text, control.Font);
                    control.Width = textSizeDelimField.Width;
                    control.Height = textSizeDelimField.Height;
                    ToolTips.SetToolTip(control, "Separator");
                    break;
                case FieldType.FIXEDTXT: // Fixed text
                    FixedTxtField fixedTxtField = numSchmField as FixedTxtField;
                    control = new TextBox
                    {
                        Text = fixedTxtField.FixedTxtVal.ToString(),
                        Enabled = false
                    };
                    Size textSizeFixedTxtField = TextRenderer.MeasureText(control.Text, control.Font);
                    control.Width = textSizeFixedTxtField.Width;
                    control.Height = textSizeFixedTxtField.Height;
                    ToolTips.SetToolTip(control, "Fixed text");
                    break;
                case FieldType.FREETXT: // Free text
                    FreeTxtField freeTxtField = numSchmField as FreeTxtField;
                    // This box is left at its default size. MaxLength limits what the user can
                    // type to the field's MaxLen, while the default value is shown as the starting
                    // text.
                    control = new TextBox
                    {
                        Text = freeTxtField.DfltVal.ToString(),
                        Enabled = true,
                        MaxLength = freeTxtField.MaxLen
                    };
                    ToolTips.SetToolTip(control, "Free text");
                    break;
                case FieldType.LIST: // List of values
                    PredefListField predefListField = numSchmField as PredefListField;
                    ComboBox comboBoxPredefListField = new ComboBox
                    {
                        DropDownStyle = ComboBoxStyle.DropDownList
                    };
                    // Codes keep the order of the field's CodeArray, so index 0 is the first code.
                    comboBoxPredefListField.Items.AddRange(GetCodeArray(predefListField));
                    // The setter throws ArgumentOutOfRangeException when CodeArray is empty,
                    // because index 0 does not exist.
                    comboBoxPredefListField.SelectedIndex = 0;
                    control = comboBoxPredefListField;
                    // After selection, control.Text holds the first code, so the width fits that
                    // code. The extra 20 pixels leave room for the drop-down button; for example,
                    // a code measured at 30 pixels gives a 50-pixel combo.
                    Size textSizePredefListField = TextRenderer.MeasureText(control.Text, control.Font);
                    control.Width = textSizePredefListField.Width + 20;
                    control.Height = textSizePredefListField.Height;
                    ToolTips.SetToolTip(control, "Predefined list of numbering schemes");
                    break;
                case FieldType.WKGRPLABEL: // Work group label
                    WkgrpLabelField wkgrpLabelField = numSchmField as WkgrpLabelField;
                    control = new TextBox
                    {
                        Text = wkgrpLabelField.Val.ToString(),
                        Enabled = false
                    };
                    Size textSizeWkgrpLabelField = TextRenderer.MeasureText(control.Text, control.Font);
                    control.Width = textSizeWkgrpLabelField.Width;
                    control.Height = textSizeWkgrpLabelField.Height;
                    ToolTips.SetToolTip(control, "Workgroup Label");
                    break;
                default:
                    // The message carries the class name, the method name and the unsupported
                    // FieldTyp, so the failing field can be identified from the log alone.
                    throw new ArgumentException(string.Format("{0}/{1}: Type of numberting scheme '{2}' is not supported.", GetType().Name, MethodBase.GetCurrentMethod().Name, numSchmField.FieldTyp));
            }
            return control;
        }

        /// <summary>
        /// Gets the list of available codes that are included in a naming scheme.
        /// </summary>
        /// <param name="predefListField"></param>
        /// <returns></returns>
        private string[] GetCodeArray(PredefListField predefListField)
        {
            // Each CodeWord contributes its Code as a string, in array order; codes that repeat
            // are kept as separate entries.
            List<string> codeArray = new List<string>();     
            foreach (CodeWord codeWord in predefListField.CodeArray)
            {
                codeArray.Add(codeWord.Code.ToString());
            }
            return codeArray.ToArray();
        }

        /// <summary>
        /// Auxiliary property to assign tooltips to the controls generated by the class. 
        /// </summary>
        private ToolTip ToolTips { get; set; }
    }
}
