/*
 * Stores one enum-selected naming type. ToString gives its readable description for display, and
 * GetNamingInString gives a bracketed placeholder for example names.
 */
using System;
using EVBERA.VaultPublisherConfiguration.Enums;

namespace EVBERA.VaultPublisherConfiguration.CentralConfig
{
    public class EplanNamingItem : ICloneable
    {
        public EplanNamingTypes EplanNamingType { get; set; }

        public EplanNamingItem()
        {
            EplanNamingType = EplanNamingTypes.NA;
        }

        public object Clone()
        {
            return MemberwiseClone();
        }

        public override string ToString()
        {
            return EplanNamingType.GetDescription();
        }

        public string GetNamingInString
        {
            // Uses the enum member name rather than its description, so the default NA yields
            // "<NA>".
            get { return string.Format("<{0}>", EplanNamingType); }
        }
    }
}
