/*
 * Converts between the publisher configuration's enum values and their text forms: job names,
 * resource-backed display descriptions, file extensions and unit shortcuts. The job-name pair maps
 * text to `PublishingJobTypes` and back through the `PublisherJobNames` members. Most other enums
 * follow one pattern: a `GetDescription` overload reads text from `Resources`, and a matching
 * `To...` string extension compares its input against those same descriptions, ignoring case.
 * Because both directions use the same resource entries, a description written out and later
 * parsed back gives the original value for each value its parser checks. Parsers differ in their
 * fallback: most return a default value on no match, while the EPLAN file parser throws.
 */
using System;
using System.ComponentModel;
using EVBERA.VaultPublisherConfiguration.Enums;
using EVBERA.VaultPublisherConfiguration.Properties;

namespace EVBERA.VaultPublisherConfiguration
{
    public static partial class Extensions
    {
        /// <summary>
        /// Parses a job name into `PublishingJobTypes`. The input is trimmed and compared, ignoring
        /// case, against each `PublisherJobNames` member in turn. The first match wins, and text
        /// that matches nothing gives `NA`. A null `jobName` throws `NullReferenceException` at the
        /// `Trim` call, since an extension method can be called on a null reference.
        /// </summary>
        public static PublishingJobTypes ToJobTypeEnum(this string jobName)
        {
            // `NA` is the fallback for any name that none of the branches below matches.
            var retVal = PublishingJobTypes.NA;

            // Trimming lets names with stray spaces match; for example, `"  X  "` matches a member
            // whose text is `"x"`. Inner spaces are not touched.
            jobName = jobName.Trim();

            if (jobName.Equals(PublisherJobNames.Publish, StringComparison.OrdinalIgnoreCase))
            {
                retVal = PublishingJobTypes.PublishJob;
            }
            else if (jobName.Equals(PublisherJobNames.AutoCadDwgPublish, StringComparison.OrdinalIgnoreCase))
            {
                retVal = PublishingJobTypes.AutoCadDwgPublishJob;
            }
            else if (jobName.Equals(PublisherJobNames.AutoCadPdfPublish, StringComparison.OrdinalIgnoreCase))
            {
                retVal = PublishingJobTypes.AutoCadPdfPublishJob;
            }
            else if (jobName.Equals(PublisherJobNames.AutoCadRasterPublish, StringComparison.OrdinalIgnoreCase))
            {
                retVal = PublishingJobTypes.AutoCadRasterPublishJob;
            }
            else if (jobName.Equals(PublisherJobNames.InventoDrawingToAutoCadDwgPublish, StringComparison.OrdinalIgnoreCase))
            {
                // The `PublisherJobNames` member and the enum member spelled differently here
                // still pair with each other; `JobTypeToString` uses the same pair in reverse.
                retVal = PublishingJobTypes.InventorDrawingToAutoCadPublishPublishJob;
            }
            else if (jobName.Equals(PublisherJobNames.InventorDxfPublish, StringComparison.OrdinalIgnoreCase))
            {
                retVal = PublishingJobTypes.InventorDxfPublishJob;
            }
            else if (jobName.Equals(PublisherJobNames.InventorPdfPublish, StringComparison.OrdinalIgnoreCase))
            {
                retVal = PublishingJobTypes.InventorPdfPublishJob;
            }
            else if (jobName.Equals(PublisherJobNames.InventorRasterPublish, StringComparison.OrdinalIgnoreCase))
            {
                // This enum member has no `Publish` in its name, unlike its neighbours, but it is
                // the one paired with `InventorRasterPublish`.
                retVal = PublishingJobTypes.InventorRasterJob;
            }
            else if (jobName.Equals(PublisherJobNames.InventorSatPublish, StringComparison.OrdinalIgnoreCase))
            {
                retVal = PublishingJobTypes.InventorSatPublishJob;
            }
            else if (jobName.Equals(PublisherJobNames.InventorStepPublish, StringComparison.OrdinalIgnoreCase))
            {
                retVal = PublishingJobTypes.InventorStepPublishJob;
            }
            else if (jobName.Equals(PublisherJobNames.InventorGeoPublish, StringComparison.OrdinalIgnoreCase))
            {
                retVal = PublishingJobTypes.InventorGeoPublishJob;
            }
            else if (jobName.Equals(PublisherJobNames.InventorStlPublish, StringComparison.OrdinalIgnoreCase))
            {
                retVal = PublishingJobTypes.InventorStlPublishJob;
            }
            else if (jobName.Equals(PublisherJobNames.InventorJtPublish, StringComparison.OrdinalIgnoreCase))
            {
                retVal = PublishingJobTypes.InventorJtPublishJob;
            }
            else if (jobName.Equals(PublisherJobNames.InventorBomPublish, StringComparison.OrdinalIgnoreCase))
            {
                retVal = PublishingJobTypes.InventorBomPublishJob;
            }
            else if (jobName.Equals(PublisherJobNames.Inventor3dPdfPublish, StringComparison.OrdinalIgnoreCase))
            {
                retVal = PublishingJobTypes.Inventor3dPdfPublishJob;
            }
            else if (jobName.Equals(PublisherJobNames.OfficePdfPublish, StringComparison.OrdinalIgnoreCase))
            {
                retVal = PublishingJobTypes.OfficePdfPublishJob;
            }
            else if (jobName.Equals(PublisherJobNames.CopyNativeFile, StringComparison.OrdinalIgnoreCase))
            {
                retVal = PublishingJobTypes.CopyNativeFilesJob;
            }
            else if (jobName.Equals(PublisherJobNames.PublishVisualization, StringComparison.OrdinalIgnoreCase))
            {
                retVal = PublishingJobTypes.PublishVisualizationJob;
            }
            else if (jobName.Equals(PublisherJobNames.PublishThumbnail, StringComparison.OrdinalIgnoreCase))
            {
                retVal = PublishingJobTypes.PublishThumbnailJob;
            }
            else if (jobName.Equals(PublisherJobNames.PublishEplan, StringComparison.OrdinalIgnoreCase))
            {
                retVal = PublishingJobTypes.PublishEplanJob;
            }
            else if (jobName.Equals(PublisherJobNames.UpdateVisualization, StringComparison.OrdinalIgnoreCase))
            {
                // This enum member has no `Job` suffix; `JobTypeToString` maps it back to the same
                // `PublisherJobNames` member.
                retVal = PublishingJobTypes.UpdateVisualization;
            }

            return retVal;
        }

        /// <summary>
        /// Reverse of `ToJobTypeEnum`: maps each listed job type to its `PublisherJobNames` text. A
        /// type parsed from `" PUBLISH "`-style input comes back in the stored spelling, not the
        /// caller's, because the text comes from `PublisherJobNames` rather than from the input.
        /// `NA` and any value not listed give an empty string rather than an exception.
        /// </summary>
        public static string JobTypeToString(this PublishingJobTypes jobType)
        {
            // The empty string is returned unchanged for `NA` and for undefined casts such as
            // `(PublishingJobTypes)999`.
            string retVal = string.Empty;

            switch (jobType)
            {
                case PublishingJobTypes.PublishJob:
                    retVal = PublisherJobNames.Publish;
                    break;
                case PublishingJobTypes.AutoCadPdfPublishJob:
                    retVal = PublisherJobNames.AutoCadPdfPublish;
                    break;
                case PublishingJobTypes.AutoCadDwgPublishJob:
                    retVal = PublisherJobNames.AutoCadDwgPublish;
                    break;
                case PublishingJobTypes.AutoCadRasterPublishJob:
                    retVal = PublisherJobNames.AutoCadRasterPublish;
                    break;
                case PublishingJobTypes.OfficePdfPublishJob:
                    retVal = PublisherJobNames.OfficePdfPublish;
                    break;
                case PublishingJobTypes.InventorPdfPublishJob:
                    retVal = PublisherJobNames.InventorPdfPublish;
                    break;
                case PublishingJobTypes.InventorStepPublishJob:
                    retVal = PublisherJobNames.InventorStepPublish;
                    break;
                case PublishingJobTypes.InventorSatPublishJob:
                    retVal = PublisherJobNames.InventorSatPublish;
                    break;
                case PublishingJobTypes.InventorStlPublishJob:
                    retVal = PublisherJobNames.InventorStlPublish;
                    break;
                case PublishingJobTypes.InventorJtPublishJob:
                    retVal = PublisherJobNames.InventorJtPublish;
                    break;
                case PublishingJobTypes.InventorBomPublishJob:
                    retVal = PublisherJobNames.InventorBomPublish;
                    break;
                case PublishingJobTypes.InventorDxfPublishJob:
                    retVal = PublisherJobNames.InventorDxfPublish;
                    break;
                case PublishingJobTypes.InventorDrawingToAutoCadPublishPublishJob:
                    retVal = PublisherJobNames.InventoDrawingToAutoCadDwgPublish;
                    break;
                case PublishingJobTypes.InventorRasterJob:
                    retVal = PublisherJobNames.InventorRasterPublish;
                    break;
                case PublishingJobTypes.InventorGeoPublishJob:
                    retVal = PublisherJobNames.InventorGeoPublish;
                    break;
                case PublishingJobTypes.Inventor3dPdfPublishJob:
                    retVal = PublisherJobNames.Inventor3dPdfPublish;
                    break;
                case PublishingJobTypes.CopyNativeFilesJob:
                    retVal = PublisherJobNames.CopyNativeFile;
                    break;
                case PublishingJobTypes.UpdateVisualization:
                    retVal = PublisherJobNames.UpdateVisualization;
                    break;
                case PublishingJobTypes.PublishEplanJob:
                    retVal = PublisherJobNames.PublishEplan;
                    break;
                case PublishingJobTypes.PublishVisualizationJob:
                    retVal = PublisherJobNames.PublishVisualization;
                    break;
                case PublishingJobTypes.PublishThumbnailJob:
                    retVal = PublisherJobNames.PublishThumbnail;
                    break;
                // `NA` shares the `default` branch, so it also yields the empty string and never
                // throws.
                case PublishingJobTypes.NA:
                default:
                    break;
            }

            return retVal;
        }

        /// <summary>
        /// Display text for an EPLAN output file type, read from `Resources`.
        /// `ToEplanPublishingFiles` compares against these same strings, so changing a resource
        /// entry changes what that parser accepts.
        /// </summary>
        public static string GetDescription(this EplanPublishingFiles value)
        {
            switch (value)
            {
                case EplanPublishingFiles.Pdf:
                    return Resources.PdfFile;

                case EplanPublishingFiles.Zw1:
                    return Resources.Zw1File;

                case EplanPublishingFiles.Zip:
                    return Resources.ZipFile;

                default:
                    // Undefined values, such as an integer cast to this enum, fail here instead of
                    // producing text the parser could not read back.
                    throw new ArgumentOutOfRangeException("value", value, null);
            }
        }

        /// <summary>
        /// Gives the lower-case extension with its leading dot for each EPLAN file type, ready to
        /// append to a file name, for example `"drawing" + ".pdf"`. Other values throw, just as
        /// `GetDescription` does.
        /// </summary>
        internal static string GetFileExtension(this EplanPublishingFiles publishingFile)
        {
            switch (publishingFile)
            {
                case EplanPublishingFiles.Pdf:
                    return ".pdf";

                case EplanPublishingFiles.Zw1:
                    return ".zw1";
                case EplanPublishingFiles.Zip:
                    return ".zip";
                default:
                    throw new ArgumentOutOfRangeException("publishingFile", publishingFile, null);
            }
        }

        /// <summary>
        /// Parses a description produced by `GetDescription(EplanPublishingFiles)`, ignoring case.
        /// This parser has no fallback value, so unknown text throws. The input is not trimmed, so
        /// `" PDF text "` with outer spaces does not match. A null `value` throws
        /// `NullReferenceException` on the first `Equals`.
        /// </summary>
        public static EplanPublishingFiles ToEplanPublishingFiles(this string value)
        {
            // `GetDescription` is called as a static method here because `value` is the string;
            // the overload is chosen by the enum argument.
            if (value.Equals(GetDescription(EplanPublishingFiles.Pdf), StringComparison.OrdinalIgnoreCase))
            {
                return EplanPublishingFiles.Pdf;
            }

            if (value.Equals(GetDescription(EplanPublishingFiles.Zw1), StringComparison.OrdinalIgnoreCase))
            {
                return EplanPublishingFiles.Zw1;
            }

            if (value.Equals(GetDescription(EplanPublishingFiles.Zip), StringComparison.OrdinalIgnoreCase))
            {
                return EplanPublishingFiles.Zip;
            }

            // `InvalidEnumArgumentException` comes from `System.ComponentModel`. Its message is
            // built from a resource format string, with the rejected text inserted as argument 0.
            throw new InvalidEnumArgumentException(string.Format(Resources.TheValueIsNotSupportedTypeOfPublishingFileForEplan, value));
        }

        /// <summary>
        /// `NA` has a description of its own, `NotAssign`, so every defined member can be
        /// displayed. Undefined values throw.
        /// </summary>
        public static string GetDescription(this EplanNamingTypes value)
        {
            // The initial empty string is never returned: each case assigns a value, and the
            // default branch throws.
            var retVal = string.Empty;

            switch (value)
            {
                case EplanNamingTypes.NA:
                    retVal = Resources.NotAssign;
                    break;
                case EplanNamingTypes.RevisionByPdfFile:
                    retVal = Resources.RevisionByPdfFile;
                    break;
                case EplanNamingTypes.RevisionByZw1File:
                    retVal = Resources.RevisionByZw1File;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("value", value, null);
            }

            return retVal;
        }

        /// <summary>
        /// Checks only the two revision descriptions. Any other text gives `NA`, including the
        /// `NotAssign` text, empty text and input with extra spaces. Null input throws on `Equals`.
        /// </summary>
        public static EplanNamingTypes ToEplanNamingTypes(this string value)
        {
            var retVal = EplanNamingTypes.NA;

            if (value.Equals(GetDescription(EplanNamingTypes.RevisionByPdfFile), StringComparison.OrdinalIgnoreCase))
            {
                retVal = EplanNamingTypes.RevisionByPdfFile;
            }
            else if (value.Equals(GetDescription(EplanNamingTypes.RevisionByZw1File), StringComparison.OrdinalIgnoreCase))
            {
                retVal = EplanNamingTypes.RevisionByZw1File;
            }

            return retVal;
        }

        /// <summary>
        /// Display text for the publishing direction, using the shared `NotAType` entry for `NA`.
        /// Undefined values throw.
        /// </summary>
        public static string GetDescription(this PublishingTargetTypes value)
        {
            string retVal;

            switch (value)
            {
                case PublishingTargetTypes.NA:
                    retVal = Resources.NotAType;
                    break;
                case PublishingTargetTypes.PublishingOutFromVault:
                    retVal = Resources.PublishingOutFromVault;
                    break;
                case PublishingTargetTypes.PublishingIntoVault:
                    retVal = Resources.PublishingIntoVault;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("value", value, null);
            }

            return retVal;
        }

        /// <summary>
        /// Parses the display description returned by `GetDescription(PublishingTargetTypes)`. Text
        /// that matches neither direction gives `NA`, and that includes the enum identifiers
        /// themselves, which `ToPublishingTargetTypeByStringEnumeration` handles instead.
        /// </summary>
        public static PublishingTargetTypes ToPublishingTargetTypeByDescription(this string value)
        {
            var retVal = PublishingTargetTypes.NA;

            if (value.Equals(GetDescription(PublishingTargetTypes.PublishingOutFromVault), StringComparison.OrdinalIgnoreCase))
            {
                retVal = PublishingTargetTypes.PublishingOutFromVault;
            }
            else if (value.Equals(GetDescription(PublishingTargetTypes.PublishingIntoVault), StringComparison.OrdinalIgnoreCase))
            {
                retVal = PublishingTargetTypes.PublishingIntoVault;
            }

            return retVal;
        }

        /// <summary>
        /// Parses the enum identifier rather than its description: `Enum.ToString()` gives the
        /// member name, so `"publishingintovault"` maps to `PublishingIntoVault` because case is
        /// ignored. Identifier text for `NA` also gives `NA`, through the fallback.
        /// </summary>
        public static PublishingTargetTypes ToPublishingTargetTypeByStringEnumeration(this string value)
        {
            var retVal = PublishingTargetTypes.NA;

            if (value.Equals(PublishingTargetTypes.PublishingOutFromVault.ToString(), StringComparison.OrdinalIgnoreCase))
            {
                retVal = PublishingTargetTypes.PublishingOutFromVault;
            }
            else if (value.Equals(PublishingTargetTypes.PublishingIntoVault.ToString(), StringComparison.OrdinalIgnoreCase))
            {
                retVal = PublishingTargetTypes.PublishingIntoVault;
            }

            return retVal;
        }

        /// <summary>
        /// Only the two package kinds have descriptions. There is no `NA` case, so any other value
        /// throws.
        /// </summary>
        public static string GetDescription(this PackAndGoPackageTypes value)
        {
            string retVal;

            switch (value)
            {
                case PackAndGoPackageTypes.UncompressedPackage:
                    retVal = Resources.UncompressedPackage;
                    break;
                case PackAndGoPackageTypes.ZipPackage:
                    retVal = Resources.CompressedZipPackage;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("value", value, null);
            }

            return retVal;
        }

        /// <summary>
        /// `UncompressedPackage` is both the fallback and a real choice, so only the zip
        /// description is compared. Any text other than that description gives an uncompressed
        /// package, including the uncompressed description, empty text and misspellings. Null
        /// throws on `Equals`.
        /// </summary>
        public static PackAndGoPackageTypes ToPackAndGoPackageTypes(this string value)
        {
            var retVal = PackAndGoPackageTypes.UncompressedPackage;

            if (value.Equals(GetDescription(PackAndGoPackageTypes.ZipPackage), StringComparison.OrdinalIgnoreCase))
            {
                retVal = PackAndGoPackageTypes.ZipPackage;
            }

            return retVal;
        }

        /// <summary>
        /// `NA` reuses the shared `NotAType` entry, as do the target, location, file-location, unit
        /// and adjust-picture overloads. Parsing that text therefore reaches `NA` through each
        /// parser's fallback, not through an explicit check.
        /// </summary>
        public static string GetDescription(this WatermarkTypes value)
        {
            string retVal;

            switch (value)
            {
                case WatermarkTypes.NA:
                    retVal = Resources.NotAType;
                    break;
                case WatermarkTypes.Text:
                    retVal = Resources.Text;
                    break;
                case WatermarkTypes.Picture:
                    retVal = Resources.Picture;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("value", value, null);
            }

            return retVal;
        }

        /// <summary>
        /// Maps the text and picture descriptions back, ignoring case. Anything else gives `NA`.
        /// </summary>
        public static WatermarkTypes ToWatermarkTypes(this string value)
        {
            var retVal = WatermarkTypes.NA;

            if (value.Equals(GetDescription(WatermarkTypes.Text), StringComparison.OrdinalIgnoreCase))
            {
                retVal = WatermarkTypes.Text;
            }
            else if (value.Equals(GetDescription(WatermarkTypes.Picture), StringComparison.OrdinalIgnoreCase))
            {
                retVal = WatermarkTypes.Picture;
            }

            return retVal;
        }

        /// <summary>
        /// Covers the five defined members, `NA` included. Undefined values throw.
        /// </summary>
        public static string GetDescription(this WatermarkLocationTypes value)
        {
            string retVal;

            switch (value)
            {
                case WatermarkLocationTypes.NA:
                    retVal = Resources.NotAType;
                    break;
                case WatermarkLocationTypes.Horizontal:
                    retVal = Resources.Horizontal;
                    break;
                case WatermarkLocationTypes.Vertical:
                    retVal = Resources.Vertical;
                    break;
                case WatermarkLocationTypes.Diagonal:
                    retVal = Resources.Diagonal;
                    break;
                case WatermarkLocationTypes.SpecificLocation:
                    retVal = Resources.SpecificLocation;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("value", value, null);
            }

            return retVal;
        }

        /// <summary>
        /// Checks `Diagonal` first although it is declared after `Horizontal` and `Vertical`. The
        /// order would only matter if two descriptions were equal ignoring case; otherwise at most
        /// one branch can match. No match gives `NA`.
        /// </summary>
        public static WatermarkLocationTypes ToWatermarkLocationTypes(this string value)
        {
            var retVal = WatermarkLocationTypes.NA;

            if (value.Equals(GetDescription(WatermarkLocationTypes.Diagonal), StringComparison.OrdinalIgnoreCase))
            {
                retVal = WatermarkLocationTypes.Diagonal;
            }
            else if (value.Equals(GetDescription(WatermarkLocationTypes.Horizontal), StringComparison.OrdinalIgnoreCase))
            {
                retVal = WatermarkLocationTypes.Horizontal;
            }
            else if (value.Equals(GetDescription(WatermarkLocationTypes.Vertical), StringComparison.OrdinalIgnoreCase))
            {
                retVal = WatermarkLocationTypes.Vertical;
            }
            else if (value.Equals(GetDescription(WatermarkLocationTypes.SpecificLocation), StringComparison.OrdinalIgnoreCase))
            {
                retVal = WatermarkLocationTypes.SpecificLocation;
            }

            return retVal;
        }

        /// <summary>
        /// Describes whether a file is on the local machine or in the vault, using separate
        /// resource entries. Undefined values throw.
        /// </summary>
        public static string GetDescription(this FileLocations value)
        {
            string retVal;

            switch (value)
            {
                case FileLocations.NA:
                    retVal = Resources.NotAType;
                    break;
                case FileLocations.Local:
                    retVal = Resources.FileOnLocalMachine;
                    break;
                case FileLocations.Vault:
                    retVal = Resources.FileInVault;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("value", value, null);
            }

            return retVal;
        }

        /// <summary>
        /// Returns `NA` for text matching neither location description. Callers that need a real
        /// location must check for `NA` themselves, because this method never throws on unknown
        /// text.
        /// </summary>
        public static FileLocations ToFileLocations(this string value)
        {
            var retVal = FileLocations.NA;

            if (value.Equals(GetDescription(FileLocations.Local), StringComparison.OrdinalIgnoreCase))
            {
                retVal = FileLocations.Local;
            }
            else if (value.Equals(GetDescription(FileLocations.Vault), StringComparison.OrdinalIgnoreCase))
            {
                retVal = FileLocations.Vault;
            }

            return retVal;
        }

        /// <summary>
        /// Display name of a measuring unit. `GetUnitShortcut` gives the short symbol instead.
        /// </summary>
        public static string GetDescription(this MeasuringUnits value)
        {
            string retVal;

            switch (value)
            {
                case MeasuringUnits.NA:
                    retVal = Resources.NotAType;
                    break;
                case MeasuringUnits.Millimeters:
                    retVal = Resources.Millimeters;
                    break;
                case MeasuringUnits.Inches:
                    retVal = Resources.Inches;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("value", value, null);
            }

            return retVal;
        }

        /// <summary>
        /// Maps the millimeters and inches descriptions back. Other text, including the `NotAType`
        /// text, gives `NA`.
        /// </summary>
        public static MeasuringUnits ToMeasuringUnits(this string value)
        {
            var retVal = MeasuringUnits.NA;

            if (value.Equals(GetDescription(MeasuringUnits.Millimeters), StringComparison.OrdinalIgnoreCase))
            {
                retVal = MeasuringUnits.Millimeters;
            }
            else if (value.Equals(GetDescription(MeasuringUnits.Inches), StringComparison.OrdinalIgnoreCase))
            {
                retVal = MeasuringUnits.Inches;
            }

            return retVal;
        }

        /// <summary>
        /// Returns the fixed symbol `"mm"` or `"in"`, which is not read from `Resources`, so it is
        /// the same whatever resource text is loaded. Unlike `GetDescription`, it throws for `NA`,
        /// so callers must resolve a real unit before formatting a value such as `"25 mm"`.
        /// </summary>
        public static string GetUnitShortcut(this MeasuringUnits value)
        {
            string retVal;

            switch (value)
            {
                case MeasuringUnits.Millimeters:
                    retVal = "mm";
                    break;
                case MeasuringUnits.Inches:
                    retVal = "in";
                    break;
                // `NA` is grouped with `default` so that it throws too: it has no symbol.
                case MeasuringUnits.NA:
                default:
                    throw new ArgumentOutOfRangeException("value", value, null);
            }

            return retVal;
        }

        /// <summary>
        /// Describes how a picture is fitted, with `NA` mapped to the shared `NotAType` text.
        /// Undefined values throw.
        /// </summary>
        public static string GetDescription(this AdjustPictureTypes value)
        {
            string retVal;

            switch (value)
            {
                case AdjustPictureTypes.NA:
                    retVal = Resources.NotAType;
                    break;
                case AdjustPictureTypes.AdjustHorizontally:
                    retVal = Resources.AdjustHorizontally;
                    break;
                case AdjustPictureTypes.AdjustVertically:
                    retVal = Resources.AdjustVertically;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("value", value, null);
            }

            return retVal;
        }

        /// <summary>
        /// Maps the horizontal and vertical descriptions back. Other text gives `NA`.
        /// </summary>
        public static AdjustPictureTypes ToAdjustPictureTypes(this string value)
        {
            var retVal = AdjustPictureTypes.NA;

            if (value.Equals(GetDescription(AdjustPictureTypes.AdjustHorizontally), StringComparison.OrdinalIgnoreCase))
            {
                retVal = AdjustPictureTypes.AdjustHorizontally;
            }
            else if (value.Equals(GetDescription(AdjustPictureTypes.AdjustVertically), StringComparison.OrdinalIgnoreCase))
            {
                retVal = AdjustPictureTypes.AdjustVertically;
            }

            return retVal;
        }

        /// <summary>
        /// No member here acts as `NA`, and `NoAssociations` has its own description. Undefined
        /// values throw.
        /// </summary>
        public static string GetDescription(this AssociationLevels value)
        {
            string retVal;

            switch (value)
            {
                case AssociationLevels.NoAssociations:
                    retVal = Resources.NoAssociations;
                    break;
                case AssociationLevels.OneLevel:
                    retVal = Resources.OneLevel;
                    break;
                case AssociationLevels.AllLevels:
                    retVal = Resources.AllLevels;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("value", value, null);
            }

            return retVal;
        }

        /// <summary>
        /// `NoAssociations` is the fallback, so its own description is not compared. Both that text
        /// and any unknown text give the same result. For example, a misspelled `"All Level"`
        /// yields `NoAssociations` rather than an error.
        /// </summary>
        public static AssociationLevels ToAssociationsLevels(this string value)
        {
            var retVal = AssociationLevels.NoAssociations;

            if (value.Equals(GetDescription(AssociationLevels.OneLevel), StringComparison.OrdinalIgnoreCase))
            {
                retVal = AssociationLevels.OneLevel;
            }
            else if (value.Equals(GetDescription(AssociationLevels.AllLevels), StringComparison.OrdinalIgnoreCase))
            {
                retVal = AssociationLevels.AllLevels;
            }

            return retVal;
        }

        /// <summary>
        /// True only for `AllLevels`. `NoAssociations`, `OneLevel` and undefined values all give
        /// false.
        /// </summary>
        public static bool AssociationsLevelsValueIsAllLevels(this AssociationLevels value)
        {
            var retVal = false;

            if (value == AssociationLevels.AllLevels)
            {
                retVal = true;
            }

            return retVal;
        }

        /// <summary>
        /// Display text for the kind of file id. Only the iteration and master ids are handled, and
        /// any other value throws.
        /// </summary>
        public static string GetDescription(this FileIdTypes value)
        {
            switch (value)
            {
                case FileIdTypes.IterationId:
                    return Resources.IterationId;
                case FileIdTypes.MasterId:
                    return Resources.MasterId;
                default:
                    throw new ArgumentOutOfRangeException("value", value, null);
            }
        }
    }
}
