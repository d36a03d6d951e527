/*
 * Holds a Vault numbering scheme chosen for a name segment, along with user-entered values for its
 * editable fields, and renders a preview of the resulting number. GetNamingInString walks the
 * scheme's fields in order. Predefined-list and free-text fields take the next entry of
 * NumberingSchemeFields, and other fields are rendered by GetNumberingSchemeFieldInString.
 * NumberingSchemeFields must therefore hold at least one value per PREDEFLIST or FREETXT field, in
 * field order; a shorter list makes the indexer throw. For example, fields FIXED "AB", FREETXT
 * with value "X1" and AUTOGEN with Len 3 give "ABX1###".
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using Autodesk.Connectivity.WebServices;
using EVBERA.VaultPublisherConfiguration.Enums;
using EVBERA.VaultPublisherConfiguration.Properties;

namespace EVBERA.VaultPublisherConfiguration.CentralConfig
{
    public class NumberingSchemeNamingItem : ICloneable
    {
        internal EntityClassIds EntityClassId { get; set; }

        internal NumSchm NumberingScheme { get; set; }

        internal List<string> NumberingSchemeFields { get; set; }

        internal string GetNamingInString
        {
            get
            {
                string retval = string.Empty;
                // i indexes NumberingSchemeFields and advances only on editable fields, so fixed
                // and generated fields take no entry.
                int i = 0;
                // With no scheme selected the segment renders as an empty string.
                if (NumberingScheme == null)
                    return retval;
                var sb = new StringBuilder();
                foreach (var field in NumberingScheme.FieldArray)
                {
                    if (field.FieldTyp.Equals(FieldType.PREDEFLIST) || field.FieldTyp.Equals(FieldType.FREETXT))
                    {
                        sb.Append(NumberingSchemeFields[i]);
                        i++;
                    }
                    else
                        sb.Append(GetNumberingSchemeFieldInString(field));
                }

                retval = sb.ToString();

                return retval;
            }
        }

        public NumberingSchemeNamingItem()
        {
            NumberingScheme = null;
            EntityClassId = EntityClassIds.NA;
            NumberingSchemeFields = new List<string>();
        }

        public NumberingSchemeNamingItem(NumSchm numberingScheme, EntityClassIds entityClassId)
        {
            NumberingScheme = numberingScheme;
            EntityClassId = entityClassId;
            NumberingSchemeFields = new List<string>();
        }

        public override string ToString()
        {
            var retval = string.Empty;
            if (NumberingScheme != null && !string.IsNullOrWhiteSpace(NumberingScheme.Name))
            {
                retval = NumberingScheme.Name;
            }
            return retval;
        }

        /// <summary>
        /// Shallow copy: the clone shares the NumSchm and the same NumberingSchemeFields list with
        /// the original.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }

        public string GetNumberingSchemeFieldInString(NumSchmField numberingSchemeField)
        {
            string retval = string.Empty;

            // PREDEFLIST and FREETXT are not handled here, so they must be resolved by the caller,
            // as GetNamingInString does.
            switch (numberingSchemeField.FieldTyp)
            {
                case FieldType.AUTOGEN:
                    var autoGenField = numberingSchemeField as AutogenField;
                    if (autoGenField != null)
                        retval = "".PadRight(autoGenField.Len, '#');
                    break;
                case FieldType.DELIM:
                    var delimField = numberingSchemeField as DelimField;
                    if (delimField != null)
                        retval = delimField.DelimVal.ToString();
                    break;
                case FieldType.FIXED:
                    var fixedField = numberingSchemeField as FixedTxtField;
                    if (fixedField != null)
                        retval = fixedField?.FixedTxtVal;
                    break;
                case FieldType.WKGRP_LABEL:
                    var wkGrpLabelField = numberingSchemeField as WkgrpLabelField;
                    if (wkGrpLabelField != null)
                        retval = wkGrpLabelField?.Val;
                    break;
                default:
                    // Any other field type throws, so a scheme containing one cannot be previewed.
                    throw new ArgumentException(string.Format(Resources.TheNumberFieldFieldTypeIsNotSupported,
                        GetType().Name, MethodBase.GetCurrentMethod().Name,
                        numberingSchemeField.FieldTyp));
            }
            return retval;
        }

    }
}
