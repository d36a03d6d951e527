/*
 * Holds one name segment whose text comes from a property value of an entity, and turns that value
 * into the text placed in a generated name. GetNamingInString returns an empty string when no
 * value is set. It formats Date-typed values through the selected date format and uses ToString
 * for any other type. ToString shows the entity's name for display.
 */
using System;
using EVBERA.VaultPublisherConfiguration.Enums;

namespace EVBERA.VaultPublisherConfiguration.CentralConfig
{
    public class EntityNamingItem : ICloneable
    {
        internal EntityItem EntityItem { get; set; }

        internal PropertyItemSettingConfiguration Property { get; set; }

        internal object PropertyValue { get; set; }

        internal DateFormatItem DateFormat { get; set; }

        public string GetNamingInString
        {
            get
            {
                var retVal = string.Empty;
                if(PropertyValue!=null)
                {
                    // Property must be set whenever PropertyValue is non-null, because its data
                    // type is read here without a null check. A Date-typed property also needs a
                    // DateTime value, or the cast below throws.
                    if (Property.VdfProperty.DataType ==
                        Autodesk.DataManagement.Client.Framework.Vault.Currency.Properties.PropertyDefinition
                            .PropertyDataType.Date)
                    {
                        var date = (DateTime) PropertyValue;
                        retVal = DateFormat.ConversionDateFormat.ToDateFormatString(date);
                    }
                    else
                    {
                        retVal = PropertyValue.ToString();
                    } 
                }
                return retVal;
            }
        }

        /// <summary>
        /// DateFormat starts as a fresh item, so the date branch can read it before any format is
        /// chosen.
        /// </summary>
        public EntityNamingItem()
        {
            EntityItem = null;
            Property = null;
            DateFormat = new DateFormatItem();
        }

        /// <summary>
        /// MemberwiseClone is shallow, so the copy shares EntityItem, Property, DateFormat and
        /// PropertyValue with the original.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }

        public override string ToString()
        {
            var retVal = string.Empty;
            // Each link in the chain is checked, so a partly filled item displays as an empty
            // string instead of throwing.
            if (EntityItem != null && EntityItem.VdfEntity != null && !string.IsNullOrWhiteSpace(EntityItem.VdfEntity.EntityName))
            {
                retVal = EntityItem.VdfEntity.EntityName;
            }
            return retVal;
        }
    }
}
