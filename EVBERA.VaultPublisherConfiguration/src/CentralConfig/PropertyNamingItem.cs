/*
 * Name segment that takes its text from a vault property of a file or item. It renders a bracketed
 * placeholder, adding the chosen date format for date properties. Namings filters these segments
 * by EntityClassId and reads Property to collect property ids.
 */
using System;
using EVBERA.VaultPublisherConfiguration.Enums;

namespace EVBERA.VaultPublisherConfiguration.CentralConfig
{
    public class PropertyNamingItem : ICloneable
    {
        public EntityClassIds EntityClassId { get; set; }

        public PropertyItemSettingConfiguration Property { get; set; }

        public DateFormatItem DateFormat { get; set; }

        public object PropertyValue { get; set; }

        public string GetNamingInString
        {
            get
            {
                var retVal = string.Empty;
                // If Property or VdfProperty is null, the lifted comparison is false, and an Id
                // below zero such as -1 is also skipped, so the result stays empty.
                if (Property?.VdfProperty?.Id >= 0)
                {
                    // Date properties show the date format's description after a colon, and all
                    // others show only the property's ToString in brackets.
                    if (Property.VdfProperty.DataType ==
                        Autodesk.DataManagement.Client.Framework.Vault.Currency.Properties.PropertyDefinition
                            .PropertyDataType.Date)
                        retVal = string.Format("<{0}: {1}>", Property, DateFormat.ConversionDateFormat.GetDescription());
                    else
                    {
                        retVal = string.Format("<{0}>", Property);
                    }
                }

                return retVal;
            }
        }

        public PropertyNamingItem()
        {
            EntityClassId = EntityClassIds.NA;
            Property = null;
            DateFormat = new DateFormatItem();
        }

        public object Clone()
        {
            // Shallow copy: Property, DateFormat and PropertyValue remain shared with the
            // original.
            return MemberwiseClone();
        }

        public override string ToString()
        {
            var retVal = string.Empty;
            if (Property?.VdfProperty != null && !string.IsNullOrWhiteSpace(Property.VdfProperty.DisplayName))
            {
                retVal = Property.VdfProperty.DisplayName;
            }
            return retVal;
        }
    }
}
