namespace QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives {
	using Windows.Foundation;
	using Windows.UI.Xaml;
	using Windows.UI.Xaml.Controls;
	using Windows.UI.Xaml.Media;
	using System;
	using System.Globalization;
	using QuaneniaSoftware.UI.Xaml.Extensions;

	/// <summary>
	/// Represents the hour portion of a <see cref="DateTimeTextEditorPart"/>.
	/// </summary>
	internal class DateTimeHourPart : FormattedPartBase<int?>, ISpinnablePart<DateTime?> {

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
			// The large step is three hours.
			switch (request.Kind) {
				case IncrementalChangeRequestKind.Decrease:
					request.Value = DateTimeHelper.IncrementHours((DateTime)request.Value, -1, request.Minimum, request.Maximum);
					break;
				case IncrementalChangeRequestKind.Increase:
					request.Value = DateTimeHelper.IncrementHours((DateTime)request.Value, 1, request.Minimum, request.Maximum);
					break;
				case IncrementalChangeRequestKind.MultipleDecrease:
					request.Value = DateTimeHelper.IncrementHours((DateTime)request.Value, -3, request.Minimum, request.Maximum);
					break;
				case IncrementalChangeRequestKind.MultipleIncrease:
					request.Value = DateTimeHelper.IncrementHours((DateTime)request.Value, 3, request.Minimum, request.Maximum);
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
			// The "hh" prefix test runs first, so any run of two or more lowercase h's means
			// padded twelve-hour; a lone H becomes "%H" while "HH" or longer means padded
			// twenty-four-hour.
			if (value != null) {
				if (value.StartsWith("hh", StringComparison.Ordinal))
					return "hh";
				else if ("H" == value || "%H" == value)
					return "%H";
				else if (value.StartsWith("HH", StringComparison.Ordinal))
					return "HH";
			}
			// Null or any other pattern falls back to unpadded twelve-hour.
			return "%h";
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
			// Both padded forms demand exactly two digits; the twelve- and twenty-four-hour forms
			// parse alike since only length is checked, not range.
			if ((this.Format == "hh") || (this.Format == "HH")) {
				if ((text.IsNumberAt(startOffset)) && (text.IsNumberAt(startOffset + 1)))
					length = 2;
			}
			else {
				// Unpadded hours take up to two digits greedily, so "9:" yields one digit and
				// "093" yields two.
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
