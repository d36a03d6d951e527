/*
 * Stores which raster naming type a name segment uses. ToString shows the enum's description, and
 * GetNamingInString gives a bracketed placeholder that Namings appends when it builds example
 * names.
 */
using System;
using EVBERA.VaultPublisherConfiguration.Enums;

namespace EVBERA.VaultPublisherConfiguration.CentralConfig
{
    public class InventorRasterNamingItem : ICloneable
    {
        public InventorRasterNamingTypes InventorRasterNamingType { get; set; }

        public InventorRasterNamingItem()
        {
            InventorRasterNamingType = InventorRasterNamingTypes.NA;
        }

        public object Clone()
        {
            return MemberwiseClone();
        }

        public override string ToString()
        {
            return InventorRasterNamingType.GetDescription();
        }
        public string GetNamingInString {
            // The member name is used here, not the description, so NA becomes "<NA>".
            get { return string.Format("<{0}>", InventorRasterNamingType); }
        }
    }
}
