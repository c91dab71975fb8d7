namespace QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives {
	using Windows.Foundation;
	using Windows.UI.Xaml;
	using Windows.UI.Xaml.Controls;
	using Windows.UI.Xaml.Media;
	using System;
	using System.Globalization;
	using QuaneniaSoftware.UI.Xaml.Extensions;

	/// <summary>
	/// Represents the month portion of a <see cref="DateTimeTextEditorPart"/>.
	/// </summary>
	internal class DateTimeMonthPart : FormattedPartBase<int?>, ISpinnablePart<DateTime?> {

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

			DateTime? previousValue = null;
			if (request.Value == null)
				return false;
			// The value is captured before the switch so the result reports whether the clamped
			// step actually moved it; a step blocked by Minimum or Maximum returns false.
			previousValue = request.Value;
			// The large step is three months.
			switch (request.Kind) {
				case IncrementalChangeRequestKind.Decrease:
					request.Value = DateTimeHelper.IncrementMonths((DateTime)request.Value, -1, request.Minimum, request.Maximum);
					break;
				case IncrementalChangeRequestKind.Increase:
					request.Value = DateTimeHelper.IncrementMonths((DateTime)request.Value, 1, request.Minimum, request.Maximum);
					break;
				case IncrementalChangeRequestKind.MultipleDecrease:
					request.Value = DateTimeHelper.IncrementMonths((DateTime)request.Value, -3, request.Minimum, request.Maximum);
					break;
				case IncrementalChangeRequestKind.MultipleIncrease:
					request.Value = DateTimeHelper.IncrementMonths((DateTime)request.Value, 3, request.Minimum, request.Maximum);
					break;
			}
			return (previousValue != request.Value);
		}
		
		/// <summary>
		/// Coerces the specified format.
		/// </summary>
		/// <param name="value">The value to coerce.</param>
		/// <returns>A <see cref="String"/> containing the coerced value.</returns>
		protected override string CoerceFormat(string value) {
			// Only exact "MM", "MMM" and "MMMM" are kept; five or more M's, or null, fall back to
			// "%M".
			if (value != null) {
				if ("MM" == value)
					return "MM";
				else if ("MMM" == value)
					return "MMM";
				else if ("MMMM" == value)
					return "MMMM";
			}
			return "%M";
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
			
			int length = 0;
			// Numeric parsing is tried first and only for the numeric formats; name formats skip
			// straight to the name lists.
			if (this.Format == "MM") {
				if ((text.IsNumberAt(startOffset)) && (text.IsNumberAt(startOffset + 1)))
					length = 2;
			}
			else if ((this.Format == "%M") && (text.IsNumberAt(startOffset))) {
				if (text.IsNumberAt(startOffset + 1))
					length = 2;
				else
					length = 1;
			}
			
			// For "MM" or "%M" a numeric failure falls through to the name lookup, so those
			// formats also accept abbreviated month names.
			if (length > 0) {
				offset = startOffset + length;
				return true;
			}
			
			// AbbreviatedMonthNames and MonthNames hold thirteen entries, the last empty for
			// twelve-month calendars; an empty name would match at any position with zero length.
			string[] monthNames = (this.Format == "MMMM") ? culture.DateTimeFormat.MonthNames : culture.DateTimeFormat.AbbreviatedMonthNames;
			foreach (string monthName in monthNames) {
				if ((!String.IsNullOrEmpty(monthName)) && (text.IsSubstringAt(monthName, startOffset, StringComparison.OrdinalIgnoreCase))) {
					offset = startOffset + monthName.Length;
					return true;
				}
			}
			return false;
		}
	}
}
