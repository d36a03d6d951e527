/*
 * Stores which sheet naming type a name segment uses. ToString gives the enum's readable
 * description, and GetNamingInString gives a bracketed placeholder for the example name built by
 * Namings.
 */
using System;
using EVBERA.VaultPublisherConfiguration.Enums;

namespace EVBERA.VaultPublisherConfiguration.CentralConfig
{
    public class InventorDrawingSheetNamingItem : ICloneable
    {
        public InventorDrawingSheetNamingTypes InventorSheetNamingType { get; set; }

        public InventorDrawingSheetNamingItem()
        {
            InventorSheetNamingType = InventorDrawingSheetNamingTypes.NA;
        }

        public object Clone()
        {
            return MemberwiseClone();
        }

        public override string ToString()
        {
            return InventorSheetNamingType.GetDescription();
        }

        public string GetNamingInString
        {
            // Formats the enum member name, not its description, so the default NA yields "<NA>".
            get { return string.Format("<{0}>", InventorSheetNamingType); }
        }
    }
}
