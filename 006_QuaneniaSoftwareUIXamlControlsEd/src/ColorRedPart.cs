using System;
using System.Globalization;
using System.Linq;
using QuaneniaSoftware.UI.Xaml.Editors.MaskedEdit;
using Windows.UI;

namespace QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives {
	/// <summary>
	/// Spinnable part for the red channel of a color. Small steps move red by 1 and large steps by
	/// 16; any range limit is left to ColorHelper.
	/// </summary>
	internal class ColorRedPart : FormattedPartBase<int?>, ISpinnablePart<Color?> {

		/// <summary>
		/// Applies the incremental change indicated by the <see cref="IncrementalChangeRequest{T}" />.
		/// </summary>
		/// <param name="request">An incremental change request.</param>
		/// <returns>
		/// <c>true</c> if the changed was applied; otherwise, *false*.
		/// </returns>
		public bool ApplyIncrementalChange(IncrementalChangeRequest<Color?> request) {
			// Validate
			if (request == null) throw new ArgumentNullException("request");

			// Don't change unassigned values
			if (!request.Value.HasValue) return false;
			// Captured before the switch so the return value reports whether the step actually
			// moved the value.
			var originalValue = request.Value;

			// A request kind not listed here leaves the value untouched, so the method then
			// returns false.
			switch (request.Kind) {
				case IncrementalChangeRequestKind.Decrease:
					request.Value = ColorHelper.IncrementRed(request.Value.Value, -1);
					break;
				case IncrementalChangeRequestKind.Increase:
					request.Value = ColorHelper.IncrementRed(request.Value.Value, 1);
					break;
				case IncrementalChangeRequestKind.MultipleDecrease:
					request.Value = ColorHelper.IncrementRed(request.Value.Value, -16);
					break;
				case IncrementalChangeRequestKind.MultipleIncrease:
					request.Value = ColorHelper.IncrementRed(request.Value.Value, 16);
					break;
			}

			// Nullable Color comparison: false when the step was absorbed, for example by a limit
			// inside ColorHelper.
			return originalValue != request.Value;
		}

		/// <summary>
		/// Parses the text and returns whether the text was valid or not.
		/// </summary>
		/// <param name="text">The text.</param>
		/// <param name="startOffset">The offset to begin parsing.</param>
		/// <param name="culture">The culture.</param>
		/// <param name="offset">The adjusted offset suggested based on the text parsed.</param>
		/// <returns>
		/// <c>true</c> if the text could be parsed; otherwise <c>false</c>.
		/// </returns>
		public override bool TryParseText(string text, int startOffset, CultureInfo culture, out int offset) {
			// Red always claims the next two characters, or fewer at the end of the text, and
			// never fails. From offset 4 in a 5-character text, offset becomes 5.
			offset = Math.Min(text.Length, startOffset + 2);
			return true;
		}
	}
}
