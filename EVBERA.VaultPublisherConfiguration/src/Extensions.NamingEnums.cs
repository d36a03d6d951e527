/*
 * Maps module, naming and attachment enum values to the text shown in the configuration lists, and
 * maps that text back to the enum. Some texts come from the localized resources and others are
 * fixed English strings. Every GetDescription throws ArgumentOutOfRangeException for a value it
 * has no case for. The To... parsers compare a text against GetDescription of every member of the
 * enum and fall back to a given default.
 */
using System;
using System.Linq;
using EVBERA.VaultPublisherConfiguration.Enums;
using EVBERA.VaultPublisherConfiguration.Properties;

namespace EVBERA.VaultPublisherConfiguration
{
    public static partial class Extensions
    {
        /// <summary>
        /// Display text of a publishing module.
        /// </summary>
        public static string GetDescription(this PublishModuleTypes value)
        {
            // The product and format names are fixed English text. Only NA and Eplan come from the
            // resources.
            switch (value)
            {
                case PublishModuleTypes.NA: return Resources.NotAType;
                case PublishModuleTypes.AutoCadDwg: return "AutoCAD DWG";
                case PublishModuleTypes.AutoCadPdf: return "AutoCAD PDF";
                case PublishModuleTypes.AutoCadRaster: return "AutoCAD Raster";
                case PublishModuleTypes.InventorDrawingToAutoCad: return "Inventor Drawing to AutoCAD DWG";
                case PublishModuleTypes.InventorDxf: return "Inventor DXF";
                case PublishModuleTypes.InventorPdf: return "Inventor PDF";
                case PublishModuleTypes.InventorRaster: return "Inventor Raster";
                case PublishModuleTypes.InventorSat: return "Inventor SAT";
                case PublishModuleTypes.InventorStep: return "Inventor STEP";
                case PublishModuleTypes.InventorGeo: return "Inventor GEO";
                case PublishModuleTypes.Inventor3dPdf: return "Inventor 3D PDF";
                case PublishModuleTypes.OfficePdf: return "Office PDF";
                case PublishModuleTypes.Eplan: return Resources.Eplan;
                case PublishModuleTypes.CopyNativeFiles: return "Copy Native Files";
                case PublishModuleTypes.UpdateVisualization: return "Update Visualization";
                case PublishModuleTypes.PublishingThumbnail: return "Thumbnail";
                case PublishModuleTypes.PublishingVisualization: return "Visualization";
                case PublishModuleTypes.InventorStl: return "Inventor STL";
                case PublishModuleTypes.InventorJt: return "Inventor JT";
                case PublishModuleTypes.InventorBom: return "Inventor BOM";
                default: throw new ArgumentOutOfRangeException("value", value, null);
            }
        }

        /// <summary>
        /// Display text of a naming type; ToNamingTypesEnum parses it back.
        /// </summary>
        public static string GetDescription(this NamingTypes value)
        {
            // There is no NA case here, so any value outside the seven listed throws.
            switch (value)
            {
                case NamingTypes.ByCustomNaming: return Resources.FreeText;
                case NamingTypes.ByNumberingScheme: return Resources.VaultNumberingScheme;
                case NamingTypes.ByVaultProperty: return Resources.VaultProperty;
                case NamingTypes.ByEntityPropInstance: return Resources.VaultEntity;
                case NamingTypes.ByInventorRaster: return Resources.InventorRaster;
                case NamingTypes.ByInventorDrawingSheet: return Resources.InventorDrawingSheet;
                case NamingTypes.ByEplan: return Resources.Eplan;
                default: throw new ArgumentOutOfRangeException("value", value, null);
            }
        }

        public static string GetDescription(this InventorRasterNamingTypes value)
        {
            switch (value)
            {
                // NA is shown as the resource text NotAssign. ToInventorRasterNamingTypes maps
                // that text back to NA.
                case InventorRasterNamingTypes.NA: return Resources.NotAssign;
                case InventorRasterNamingTypes.ByResolution: return Resources.ResolutionOfRaster;
                case InventorRasterNamingTypes.ByNumberOfSheet: return Resources.NumberOfSheet;
                case InventorRasterNamingTypes.ByNameOfSheet: return Resources.NameOfSheet;
                default: throw new ArgumentOutOfRangeException("value", value, null);
            }
        }

        public static string GetDescription(this InventorDrawingSheetNamingTypes value)
        {
            switch (value)
            {
                case InventorDrawingSheetNamingTypes.NA: return Resources.NotAssign;
                case InventorDrawingSheetNamingTypes.ByNumberOfSheet: return Resources.NumberOfSheet;
                case InventorDrawingSheetNamingTypes.ByNameOfSheet: return Resources.NameOfSheet;
                default: throw new ArgumentOutOfRangeException("value", value, null);
            }
        }

        public static string GetDescription(this PublishToVaultFilesAttachmentsTypes value)
        {
            switch (value)
            {
                case PublishToVaultFilesAttachmentsTypes.DoNotAttached: return Resources.DontAttachCheckInAsAStandardFile;
                case PublishToVaultFilesAttachmentsTypes.HiddenFile: return Resources.CheckInAsHiddenFile;
                case PublishToVaultFilesAttachmentsTypes.CheckInAsFileVisualAttachment: return Resources.CheckInAFileAsAVisualizationAttachment;
                case PublishToVaultFilesAttachmentsTypes.CheckInAsHiddenFileVisualAttachment: return Resources.CheckInAFileAsAHiddenVisualizationAttachment;
                case PublishToVaultFilesAttachmentsTypes.StandardAttachment: return Resources.CheckInFileAsStandardFileAttachment;
                // This entry is fixed English text, not a resource, so it stays the same in every
                // language.
                case PublishToVaultFilesAttachmentsTypes.HiddenAttachment: return "Check in a file as a hidden standard file attachment";
                default: throw new ArgumentOutOfRangeException("value", value, null);
            }
        }

        public static string GetDescription(this PublishToVaultItemAttachmentsTypes value)
        {
            switch (value)
            {
                case PublishToVaultItemAttachmentsTypes.DoNotAttached: return Resources.DontAttach;
                case PublishToVaultItemAttachmentsTypes.Secondary: return Resources.Secondary;
                case PublishToVaultItemAttachmentsTypes.Tertiary: return Resources.Tertiary;
                case PublishToVaultItemAttachmentsTypes.Attachment: return Resources.Attachment;
                default: throw new ArgumentOutOfRangeException("value", value, null);
            }
        }

        /// <summary>
        /// Parses the text of GetDescription, ignoring case; other text gives ByCustomNaming.
        /// </summary>
        public static NamingTypes ToNamingTypesEnum(this string value) => ByDescription(value, NamingTypes.ByCustomNaming, v => v.GetDescription());

        /// <summary>
        /// Text matching no description, including empty or null text, gives NA. Text equal to the
        /// NameOfSheet resource in any case gives ByNameOfSheet.
        /// </summary>
        public static InventorRasterNamingTypes ToInventorRasterNamingTypes(this string value) => ByDescription(value, InventorRasterNamingTypes.NA, v => v.GetDescription());

        /// <summary>
        /// Same approach as for the raster naming, with NA as the fallback.
        /// </summary>
        public static InventorDrawingSheetNamingTypes ToInventorDrawingSheetNamingTypes(this string value) => ByDescription(value, InventorDrawingSheetNamingTypes.NA, v => v.GetDescription());

        /// <summary>
        /// Unknown text falls back to DoNotAttached. The item attachment parser below does the
        /// same.
        /// </summary>
        public static PublishToVaultFilesAttachmentsTypes ToPublishToVaultFilesAttachmentsTypes(this string value) => ByDescription(value, PublishToVaultFilesAttachmentsTypes.DoNotAttached, v => v.GetDescription());

        public static PublishToVaultItemAttachmentsTypes ToPublishToVaultItemAttachmentsTypes(this string value) => ByDescription(value, PublishToVaultItemAttachmentsTypes.DoNotAttached, v => v.GetDescription());

        /// <summary>
        /// The value whose description matches the text, ignoring case, else the given default.
        /// </summary>
        private static T ByDescription<T>(string value, T defaultValue, Func<T, string> getDescription) where T : struct
        {
            // getDescription runs for every member of T, so a member without a case in
            // GetDescription makes the parse throw instead of returning the default. When texts
            // match, the first member in enum order wins. Null text matches nothing, so it gives
            // the default.
            return Enum.GetValues(typeof(T)).Cast<T>().Where(v => string.Equals(getDescription(v), value, StringComparison.OrdinalIgnoreCase)).DefaultIfEmpty(defaultValue).First();
        }
    }
}
