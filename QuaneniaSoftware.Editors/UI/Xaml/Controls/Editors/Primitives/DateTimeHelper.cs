namespace QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives {
	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Globalization;
	using System.Linq;
	using System.Text.RegularExpressions;

	/// <summary>
	/// Represents helper members useful for <see cref="DateTime"/> objects.
	/// </summary>
	internal static class DateTimeHelper {
		/// <summary>
		/// "g" is an alias that GetResolvedFormat expands to the culture's short date plus short
		/// time pattern.
		/// </summary>
		public const string DefaultFormat = "g";
		/// <summary>
		/// The default maximum is 31 December 9998, one year short of DateTime.MaxValue's year.
		/// </summary>
		public static readonly DateTime DefaultMaxDateTime = new DateTime(9998, 12, 31);
		public static readonly DateTime DefaultMinDateTime = new DateTime(1753, 1, 1);
		/// <summary>
		/// Alternatives are tried left to right, so their order matters. Quoted and
		/// backslash-escaped literals come first so that pattern letters inside them stay literal.
		/// "d{3,}" precedes "d{1,2}" so "ddd" becomes a day-of-week part. The final "." catches
		/// every other character as a literal.
		/// </summary>
		private static Regex regex = new Regex(
			"(\"(?<QuotedLiteralString>[^\"\\\\]*(?:\\\\.[^\"\\\\]*)*)\") |" +
			"('(?<QuotedLiteralString>[^'\\\\]*(?:\\\\.[^'\\\\]*)*)') |" +
			@"(\\(?<LiteralString>.)) |" +
			"(?<DayOfWeekPart>d{3,}) |" +
			"(?<DayOfMonthPart>(%d|d{1,2})) |" +
			"(?<DesignatorPart>(%t|t+)) |" +
			"(?<EraPart>(%g|g+)) |" +
			"(?<HourPart>(%[hH]|h+|H+)) |" +
			"(?<MinutePart>(%m|m+)) |" +
			"(?<MonthPart>(%M|M{1,4})) |" +
			"(?<SecondPart>(%s|s+)) |" +
			"(?<TicksPart>(%[fF]|f{1,7}|F{1,7})) |" +
			"(?<TimeZonePart>(%?K)) |" +
			"(?<YearPart>(%y|y+)) |" +
			"(?<LiteralString>.)",
			RegexOptions.Singleline | RegexOptions.IgnorePatternWhitespace | RegexOptions.ExplicitCapture | RegexOptions.CultureInvariant
		);

		/// <summary>
		/// Builds an <see cref="IPart"/> instance matching the regular expression
		/// specified by the name and value strings.
		/// </summary>
		/// <param name="partName">The named group from the <see cref="Regex"/> instance that matched the part.</param>
		/// <param name="partValue">The value of the part.</param>
		/// <param name="previousPart">The previous <see cref="IPart"/> instance created.</param>
		/// <returns>A new <see cref="IPart"/> instance or <c>null</c> if the part was not recognized.</returns>
		/// <remarks>If the <see cref="IPart"/> is a literal and <paramref name="previousPart"/>
		/// is also a literal, the literal will be merged into <paramref name="previousPart"/>
		/// and this method will return null.</remarks>
		private static IPart BuildPart(string partName, string partValue, IPart previousPart) {
			// Determine the type of part to add
			switch (partName) {
				// Each part keeps the exact token it matched, for example "dd" or "%d", as its
				// Format.
				case "DayOfMonthPart":
					return new DateTimeDayPart() { Format = partValue };
				case "DayOfWeekPart":
					return new DateTimeDayOfWeekPart() { Format = partValue };
				case "DesignatorPart":
					return new DateTimeAMPMDesignatorPart() { Format = partValue };
				case "EraPart":
					return new DateTimeEraPart() { Format = partValue };
				case "HourPart":
					return new DateTimeHourPart() { Format = partValue };
				case "MinutePart":
					return new DateTimeMinutePart() { Format = partValue };
				case "MonthPart":
					return new DateTimeMonthPart() { Format = partValue };
				case "QuotedLiteralString":
				case "LiteralString":
					// Unescape the part value
					if (partName == "QuotedLiteralString")
						partValue = UnescapeLiteralString(partValue);

					// Try to cast to a literal part to check for merging opportunity existence
					LiteralPart previousLiteral = previousPart as LiteralPart;

					// Check for merge opportunity
					if (previousLiteral != null) {
						// Adjacent literals are merged into the previous part, and null is
						// returned so the caller adds nothing. Example: ", " becomes one
						// LiteralPart instead of two.
						previousLiteral.Text += partValue;
					}
					else {
						// Create and return a new part
						return new LiteralPart() { Text = partValue ?? string.Empty };
					}
					// The break reaches the final return null, which signals that the text was
					// merged.
					break;
				case "SecondPart":
					return new DateTimeSecondPart() { Format = partValue };
				case "TicksPart":
					return new DateTimeTicksPart() { Format = partValue };
				case "TimeZonePart":
					return new DateTimeTimeZonePart() { Format = partValue };
				case "YearPart":
					return new DateTimeYearPart() { Format = partValue };
			}

			// No part was generated
			return null;
		}

		/// <summary>
		/// Converts the specified alias format to its custom format.
		/// </summary>
		/// <param name="format">A valid alias format character.</param>
		/// <param name="formatInfo">The <see cref="DateTimeFormatInfo"/> instance to use for conversion.</param>
		/// <returns>The converted custom format string.</returns>
		private static string ConvertAliasToCustomFormat(char format, DateTimeFormatInfo formatInfo) {
			// Standard single-letter formats are expanded into the culture's custom patterns so
			// that GenerateParts can tokenize them. Letters not listed here throw a
			// FormatException.
			switch (format) {
				case 'd':
					return formatInfo.ShortDatePattern;
				case 'D':
					return formatInfo.LongDatePattern;
				case 'f':
					return formatInfo.LongDatePattern + " " + formatInfo.ShortTimePattern;
				case 'F':
					return formatInfo.FullDateTimePattern;
				case 'g':
					return formatInfo.ShortDatePattern + " " + formatInfo.ShortTimePattern;
				case 'G':
					return formatInfo.ShortDatePattern + " " + formatInfo.LongTimePattern;
				case 'M':
				case 'm':
					return formatInfo.MonthDayPattern;
				case 'O':
				case 'o':
					// This assignment only changes the local parameter. The return value is a
					// fixed literal pattern.
					formatInfo = DateTimeFormatInfo.InvariantInfo;
					// The round-trip pattern quotes its separators so that each one becomes a
					// literal part and is unaffected by the culture.
					return @"yyyy'-'MM'-'dd'T'HH':'mm':'ss.fffffffK";
				case 'R':
				case 'r':
					formatInfo = DateTimeFormatInfo.InvariantInfo;
					// The RFC 1123 pattern is taken from the invariant culture.
					return formatInfo.RFC1123Pattern;
				case 's':
					formatInfo = DateTimeFormatInfo.InvariantInfo;
					return formatInfo.SortableDateTimePattern;
				case 't':
					return formatInfo.ShortTimePattern;
				case 'T':
					return formatInfo.LongTimePattern;
				case 'u':
					formatInfo = DateTimeFormatInfo.InvariantInfo;
					return formatInfo.UniversalSortableDateTimePattern;
				case 'U':
					formatInfo = DateTimeFormatInfo.InvariantInfo;
					// This returns the invariant full pattern, not the one from the supplied
					// culture.
					return formatInfo.FullDateTimePattern;
				case 'Y':
				case 'y':
					return formatInfo.YearMonthPattern;
				default:
					throw new FormatException("Invalid format alias character specified");
			}
		}

		/// <summary>
		/// Unescapes a quoted literal string.
		/// </summary>
		/// <param name="text">The quoted literal string.</param>
		/// <returns>The unquoted value.</returns>
		private static string UnescapeLiteralString(string text) {
			// Each backslash-escaped character is kept without its backslash. Example: "a\"b"
			// becomes a"b.
			return Regex.Replace(text, @"\\(?<ch>.)", "${ch}");
		}

		/// <summary>
		/// Generates all the parts used for a DateTime value based on the specified format.
		/// </summary>
		/// <param name="format">The .NET format string to use when generating the parts.</param>
		/// <param name="culture">The optional culture that should be used to determine formatting.</param>
		/// <returns>A collection of parts for the specified format.</returns>
		public static IList<IPart> GenerateParts(string format, CultureInfo culture) {
			// Make sure the format is fully resolved
			format = DateTimeHelper.GetResolvedFormat(format, culture);

			// Keep track of the parts
			IPart previousPart = null;
			// previousPart is passed to BuildPart so that consecutive literals can be merged.
			List<IPart> parts = new List<IPart>();

			// Parse the format
			foreach (Match match in regex.Matches(format)) {
				// The index walks the groups in number order, and GroupNameFromNumber maps each
				// one back to its name. ExplicitCapture means only the named groups are numbered.
				int index = 0;
				// Group 0 is the whole match and is skipped. Named groups that share a name, such
				// as the two QuotedLiteralString groups, share one number.
				foreach (Group group in match.Groups) {
					// Check that the part was matched and is not the whole match (index 0)
					if ((group.Success) && (index != 0)) {
						// Translate the index into a named group
						string groupName = regex.GroupNameFromNumber(index);

						// Build the part
						IPart part = BuildPart(groupName, group.Value, previousPart);

						// Check for newly generated part
						if (part != null) {
							// Add this part
							parts.Add(part);

							// Keep track of the previous part
							previousPart = part;
						}
					}

					// Increment the match index
					index++;
				}
			}

			// The list is returned read-only so that callers cannot add or remove parts.
			return new ReadOnlyCollection<IPart>(parts);
		}

		/// <summary>
		/// Returns the century string for the specified date.
		/// </summary>
		/// <param name="date">The date to convert.</param>
		/// <returns>The century string.</returns>
		public static string GetCenturyString(DateTime date) {
			// Integer division truncates to the start of the century. Example: 1987 gives
			// "1900-1999".
			int start = date.Year/100 *100;
			return string.Format(CultureInfo.CurrentCulture, "{0}-{1}", start, start + 99);
		}

		/// <summary>
		/// Gets the slot index of the specified <see cref="DateTime"/> with the given first day of week.
		/// </summary>
		/// <param name="dateTime">The <see cref="DateTime"/> instance for which to retrieve the day slot index.</param>
		/// <param name="firstDayOfWeek">The first day of week.</param>
		/// <returns>The slot index of the day of week.</returns>
		public static int GetDayOfWeekSlotIndex(DateTime dateTime, DayOfWeek firstDayOfWeek) {
			// Adding 7 keeps the left side non-negative before the modulo. Example: a Monday date
			// with a Saturday first day gives (1 - 6 + 7) % 7 = 2.
			return ((int)dateTime.DayOfWeek - (int)firstDayOfWeek + 7) % 7;
		}

		/// <summary>
		/// Returns the decade string for the specified date.
		/// </summary>
		/// <param name="date">The date to convert.</param>
		/// <param name="withNewLine">Whether to include a new line character.</param>
		/// <returns>The decade string.</returns>
		public static string GetDecadeString(DateTime date, bool withNewLine) {
			// Example: 1987 gives "1980-1989", or with withNewLine "1980-" and "1989" on separate
			// lines.
			int start = date.Year / 10 * 10;
			return string.Format(CultureInfo.CurrentCulture, "{0}-{1}{2}", start, withNewLine ? Environment.NewLine : string.Empty, start + 9);
		}

		/// <summary>
		/// Gets the first date time value in the month.
		/// </summary>
		/// <param name="dateTime">The <see cref="DateTime"/> instance for which to retrieve the first DateTime value in the month.</param>
		/// <returns>The first <see cref="DateTime"/> instance in the month.</returns>
		public static DateTime GetFirstDateTimeInMonth(DateTime dateTime) {
			return new DateTime(dateTime.Year, dateTime.Month, 1);
		}

		/// <summary>
		/// Gets the maximum <see cref="DateTime"/> for a given <see cref="MonthCalendarViewMode"/>.
		/// </summary>
		/// <param name="viewMode">The <see cref="MonthCalendarViewMode"/> to determine the maximum for.</param>
		/// <param name="value">The <see cref="DateTime"/> value to calculate the maximum range for.</param>
		/// <returns>The maximum <see cref="DateTime"/> for the specified <see cref="MonthCalendarViewMode"/>.</returns>
		public static DateTime GetMaximumForViewMode(MonthCalendarViewMode viewMode, DateTime value) {
			switch (viewMode) {
				case MonthCalendarViewMode.Century:
					// The last day of the century is the start of the next century minus one day.
					// Example: 1987 gives 31 December 1999.
					DateTime startCenturyNext = new DateTime(value.Year / 100 * 100 + 100, 1, 1);
					// The result is midnight on the last day, so later times on that same day
					// compare as greater than this maximum.
					return startCenturyNext.AddDays(-1);
				case MonthCalendarViewMode.Decade:
					DateTime startDecadeNext = new DateTime(value.Year / 10 * 10 + 10, 1, 1);
					return startDecadeNext.AddDays(-1);
				case MonthCalendarViewMode.Year:
					DateTime startYear = new DateTime(value.Year, 1, 1);
					DateTime startYearNext = startYear.AddYears(1);
					return startYearNext.AddDays(-1);
				case MonthCalendarViewMode.Month:
					// Adding one month and subtracting one day gives the last day of the month,
					// including 29 February in a leap year.
					return new DateTime(value.Year, value.Month, 1).AddMonths(1).AddDays(-1);
				default:
					return value;
			}
		}

		/// <summary>
		/// Gets the minimum <see cref="DateTime"/> for a given <see cref="MonthCalendarViewMode"/>.
		/// </summary>
		/// <param name="viewMode">The <see cref="MonthCalendarViewMode"/> to determine the minimum for.</param>
		/// <param name="value">The <see cref="DateTime"/> value to calculate the minimum range for.</param>
		/// <returns>The minimum <see cref="DateTime"/> for the specified <see cref="MonthCalendarViewMode"/>.</returns>
		public static DateTime GetMinimumForViewMode(MonthCalendarViewMode viewMode, DateTime value) {
			switch (viewMode) {
				case MonthCalendarViewMode.Century:
					// Year 0 is not a valid DateTime year, so the first century and decade start at
					// year 1.
					return new DateTime(Math.Max(1, value.Year / 100 * 100), 1, 1);
				case MonthCalendarViewMode.Decade:
					return new DateTime(Math.Max(1, value.Year / 10 * 10), 1, 1);
				case MonthCalendarViewMode.Year:
					return new DateTime(value.Year, 1, 1);
				case MonthCalendarViewMode.Month:
					return new DateTime(value.Year, value.Month, 1);
				default:
					return value;
			}
		}

		/// <summary>
		/// Gets the resolved .NET format.
		/// </summary>
		/// <param name="format">The format to check for resolution.</param>
		/// <param name="culture">The culture to use.</param>
		/// <returns>The resolved format.</returns>
		public static string GetResolvedFormat(string format, CultureInfo culture) {
			// Use current culture if one was not specified
			if (culture == null)
				culture = CultureInfo.CurrentCulture;

			// Trim any whitespace
			if (format != null)
				format = format.Trim();

			// Check for custom format
			if (string.IsNullOrEmpty(format))
				format = DateTimeHelper.DefaultFormat;
			// A one-character format is always treated as a standard alias. Any character without
			// an alias makes ConvertAliasToCustomFormat throw.
			if (format.Length == 1) {
				// Convert any valid DateTime standard format alias to a custom format
				format = ConvertAliasToCustomFormat(format[0], culture.DateTimeFormat);
			}

			return format;
		}

		/// <summary>
		/// Returns the specified value incremented by the specified delta amount.
		/// </summary>
		/// <param name="value">The value to increment.</param>
		/// <param name="delta">The amount to increment.</param>
		/// <param name="minimum">The optional minimum value for which to not go lower.</param>
		/// <param name="maximum">The optional maximum value for which to not go higher.</param>
		/// <returns>The incremented value.</returns>
		public static DateTime IncrementDays(DateTime value, int delta, DateTime? minimum, DateTime? maximum) {
			// Without bounds the whole DateTime range applies.
			DateTime min = minimum ?? DateTime.MinValue;
			DateTime max = maximum ?? DateTime.MaxValue;
			
			try {
				// AddDays throws ArgumentOutOfRangeException if the result falls outside
				// DateTime's range. The catch then snaps to the bound in the direction of travel.
				value = DateTimeHelper.Range(value.AddDays(delta), min, max);
			}
			catch (ArgumentOutOfRangeException) {
				// Example: adding days beyond DateTime.MaxValue with no maximum returns
				// DateTime.MaxValue. A zero delta would return min, but AddDays(0) never throws.
				value = delta > 0 ? max : min;
			}
			return value;
		}

		/// <summary>
		/// Returns the specified value incremented by the specified delta amount.
		/// </summary>
		/// <param name="value">The value to increment.</param>
		/// <param name="delta">The amount to increment.</param>
		/// <param name="minimum">The optional minimum value for which to not go lower.</param>
		/// <param name="maximum">The optional maximum value for which to not go higher.</param>
		/// <returns>The incremented value.</returns>
		public static DateTime IncrementHours(DateTime value, int delta, DateTime? minimum, DateTime? maximum) {
			DateTime min = minimum ?? DateTime.MinValue;
			DateTime max = maximum ?? DateTime.MaxValue;

			try {
				// Hours are added as whole units. Any overflow is handled as in IncrementDays.
				value = DateTimeHelper.Range(value.AddHours(delta), min, max);
			}
			catch (ArgumentOutOfRangeException) {
				value = delta > 0 ? max : min;
			}
			return value;
		}

		/// <summary>
		/// Returns the specified value incremented by the specified delta amount.
		/// </summary>
		/// <param name="value">The value to increment.</param>
		/// <param name="delta">The amount to increment.</param>
		/// <param name="minimum">The optional minimum value for which to not go lower.</param>
		/// <param name="maximum">The optional maximum value for which to not go higher.</param>
		/// <returns>The incremented value.</returns>
		public static DateTime IncrementMinutes(DateTime value, int delta, DateTime? minimum, DateTime? maximum) {
			DateTime min = minimum ?? DateTime.MinValue;
			DateTime max = maximum ?? DateTime.MaxValue;

			try {
				value = DateTimeHelper.Range(value.AddMinutes(delta), min, max);
			}
			catch (ArgumentOutOfRangeException) {
				value = delta > 0 ? max : min;
			}
			return value;
		}

		/// <summary>
		/// Returns the specified value incremented by the specified delta amount.
		/// </summary>
		/// <param name="value">The value to increment.</param>
		/// <param name="delta">The amount to increment.</param>
		/// <param name="minimum">The optional minimum value for which to not go lower.</param>
		/// <param name="maximum">The optional maximum value for which to not go higher.</param>
		/// <returns>The incremented value.</returns>
		public static DateTime IncrementMonths(DateTime value, int delta, DateTime? minimum, DateTime? maximum) {
			DateTime min = minimum ?? DateTime.MinValue;
			DateTime max = maximum ?? DateTime.MaxValue;

			try {
				// AddMonths clamps the day to the length of the target month. Example: 31 January
				// plus one month gives 28 or 29 February.
				value = DateTimeHelper.Range(value.AddMonths(delta), min, max);
			}
			catch (ArgumentOutOfRangeException) {
				value = delta > 0 ? max : min;
			}
			return value;
		}

		/// <summary>
		/// Returns the specified value incremented by the specified delta amount.
		/// </summary>
		/// <param name="value">The value to increment.</param>
		/// <param name="delta">The amount to increment.</param>
		/// <param name="minimum">The optional minimum value for which to not go lower.</param>
		/// <param name="maximum">The optional maximum value for which to not go higher.</param>
		/// <returns>The incremented value.</returns>
		public static DateTime IncrementSeconds(DateTime value, int delta, DateTime? minimum, DateTime? maximum) {
			DateTime min = minimum ?? DateTime.MinValue;
			DateTime max = maximum ?? DateTime.MaxValue;

			try {
				value = DateTimeHelper.Range(value.AddSeconds(delta), min, max);
			}
			catch (ArgumentOutOfRangeException) {
				value = delta > 0 ? max : min;
			}
			return value;
		}

		/// <summary>
		/// Returns the specified value incremented by the specified delta amount.
		/// </summary>
		/// <param name="value">The value to increment.</param>
		/// <param name="delta">The amount to increment.</param>
		/// <param name="minimum">The optional minimum value for which to not go lower.</param>
		/// <param name="maximum">The optional maximum value for which to not go higher.</param>
		/// <returns>The incremented value.</returns>
		public static DateTime IncrementYears(DateTime value, int delta, DateTime? minimum, DateTime? maximum) {
			DateTime min = minimum ?? DateTime.MinValue;
			DateTime max = maximum ?? DateTime.MaxValue;

			try {
				// AddYears turns 29 February into 28 February when the target year is not a leap
				// year.
				value = DateTimeHelper.Range(value.AddYears(delta), min, max);
			}
			catch (ArgumentOutOfRangeException) {
				value = delta > 0 ? max : min;
			}
			return value;
		}

		/// <summary>
		/// Returns whether the date falls in the decade
		/// </summary>
		/// <param name="date">The date to evaluate</param>
		/// <param name="decade">The decade to evaluate against</param>
		/// <returns>Whether the date falls in the decade</returns>
		public static bool IsDateInDecade(DateTime date, DateTime decade) {
			// Only the year is compared, so the month and day of the decade argument are ignored.
			int startYear = decade.Year / 10 * 10;
			int endYear = startYear + 9;
			return (date.Year >= startYear && date.Year <= endYear);
		}

		/// <summary>
		/// Gets if the <see cref="DateTime"/> falls in the month.
		/// </summary>
		/// <param name="date">The <see cref="DateTime"/> instance to evaluate.</param>
		/// <param name="month">The <see cref="DateTime"/> of the first day of the month for which to check for existence in the month.</param>
		/// <returns>Whether the <see cref="DateTime"/> falls in the month.</returns>
		public static bool IsDateInMonth(DateTime date, DateTime month) {
			// Only the year and month are compared, so the day and time of month are ignored.
			return (date.Year == month.Year && date.Month == month.Month);
		}

		/// <summary>
		/// Gets if the <see cref="DateTime"/> value falls within the specified minimum and maximum.
		/// </summary>
		/// <param name="value">The <see cref="DateTime"/> instance to evaluate.</param>
		/// <param name="min">The minimum value of the range.</param>
		/// <param name="max">The maximum value of the range.</param>
		/// <returns>Whether the <see cref="DateTime"/> falls within the specified minimum and maximum.</returns>
		public static bool IsDateInRange(DateTime value, DateTime min, DateTime max) {
			return (value >= min && value <= max);
		}

		/// <summary>
		/// Gets if the <see cref="DateTime"/> falls within the specified minimum and maximum, after both are normalized
		/// to the start of the specified <see cref="MonthCalendarViewMode"/>.
		/// </summary>
		/// <param name="viewMode">The <see cref="MonthCalendarViewMode"/> used to normalize the minimum and maximum.</param>
		/// <param name="value">The <see cref="DateTime"/> instance to evaluate.</param>
		/// <param name="min">The minimum value of the range.</param>
		/// <param name="max">The maximum value of the range.</param>
		/// <returns>Whether the <see cref="DateTime"/> falls within the normalized minimum and maximum.</returns>
		public static bool IsDateInViewModeRange(MonthCalendarViewMode viewMode, DateTime value, DateTime min, DateTime max) {
			// Normalize the value to the beginning of the specified minimum MonthCalendarViewMode
			min = GetMinimumForViewMode(viewMode, min);
			// max is also normalized to the start of its period, not the end. In Month mode, for
			// example, a value later than the first of max's month falls outside the range.
			max = GetMinimumForViewMode(viewMode, max);

			return (value >= min && value <= max);
		}

		/// <summary>
		/// Returns the maximum of two <see cref="DateTime"/> values.
		/// </summary>
		/// <param name="left">A <see cref="DateTime"/> instance to compare with <paramref name="right"/>.</param>
		/// <param name="right">A <see cref="DateTime"/> instance to compare with <paramref name="left"/>.</param>
		/// <returns>The maximum value of the range.</returns>
		public static DateTime Max(DateTime left, DateTime right) {
			return (left > right ? left : right);
		}

		/// <summary>
		/// Returns the minimum of two <see cref="DateTime"/> values.
		/// </summary>
		/// <param name="left">A <see cref="DateTime"/> instance to compare with <paramref name="right"/>.</param>
		/// <param name="right">A <see cref="DateTime"/> instance to compare with <paramref name="left"/>.</param>
		/// <returns>The minimum value of the range.</returns>
		public static DateTime Min(DateTime left, DateTime right) {
			return (left < right ? left : right);
		}

		/// <summary>
		/// Returns the specified value within the specified range.
		/// </summary>
		/// <param name="value">The value to bind to the <paramref name="min"/> and <paramref name="max"/> values.</param>
		/// <param name="min">The minimum value.</param>
		/// <param name="max">The maximum value.</param>
		/// <returns><paramref name="min"/> if <paramref name="value"/> is less than <paramref name="min"/>; <paramref name="value"/> if <paramref name="value"/> is between <paramref name="min"/> and <paramref name="max"/>; <paramref name="max"/> if <paramref name="value"/> is greater than <paramref name="max"/>.</returns>
		public static DateTime Range(DateTime value, DateTime min, DateTime max) {
			// When min is later than max, the result is min.
			return DateTimeHelper.Max(min, DateTimeHelper.Min(value, max));
		}
	}
}
