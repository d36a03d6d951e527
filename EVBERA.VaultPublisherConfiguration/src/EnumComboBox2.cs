/*
 * A WinForms combo box that lists the values of enum type T and reports the selection as a T. The
 * constructor fills one item per value returned by Enum.GetValues, labelled with its enum name.
 * SetItemsWithDisplayNames replaces the list with caller-chosen labels, then reselects the
 * previously reported value if it is still in the list. Each value is wrapped in an item whose
 * ToString supplies the shown text.
 */
using Autodesk.Connectivity.Explorer.Extensibility;
using ADC.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace EVBERA.VaultPublisherConfiguration
{
    namespace ConfigControls
    {
        //Code adopted from https://stackoverflow.com/questions/92616/can-i-bind-a-winforms-combobox-to-an-enum-property/29316222#29316222
        public class EnumComboBox2<T> : System.Windows.Forms.ComboBox
        {
            class EnumComboItem
            {
                public EnumComboItem(T value)
                {
                    Value = value;
                    DisplayName = Enum.GetName(typeof(T), value);
                }

                public T Value { get; set; }
                public string DisplayName { get; set; }

                public override string ToString()
                {
                    return DisplayName;
                }
            }

            public EnumComboBox2() : base()
            {
                FillComboItems();
            }              

            /// <summary>
            /// Hidden stops the designer from writing Items into form code, so the list is built
            /// only at runtime.
            /// </summary>
            [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
            new public ComboBox.ObjectCollection Items
            {
                get { return base.Items; }
            }

            public void SetItemsWithDisplayNames(Dictionary<T, string> items)
            {
                // Read before Clear, which drops the current selection.
                var selected = this.SelectedEnumValue;
                Items.Clear();

                foreach (var item in items)
                {
                    // Items appear in the dictionary's enumeration order.
                    Items.Add(new EnumComboItem(item.Key)
                        { DisplayName = item.Value });
                }

                this.SelectedEnumValue = selected;
            }

            public T SelectedEnumValue
            {
                get
                {
                    System.Type t = typeof(T);
                    // With nothing selected, this falls back to the first value from
                    // Enum.GetValues rather than null, so the getter always yields a T.
                    if (base.SelectedItem == null)
                        return (T)Enum.GetValues(t).GetValue(0);
                    var selected = SelectedItem as EnumComboItem;
                    if (selected != null)
                        return selected.Value;
                    return (T)Enum.GetValues(t).GetValue(0);
                }
                set
                {
                    // When no item matches, FirstOrDefault gives null, which clears the selection.
                    SelectedItem = Items.OfType<EnumComboItem>().FirstOrDefault(x => x.Value.Equals(value));
                }
            }

            void FillComboItems()
            {
                Items.Clear();
                foreach (System.Enum value in System.Enum.GetValues(typeof(T)))
                {
                    // The cast goes through object because System.Enum cannot be cast directly to
                    // the type parameter T.
                    Items.Add(new EnumComboItem((T)(object)value));
                }
            }
        }
    }
}
