/*
 * Models one segment of a configured name. NamingType picks which of the sub-items supplies the
 * segment's text, and Namings reads only that sub-item when it builds an example name. All
 * sub-items exist at once and the constructor fills each with an empty default, so a reader can
 * switch on NamingType without null checks.
 */
using System;
using System.Collections.Generic;
using EVBERA.VaultPublisherConfiguration.Enums;

namespace EVBERA.VaultPublisherConfiguration.CentralConfig
{
    public class NamingItem : ICloneable
    {
        /// <summary>
        /// Defaults to ByCustomNaming, and with CustomProjectName holding "" a fresh segment
        /// contributes nothing to the name.
        /// </summary>
        public NamingTypes NamingType { get; set; }

        public CustomNamingItem CustomProjectName { get; set; }

        public NumberingSchemeNamingItem NumberingScheme { get; set; }

        public PropertyNamingItem PropertyProjectName { get; set; }

        public EntityNamingItem EntityName { get; set; }

        public InventorRasterNamingItem InventorRasterName { get; set; }

        public InventorDrawingSheetNamingItem InventorDrawingSheetName { get; set; }

        public EplanNamingItem EplanName { get; set; }

        public List<ReplaceItem> ReplaceItems { get; set; }

        public NamingItem()
        {
            NamingType = NamingTypes.ByCustomNaming;
            CustomProjectName = new CustomNamingItem("");
            NumberingScheme = new NumberingSchemeNamingItem();
            PropertyProjectName = new PropertyNamingItem();
            EntityName = new EntityNamingItem();
            InventorRasterName = new InventorRasterNamingItem();
            InventorDrawingSheetName = new InventorDrawingSheetNamingItem();
            EplanName = new EplanNamingItem();
            ReplaceItems = new List<ReplaceItem>();
        }

        /// <summary>
        /// The copy gets its own custom name item, property name item and ReplaceItems list.
        /// </summary>
        public object Clone()
        {
            // The numbering scheme, entity, raster, drawing sheet and EplanName sub-items stay
            // shared with the original after the memberwise copy, so changing them through the
            // clone also changes the source.
            var clone = (NamingItem)MemberwiseClone();
            clone.CustomProjectName = (CustomNamingItem)CustomProjectName?.Clone();
            clone.PropertyProjectName = (PropertyNamingItem)PropertyProjectName?.Clone();
            // The new list holds the same ReplaceItem instances; only the list itself is separate.
            clone.ReplaceItems = ReplaceItems == null ? null : new List<ReplaceItem>(ReplaceItems);
            return clone;
        }
    }

    /// <summary>
    /// Literal text used as a name segment. ToString returns Value unchanged, so passing null gives
    /// null.
    /// </summary>
    public class CustomNamingItem : ICloneable
    {
        public string Value { get; set; }

        public CustomNamingItem(string value = "")
        {
            Value = value;
        }

        public object Clone()
        {
            return MemberwiseClone();
        }

        public override string ToString()
        {
            return Value;
        }
    }
}
