namespace QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives {
	using Windows.Foundation;
	using Windows.UI.Xaml;
	using Windows.UI.Xaml.Controls;
	using Windows.UI.Xaml.Media;
	using System;
	using System.Globalization;
	using QuaneniaSoftware.UI.Xaml.Extensions;

	/// <summary>
	/// Represents the day of week portion of a <see cref="DateTimeTextEditorPart"/>.
	/// </summary>
	internal class DateTimeDayOfWeekPart : FormattedPartBase<DayOfWeek?>, ISpinnablePart<DateTime?> {

		/// <summary>
		/// Applies the requested incremental change.
		/// </summary>
		/// <param name="request">The incremental change request to apply.</param>
		/// <returns><see langword="true"/> if the change was applied; otherwise, <see langword="false"/>.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="request"/> is a <see langword="null"/> reference (<c>Nothing</c> in Visual Basic).</exception>
		public bool ApplyIncrementalChange(IncrementalChangeRequest<DateTime?> request) {
			// Validate the parameters
			if (request == null)
				throw new ArgumentNullException("request");

			// The value is captured before the switch so the result reports whether the clamped
			// step actually moved it; a step blocked by Minimum or Maximum returns false.
			DateTime? previousValue = null;
			// With no value there is nothing to step from, so the request is left untouched and
			// reported as unchanged.
			if (request.Value == null)
				return false;
			previousValue = request.Value;
			// Stepping a weekday moves the whole date by days; the large step is a full week, so
			// the weekday shown stays the same while the date changes by seven days.
			switch (request.Kind) {
				case IncrementalChangeRequestKind.Decrease:
					request.Value = DateTimeHelper.IncrementDays((DateTime)request.Value, -1, request.Minimum, request.Maximum);
					break;
				case IncrementalChangeRequestKind.Increase:
					request.Value = DateTimeHelper.IncrementDays((DateTime)request.Value, 1, request.Minimum, request.Maximum);
					break;
				case IncrementalChangeRequestKind.MultipleDecrease:
					request.Value = DateTimeHelper.IncrementDays((DateTime)request.Value, -7, request.Minimum, request.Maximum);
					break;
				case IncrementalChangeRequestKind.MultipleIncrease:
					request.Value = DateTimeHelper.IncrementDays((DateTime)request.Value, 7, request.Minimum, request.Maximum);
					break;
			}
			// Any request kind not listed leaves the value as it was, so this comparison yields
			// false for it.
			return (previousValue != request.Value);
		}

		/// <summary>
		/// Coerces the specified format.
		/// </summary>
		/// <param name="value">The value to coerce.</param>
		/// <returns>A <see cref="String"/> containing the coerced value.</returns>
		protected override string CoerceFormat(string value) {
			// Any pattern of four or more d's selects full day names; everything else, including
			// null, falls back to abbreviated names.
			if ((value != null) && value.StartsWith("dddd", StringComparison.Ordinal))
				return "dddd";
			else
				return "ddd";
		}
		
		/// <summary>
		/// Tries to parse the specified text with the part.
		/// </summary>
		/// <param name="text">The text to parse.</param>
		/// <param name="startOffset">The offset within the <paramref name="text"/> value to begin parsing.</param>
		/// <param name="culture">The culture information.  May be <see langword="null"/> if the current culture should be used.</param>
		/// <param name="offset">On exit, the position following the parsed text.</param>
		/// <returns><see langword="true"/> if parsing succeeded; otherwise, <see langword="false"/>.</returns>
		public override bool TryParseText(string text, int startOffset, CultureInfo culture, out int offset) {
			offset = startOffset;
			culture = culture ?? CultureInfo.CurrentCulture;
			// The name list must follow the coerced format, so "dddd" matches full names such as
			// those in DayNames and any other format matches AbbreviatedDayNames.
			string[] dayNames = (this.Format == "dddd") ? culture.DateTimeFormat.DayNames : culture.DateTimeFormat.AbbreviatedDayNames;
			// The first name that matches wins, so a shorter name that prefixes a longer one in
			// the same list would be accepted before the longer one.
			foreach (string dayName in dayNames) {
				if (text.IsSubstringAt(dayName, startOffset, StringComparison.OrdinalIgnoreCase)) {
					offset = startOffset + dayName.Length;
					return true;
				}
			}
			return false;
		}

	}
}
