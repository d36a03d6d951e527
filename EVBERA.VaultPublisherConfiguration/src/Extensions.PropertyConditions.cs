/*
 * Converts the text forms of property conditions, date formats, configuration control types and
 * entity class ids into enum values and back, using string and enum extension methods. The
 * ByDescription parsers match a string against each member's GetDescription text. The
 * ByStringEnumValue parsers match against the member name from ToString. Both kinds compare
 * ordinally while ignoring case, and throw InvalidEnumArgumentException with a resource message
 * when nothing matches. ToConditionEnumDescriptionByStringEnumValue chains the two directions: it
 * picks a name parser by property type and returns the matched member's description. The remaining
 * methods switch over DateFormats, ConfigControlType and EntityClassIds to produce display labels,
 * formatted date strings and short class-id codes, and every unlisted value ends in an exception.
 */
namespace EVBERA.VaultPublisherConfiguration {
	#region References

	using System;
	using System.ComponentModel;
	using VaultPublisherConfiguration.Properties;
	using Resources = VaultPublisherConfiguration.Properties.Resources;
	using DateFormats = VaultPublisherConfiguration.Enums.DateFormats;
	using ConfigControlType = VaultPublisherConfiguration.Enums.ConfigControlType;
	using EntityClassIds = VaultPublisherConfiguration.Enums.EntityClassIds;

	#endregion

	/// <summary>
	/// Class that holds extension methods
	/// </summary>
	public static partial class Extensions {

		#region Methods

		/// <summary>
		/// Converts number condition enumeration description (value) to <see cref="VaultPublisherConfiguration.Enums.NumberPropertyConditions"/> value
		/// </summary>
		/// <param name="enumDescription">An number condition description (value)</param>
		/// <returns><see cref="VaultPublisherConfiguration.Enums.NumberPropertyConditions"/> value</returns>
		public static VaultPublisherConfiguration.Enums.NumberPropertyConditions ToNumberPropertyConditionByDescription(this string enumDescription) {
			// Each test compares the whole string, so the text for GreaterThan never matches
			// GreaterThanOrEqual. Order only decides the result if two members share the same
			// description, in which case the first listed member wins. A null argument throws
			// NullReferenceException at this first Equals call, before any member is tried.
			if (enumDescription.Equals(VaultPublisherConfiguration.Enums.NumberPropertyConditions.GreaterThan.GetDescription(),       StringComparison.OrdinalIgnoreCase) == true) return VaultPublisherConfiguration.Enums.NumberPropertyConditions.GreaterThan;
			if (enumDescription.Equals(VaultPublisherConfiguration.Enums.NumberPropertyConditions.GreaterThanOrEqual.GetDescription(), StringComparison.OrdinalIgnoreCase) == true) return VaultPublisherConfiguration.Enums.NumberPropertyConditions.GreaterThanOrEqual;
			if (enumDescription.Equals(VaultPublisherConfiguration.Enums.NumberPropertyConditions.Is.GetDescription(),             StringComparison.OrdinalIgnoreCase) == true) return VaultPublisherConfiguration.Enums.NumberPropertyConditions.Is;
			if (enumDescription.Equals(VaultPublisherConfiguration.Enums.NumberPropertyConditions.IsNot.GetDescription(),          StringComparison.OrdinalIgnoreCase) == true) return VaultPublisherConfiguration.Enums.NumberPropertyConditions.IsNot;
			if (enumDescription.Equals(VaultPublisherConfiguration.Enums.NumberPropertyConditions.LessThan.GetDescription(),       StringComparison.OrdinalIgnoreCase) == true) return VaultPublisherConfiguration.Enums.NumberPropertyConditions.LessThan;
			if (enumDescription.Equals(VaultPublisherConfiguration.Enums.NumberPropertyConditions.LessThanOrEqual.GetDescription(), StringComparison.OrdinalIgnoreCase) == true) return VaultPublisherConfiguration.Enums.NumberPropertyConditions.LessThanOrEqual;

			// Reached when none of the six descriptions matched. The input text is formatted into
			// the resource message so the caller can see which value failed to convert.
			throw new InvalidEnumArgumentException(string.Format(Resources.ErrorDuringConvertDescriptionToNumberPropertyConditionEnumerationForValue, enumDescription));
		}

		/// <summary>
		/// Converts date condition enumeration description (value) to <see cref="VaultPublisherConfiguration.Enums.DatePropertyConditions"/> value
		/// </summary>
		/// <param name="enumDescription">An date condition description (value)</param>
		/// <returns><see cref="VaultPublisherConfiguration.Enums.DatePropertyConditions"/> value</returns>
		public static VaultPublisherConfiguration.Enums.DatePropertyConditions ToDatePropertyConditionByDescription(this string enumDescription) {
			// Uses the same rules as the number description parser: a whole-string, ordinal,
			// case-insensitive comparison against each member's description, returning the first
			// match. Null input throws at this first Equals call.
			if (enumDescription.Equals(VaultPublisherConfiguration.Enums.DatePropertyConditions.GreaterThan.GetDescription(),       StringComparison.OrdinalIgnoreCase) == true) return VaultPublisherConfiguration.Enums.DatePropertyConditions.GreaterThan;
			if (enumDescription.Equals(VaultPublisherConfiguration.Enums.DatePropertyConditions.GreaterThanOrEqual.GetDescription(), StringComparison.OrdinalIgnoreCase) == true) return VaultPublisherConfiguration.Enums.DatePropertyConditions.GreaterThanOrEqual;
			if (enumDescription.Equals(VaultPublisherConfiguration.Enums.DatePropertyConditions.Is.GetDescription(),             StringComparison.OrdinalIgnoreCase) == true) return VaultPublisherConfiguration.Enums.DatePropertyConditions.Is;
			if (enumDescription.Equals(VaultPublisherConfiguration.Enums.DatePropertyConditions.IsNot.GetDescription(),          StringComparison.OrdinalIgnoreCase) == true) return VaultPublisherConfiguration.Enums.DatePropertyConditions.IsNot;
			if (enumDescription.Equals(VaultPublisherConfiguration.Enums.DatePropertyConditions.LessThan.GetDescription(),       StringComparison.OrdinalIgnoreCase) == true) return VaultPublisherConfiguration.Enums.DatePropertyConditions.LessThan;
			if (enumDescription.Equals(VaultPublisherConfiguration.Enums.DatePropertyConditions.LessThanOrEqual.GetDescription(), StringComparison.OrdinalIgnoreCase) == true) return VaultPublisherConfiguration.Enums.DatePropertyConditions.LessThanOrEqual;

			// Only text matching one of the six date descriptions avoids this exception, and the
			// unmatched input is included in the message.
			throw new InvalidEnumArgumentException(string.Format(Resources.ErrorDuringConvertDescriptionToDatePropertyConditionEnumerationForValue, enumDescription));
		}

		/// <summary>
		/// Converts boolean condition enumeration description (value) to <see cref="VaultPublisherConfiguration.Enums.BooleanPropertyConditions"/> value
		/// </summary>
		/// <param name="enumDescription">An boolean condition description (value)</param>
		/// <returns><see cref="VaultPublisherConfiguration.Enums.BooleanPropertyConditions"/> value</returns>
		public static VaultPublisherConfiguration.Enums.BooleanPropertyConditions ToBooleanPropertyConditionByDescription(this string enumDescription) {
			// Only the Is member is recognised for boolean conditions. Any other text falls
			// through to the exception, even text that is a valid description for another
			// condition kind.
			if (enumDescription.Equals(VaultPublisherConfiguration.Enums.BooleanPropertyConditions.Is.GetDescription(), StringComparison.OrdinalIgnoreCase) == true) return VaultPublisherConfiguration.Enums.BooleanPropertyConditions.Is;

			// Every input other than the Is description ends here, with the input formatted into
			// the boolean-condition resource message.
			throw new InvalidEnumArgumentException(string.Format(Resources.ErrorDuringConvertDescriptionToBooleanPropertyConditionEnumerationForValue, enumDescription));
		}

		/// <summary>
		/// Converts list condition enumeration description (value) to <see cref="VaultPublisherConfiguration.Enums.ListPropertyConditions"/> value
		/// </summary>
		/// <param name="enumDescription">An list condition description (value)</param>
		/// <returns><see cref="VaultPublisherConfiguration.Enums.ListPropertyConditions"/> value</returns>
		public static VaultPublisherConfiguration.Enums.ListPropertyConditions ToListPropertyConditionByDescription(this string enumDescription) {
			// List conditions accept only the Is and IsNot descriptions, compared ordinally
			// without regard to case.
			if (enumDescription.Equals(VaultPublisherConfiguration.Enums.ListPropertyConditions.Is.GetDescription(),    StringComparison.OrdinalIgnoreCase) == true) return VaultPublisherConfiguration.Enums.ListPropertyConditions.Is;
			if (enumDescription.Equals(VaultPublisherConfiguration.Enums.ListPropertyConditions.IsNot.GetDescription(), StringComparison.OrdinalIgnoreCase) == true) return VaultPublisherConfiguration.Enums.ListPropertyConditions.IsNot;

			// Any text that is neither list description throws, carrying the input in the message.
			throw new InvalidEnumArgumentException(string.Format(Resources.ErrorDuringConvertDescriptionToListPropertyConditionEnumerationForValue, enumDescription));
		}

		/// <summary>
		/// Converts string representation of enumeration value to description
		/// </summary>
		/// <param name="enumValue">An enumeration string value</param>
		/// <param name="propertyType">Property type of representation of enumeration value</param>
		/// <returns>Enumeration description</returns>
		public static string ToConditionEnumDescriptionByStringEnumValue(this string enumValue, VaultPublisherConfiguration.Enums.PropertyTypes propertyType) {
			// The property type selects which name parser runs. That parser turns the member name
			// back into an enum value, and GetDescription then supplies its display text. For
			// example, the text "lessthan" with Number resolves to
			// NumberPropertyConditions.LessThan, and that member's description is returned.
			switch (propertyType) {
				// NA returns an empty string without reading enumValue, so a null or unknown name
				// is accepted here. In every other branch the same input throws, either from
				// Equals on null or from the parser's own exception.
				case VaultPublisherConfiguration.Enums.PropertyTypes.NA:      return string.Empty;
				// String conditions are parsed by name here, and the parser's exception propagates
				// unchanged if the name is unknown.
				case VaultPublisherConfiguration.Enums.PropertyTypes.String:  return enumValue.ToStringPropertyConditionByStringEnumValue().GetDescription();
				case VaultPublisherConfiguration.Enums.PropertyTypes.Number:  return enumValue.ToNumberPropertyConditionByStringEnumValue().GetDescription();
				case VaultPublisherConfiguration.Enums.PropertyTypes.Date:    return enumValue.ToDatePropertyConditionByStringEnumValue().GetDescription();
				case VaultPublisherConfiguration.Enums.PropertyTypes.Boolean: return enumValue.ToBooleanPropertyConditionByStringEnumValue().GetDescription();
				case VaultPublisherConfiguration.Enums.PropertyTypes.List:    return enumValue.ToListPropertyConditionByStringEnumValue().GetDescription();
				// Catches PropertyTypes values with no case above, such as an integer cast to the
				// enum that has no declared member.
				default: throw new InvalidEnumArgumentException(string.Format(Resources.NotImplementedValueOfPropertyType, propertyType));
			}
		}

		/// <summary>
		/// Converts string condition representation of <see cref="VaultPublisherConfiguration.Enums.StringPropertyConditions"/> enumeration to <see cref="VaultPublisherConfiguration.Enums.StringPropertyConditions"/> value
		/// </summary>
		/// <param name="enumValue">An string condition value</param>
		/// <returns><see cref="VaultPublisherConfiguration.Enums.StringPropertyConditions"/> value</returns>
		public static VaultPublisherConfiguration.Enums.StringPropertyConditions ToStringPropertyConditionByStringEnumValue(this string enumValue) {
			// Matching uses the member name from ToString rather than the description, compared
			// ordinally without case, so "contains" and "CONTAINS" both give Contains. Because
			// Equals needs the whole string to match, DoesNotContain cannot be taken for Contains.
			if (enumValue.Equals(VaultPublisherConfiguration.Enums.StringPropertyConditions.Contains.ToString(),      StringComparison.OrdinalIgnoreCase) == true) return VaultPublisherConfiguration.Enums.StringPropertyConditions.Contains;
			if (enumValue.Equals(VaultPublisherConfiguration.Enums.StringPropertyConditions.DoesNotContain.ToString(), StringComparison.OrdinalIgnoreCase) == true) return VaultPublisherConfiguration.Enums.StringPropertyConditions.DoesNotContain;
			if (enumValue.Equals(VaultPublisherConfiguration.Enums.StringPropertyConditions.DoesNotEndWith.ToString(), StringComparison.OrdinalIgnoreCase) == true) return VaultPublisherConfiguration.Enums.StringPropertyConditions.DoesNotEndWith;
			if (enumValue.Equals(VaultPublisherConfiguration.Enums.StringPropertyConditions.DoesNotStartWith.ToString(), StringComparison.OrdinalIgnoreCase) == true) return VaultPublisherConfiguration.Enums.StringPropertyConditions.DoesNotStartWith;
			if (enumValue.Equals(VaultPublisherConfiguration.Enums.StringPropertyConditions.EndWith.ToString(),         StringComparison.OrdinalIgnoreCase) == true) return VaultPublisherConfiguration.Enums.StringPropertyConditions.EndWith;
			if (enumValue.Equals(VaultPublisherConfiguration.Enums.StringPropertyConditions.Is.ToString(),              StringComparison.OrdinalIgnoreCase) == true) return VaultPublisherConfiguration.Enums.StringPropertyConditions.Is;
			if (enumValue.Equals(VaultPublisherConfiguration.Enums.StringPropertyConditions.IsEmpty.ToString(),         StringComparison.OrdinalIgnoreCase) == true) return VaultPublisherConfiguration.Enums.StringPropertyConditions.IsEmpty;
			if (enumValue.Equals(VaultPublisherConfiguration.Enums.StringPropertyConditions.IsNot.ToString(),           StringComparison.OrdinalIgnoreCase) == true) return VaultPublisherConfiguration.Enums.StringPropertyConditions.IsNot;
			if (enumValue.Equals(VaultPublisherConfiguration.Enums.StringPropertyConditions.IsNotEmpty.ToString(),      StringComparison.OrdinalIgnoreCase) == true) return VaultPublisherConfiguration.Enums.StringPropertyConditions.IsNotEmpty;
			// The input must spell the member name StarsWith exactly as declared, apart from case,
			// for this test to succeed.
			if (enumValue.Equals(VaultPublisherConfiguration.Enums.StringPropertyConditions.StarsWith.ToString(),       StringComparison.OrdinalIgnoreCase) == true) return VaultPublisherConfiguration.Enums.StringPropertyConditions.StarsWith;

			// Unmatched names end here, and the input name is formatted into the string-condition
			// resource message.
			throw new InvalidEnumArgumentException(string.Format(Resources.ErrorDuringConvertDescriptionToStringPropertyConditionEnumerationForValue, enumValue));
		}

		/// <summary>
		/// Converts string number condition value to <see cref="VaultPublisherConfiguration.Enums.NumberPropertyConditions"/> enumeration value
		/// </summary>
		/// <param name="enumValue">An number condition string value</param>
		/// <returns><see cref="VaultPublisherConfiguration.Enums.NumberPropertyConditions"/> value</returns>
		public static VaultPublisherConfiguration.Enums.NumberPropertyConditions ToNumberPropertyConditionByStringEnumValue(this string enumValue) {
			// The name parsers test the same members as the description parsers above. A member
			// added to the enum but not listed here is rejected by the exception below.
			if (enumValue.Equals(VaultPublisherConfiguration.Enums.NumberPropertyConditions.GreaterThan.ToString(),       StringComparison.OrdinalIgnoreCase) == true) return VaultPublisherConfiguration.Enums.NumberPropertyConditions.GreaterThan;
			if (enumValue.Equals(VaultPublisherConfiguration.Enums.NumberPropertyConditions.GreaterThanOrEqual.ToString(), StringComparison.OrdinalIgnoreCase) == true) return VaultPublisherConfiguration.Enums.NumberPropertyConditions.GreaterThanOrEqual;
			if (enumValue.Equals(VaultPublisherConfiguration.Enums.NumberPropertyConditions.Is.ToString(),             StringComparison.OrdinalIgnoreCase) == true) return VaultPublisherConfiguration.Enums.NumberPropertyConditions.Is;
			if (enumValue.Equals(VaultPublisherConfiguration.Enums.NumberPropertyConditions.IsNot.ToString(),          StringComparison.OrdinalIgnoreCase) == true) return VaultPublisherConfiguration.Enums.NumberPropertyConditions.IsNot;
			if (enumValue.Equals(VaultPublisherConfiguration.Enums.NumberPropertyConditions.LessThan.ToString(),       StringComparison.OrdinalIgnoreCase) == true) return VaultPublisherConfiguration.Enums.NumberPropertyConditions.LessThan;
			if (enumValue.Equals(VaultPublisherConfiguration.Enums.NumberPropertyConditions.LessThanOrEqual.ToString(), StringComparison.OrdinalIgnoreCase) == true) return VaultPublisherConfiguration.Enums.NumberPropertyConditions.LessThanOrEqual;

			// Shares its resource message with the description-based number parser, so the message
			// alone does not show which of the two conversions was called.
			throw new InvalidEnumArgumentException(string.Format(Resources.ErrorDuringConvertDescriptionToNumberPropertyConditionEnumerationForValue, enumValue));
		}

		/// <summary>
		/// Converts string date condition value to <see cref="VaultPublisherConfiguration.Enums.DatePropertyConditions"/> enumeration value
		/// </summary>
		/// <param name="enumValue">An date condition string value</param>
		/// <returns><see cref="VaultPublisherConfiguration.Enums.DatePropertyConditions"/> value</returns>
		public static VaultPublisherConfiguration.Enums.DatePropertyConditions ToDatePropertyConditionByStringEnumValue(this string enumValue) {
			// Ordinal, case-insensitive, whole-name comparison, so "lessthanorequal" resolves to
			// LessThanOrEqual and not to LessThan.
			if (enumValue.Equals(VaultPublisherConfiguration.Enums.DatePropertyConditions.GreaterThan.ToString(),       StringComparison.OrdinalIgnoreCase) == true) return VaultPublisherConfiguration.Enums.DatePropertyConditions.GreaterThan;
			if (enumValue.Equals(VaultPublisherConfiguration.Enums.DatePropertyConditions.GreaterThanOrEqual.ToString(), StringComparison.OrdinalIgnoreCase) == true) return VaultPublisherConfiguration.Enums.DatePropertyConditions.GreaterThanOrEqual;
			if (enumValue.Equals(VaultPublisherConfiguration.Enums.DatePropertyConditions.Is.ToString(),             StringComparison.OrdinalIgnoreCase) == true) return VaultPublisherConfiguration.Enums.DatePropertyConditions.Is;
			if (enumValue.Equals(VaultPublisherConfiguration.Enums.DatePropertyConditions.IsNot.ToString(),          StringComparison.OrdinalIgnoreCase) == true) return VaultPublisherConfiguration.Enums.DatePropertyConditions.IsNot;
			if (enumValue.Equals(VaultPublisherConfiguration.Enums.DatePropertyConditions.LessThan.ToString(),       StringComparison.OrdinalIgnoreCase) == true) return VaultPublisherConfiguration.Enums.DatePropertyConditions.LessThan;
			if (enumValue.Equals(VaultPublisherConfiguration.Enums.DatePropertyConditions.LessThanOrEqual.ToString(), StringComparison.OrdinalIgnoreCase) == true) return VaultPublisherConfiguration.Enums.DatePropertyConditions.LessThanOrEqual;

			// Any name other than the six date members throws, with the input in the message.
			throw new InvalidEnumArgumentException(string.Format(Resources.ErrorDuringConvertDescriptionToDatePropertyConditionEnumerationForValue, enumValue));
		}

		/// <summary>
		/// Converts string boolean condition value to <see cref="VaultPublisherConfiguration.Enums.BooleanPropertyConditions"/> enumeration value
		/// </summary>
		/// <param name="enumValue">An boolean condition string value</param>
		/// <returns><see cref="VaultPublisherConfiguration.Enums.BooleanPropertyConditions"/> value</returns>
		public static VaultPublisherConfiguration.Enums.BooleanPropertyConditions ToBooleanPropertyConditionByStringEnumValue(this string enumValue) {
			// Only the name Is, in any letter case, is accepted for boolean conditions.
			if (enumValue.Equals(VaultPublisherConfiguration.Enums.BooleanPropertyConditions.Is.ToString(), StringComparison.OrdinalIgnoreCase) == true) return VaultPublisherConfiguration.Enums.BooleanPropertyConditions.Is;

			// All other boolean names throw here.
			throw new InvalidEnumArgumentException(string.Format(Resources.ErrorDuringConvertDescriptionToBooleanPropertyConditionEnumerationForValue, enumValue));
		}

		/// <summary>
		/// Converts string list condition value to <see cref="VaultPublisherConfiguration.Enums.ListPropertyConditions"/> enumeration value
		/// </summary>
		/// <param name="enumValue">An list condition string value</param>
		/// <returns><see cref="VaultPublisherConfiguration.Enums.ListPropertyConditions"/> value</returns>
		public static VaultPublisherConfiguration.Enums.ListPropertyConditions ToListPropertyConditionByStringEnumValue(this string enumValue) {
			// Accepts the names Is and IsNot in any letter case.
			if (enumValue.Equals(VaultPublisherConfiguration.Enums.ListPropertyConditions.Is.ToString(),    StringComparison.OrdinalIgnoreCase) == true) return VaultPublisherConfiguration.Enums.ListPropertyConditions.Is;
			if (enumValue.Equals(VaultPublisherConfiguration.Enums.ListPropertyConditions.IsNot.ToString(), StringComparison.OrdinalIgnoreCase) == true) return VaultPublisherConfiguration.Enums.ListPropertyConditions.IsNot;

			// Any other list-condition name throws, with the input formatted into the message.
			throw new InvalidEnumArgumentException(string.Format(Resources.ErrorDuringConvertDescriptionToListPropertyConditionEnumerationForValue, enumValue));
		}

		/// <summary>
		/// Get <see cref="Enum"/> value description
		/// </summary>
		/// <param name="value">The <see cref="Enum"/> value</param>
		/// <returns>The <see cref="Enum"/> value description</returns>
		public static string GetDescription(this DateFormats value) {
			// Starts empty, but every case assigns it and the default throws, so the empty initial
			// value is never returned.
			var result = string.Empty;
			switch (value) {
				// NA, NotFormated and the culture-based formats further down take their labels
				// from Resources instead of literal text.
				case DateFormats.NA:                   result = Resources.NotAType; break;
				case DateFormats.NotFormated:          result = Resources.NotFormatted; break;
				// The literal labels spell each pattern in upper case and are kept separately from
				// the .NET format strings in ToDateFormatString, such as "yyyyMMdd" for this
				// member. A change to one list has to be copied to the other by hand.
				case DateFormats.YYYYMMDD:             result = "YYYYMMDD"; break;
				case DateFormats.YYYYspaceMMspaceDD:   result = "YYYY MM DD"; break;
				case DateFormats.YYYYhyphenMMhyphenDD: result = "YYYY-MM-DD"; break;
				case DateFormats.YYYY_MM_DD:           result = "YYYY_MM_DD"; break;
				case DateFormats.YYYYMM:               result = "YYYYMM"; break;
				case DateFormats.YYYYspaceMM:          result = "YYYY MM"; break;
				case DateFormats.YYYYhyphenMM:         result = "YYYY-MM"; break;
				case DateFormats.YYYY_MM:              result = "YYYY_MM"; break;
				case DateFormats.YYMMDD:               result = "YYMMDD"; break;
				case DateFormats.YYspaceMMspaceDD:     result = "YY MM DD"; break;
				case DateFormats.YYhyphenMMhyphenDD:   result = "YY-MM-DD"; break;
				case DateFormats.YY_MM_DD:             result = "YY_MM_DD"; break;
				case DateFormats.YYMM:                 result = "YYMM"; break;
				case DateFormats.YYspaceMM:            result = "YY MM"; break;
				case DateFormats.YYhyphenMM:           result = "YY-MM"; break;
				case DateFormats.YY_MM:                result = "YY_MM"; break;
				case DateFormats.YYYY:                 result = "YYYY"; break;
				case DateFormats.YY:                   result = "YY"; break;
				case DateFormats.DDMMYYYY:             result = "DDMMYYYY"; break;
				case DateFormats.DDspaceMMspaceYYYY:   result = "DD MM YYYY"; break;
				case DateFormats.DDhyphenMMhyphenYYYY: result = "DD-MM-YYYY"; break;
				case DateFormats.DD_MM_YYYY:           result = "DD_MM_YYYY"; break;
				case DateFormats.DDMMYY:               result = "DDMMYY"; break;
				case DateFormats.DDspaceMMspaceYY:     result = "DD MM YY"; break;
				case DateFormats.DDhyphenMMhyphenYY:   result = "DD-MM-YY"; break;
				case DateFormats.DD_MM_YY:             result = "DD_MM_YY"; break;
				// These four labels and the two combined ones below come from Resources, matching
				// the culture-dependent output that ToDateFormatString produces for the same
				// members.
				case DateFormats.ShortDate:            result = Resources.ShortDate; break;
				case DateFormats.LongDate:             result = Resources.LongDate; break;
				case DateFormats.ShortDateAndShortTime:result = Resources.ShortDateAndShortTime; break;
				case DateFormats.LongDateAndShortTime: result = Resources.LongDateAndShortTime; break;
				case DateFormats.ShortDateAndLongTime: result = Resources.ShortDateAndLongTime; break;
				case DateFormats.LongDateAndLongTime:  result = Resources.LongDateAndLongTime; break;
				// Any DateFormats value without a case, such as an undeclared integer cast to the
				// enum, throws here. The default branch of ToDateFormatString calls this method to
				// build its message, so it also reaches this exception.
				default:throw new ArgumentOutOfRangeException("value", value, null);
			}
			// Returned only after a case has assigned a label.
			return result;
		}

		/// <summary>
		/// Convert <see cref="DateFormats"/> mark to formated date string value
		/// </summary>
		/// <param name="dateFormat">A specified <see cref="DateFormats"/> value</param>
		/// <param name="dateTime">A given <see cref="DateTime"/> value</param>
		/// <returns>Formated <see cref="DateTime"/> value as string</returns>
		public static string ToDateFormatString(this DateFormats dateFormat, DateTime dateTime) {
			// In the custom patterns, yyyy is the four-digit year, yy the last two digits, MM the
			// zero-padded month and dd the zero-padded day, so month 3 and day 7 appear as 03 and
			// 07. Spaces, hyphens and underscores are copied as literal separators.
			// DateTime.ToString with a format string formats with the current culture.
			switch (dateFormat) {
				case DateFormats.NA:
				// NA falls through to NotFormated, so both produce DateTime.ToString() with no
				// format, which is the current culture's general date and time text.
				case DateFormats.NotFormated:               return dateTime.ToString();
				// Produces eight digits with no separator; month 3, day 7 of a year give the year
				// digits followed by 0307.
				case DateFormats.YYYYMMDD:                  return dateTime.ToString("yyyyMMdd");
				case DateFormats.YYYYspaceMMspaceDD:        return dateTime.ToString("yyyy MM dd");
				case DateFormats.YYYYhyphenMMhyphenDD:      return dateTime.ToString("yyyy-MM-dd");
				case DateFormats.YYYY_MM_DD:                return dateTime.ToString("yyyy_MM_dd");
				case DateFormats.YYYYMM:                    return dateTime.ToString("yyyyMM");
				case DateFormats.YYYYspaceMM:               return dateTime.ToString("yyyy MM");
				case DateFormats.YYYYhyphenMM:              return dateTime.ToString("yyyy-MM");
				case DateFormats.YYYY_MM:                   return dateTime.ToString("yyyy_MM");
				// The yy patterns keep only the last two year digits, so years exactly a century
				// apart format identically.
				case DateFormats.YYMMDD:                    return dateTime.ToString("yyMMdd");
				case DateFormats.YYspaceMMspaceDD:          return dateTime.ToString("yy MM dd");
				case DateFormats.YYhyphenMMhyphenDD:        return dateTime.ToString("yy-MM-dd");
				case DateFormats.YY_MM_DD:                  return dateTime.ToString("yy_MM_dd");
				case DateFormats.YYMM:                      return dateTime.ToString("yyMM");
				case DateFormats.YYspaceMM:                 return dateTime.ToString("yy MM");
				case DateFormats.YYhyphenMM:                return dateTime.ToString("yy-MM");
				case DateFormats.YY_MM:                     return dateTime.ToString("yy_MM");
				// Year-only patterns drop month and day entirely.
				case DateFormats.YYYY:                      return dateTime.ToString("yyyy");
				case DateFormats.YY:                        return dateTime.ToString("yy");
				// Day-first patterns reverse the field order, so a two-digit day leads the string.
				case DateFormats.DDMMYYYY:                  return dateTime.ToString("ddMMyyyy");
				case DateFormats.DDspaceMMspaceYYYY:        return dateTime.ToString("dd MM yyyy");
				case DateFormats.DDhyphenMMhyphenYYYY:      return dateTime.ToString("dd-MM-yyyy");
				case DateFormats.DD_MM_YYYY:                return dateTime.ToString("dd_MM_yyyy");
				case DateFormats.DDMMYY:                    return dateTime.ToString("ddMMyy");
				case DateFormats.DDspaceMMspaceYY:          return dateTime.ToString("dd MM yy");
				case DateFormats.DDhyphenMMhyphenYY:        return dateTime.ToString("dd-MM-yy");
				case DateFormats.DD_MM_YY:                  return dateTime.ToString("dd_MM_yy");
				// The short and long date and time forms use the current culture's patterns, so
				// their output changes with machine settings.
				case DateFormats.ShortDate:                 return dateTime.ToShortDateString();
				case DateFormats.LongDate:                  return dateTime.ToLongDateString();
				// The combined forms join the date part and the time part with a single space.
				case DateFormats.ShortDateAndShortTime:     return string.Format("{0} {1}", dateTime.ToShortDateString(), dateTime.ToShortTimeString());
				case DateFormats.LongDateAndShortTime:      return string.Format("{0} {1}", dateTime.ToLongDateString(), dateTime.ToShortTimeString());
				case DateFormats.ShortDateAndLongTime:      return string.Format("{0} {1}", dateTime.ToShortDateString(), dateTime.ToLongTimeString());
				case DateFormats.LongDateAndLongTime:       return string.Format("{0} {1}", dateTime.ToLongDateString(), dateTime.ToLongTimeString());
				// Building the message calls GetDescription, which throws
				// ArgumentOutOfRangeException for any value it has no case for. Both switches list
				// the same members, so a value that reaches this default surfaces as that
				// exception rather than InvalidEnumArgumentException.
				default: throw new InvalidEnumArgumentException(string.Format(Resources.NotImplementedValueOfDateFormat, dateFormat.GetDescription()));
			}
		}

		/// <summary>
		/// Get <see cref="Enum"/> value description
		/// </summary>
		/// <param name="value">The <see cref="Enum"/> value</param>
		/// <returns>The <see cref="Enum"/> value description</returns>
		public static string GetDescription(this ConfigControlType value) {
			// Starts empty, but each case assigns a resource string and the default throws, so the
			// empty value is never returned.
			var result = string.Empty;
			switch (value) {
				// PublisherJobs reads Resources.PublishersJobs and Behaviours reads
				// Resources.Behaviors. Member and resource names differ in spelling here, so trace
				// a label by both names.
				case ConfigControlType.General:			result = Resources.General;					break;
				case ConfigControlType.EntityType:		result = Resources.EntityType;				break;
				case ConfigControlType.PackAndGo:		result = Resources.PackAndGo;				break;
				case ConfigControlType.PublisherJobs:	result = Resources.PublishersJobs;			break;
				case ConfigControlType.Behaviours:		result = Resources.Behaviors;				break;
				// Any ConfigControlType value outside the five listed members throws here.
				default:								throw new ArgumentOutOfRangeException("value", value, null);
			}
			return result;
		}

		/// <summary>
		/// Get <see cref="Enum"/> value description
		/// </summary>
		/// <param name="value">The <see cref="Enum"/> value</param>
		/// <returns>The <see cref="Enum"/> value description</returns>
		public static string GetDescription(this EntityClassIds value) {
			// Every listed member, NA included, maps to a resource label, and any other value
			// throws, so the empty initial value is never returned.
			var result = string.Empty;
			switch (value) {
				// NA has a label here but no case in ToVaultEntityClassId, so it can be displayed
				// but not converted to a class id.
				case EntityClassIds.NA:					result = Resources.NotAssign;				break;
				case EntityClassIds.File:				result = Resources.File;					break;
				case EntityClassIds.Folder:				result = Resources.Folder;					break;
				case EntityClassIds.Item:				result = Resources.Item;					break;
				case EntityClassIds.ChangeOrder:		result = Resources.ChangeOrder;				break;
				case EntityClassIds.CustomEntity:		result = Resources.CustomObject;			break;
				// A value with no declared member throws here. ToVaultEntityClassId relies on this
				// when it builds its own error message.
				default:								throw new ArgumentOutOfRangeException("value", value, null);
			}
			return result;
		}

		/// <summary>
		/// Convert <see cref="EntityClassIds"/> value to Vault standard entity class id
		/// </summary>
		/// <param name="entityClassId">A specified <see cref="EntityClassIds"/> value</param>
		/// <returns>A string representation of a vault standard entity class id value</returns>
		public static string ToVaultEntityClassId(this EntityClassIds entityClassId) {
			// Starts empty, but every case assigns a code and the default throws, so the empty
			// value is never returned.
			var result = string.Empty;
			switch (entityClassId) {
				// Each entity kind maps to a fixed upper-case code, for example Folder to "FLDR"
				// and ChangeOrder to "CO".
				case EntityClassIds.File:				result = "FILE"; break;
				case EntityClassIds.Folder:				result = "FLDR"; break;
				case EntityClassIds.Item:				result = "ITEM"; break;
				case EntityClassIds.ChangeOrder:		result = "CO"; break;
				case EntityClassIds.CustomEntity:		result = "CUSTENT"; break;
				// NA has no case, so it lands here and its message uses the NotAssign label from
				// GetDescription. For a value with no declared member, GetDescription throws
				// ArgumentOutOfRangeException before this exception is built.
				default:								throw new InvalidEnumArgumentException(string.Format(Resources.NotImplementedValueOfClassIdName, entityClassId.GetDescription()));
			}
			// Always one of the five listed codes, because every other input throws.
			return result;
		}

		#endregion
	}
}
