/*
 * Converts the publishing enums to display text and parses that text back. Each GetDescription
 * overload maps an enum member to a resource string or a fixed literal, and throws for members it
 * does not list. The matching To… parser compares its input with those same descriptions, ignoring
 * case with ordinal comparison, in a fixed order, and returns the first match or a fallback chosen
 * per type. Because every parser calls GetDescription, changing a description changes which
 * strings parse. The remaining methods translate between these enums and Vault web-service link
 * types, or map Vault class-id strings to EntityClassIds.
 */
using EVBERA.VaultPublisherConfiguration.Enums;
using EVBERA.VaultPublisherConfiguration.Properties;
using System;
using Autodesk.Connectivity.WebServices;
using System.ComponentModel;

namespace EVBERA.VaultPublisherConfiguration
{
    public static partial class Extensions
    {
        /// <summary>
        /// Maps a Vault entity class id to EntityClassIds by upper-casing it and switching on the
        /// known ids. For example, "fldr" becomes "FLDR" and yields Folder, and "Co" yields
        /// ChangeOrder. Any other id, including an empty string, keeps the NA fallback. A null
        /// argument throws NullReferenceException at ToUpper, so callers must pass a non-null
        /// string.
        /// </summary>
        public static EntityClassIds ToEntityClassIdByVaultClassId(this string vaultEntityClassId)
        {
            var returnValue = EntityClassIds.NA;

            // Upper-casing lets lower-case or mixed-case ids reach the upper-case case labels
            // below.
            switch (vaultEntityClassId.ToUpper())
            {
                case "FILE":
                    returnValue = EntityClassIds.File;
                    break;
                case "FLDR":
                    returnValue = EntityClassIds.Folder;
                    break;
                case "ITEM":
                    returnValue = EntityClassIds.Item;
                    break;
                case "CO":
                    returnValue = EntityClassIds.ChangeOrder;
                    break;
                case "CUSTENT":
                    returnValue = EntityClassIds.CustomEntity;
                    break;
            }

            return returnValue;
        }

        /// <summary>
        /// Parses entity class display text by comparing it with the GetDescription result for each
        /// member in turn, ignoring case. It compares against descriptions, not against the fixed
        /// class ids used in the method above. Text matching none of the five descriptions returns
        /// NA. A null value throws NullReferenceException at the first Equals call.
        /// </summary>
        public static EntityClassIds ToEntityClassId(this string value)
        {
            var returnValue = EntityClassIds.NA;

            // The checks run in order and the first equal description wins, so if two members ever
            // shared a description, the earlier one would be returned.
            if (value.Equals(GetDescription(EntityClassIds.File),StringComparison.OrdinalIgnoreCase))
            {
                returnValue = EntityClassIds.File;
            }
            else if (value.Equals(GetDescription(EntityClassIds.Folder), StringComparison.OrdinalIgnoreCase))
            {
                returnValue = EntityClassIds.Folder;
            }
            else if (value.Equals(GetDescription(EntityClassIds.Item), StringComparison.OrdinalIgnoreCase))
            {
                returnValue = EntityClassIds.Item;
            }
            else if (value.Equals(GetDescription(EntityClassIds.ChangeOrder), StringComparison.OrdinalIgnoreCase))
            {
                returnValue = EntityClassIds.ChangeOrder;
            }
            else if (value.Equals(GetDescription(EntityClassIds.CustomEntity), StringComparison.OrdinalIgnoreCase))
            {
                returnValue = EntityClassIds.CustomEntity;
            }
            return returnValue;
        }

        /// <summary>
        /// Returns the display text for an item-file link kind from Resources; NA maps to the
        /// shared NotAType text. ToItemFileLink parses these strings back, so they must stay
        /// distinct for text to round-trip to the same member. A value outside the eight listed
        /// members, such as an integer cast to the enum, throws ArgumentOutOfRangeException naming
        /// the parameter "value".
        /// </summary>
        public static string GetDescription(this ItemFileLinks value)
        {
            string returnValue;

            switch (value)
            {
                case ItemFileLinks.NA:
                    returnValue = Resources.NotAType;
                    break;
                case ItemFileLinks.Primary:
                    returnValue = Resources.Primary;
                    break;
                case ItemFileLinks.PrimarySub:
                    returnValue = Resources.PrimarySubComponent;
                    break;
                case ItemFileLinks.Secondary:
                    returnValue = Resources.Secondary;
                    break;
                case ItemFileLinks.SecondarySub:
                    returnValue = Resources.SecondarySubComponent;
                    break;
                case ItemFileLinks.StandardComponent:
                    returnValue = Resources.StandardComponent;
                    break;
                case ItemFileLinks.Tertiary:
                    returnValue = Resources.Tertiary;
                    break;
                case ItemFileLinks.Attachment:
                    returnValue = Resources.Attachment;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("value", value, null);
            }

            return returnValue;
        }

        /// <summary>
        /// Converts a link kind to the web-service ItemFileLnkTypOpt. PrimarySub and SecondarySub
        /// both become Auxiliary, so the result does not record which of the two it came from. NA,
        /// Attachment and any unlisted value keep the initial Primary. For example, Attachment
        /// returns Primary.
        /// </summary>
        public static ItemFileLnkTypOpt ToItemFileLnkTypOpt(this ItemFileLinks itemFileLink)
        {
            // Primary is both the result for the Primary case and the fallback for every member
            // without its own branch.
            var returnValue = ItemFileLnkTypOpt.Primary;

            switch (itemFileLink)
            {
                case ItemFileLinks.Primary:
                    returnValue = ItemFileLnkTypOpt.Primary;
                    break;
                case ItemFileLinks.PrimarySub:
                    returnValue = ItemFileLnkTypOpt.Auxiliary;
                    break;
                case ItemFileLinks.Secondary:
                    returnValue = ItemFileLnkTypOpt.Secondary;
                    break;
                case ItemFileLinks.SecondarySub:
                    returnValue = ItemFileLnkTypOpt.Auxiliary;
                    break;
                case ItemFileLinks.StandardComponent:
                    returnValue = ItemFileLnkTypOpt.Standard;
                    break;
                case ItemFileLinks.Tertiary:
                    returnValue = ItemFileLnkTypOpt.Tertiary;
                    break;
                case ItemFileLinks.Attachment:
                    break;
                default:
                    break;
            }

            return returnValue;
        }

        /// <summary>
        /// Parses link text by trying each description in order: Attachment first, then Primary
        /// through Tertiary, and NA last. It returns at the first case-insensitive match. Unlike
        /// the other parsers here it has no fallback member. Text that matches none of the eight
        /// descriptions throws InvalidEnumArgumentException, with a message built from the
        /// TheValueIsNotSupportedTypeOfLinkFileToItem resource formatted with the input. A null
        /// value throws NullReferenceException at the first Equals call.
        /// </summary>
        public static ItemFileLinks ToItemFileLink(this string value)
        {

            if (value.Equals(GetDescription(ItemFileLinks.Attachment), StringComparison.OrdinalIgnoreCase))
            {
                return ItemFileLinks.Attachment;
            }
            
            if (value.Equals(GetDescription(ItemFileLinks.Primary), StringComparison.OrdinalIgnoreCase))
            {
                return ItemFileLinks.Primary;
            }
            
            if (value.Equals(GetDescription(ItemFileLinks.PrimarySub), StringComparison.OrdinalIgnoreCase))
            {
                return ItemFileLinks.PrimarySub;
            }
            
            if (value.Equals(GetDescription(ItemFileLinks.Secondary), StringComparison.OrdinalIgnoreCase))
            {
                return ItemFileLinks.Secondary;
            }
            
            if (value.Equals(GetDescription(ItemFileLinks.SecondarySub), StringComparison.OrdinalIgnoreCase))
            {
                return ItemFileLinks.SecondarySub;
            }
            
            if (value.Equals(GetDescription(ItemFileLinks.StandardComponent), StringComparison.OrdinalIgnoreCase))
            {
                return ItemFileLinks.StandardComponent;
            }
            
            if (value.Equals(GetDescription(ItemFileLinks.Tertiary), StringComparison.OrdinalIgnoreCase))
            {
                return ItemFileLinks.Tertiary;
            }

            // NA's description is the shared NotAType text, so that exact text parses to NA
            // instead of throwing.
            if (value.Equals(GetDescription(ItemFileLinks.NA), StringComparison.OrdinalIgnoreCase))
            {
                return ItemFileLinks.NA;
            }

            throw new InvalidEnumArgumentException(string.Format(Resources.TheValueIsNotSupportedTypeOfLinkFileToItem, value));
        }

        /// <summary>
        /// Converts a web-service ItemFileLnkTyp to ItemFileLinks. AuxiliaryParentLink and
        /// childOfAuxiliary both become SecondarySub. No input yields PrimarySub or Attachment, and
        /// any value not listed returns NA.
        /// </summary>
        public static ItemFileLinks ToItemFileLinkByItemFileLnkTypValue(this ItemFileLnkTyp value)
        {
            var returnValue = ItemFileLinks.NA;

            switch (value)
            {
                case ItemFileLnkTyp.Primary:
                    returnValue = ItemFileLinks.Primary;
                    break;
                case ItemFileLnkTyp.AuxiliaryParentLink:
                    returnValue = ItemFileLinks.SecondarySub;
                    break;
                case ItemFileLnkTyp.Secondary:
                    returnValue = ItemFileLinks.Secondary;
                    break;
                case ItemFileLnkTyp.childOfAuxiliary:
                    returnValue = ItemFileLinks.SecondarySub;
                    break;
                case ItemFileLnkTyp.Standard:
                    returnValue = ItemFileLinks.StandardComponent;
                    break;
                case ItemFileLnkTyp.Tertiary:
                    returnValue = ItemFileLinks.Tertiary;
                    break;
            }

            return returnValue;
        }

        /// <summary>
        /// Returns display text for an AutoCAD publish range; All is shown with the ModelAndLayouts
        /// resource. Unlisted values throw before the empty initial value could be returned, so
        /// every normal return is a resource string.
        /// </summary>
        public static string GetDescription(this AutoCadPublishRanges value)
        {
            string returnValue = string.Empty;

            switch (value)
            {
                case AutoCadPublishRanges.NA:
                    returnValue = Resources.NotAType;
                    break;
                case AutoCadPublishRanges.All:
                    returnValue = Resources.ModelAndLayouts;
                    break;
                case AutoCadPublishRanges.Model:
                    returnValue = Resources.Model;
                    break;
                case AutoCadPublishRanges.Layouts:
                    returnValue = Resources.Layouts;
                    break;
                case AutoCadPublishRanges.CustomLayoutSelection:
                    returnValue = Resources.CustomLayoutSelection;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("value", value, null);
            }

            return returnValue;
        }

        /// <summary>
        /// Parses AutoCAD range text, checking CustomLayoutSelection, Layouts, Model and All in
        /// that order; the first equal description wins. NA is not checked explicitly, yet
        /// unmatched text, including the NotAType text, still returns the NA fallback. For example,
        /// the Model resource text in different letter case returns Model.
        /// </summary>
        public static AutoCadPublishRanges ToAcadPublishRange(this string value)
        {
            var returnValue = AutoCadPublishRanges.NA;

            if (value.Equals(GetDescription(AutoCadPublishRanges.CustomLayoutSelection), StringComparison.OrdinalIgnoreCase))
            {
                returnValue = AutoCadPublishRanges.CustomLayoutSelection;
            }
            else if (value.Equals(GetDescription(AutoCadPublishRanges.Layouts), StringComparison.OrdinalIgnoreCase))
            {
                returnValue = AutoCadPublishRanges.Layouts;
            }
            else if (value.Equals(GetDescription(AutoCadPublishRanges.Model), StringComparison.OrdinalIgnoreCase))
            {
                returnValue = AutoCadPublishRanges.Model;
            }
            else if (value.Equals(GetDescription(AutoCadPublishRanges.All), StringComparison.OrdinalIgnoreCase))
            {
                returnValue = AutoCadPublishRanges.All;
            }
            return returnValue;
        }

        /// <summary>
        /// Returns display text for an Inventor drawing range from Resources, with NotAType for NA.
        /// Values other than the four listed throw ArgumentOutOfRangeException.
        /// </summary>
        public static string GetDescription(this InventorDrawingPublishRanges value)
        {
            string returnValue;

            switch (value)
            {
                case InventorDrawingPublishRanges.NA:
                    returnValue = Resources.NotAType;
                    break;
                case InventorDrawingPublishRanges.AllSheets:
                    returnValue = Resources.AllSheets;
                    break;
                case InventorDrawingPublishRanges.CurrentSheet:
                    returnValue = Resources.CurrentSheet;
                    break;
                case InventorDrawingPublishRanges.SheetRange:
                    returnValue = Resources.SheetRange;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("value", value, null);
            }

            return returnValue;
        }

        /// <summary>
        /// Parses Inventor range text against the AllSheets, CurrentSheet and SheetRange
        /// descriptions in that order. Any other text, including the NotAType text, returns NA.
        /// </summary>
        public static InventorDrawingPublishRanges ToInvPublishRange(this string value)
        {
            var returnValue = InventorDrawingPublishRanges.NA;

            if (value.Equals(GetDescription(InventorDrawingPublishRanges.AllSheets), StringComparison.OrdinalIgnoreCase))
            {
                returnValue = InventorDrawingPublishRanges.AllSheets;
            }
            else if (value.Equals(GetDescription(InventorDrawingPublishRanges.CurrentSheet), StringComparison.OrdinalIgnoreCase))
            {
                returnValue = InventorDrawingPublishRanges.CurrentSheet;
            }
            else if (value.Equals(GetDescription(InventorDrawingPublishRanges.SheetRange), StringComparison.OrdinalIgnoreCase))
            {
                returnValue = InventorDrawingPublishRanges.SheetRange;
            }

            return returnValue;
        }

        /// <summary>
        /// The three application names are fixed literals rather than resources, so "autocad" or
        /// "AC CORE CONSOLE" parse the same whatever the resource strings contain. Only NA uses the
        /// NotAType resource. Unlisted values throw ArgumentOutOfRangeException.
        /// </summary>
        public static string GetDescription(this AutoCadPublishingApplications value)
        {
            string returnValue;

            switch (value)
            {
                case AutoCadPublishingApplications.NA:
                    returnValue = Resources.NotAType;
                    break;
                case AutoCadPublishingApplications.AutoCad:
                    returnValue = "AutoCAD";
                    break;
                case AutoCadPublishingApplications.AcCoreConsole:
                    returnValue = "Ac core console";
                    break;
                case AutoCadPublishingApplications.TrueViewCoreConsole:
                    returnValue = "TrueView core console";
                    break;
                default:
                    throw new ArgumentOutOfRangeException("value", value, null);
            }

            return returnValue;
        }

        /// <summary>
        /// Parses an AutoCAD application name, trying AcCoreConsole, AutoCad and
        /// TrueViewCoreConsole in that order. The comparison needs the exact spacing of the
        /// literals: "AcCoreConsole" without spaces does not equal "Ac core console" and returns
        /// NA, as does empty text.
        /// </summary>
        public static AutoCadPublishingApplications ToAutoCadPublishingApplications(this string value)
        {
            var returnValue = AutoCadPublishingApplications.NA;

            if (value.Equals(GetDescription(AutoCadPublishingApplications.AcCoreConsole), StringComparison.OrdinalIgnoreCase))
            {
                returnValue = AutoCadPublishingApplications.AcCoreConsole;
            }
            else if (value.Equals(GetDescription(AutoCadPublishingApplications.AutoCad), StringComparison.OrdinalIgnoreCase))
            {
                returnValue = AutoCadPublishingApplications.AutoCad;
            }
            else if (value.Equals(GetDescription(AutoCadPublishingApplications.TrueViewCoreConsole), StringComparison.OrdinalIgnoreCase))
            {
                returnValue = AutoCadPublishingApplications.TrueViewCoreConsole;
            }
            return returnValue;
        }

        /// <summary>
        /// Returns the Inventor application display text from Resources. NA gives NotAType, and
        /// values other than the three listed throw.
        /// </summary>
        public static string GetDescription(this InventorPublishingApplications value)
        {
            string returnValue;

            switch (value)
            {
                case InventorPublishingApplications.NA:
                    returnValue = Resources.NotAType;
                    break;
                case InventorPublishingApplications.Inventor:
                    returnValue = Resources.InventorApplication;
                    break;
                case InventorPublishingApplications.VaultInventorServer:
                    returnValue = Resources.VaultInventorServer;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("value", value, null);
            }

            return returnValue;
        }

        /// <summary>
        /// Parses an Inventor application name against the Inventor and VaultInventorServer
        /// descriptions. Unmatched text returns NA.
        /// </summary>
        public static InventorPublishingApplications ToInventorPublishingApplication(this string value)
        {
            var returnValue = InventorPublishingApplications.NA;

            if (value.Equals(GetDescription(InventorPublishingApplications.Inventor), StringComparison.OrdinalIgnoreCase))
            {
                returnValue = InventorPublishingApplications.Inventor;
            }
            else if (value.Equals(GetDescription(InventorPublishingApplications.VaultInventorServer), StringComparison.OrdinalIgnoreCase))
            {
                returnValue = InventorPublishingApplications.VaultInventorServer;
            }

            return returnValue;
        }

        /// <summary>
        /// Returns the display text for the document-update choice from Resources. NA gives
        /// NotAType, and other values throw.
        /// </summary>
        public static string GetDescription(this UpdateInventorDocumentTypes value)
        {
            string returnValue;

            switch (value)
            {
                case UpdateInventorDocumentTypes.NA:
                    returnValue = Resources.NotAType;
                    break;
                case UpdateInventorDocumentTypes.UpdateDocuments:
                    returnValue = Resources.UpdateDocuments;
                    break;
                case UpdateInventorDocumentTypes.DeferUpdate:
                    returnValue = Resources.DeferUpdate;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("value", value, null);
            }

            return returnValue;
        }

        /// <summary>
        /// Parses update text, checking DeferUpdate before UpdateDocuments. Text matching neither
        /// returns NA.
        /// </summary>
        public static UpdateInventorDocumentTypes ToUpdateInventorDocumentTypes(this string value)
        {
            var returnValue = UpdateInventorDocumentTypes.NA;

            if (value.Equals(GetDescription(UpdateInventorDocumentTypes.DeferUpdate), StringComparison.OrdinalIgnoreCase))
            {
                returnValue = UpdateInventorDocumentTypes.DeferUpdate;
            }
            else if (value.Equals(GetDescription(UpdateInventorDocumentTypes.UpdateDocuments), StringComparison.OrdinalIgnoreCase))
            {
                returnValue = UpdateInventorDocumentTypes.UpdateDocuments;
            }

            return returnValue;
        }

        /// <summary>
        /// Returns the text describing how publish settings are supplied, by iLogic script or by
        /// configuration, from Resources. NA gives NotAType, and other values throw.
        /// </summary>
        public static string GetDescription(this GeoPublishSettingsTypes value)
        {
            string returnValue;

            switch (value)
            {
                case GeoPublishSettingsTypes.NA:
                    returnValue = Resources.NotAType;
                    break;
                case GeoPublishSettingsTypes.iLogicScript:
                    returnValue = Resources.PublishSettingsByILogicScript;
                    break;
                case GeoPublishSettingsTypes.Configuration:
                    returnValue = Resources.PublishSettingsByConfiguration;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("value", value, null);
            }

            return returnValue;
        }

        /// <summary>
        /// Parses settings-source text against the iLogicScript and Configuration descriptions.
        /// Unmatched text returns NA.
        /// </summary>
        public static GeoPublishSettingsTypes ToGeoPublishSettingsTypes(this string value)
        {
            var returnValue = GeoPublishSettingsTypes.NA;

            if (value.Equals(GetDescription(GeoPublishSettingsTypes.iLogicScript), StringComparison.OrdinalIgnoreCase))
            {
                returnValue = GeoPublishSettingsTypes.iLogicScript;
            }
            else if (value.Equals(GetDescription(GeoPublishSettingsTypes.Configuration), StringComparison.OrdinalIgnoreCase))
            {
                returnValue = GeoPublishSettingsTypes.Configuration;
            }

            return returnValue;
        }

        /// <summary>
        /// This enum has no NA case here: each of the three listed protocols maps to its own
        /// resource text, and any other value throws ArgumentOutOfRangeException.
        /// </summary>
        public static string GetDescription(this StepApplicationProtocol value)
        {
            string returnValue;

            switch (value)
            {
                case StepApplicationProtocol.DraftDriven:
                    returnValue = Resources.Value203ConfigurationControlledDesign;
                    break;
                case StepApplicationProtocol.AutomaticDesignDIS:
                    returnValue = Resources.Value214AutomotiveDesign;
                    break;
                case StepApplicationProtocol.AutomaticDesignIS:
                    returnValue = Resources.Value242ManagedModelBased3DEngineering;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("value", value, null);
            }

            return returnValue;
        }

        /// <summary>
        /// Parses protocol text. The fallback is DraftDriven rather than an NA member, so unmatched
        /// or empty text returns DraftDriven. That is the same result as matching DraftDriven's own
        /// description, so a caller cannot tell the two apart from the result.
        /// </summary>
        public static StepApplicationProtocol ToStepApplicationProtocol(this string value)
        {
            var returnValue = StepApplicationProtocol.DraftDriven;

            if (value.Equals(GetDescription(StepApplicationProtocol.DraftDriven), StringComparison.OrdinalIgnoreCase))
            {
                returnValue = StepApplicationProtocol.DraftDriven;
            }

            else if (value.Equals(GetDescription(StepApplicationProtocol.AutomaticDesignDIS), StringComparison.OrdinalIgnoreCase))
            {
                returnValue = StepApplicationProtocol.AutomaticDesignDIS;
            }

            else if (value.Equals(GetDescription(StepApplicationProtocol.AutomaticDesignIS), StringComparison.OrdinalIgnoreCase))
            {
                returnValue = StepApplicationProtocol.AutomaticDesignIS;
            }

            return returnValue;
        }

        /// <summary>
        /// Returns the True or False resource text. Any other underlying value throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static string GetDescription(this BooleanValues value)
        {
            string returnValue;

            switch (value)
            {
                case BooleanValues.True:
                    returnValue = Resources.True;
                    break;
                case BooleanValues.False:
                    returnValue = Resources.False;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("value", value, null);
            }

            return returnValue;
        }

        /// <summary>
        /// Only text equal to the True description, ignoring case, yields True. The False text, an
        /// empty string and any other text all yield False. A null value throws
        /// NullReferenceException.
        /// </summary>
        public static BooleanValues ToTrueFalseEnum(this string value)
        {
            var returnValue = BooleanValues.False;

            if (value.Equals(GetDescription(BooleanValues.True), StringComparison.OrdinalIgnoreCase))
            {
                returnValue = BooleanValues.True;
            }

            return returnValue;
        }

        /// <summary>
        /// Only BooleanValues.True gives true; False and any other underlying value give false.
        /// </summary>
        public static bool ToBoolean(this BooleanValues value)
        {
            var returnValue = false;

            if (value == BooleanValues.True)
            {
                returnValue = true;
            }

            return returnValue;
        }

        /// <summary>
        /// Descriptions are lower-case file extensions without a leading dot, and the parser below
        /// matches against exactly these literals.
        /// </summary>
        public static string GetDescription(this SupportedRasterFormats value)
        {
            string returnValue;

            switch (value)
            {
                case SupportedRasterFormats.JPG:
                    returnValue = "jpg";
                    break;
                case SupportedRasterFormats.BMP:
                    returnValue = "bmp";
                    break;
                case SupportedRasterFormats.GIF:
                    returnValue = "gif";
                    break;
                case SupportedRasterFormats.PNG:
                    returnValue = "png";
                    break;
                case SupportedRasterFormats.TIFF:
                    returnValue = "tiff";
                    break;
                default:
                    throw new ArgumentOutOfRangeException("value", value, null);
            }

            return returnValue;
        }

        /// <summary>
        /// Parses an extension, ignoring case, so "PNG" returns PNG. Text such as ".png" or "jpeg"
        /// matches nothing and falls back to BMP, the same result as a real "bmp".
        /// </summary>
        public static SupportedRasterFormats ToSupportedRasterFormatsEnum(this string value)
        {
            var returnValue = SupportedRasterFormats.BMP;

            if (value.Equals(GetDescription(SupportedRasterFormats.BMP), StringComparison.OrdinalIgnoreCase))
            {
                returnValue = SupportedRasterFormats.BMP;
            }
            else if (value.Equals(GetDescription(SupportedRasterFormats.GIF), StringComparison.OrdinalIgnoreCase))
            {
                returnValue = SupportedRasterFormats.GIF;
            }
            else if (value.Equals(GetDescription(SupportedRasterFormats.JPG), StringComparison.OrdinalIgnoreCase))
            {
                returnValue = SupportedRasterFormats.JPG;
            }
            else if (value.Equals(GetDescription(SupportedRasterFormats.PNG), StringComparison.OrdinalIgnoreCase))
            {
                returnValue = SupportedRasterFormats.PNG;
            }
            else if (value.Equals(GetDescription(SupportedRasterFormats.TIFF), StringComparison.OrdinalIgnoreCase))
            {
                returnValue = SupportedRasterFormats.TIFF;
            }

            return returnValue;
        }

        /// <summary>
        /// Returns the text for how sheet names are extended, by sheet number or sheet name, from
        /// Resources. NA gives NotAType, and other values throw.
        /// </summary>
        public static string GetDescription(this SheetNameExtensions value)
        {
            string returnValue;

            switch (value)
            {
                case SheetNameExtensions.NA:
                    returnValue = Resources.NotAType;
                    break;
                case SheetNameExtensions.NumberOfSheet:
                    returnValue = Resources.NumberOfSheet;
                    break;
                case SheetNameExtensions.NameOfSheet:
                    returnValue = Resources.NameOfSheet;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("value", value, null);
            }

            return returnValue;
        }

        /// <summary>
        /// Parses sheet-name text, checking NameOfSheet before NumberOfSheet. Text matching neither
        /// description returns NA.
        /// </summary>
        public static SheetNameExtensions ToSheetNameExtensionsEnum(this string value)
        {
            var returnValue = SheetNameExtensions.NA;

            if (value.Equals(GetDescription(SheetNameExtensions.NameOfSheet), StringComparison.OrdinalIgnoreCase))
            {
                returnValue = SheetNameExtensions.NameOfSheet;
            }
            else if (value.Equals(GetDescription(SheetNameExtensions.NumberOfSheet), StringComparison.OrdinalIgnoreCase))
            {
                returnValue = SheetNameExtensions.NumberOfSheet;
            }

            return returnValue;
        }

    }
}
