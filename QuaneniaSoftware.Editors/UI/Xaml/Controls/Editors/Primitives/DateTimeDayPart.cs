namespace QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives {
	using Windows.Foundation;
	using Windows.UI.Xaml;
	using Windows.UI.Xaml.Controls;
	using Windows.UI.Xaml.Media;
	using System;
	using System.Globalization;
	using QuaneniaSoftware.UI.Xaml.Extensions;

	/// <summary>
	/// Represents the day portion of a <see cref="DateTimeTextEditorPart"/>.
	/// </summary>
	internal class DateTimeDayPart : FormattedPartBase<int?>, ISpinnablePart<DateTime?> {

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
			// The large step is one week, matching the weekday part, so both spin the same date by
			// the same amounts.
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
			return (previousValue != request.Value);
		}

		/// <summary>
		/// Coerces the specified format.
		/// </summary>
		/// <param name="value">The value to coerce.</param>
		/// <returns>A <see cref="String"/> containing the coerced value.</returns>
		protected override string CoerceFormat(string value) {
			// Only an exact "dd" keeps two-digit days; "d" and longer forms such as "ddd" become
			// "%d", the percent sign letting a single letter stand as a custom pattern rather than
			// a standard one.
			if ((value != null) && ("dd" == value))
				return "dd";
			else
				return "%d";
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

			int length = 0;
			// "dd" needs exactly two digits, so "7" alone fails to parse here.
			if (this.Format == "dd") {
				if ((text.IsNumberAt(startOffset)) && (text.IsNumberAt(startOffset + 1)))
					length = 2;
			}
			else {
				// Without padding one or two digits are taken greedily, so "123" yields "12" and
				// leaves offset at the third digit.
				if (text.IsNumberAt(startOffset)) {
					if (text.IsNumberAt(startOffset + 1))
						length = 2;
					else
						length = 1;
				}
			}

			if (length > 0) {
				offset = startOffset + length;
				return true;
			}
			else
				return false;
		}

	}
}
