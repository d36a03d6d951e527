/*
 * Turns the stored XML naming configuration into runtime NamingItem objects, and converts between
 * enums and their display text for target structures, site config types, property types and
 * property conditions. ToNamingConfiguration refreshes the Vault property collections once, then
 * sends each NamingItemXml to a builder chosen by its naming type. Each builder copies plain
 * values, looks up Vault data where needed (numbering schemes, property definitions, entities) and
 * converts replace items. The name and description conversions build their text from Resources, so
 * a lookup by text only matches text made from the same resource strings.
 */
using EVBERA.CommonFunctions;
using EVBERA.CommonFunctions.VaultExtensions;
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.Enums;
using EVBERA.VaultPublisherConfiguration.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using NumSchm = Autodesk.Connectivity.WebServices.NumSchm;
using PropDef = Autodesk.Connectivity.WebServices.PropDef;
using TargetStructure = EVBERA.FilePathBuilder.TargetStructure;

namespace EVBERA.VaultPublisherConfiguration
{
    public static partial class Extensions
    {
        /// <summary>
        /// Builds one NamingItem per entry of nixs.Name, in XML order. It returns an empty list
        /// without touching Vault when Name is null.
        /// </summary>
        public static List<NamingItem> ToNamingConfiguration(this NamingXml nixs, PublisherConfigurationCore vpcCore)
        {
            var retval = new List<NamingItem>();
            if (nixs.Name == null) return retval;
            // The refresh runs once, before any builder, so every
            // GetPropertyItemByEntityClassIdAndId call in the property and entity builders reads
            // the same refreshed collections.
            vpcCore.VaultPropertiesServices.RefreshPropertiesColections();

            nixs.Name.ForEach(nix =>
            {
                // This default item is kept when the naming type matches no case below. Such an
                // entry is still typed and added, so the result always has as many items as
                // nixs.Name has entries.
                var ni = new NamingItem();

                switch (nix.NamingType)
                {
                    case Enums.NamingTypes.ByCustomNaming:
                        ni = GetCustomNameItemNaming(nix);
                        break;

                    case Enums.NamingTypes.ByNumberingScheme:
                        ni = GetNumberingSchemeItemNaming(nix, vpcCore);
                        break;

                    case NamingTypes.ByVaultProperty:
                        ni = GetPropertyItemNaming(nix, vpcCore);
                        break;

                    case Enums.NamingTypes.ByEntityPropInstance:
                        ni = GetEntityItemNaming(nix, vpcCore);
                        break;

                    case Enums.NamingTypes.ByInventorRaster:
                        ni = GetInventorRasterItemNaming(nix);
                        break;

                    case Enums.NamingTypes.ByInventorDrawingSheet:
                        ni = GetInventorDrawingSheetItemNaming(nix);
                        break;

                    case Enums.NamingTypes.ByEplan:
                        ni = GetEplanItemNaming(nix);
                        break;
                }

                // None of the builders set NamingType, so it is stamped here for every item,
                // including the unmatched default one.
                ni.NamingType = nix.NamingType;
                retval.Add(ni);
            });

            return retval;
        }

        /// <summary>
        /// A null nix yields an empty item. A null Value leaves CustomProjectName.Value at its
        /// default instead of overwriting it with null.
        /// </summary>
        private static NamingItem GetCustomNameItemNaming(NamingItemXml nix)
        {
            var retval = new NamingItem();
            if (nix == null) return retval;

            if (nix.Value != null)
                retval.CustomProjectName.Value = nix.Value;

            // Replace items are converted in their stored order, and the same pattern appears in
            // the other builders.
            if (nix.ReplaceItems != null)
                nix.ReplaceItems.ForEach(ri => { retval.ReplaceItems.Add(ri.ToReplaceItem()); });

            return retval;
        }

        /// <summary>
        /// Sets the entity class id first. A scheme is only resolved when the class is File and
        /// NumberingSchemeId is zero or more; otherwise the item carries only the class id and no
        /// scheme or fields.
        /// </summary>
        private static NamingItem GetNumberingSchemeItemNaming(
            NamingItemXml nix,
            PublisherConfigurationCore vpcCore)
        {
            var retval = new NamingItem
            {
                NumberingScheme =
                {
                    EntityClassId = nix.EntityClassId
                }
            };

            if (nix != null
                && nix.EntityClassId == EntityClassIds.File
                && nix.NumberingSchemeId >= 0)
            {
                // Only activated schemes are requested, so a stored id that points at a
                // deactivated scheme finds no match and leaves the scheme unset.
                NumSchm[] numSchms = vpcCore.Connection.WebServiceManager.NumberingService.GetNumberingSchemes(
                    nix.EntityClassId.ToVaultEntityClassId(),
                    Autodesk.Connectivity.WebServices.NumSchmType.Activated);

                // The loop does not stop at the first hit: if several schemes share the id, the
                // last one assigns the scheme and fields.
                if (numSchms != null && numSchms.Length > 0)
                    for (int i = 0; i < numSchms.Length; i++)
                        if (numSchms[i].SchmID.Equals(nix.NumberingSchemeId))
                        {
                            retval.NumberingScheme.NumberingScheme = numSchms[i];
                            // Fields are copied only together with a matched scheme. With no
                            // match, the stored fields are dropped.
                            retval.NumberingScheme.NumberingSchemeFields = nix.NumberingSchemeFields;
                        }
            }

            return retval;
        }

        /// <summary>
        /// The date format is copied even when no property is set. A negative PropertyId, for
        /// example -1, leaves Property, EntityClassId and PropertyValue at their defaults, so only
        /// the date format and the replace items carry over.
        /// </summary>
        private static NamingItem GetPropertyItemNaming(NamingItemXml nix, PublisherConfigurationCore vpcCore)
        {
            var retval = new NamingItem();
            if (nix == null) return retval;
            retval.PropertyProjectName.DateFormat.ConversionDateFormat = nix.ConversionDateFormat;

            if (nix.PropertyId >= 0)
            {
                // The property is resolved from the class id and the property id against the
                // collections refreshed by ToNamingConfiguration.
                retval.PropertyProjectName.Property =
                    vpcCore.VaultPropertiesServices.GetPropertyItemByEntityClassIdAndId(
                        nix.EntityClassId,
                        nix.PropertyId);

                retval.PropertyProjectName.EntityClassId = nix.EntityClassId;
                retval.PropertyProjectName.PropertyValue = nix.Value;
                retval.PropertyProjectName.DateFormat.ConversionDateFormat = nix.ConversionDateFormat;
            }

            if (nix.ReplaceItems != null)
                nix.ReplaceItems.ForEach(ri => { retval.ReplaceItems.Add(ri.ToReplaceItem()); });

            return retval;
        }

        /// <summary>
        /// Fills both EntityName and PropertyProjectName. Everything except replace items depends
        /// on EntityId being zero or more, so a negative EntityId also causes PropertyId to be
        /// ignored.
        /// </summary>
        private static NamingItem GetEntityItemNaming(NamingItemXml nix, PublisherConfigurationCore vpcCore)
        {
            var retval = new NamingItem();
            if (nix == null) return retval;

            if (nix.EntityId >= 0)
            {
                retval.EntityName.DateFormat.ConversionDateFormat = nix.ConversionDateFormat;
                retval.EntityName.PropertyValue = nix.Value;

                // The stored EntityId is looked up as an iteration id, scoped by the entity class
                // id.
                EntityItem entityItemFound = vpcCore.EntityIdentity.GetEntityItemByEntityClassIdAndEntityId(
                    nix.EntityClassId, nix.EntityId, FileIdTypes.IterationId);

                // When the lookup finds nothing, the item keeps no entity, so a removed entity does
                // not stop the whole configuration from loading.
                if (entityItemFound?.VdfEntity != null)
                    retval.EntityName.EntityItem = entityItemFound;

                // The property part is nested inside the entity branch and runs only when both ids
                // are zero or more.
                if (nix.PropertyId >= 0)
                {
                    retval.PropertyProjectName.Property =
                        vpcCore.VaultPropertiesServices.GetPropertyItemByEntityClassIdAndId(
                            nix.EntityClassId,
                            nix.PropertyId);
                    // EntityName and PropertyProjectName share the same property object, so a
                    // later change made through one of them is seen through the other.
                    retval.EntityName.Property = retval.PropertyProjectName.Property;

                    retval.PropertyProjectName.EntityClassId = nix.EntityClassId;
                    retval.PropertyProjectName.PropertyValue = nix.Value;
                    retval.PropertyProjectName.DateFormat.ConversionDateFormat = nix.ConversionDateFormat;
                }
            }

            if (nix.ReplaceItems != null)
                nix.ReplaceItems.ForEach(ri => { retval.ReplaceItems.Add(ri.ToReplaceItem()); });

            return retval;
        }

        /// <summary>
        /// The raster naming type is copied only when Value is non-null. The check is on Value, not
        /// on the type, so an entry with a null Value keeps the default raster naming type.
        /// </summary>
        private static NamingItem GetInventorRasterItemNaming(NamingItemXml nix)
        {
            var retval = new NamingItem();
            if (nix == null) return retval;

            if (nix.Value != null)
                retval.InventorRasterName.InventorRasterNamingType = nix.InventorRasterNamingType;

            if (nix.ReplaceItems != null)
                nix.ReplaceItems.ForEach(ri => { retval.ReplaceItems.Add(ri.ToReplaceItem()); });

            return retval;
        }

        /// <summary>
        /// Same shape as the raster builder: the sheet naming type is only taken when Value is
        /// non-null, and replace items are always converted.
        /// </summary>
        private static NamingItem GetInventorDrawingSheetItemNaming(NamingItemXml nix)
        {
            var retval = new NamingItem();
            if (nix == null) return retval;

            if (nix.Value != null)
                retval.InventorDrawingSheetName.InventorSheetNamingType = nix.InventorDrawingSheetNamingType;

            if (nix.ReplaceItems != null)
                nix.ReplaceItems.ForEach(ri => { retval.ReplaceItems.Add(ri.ToReplaceItem()); });

            return retval;
        }

        /// <summary>
        /// Same shape again: the Eplan naming type is gated on Value being non-null.
        /// </summary>
        private static NamingItem GetEplanItemNaming(NamingItemXml nix)
        {
            var retval = new NamingItem();
            if (nix == null) return retval;

            if (nix.Value != null)
                retval.EplanName.EplanNamingType = nix.EplanNamingType;

            if (nix.ReplaceItems != null)
                nix.ReplaceItems.ForEach(ri => { retval.ReplaceItems.Add(ri.ToReplaceItem()); });

            return retval;
        }

        /// <summary>
        /// The constructor's empty strings are overwritten at once by the initializer, so the item
        /// ends up with the XML values, nulls included. ri must be non-null, since its members are
        /// read directly.
        /// </summary>
        private static ReplaceItem ToReplaceItem(this ReplaceItemXml ri)
        {
            var retval = new ReplaceItem(string.Empty, string.Empty)
            {
                OldValue = ri.OldValue,
                NewValue = ri.NewValue
            };

            return retval;
        }

        /// <summary>
        /// Maps train job parameters to web service job parameters, skipping base parameters and
        /// entries whose name is null, empty or whitespace. A null list gives an empty result. For
        /// example, [A (not base), "" (not base), B (base)] yields just one JobParam, A. Values are
        /// copied as they are, even when null.
        /// </summary>
        internal static List<Autodesk.Connectivity.WebServices.JobParam> ToAwsJobParams(this List<TrainJobParam> tjs)
        {
            List<Autodesk.Connectivity.WebServices.JobParam> retval = new List<Autodesk.Connectivity.WebServices.JobParam>();
            if (tjs == null) return retval;

            tjs.ForEach(tj =>
            {
                if (!tj.BaseParameter && !string.IsNullOrWhiteSpace(tj.Name))
                {
                    Autodesk.Connectivity.WebServices.JobParam tjp = new Autodesk.Connectivity.WebServices.JobParam
                    {
                        Name = tj.Name,
                        Val = tj.Value
                    };

                    retval.Add(tjp);
                }
            });

            return retval;
        }

        /// <summary>
        /// Gives each target structure its display name. Folder patterns are the FolderStructure
        /// resource, a space, then a backslash-separated mask. The mask text, not the enum name, is
        /// what counts: X_XX_XX_XX maps to "X\XX\XX\XXXXXXXX". Any other value throws with the
        /// NotImplementedValue message.
        /// </summary>
        internal static string ToTargetStructureName(this TargetStructure targetStructure)
        {
            string retval;
            switch (targetStructure)
            {
                case TargetStructure.FlatList:
                    retval = Resources.FlatList;
                    break;

                case TargetStructure.FolderHirearchy:
                    retval = Resources.VaultFolderHierarchy;
                    break;

                case TargetStructure.XX_XX_XXXXXXXX:
                    // In a regular interpolated string "\\" gives a single backslash, so the
                    // result reads like "<FolderStructure> XX\XX\XXXXXXXX".
                    retval = $"{Resources.FolderStructure} XX\\XX\\XXXXXXXX";
                    break;

                case TargetStructure.XX_XX_XX_XXXXXXXXX:
                    retval = $"{Resources.FolderStructure} XX\\XX\\XX\\XXXXXXXX";
                    break;

                case TargetStructure.X_XX_XX_XX:
                    retval = $"{Resources.FolderStructure} X\\XX\\XX\\XXXXXXXX";
                    break;

                case TargetStructure.XXX_XX:
                    retval = $"{Resources.FolderStructure} XXX\\XX\\XXXXXXXX";
                    break;

                case TargetStructure.EcoNumber:
                    retval = Resources.EcoNumber;
                    break;

                case TargetStructure.XX_XXXXXXXX:
                    retval = $"{Resources.FolderStructure} XX\\XXXXXXXX";
                    break;

                default:
                    throw new Exception(string.Format(Resources.NotImplementedValue, targetStructure.ToString()));
            }

            return retval;
        }

        /// <summary>
        /// Reverse of ToTargetStructureName, compared ordinally and ignoring case. Every string
        /// here must stay identical to the one built there, or a saved name no longer round-trips.
        /// The input must be non-null, because Equals is called on it, and unknown text throws.
        /// </summary>
        internal static TargetStructure ToTargetStructureByName(this string targetStructureName)
        {
            TargetStructure retval;
            if (targetStructureName.Equals(Resources.FlatList, StringComparison.OrdinalIgnoreCase))
                retval = TargetStructure.FlatList;
            else if (targetStructureName.Equals(Resources.VaultFolderHierarchy, StringComparison.OrdinalIgnoreCase))
                retval = TargetStructure.FolderHirearchy;
            else if (targetStructureName.Equals($"{Resources.FolderStructure} XX\\XX\\XXXXXXXX", StringComparison.OrdinalIgnoreCase))
                retval = TargetStructure.XX_XX_XXXXXXXX;
            else if (targetStructureName.Equals($"{Resources.FolderStructure} XX\\XX\\XX\\XXXXXXXX", StringComparison.OrdinalIgnoreCase))
                retval = TargetStructure.XX_XX_XX_XXXXXXXXX;
            else if (targetStructureName.Equals($"{Resources.FolderStructure} XXX\\XX\\XXXXXXXX", StringComparison.OrdinalIgnoreCase))
                retval = TargetStructure.XXX_XX;
            else if (targetStructureName.Equals($"{Resources.FolderStructure} X\\XX\\XX\\XXXXXXXX", StringComparison.OrdinalIgnoreCase))
                retval = TargetStructure.X_XX_XX_XX;
            else if (targetStructureName.Equals(Resources.EcoNumber, StringComparison.OrdinalIgnoreCase))
                retval = TargetStructure.EcoNumber;
            else if (targetStructureName.Equals($"{Resources.FolderStructure} XX\\XXXXXXXX", StringComparison.OrdinalIgnoreCase))
                retval = TargetStructure.XX_XXXXXXXX;
            else
                throw new Exception(string.Format(Resources.NotImplementedValue, targetStructureName));

            return retval;
        }

        /// <summary>
        /// SingleSite maps to SingleSite. MultiSite and any other value map to MultiSite, so an
        /// unexpected value falls back instead of throwing.
        /// </summary>
        public static Ixsato.EVVETIA.Common4VLT.CSConfig.Manager.ConfigType ToVCConfigType(this ConfigTypes configType)
        {
            return configType == ConfigTypes.MultiSite
                ? Ixsato.EVVETIA.Common4VLT.CSConfig.Manager.ConfigType.MultiSite
                : configType == ConfigTypes.SingleSite
                    ? Ixsato.EVVETIA.Common4VLT.CSConfig.Manager.ConfigType.SingleSite
                    : Ixsato.EVVETIA.Common4VLT.CSConfig.Manager.ConfigType.MultiSite;
        }

        /// <summary>
        /// Mirror of ToVCConfigType with the same fallback: anything other than SingleSite becomes
        /// MultiSite.
        /// </summary>
        public static ConfigTypes ToCMConfigTypes(this Ixsato.EVVETIA.Common4VLT.CSConfig.Manager.ConfigType configType)
        {
            return configType == Ixsato.EVVETIA.Common4VLT.CSConfig.Manager.ConfigType.MultiSite
                ? ConfigTypes.MultiSite
                : configType == Ixsato.EVVETIA.Common4VLT.CSConfig.Manager.ConfigType.SingleSite
                    ? ConfigTypes.SingleSite
                    : ConfigTypes.MultiSite;
        }

        /// <summary>
        /// Gives the localized display text of a property type. Values not listed throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static string GetDescription(this PropertyTypes value)
        {
            switch (value)
            {
                case PropertyTypes.NA:
                    return Resources.NotAType;
                case PropertyTypes.String:
                    return Resources.String;
                case PropertyTypes.Number:
                    return Resources.Number;
                case PropertyTypes.Date:
                    return Resources.Date;
                case PropertyTypes.Boolean:
                    return Resources.Boolean;
                case PropertyTypes.List:
                    return Resources.List;
                default:
                    throw new ArgumentOutOfRangeException(nameof(value), value, null);
            }
        }

        /// <summary>
        /// Boolean properties support only the Is condition, and every other value throws.
        /// </summary>
        public static string GetDescription(this BooleanPropertyConditions value)
        {
            switch (value)
            {
                case BooleanPropertyConditions.Is:
                    return Resources.Is;
                default:
                    throw new ArgumentOutOfRangeException(nameof(value), value, null);
            }
        }

        /// <summary>
        /// Date conditions cover equality and the four orderings, each with resource text.
        /// </summary>
        public static string GetDescription(this DatePropertyConditions value)
        {
            switch (value)
            {
                case DatePropertyConditions.Is:
                    return Resources.Is;
                case DatePropertyConditions.IsNot:
                    return Resources.IsNot;
                case DatePropertyConditions.LessThanOrEqual:
                    return Resources.LessThanOrEqual;
                case DatePropertyConditions.GreaterThanOrEqual:
                    return Resources.GreaterThanOrEqual;
                case DatePropertyConditions.LessThan:
                    return Resources.LessThan;
                case DatePropertyConditions.GreaterThan:
                    return Resources.GreaterThan;
                default:
                    throw new ArgumentOutOfRangeException(nameof(value), value, null);
            }
        }

        /// <summary>
        /// List properties only support Is and IsNot.
        /// </summary>
        public static string GetDescription(this ListPropertyConditions value)
        {
            switch (value)
            {
                case ListPropertyConditions.Is:
                    return Resources.Is;
                case ListPropertyConditions.IsNot:
                    return Resources.IsNot;
                default:
                    throw new ArgumentOutOfRangeException(nameof(value), value, null);
            }
        }

        /// <summary>
        /// Number conditions return fixed operator symbols instead of resource text, so they read
        /// the same in every language. Matching a description against them needs the exact symbol,
        /// for example "≠" for IsNot.
        /// </summary>
        public static string GetDescription(this NumberPropertyConditions value)
        {
            switch (value)
            {
                case NumberPropertyConditions.Is:
                    return "=";
                case NumberPropertyConditions.IsNot:
                    return "≠";
                case NumberPropertyConditions.LessThanOrEqual:
                    return "<=";
                case NumberPropertyConditions.GreaterThanOrEqual:
                    return ">=";
                case NumberPropertyConditions.LessThan:
                    return "<";
                case NumberPropertyConditions.GreaterThan:
                    return ">";
                default:
                    throw new ArgumentOutOfRangeException(nameof(value), value, null);
            }
        }

        /// <summary>
        /// These texts must all differ from one another, because
        /// ToStringPropertyConditionByDescription returns the first condition whose text matches.
        /// </summary>
        public static string GetDescription(this StringPropertyConditions value)
        {
            switch (value)
            {
                case StringPropertyConditions.Contains:
                    return Resources.Contains;
                case StringPropertyConditions.DoesNotContain:
                    return Resources.DoesNotContain;
                case StringPropertyConditions.StarsWith:
                    return Resources.StarsWith;
                case StringPropertyConditions.DoesNotStartWith:
                    return Resources.DoesNotStarsWith;
                case StringPropertyConditions.EndWith:
                    return Resources.EndWith;
                case StringPropertyConditions.DoesNotEndWith:
                    return Resources.DoesNotEndWith;
                case StringPropertyConditions.IsEmpty:
                    return Resources.IsEmpty;
                case StringPropertyConditions.IsNotEmpty:
                    return Resources.IsNotEmpty;
                case StringPropertyConditions.Is:
                    return Resources.Is;
                case StringPropertyConditions.IsNot:
                    return Resources.IsNot;
                default:
                    throw new ArgumentOutOfRangeException(nameof(value), value, null);
            }
        }

        /// <summary>
        /// List values take priority over the data type, so a String property with list values
        /// gives List. Data types not handled below stay NA.
        /// </summary>
        public static PropertyTypes ToPropertyTypesEnum(
            this Autodesk.DataManagement.Client.Framework.Vault.Currency.Properties.PropertyDefinition.PropertyDataType
                propertyDataType,
            bool hasListValues = false)
        {
            var retval = PropertyTypes.NA;

            if (hasListValues)
            {
                retval = PropertyTypes.List;
            }
            else
            {
                switch (propertyDataType)
                {
                    case Autodesk.DataManagement.Client.Framework.Vault.Currency.Properties.PropertyDefinition
                        .PropertyDataType.Bool:
                        retval = PropertyTypes.Boolean;
                        break;

                    case Autodesk.DataManagement.Client.Framework.Vault.Currency.Properties.PropertyDefinition
                        .PropertyDataType.DateTime:
                        retval = PropertyTypes.Date;
                        break;

                    case Autodesk.DataManagement.Client.Framework.Vault.Currency.Properties.PropertyDefinition
                        .PropertyDataType.Numeric:
                        retval = PropertyTypes.Number;
                        break;

                    case Autodesk.DataManagement.Client.Framework.Vault.Currency.Properties.PropertyDefinition
                        .PropertyDataType.String:
                        retval = PropertyTypes.String;
                        break;
                }
            }

            return retval;
        }

        /// <summary>
        /// Returns the condition's enum member name as text, for example "Contains" for the
        /// Contains description with PropertyTypes.String. NA gives an empty string, and an
        /// unlisted property type throws InvalidEnumArgumentException.
        /// </summary>
        public static string ToConditionEnumByDescription(
            this string enumDescription,
            PropertyTypes propertyType)
        {
            switch (propertyType)
            {
                case PropertyTypes.NA:
                    return string.Empty;

                case PropertyTypes.String:
                    return ToStringPropertyConditionByDescription(enumDescription).ToString();

                case PropertyTypes.Number:
                    return ToNumberPropertyConditionByDescription(enumDescription).ToString();

                case PropertyTypes.Date:
                    return ToDatePropertyConditionByDescription(enumDescription).ToString();

                case PropertyTypes.Boolean:
                    return ToBooleanPropertyConditionByDescription(enumDescription).ToString();

                case PropertyTypes.List:
                    return ToListPropertyConditionByDescription(enumDescription).ToString();

                default:
                    throw new InvalidEnumArgumentException(
                        string.Format(Resources.NotImplementedValueOfPropertyType, propertyType));
            }
        }

        /// <summary>
        /// Compares the input, ignoring case, with each condition's GetDescription text in a fixed
        /// order, and the first match wins. Because the texts come from Resources, the input has to
        /// be text produced by the same resource strings, and it must be non-null.
        /// </summary>
        public static StringPropertyConditions ToStringPropertyConditionByDescription(this string enumDescription)
        {
            if (enumDescription.Equals(
                StringPropertyConditions.Contains.GetDescription(),
                StringComparison.OrdinalIgnoreCase))
                return StringPropertyConditions.Contains;

            if (enumDescription.Equals(
                StringPropertyConditions.DoesNotContain.GetDescription(),
                StringComparison.OrdinalIgnoreCase))
                return StringPropertyConditions.DoesNotContain;

            if (enumDescription.Equals(
                StringPropertyConditions.DoesNotEndWith.GetDescription(),
                StringComparison.OrdinalIgnoreCase))
                return StringPropertyConditions.DoesNotEndWith;

            if (enumDescription.Equals(
                StringPropertyConditions.DoesNotStartWith.GetDescription(),
                StringComparison.OrdinalIgnoreCase))
                return StringPropertyConditions.DoesNotStartWith;

            if (enumDescription.Equals(
                StringPropertyConditions.EndWith.GetDescription(),
                StringComparison.OrdinalIgnoreCase))
                return StringPropertyConditions.EndWith;

            if (enumDescription.Equals(
                StringPropertyConditions.Is.GetDescription(),
                StringComparison.OrdinalIgnoreCase))
                return StringPropertyConditions.Is;

            if (enumDescription.Equals(
                StringPropertyConditions.IsEmpty.GetDescription(),
                StringComparison.OrdinalIgnoreCase))
                return StringPropertyConditions.IsEmpty;

            if (enumDescription.Equals(
                StringPropertyConditions.IsNot.GetDescription(),
                StringComparison.OrdinalIgnoreCase))
                return StringPropertyConditions.IsNot;

            if (enumDescription.Equals(
                StringPropertyConditions.IsNotEmpty.GetDescription(),
                StringComparison.OrdinalIgnoreCase))
                return StringPropertyConditions.IsNotEmpty;

            if (enumDescription.Equals(
                StringPropertyConditions.StarsWith.GetDescription(),
                StringComparison.OrdinalIgnoreCase))
                return StringPropertyConditions.StarsWith;

            // Reached only when no description matched. The message includes the input so the
            // unmatched text can be seen.
            throw new InvalidEnumArgumentException(
                string.Format(Resources.ErrorDuringConvertDescriptionToStringPropertyConditionEnumerationForValue,
                    enumDescription));
        }
    }
}
