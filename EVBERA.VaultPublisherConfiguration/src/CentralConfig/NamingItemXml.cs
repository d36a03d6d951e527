/*
 * Flat XML form of one naming segment. The settings of every sub-item are written as attributes of
 * a single element, and numbering scheme field values and replace pairs are written as nested
 * arrays. XmlSerializer calls the parameterless constructor first and then sets only the
 * attributes present, so a missing attribute keeps its default below.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using EVBERA.VaultPublisherConfiguration.Enums;

namespace EVBERA.VaultPublisherConfiguration.CentralConfig
{
    public class NamingItemXml
    {
        /// <summary>
        /// XmlSerializer writes enum attributes by member name, and an unknown name in the XML
        /// makes deserialization throw.
        /// </summary>
        [XmlAttribute("EntityClassId")]
        public EntityClassIds EntityClassId { get; set; }

        [XmlAttribute("NamingType")]
        public NamingTypes NamingType { get; set; }

        [XmlAttribute("EntityName")]
        public string EntityName { get; set; }
        [XmlAttribute("EntityId")]
        public long EntityId { get; set; }

        [XmlAttribute("PropertyId")]
        public long PropertyId { get; set; }
        [XmlAttribute("PropertyName")]
        public string PropertyName { get; set; }

        [XmlAttribute("DataType")]
        public PropertyTypes DataType { get; set; }

        /// <summary>
        /// Only meaningful when DataType is a date.
        /// </summary>
        [XmlAttribute("ConversionDateFormat")]
        public DateFormats ConversionDateFormat { get; set; }

        [XmlAttribute("Value")]
        public string Value { get; set; }

        [XmlAttribute("InventorRasterNamingType")]
        public InventorRasterNamingTypes InventorRasterNamingType { get; set; }

        [XmlAttribute("InventorDrawingSheetNamingType")]
        public InventorDrawingSheetNamingTypes InventorDrawingSheetNamingType { get; set; }
        [XmlAttribute("EplanNamingType")]
        public EplanNamingTypes EplanNamingType { get; set; }

        [XmlAttribute("NumberingSchemeName")]
        public string NumberingSchemeName { get; set; }

        [XmlAttribute("NumberingSchemeId")]
        public long NumberingSchemeId { get; set; }

        /// <summary>
        /// Holds one value per editable scheme field, in field order, the same layout that
        /// NumberingSchemeNamingItem.NumberingSchemeFields reads by index.
        /// </summary>
        [XmlArray("NumberingSchemeFields")]
        [XmlArrayItem("NumberingSchemeField")]
        public List<string> NumberingSchemeFields { get; set; }

        [XmlArray("ReplaceItems")]
        [XmlArrayItem("ReplaceItem")]
        public List<ReplaceItemXml> ReplaceItems { get; set; }

        public NamingItemXml()
        {
            EntityClassId = EntityClassIds.NA;
            NamingType = NamingTypes.ByCustomNaming;
            EntityName = string.Empty;
            // Each id starts at -1. PropertyNamingItem treats a property with an Id below zero as
            // unset.
            EntityId = -1;
            PropertyName = string.Empty;
            DataType = PropertyTypes.NA;
            PropertyId = -1;
            ConversionDateFormat = DateFormats.NA;
            Value = string.Empty;
            NumberingSchemeName = string.Empty;
            NumberingSchemeId = -1;
            NumberingSchemeFields = new List<string>();
            InventorRasterNamingType = InventorRasterNamingTypes.NA;
            InventorDrawingSheetNamingType = InventorDrawingSheetNamingTypes.NA;
            EplanNamingType = EplanNamingTypes.NA;
            ReplaceItems = new List<ReplaceItemXml>();
        }

    }
}
