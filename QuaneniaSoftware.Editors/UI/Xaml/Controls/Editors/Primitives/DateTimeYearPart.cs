namespace QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives {
	using Windows.Foundation;
	using Windows.UI.Xaml;
	using Windows.UI.Xaml.Controls;
	using Windows.UI.Xaml.Media;
	using System;
	using System.Globalization;
	using QuaneniaSoftware.UI.Xaml.Extensions;

	/// <summary>
	/// Represents the year portion of a <see cref="DateTimeTextEditorPart"/>.
	/// </summary>
	internal class DateTimeYearPart : FormattedPartBase<int?>, ISpinnablePart<DateTime?> {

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
			// The large step is three years.
			switch (request.Kind) {
				case IncrementalChangeRequestKind.Decrease:
					request.Value = DateTimeHelper.IncrementYears((DateTime)request.Value, -1, request.Minimum, request.Maximum);
					break;
				case IncrementalChangeRequestKind.Increase:
					request.Value = DateTimeHelper.IncrementYears((DateTime)request.Value, 1, request.Minimum, request.Maximum);
					break;
				case IncrementalChangeRequestKind.MultipleDecrease:
					request.Value = DateTimeHelper.IncrementYears((DateTime)request.Value, -3, request.Minimum, request.Maximum);
					break;
				case IncrementalChangeRequestKind.MultipleIncrease:
					request.Value = DateTimeHelper.IncrementYears((DateTime)request.Value, 3, request.Minimum, request.Maximum);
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
			// Exact "y", "%y", "yy" and "yyy" are kept; five or more y's become "yyyyy"; null and
			// "yyyy" become "yyyy".
			if (value != null) {
				if ("y" == value || "%y" == value)
					return "%y";
				else if ("yy" == value)
					return "yy";
				else if ("yyy" == value)
					return "yyy";
				else if (value.StartsWith("yyyyy", StringComparison.Ordinal))
					return "yyyyy";
			}
			return "yyyy";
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
			switch (this.Format) {
				// Five y's need exactly five digits, so "2024" fails under this format.
				case "yyyyy":
					// Don't use the %y semantic
					if ((text.IsNumberAt(startOffset)) && (text.IsNumberAt(startOffset + 1)) && (text.IsNumberAt(startOffset + 2)) && (text.IsNumberAt(startOffset + 3)) && (text.IsNumberAt(startOffset + 4)))
						length = 5;
					break;
				// Four y's need exactly four digits.
				case "yyyy":
					if ((text.IsNumberAt(startOffset)) && (text.IsNumberAt(startOffset + 1)) && (text.IsNumberAt(startOffset + 2)) && (text.IsNumberAt(startOffset + 3)))
						length = 4;
					break;
				case "yyy":
					// Three y's take three or four digits; with only two digits available the
					// result is zero and parsing fails.
					if ((text.IsNumberAt(startOffset)) && (text.IsNumberAt(startOffset + 1)))
						length = ((text.IsNumberAt(startOffset + 2))) ? ((text.IsNumberAt(startOffset + 3))) ? 4 : 3 : 0;
					break;
				case "yy":
					if ((text.IsNumberAt(startOffset)) && (text.IsNumberAt(startOffset + 1)))
						length = 2;
					break;
				default:
					// For "%y" one or two digits are taken greedily, so "2024" yields "20".
					if (text.IsNumberAt(startOffset)) {
						if (text.IsNumberAt(startOffset + 1))
							length = 2;
						else
							length = 1;
					}
					break;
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
