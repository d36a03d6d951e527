/*
 * Converts the publisher's configuration enums to display strings and parses such strings back
 * into enum values. Each GetDescription overload maps a value to a localized resource string,
 * except three BehaviorAssignmentTypes members, which use fixed English words; it throws
 * ArgumentOutOfRangeException for any value its switch does not list. Each To... parser calls
 * GetDescription on the candidate members and compares the input ordinal and case-insensitively,
 * so parsing works only while those strings stay distinct, and it follows whatever the resources
 * return when it is called. A parser never throws for unmatched text and instead returns a
 * fallback member. ConvertToBehaviorAssignmentTypes maps the Vault web-service enum onto the local
 * one, and the three STL enums have only the forward direction here.
 */
using System;

namespace EVBERA.VaultPublisherConfiguration
{
    public static partial class Extensions
    {
        /// <summary>
        /// PublishToVaultTargetPathTypes get line description
        /// </summary>
        /// <param name="value"> PublishToVaultTargetPathTypes enum value </param>
        /// <returns></returns>
        public static string GetDescription(this Enums.PublishToVaultTargetPathTypes value)
        {
            // A value outside the listed members, such as an integer cast to the enum, reaches the
            // default branch and throws instead of returning text.
            switch (value)
            {
                case Enums.PublishToVaultTargetPathTypes.NA:
                    return Properties.Resources.NotAType;
                case Enums.PublishToVaultTargetPathTypes.ToTheSameFolder:
                    return Properties.Resources.Enum_PublishToVaultTargetPathTypes_PublishToTheSameFolderAsTheSourceFile;
                case Enums.PublishToVaultTargetPathTypes.FolderSelection:
                    return Properties.Resources.Enum_PublishToVaultTargetPathTypes_SelectAFolderInTheVault;
                default:
                    throw new ArgumentOutOfRangeException(nameof(value), value, null);
            }
        }

        /// <summary>
        /// PublishToVaultTargetPathTypes get enum value by description string
        /// </summary>
        /// <param name="value">string comparison value</param>
        /// <returns></returns>
        public static Enums.PublishToVaultTargetPathTypes ToPublishToVaultTargetPathTypes(this string value)
        {
            // NA is the fallback, so empty or unknown text, and the NA description itself, all
            // return NA. A null string throws NullReferenceException, because Equals is an
            // instance call on the input.
            var result = Enums.PublishToVaultTargetPathTypes.NA;
            // The NA description is not compared. Only the two real options can be produced by a
            // match.
            if (value.Equals(
                    Enums.PublishToVaultTargetPathTypes.ToTheSameFolder.GetDescription(),
                    StringComparison.OrdinalIgnoreCase))
                result = Enums.PublishToVaultTargetPathTypes.ToTheSameFolder;
            else if (value.Equals(
                         Enums.PublishToVaultTargetPathTypes.FolderSelection.GetDescription(),
                         StringComparison.OrdinalIgnoreCase))
                result = Enums.PublishToVaultTargetPathTypes.FolderSelection;
            return result;
        }


        /// <summary>
        /// SupportedLanguages get line description
        /// </summary>
        /// <param name="value"> SupportedLanguages enum value </param>
        /// <returns></returns>
        public static string GetDescription(this Enums.SupportedLanguages value)
        {
            switch (value)
            {
                // ByDefautl is the member name the enum declares, and callers must use this
                // spelling.
                case Enums.SupportedLanguages.ByDefautl:
                    return Properties.Resources.SupportedLanguages_Default;
                case Enums.SupportedLanguages.Cz:
                    return Properties.Resources.SupportedLanguages_Czech;
                case Enums.SupportedLanguages.En:
                    return Properties.Resources.SupportedLanguages_English;
                case Enums.SupportedLanguages.Es:
                    return Properties.Resources.SupportedLanguages_Spanish;
                case Enums.SupportedLanguages.Fr:
                    return Properties.Resources.SupportedLanguages_French;
                case Enums.SupportedLanguages.Pl:
                    return Properties.Resources.SupportedLanguages_Polish;
                default:
                    throw new ArgumentOutOfRangeException(nameof(value), value, null);
            }
        }

        /// <summary>
        /// SupportedLanguages get enum value by description string
        /// </summary>
        /// <param name="value">string comparison value</param>
        /// <returns></returns>
        public static Enums.SupportedLanguages ToSupportedLanguages(this string value)
        {
            // ByDefautl is both the first candidate and the fallback, so a caller cannot tell an
            // explicit default from unrecognized text.
            var result = Enums.SupportedLanguages.ByDefautl;
            // Candidates are tested in declaration order, and the first match wins. For example,
            // if SupportedLanguages_English holds "English", the input "ENGLISH" skips the first
            // two checks and returns En.
            if (value.Equals(Enums.SupportedLanguages.ByDefautl.GetDescription(),
                    StringComparison.OrdinalIgnoreCase))
                result = Enums.SupportedLanguages.ByDefautl;
            else if (value.Equals(Enums.SupportedLanguages.Cz.GetDescription(),
                         StringComparison.OrdinalIgnoreCase))
                result = Enums.SupportedLanguages.Cz;
            else if (value.Equals(Enums.SupportedLanguages.En.GetDescription(),
                         StringComparison.OrdinalIgnoreCase))
                result = Enums.SupportedLanguages.En;
            else if (value.Equals(Enums.SupportedLanguages.Es.GetDescription(),
                         StringComparison.OrdinalIgnoreCase))
                result = Enums.SupportedLanguages.Es;
            else if (value.Equals(Enums.SupportedLanguages.Fr.GetDescription(),
                         StringComparison.OrdinalIgnoreCase))
                result = Enums.SupportedLanguages.Fr;
            else if (value.Equals(Enums.SupportedLanguages.Pl.GetDescription(),
                         StringComparison.OrdinalIgnoreCase))
                result = Enums.SupportedLanguages.Pl;
            return result;
        }

        /// <summary>
        /// CustomProcessEventTypes get line description
        /// </summary>
        /// <param name="value"> CustomProcessEventTypes enum value </param>
        /// <returns></returns>
        public static string GetDescription(this Enums.CustomProcessEventTypes value)
        {
            // These descriptions are resource strings, so parsing a saved description depends on
            // the same resource text being available later.
            switch (value)
            {
                case Enums.CustomProcessEventTypes.NA:
                    return Properties.Resources.NotAType;
                case Enums.CustomProcessEventTypes.AfterCopiedToTargetFolder:
                    return Properties.Resources.CustomProcessEventTypes_AfterCopiedToTargetFolder;
                case Enums.CustomProcessEventTypes.AfterPublishing:
                    return Properties.Resources.CustomProcessEventTypes_AfterPublishingToTemporaryFolder;
                default:
                    throw new ArgumentOutOfRangeException(nameof(value), value, null);
            }
        }

        /// <summary>
        /// CustomProcessEventTypes get enum value by description string
        /// </summary>
        /// <param name="value">string comparison value</param>
        /// <returns></returns>
        public static Enums.CustomProcessEventTypes ToCustomProcessEventTypes(this string value)
        {
            // NA is returned when neither event description matches.
            var result = Enums.CustomProcessEventTypes.NA;
            if (value.Equals(
                    Enums.CustomProcessEventTypes.AfterCopiedToTargetFolder.GetDescription(),
                    StringComparison.OrdinalIgnoreCase))
                result = Enums.CustomProcessEventTypes.AfterCopiedToTargetFolder;
            // This is a separate if, not an else-if, so both comparisons always run. If the two
            // descriptions ever compared equal ignoring case, AfterPublishing would win because it
            // is assigned last.
            if (value.Equals(Enums.CustomProcessEventTypes.AfterPublishing.GetDescription(),
                    StringComparison.OrdinalIgnoreCase))
                result = Enums.CustomProcessEventTypes.AfterPublishing;
            return result;
        }

        /// <summary>
        /// BehaviorAssignmentTypes get line description
        /// </summary>
        /// <param name="value"> BehaviorAssignmentTypes enum value </param>
        /// <returns></returns>
        public static string GetDescription(this Enums.BehaviorAssignmentTypes value)
        {
            // Assignable, Default and Disabled are literal words and are not localized, so their
            // parsing does not change with the resource culture. Only NA comes from resources.
            switch (value)
            {
                case Enums.BehaviorAssignmentTypes.Assignable:
                    return "Assignable";
                case Enums.BehaviorAssignmentTypes.Default:
                    return "Default";
                case Enums.BehaviorAssignmentTypes.Disabled:
                    return "Disabled";
                case Enums.BehaviorAssignmentTypes.NA:
                    return Properties.Resources.NotAType;
                default:
                    throw new ArgumentOutOfRangeException(nameof(value), value, null);
            }
        }

        /// <summary>
        /// BehaviorAssignmentTypes get enum value by description string
        /// </summary>
        /// <param name="value">string comparison value</param>
        /// <returns></returns>
        public static Enums.BehaviorAssignmentTypes ToBehaviorAssignmentTypes(this string value)
        {
            // For example, "disabled" fails the Assignable and Default checks, matches "Disabled"
            // ignoring case, and returns Disabled. "Enabled" matches nothing and returns NA.
            var result = Enums.BehaviorAssignmentTypes.NA;
            if (value.Equals(Enums.BehaviorAssignmentTypes.Assignable.GetDescription(),
                    StringComparison.OrdinalIgnoreCase))
                result = Enums.BehaviorAssignmentTypes.Assignable;
            else if (value.Equals(Enums.BehaviorAssignmentTypes.Default.GetDescription(),
                         StringComparison.OrdinalIgnoreCase))
                result = Enums.BehaviorAssignmentTypes.Default;
            else if (value.Equals(Enums.BehaviorAssignmentTypes.Disabled.GetDescription(),
                         StringComparison.OrdinalIgnoreCase))
                result = Enums.BehaviorAssignmentTypes.Disabled;
            return result;
        }


        /// <summary>
        /// Translates the Vault web-service assignment type into the local enum. Unlike
        /// GetDescription, it does not throw: any web-service value other than the three listed
        /// ones becomes NA.
        /// </summary>
        public static Enums.BehaviorAssignmentTypes ConvertToBehaviorAssignmentTypes(
            this Autodesk.Connectivity.WebServices.BehaviorAssignmentType value)
        {
            Enums.BehaviorAssignmentTypes retval;
            switch (value)
            {
                case Autodesk.Connectivity.WebServices.BehaviorAssignmentType.Assignable:
                    retval = Enums.BehaviorAssignmentTypes.Assignable;
                    break;
                case Autodesk.Connectivity.WebServices.BehaviorAssignmentType.Default:
                    retval = Enums.BehaviorAssignmentTypes.Default;
                    break;
                case Autodesk.Connectivity.WebServices.BehaviorAssignmentType.Disabled:
                    retval = Enums.BehaviorAssignmentTypes.Disabled;
                    break;
                default:
                    retval = Enums.BehaviorAssignmentTypes.NA;
                    break;
            }

            return retval;
        }

        /// <summary>
        /// SynchronizationOrSetItemPermitionTypes get line description
        /// </summary>
        /// <param name="value"> SynchronizationOrSetItemPermitionTypes enum value </param>
        /// <returns></returns>
        public static string GetDescription(this Enums.SynchronizationOrSetItemPermitionTypes value)
        {
            // Only two members are mapped, and any other value throws.
            switch (value)
            {
                case Enums.SynchronizationOrSetItemPermitionTypes.SynchronizationByCategoryLifecycleRevision:
                    return Properties.Resources.SynchronizationCategoryLifecycleAndRevision;
                case Enums.SynchronizationOrSetItemPermitionTypes.SetItemPermission:
                    return Properties.Resources.SetItemPermission;
                default:
                    throw new ArgumentOutOfRangeException(nameof(value), value, null);
            }
        }

        /// <summary>
        /// SynchronizationOrSetItemPermitionTypes get enum value by description string
        /// </summary>
        /// <param name="value">string comparison value</param>
        /// <returns></returns>
        public static Enums.SynchronizationOrSetItemPermitionTypes ToSynchronizationOrSetItemPermitionTypes(
            this string value)
        {
            // Only the SetItemPermission description is tested. Any other input, including the
            // synchronization description, empty text or unknown text, yields
            // SynchronizationByCategoryLifecycleRevision.
            var result = Enums.SynchronizationOrSetItemPermitionTypes.SynchronizationByCategoryLifecycleRevision;
            if (value.Equals(Enums.SynchronizationOrSetItemPermitionTypes.SetItemPermission.GetDescription(),
                    StringComparison.OrdinalIgnoreCase))
                result = Enums.SynchronizationOrSetItemPermitionTypes.SetItemPermission;
            return result;
        }


        /// <summary>
        /// StlExportUnits get line description
        /// </summary>
        /// <param name="value"> StlExportUnits enum value </param>
        /// <returns></returns>
        public static string GetDescription(this Enums.StlExportUnits value)
        {
            // Maps each STL export unit to its resource label. This file has no reverse parser for
            // these units.
            switch (value)
            {
                case Enums.StlExportUnits.SOURCE_UNIT:
                    return Properties.Resources.ValueStlSourceUnit;
                case Enums.StlExportUnits.INCH:
                    return Properties.Resources.ValueStlUnitInch;
                case Enums.StlExportUnits.FOOT:
                    return Properties.Resources.ValueStlUnitFoot;
                case Enums.StlExportUnits.CENTIMETER:
                    return Properties.Resources.ValueStlUnitCentimeter;
                case Enums.StlExportUnits.MILLIMETER:
                    return Properties.Resources.ValueStlUnitMillimeter;
                case Enums.StlExportUnits.METER:
                    return Properties.Resources.ValueStlUnitMeter;
                case Enums.StlExportUnits.MICRON:
                    return Properties.Resources.ValueStlUnitMicron;
                default:
                    throw new ArgumentOutOfRangeException(nameof(value), value, null);
            }
        }

        /// <summary>
        /// StlExportFileStructure get line description
        /// </summary>
        /// <param name="value"> StlExportFileStructure enum value </param>
        /// <returns></returns>
        public static string GetDescription(this Enums.StlExportFileStructure value)
        {
            // Only the single-file and per-part-instance layouts are mapped, and other values
            // throw.
            switch (value)
            {
                case Enums.StlExportFileStructure.ONE_FILE:
                    return Properties.Resources.ValueStlFileStructureOneFile;

                case Enums.StlExportFileStructure.ONE_FILE_PER_PART_INSTANCE:
                    return Properties.Resources.ValueStlFileStructureOneFilePerPartInstance;

                default:
                    throw new ArgumentOutOfRangeException(nameof(value), value, null);
            }
        }

        /// <summary>
        /// StlResolution get line description
        /// </summary>
        /// <param name="value"> StlResolution enum value </param>
        /// <returns></returns>
        public static string GetDescription(this Enums.StlResolution value)
        {
            // Covers the five resolution presets, including CUSTOM and BREP. Other values throw.
            switch (value)
            {
                case Enums.StlResolution.HIGH:
                    return Properties.Resources.ValueStlResolutionHigh;
                case Enums.StlResolution.MEDIUM:
                    return Properties.Resources.ValueStlResolutionMedium;
                case Enums.StlResolution.LOW:
                    return Properties.Resources.ValueStlResolutionLow;
                case Enums.StlResolution.CUSTOM:
                    return Properties.Resources.ValueStlResolutionCustom;
                case Enums.StlResolution.BREP:
                    return Properties.Resources.ValueStlResolutionBrep;
                default:
                    throw new ArgumentOutOfRangeException(nameof(value), value, null);
            }
        }
    }
}
