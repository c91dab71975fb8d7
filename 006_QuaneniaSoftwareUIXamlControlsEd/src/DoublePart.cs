using System;
using System.Globalization;
using QuaneniaSoftware.UI.Xaml.Editors.MaskedEdit;
using Windows.UI.Xaml;
using QuaneniaSoftware.UI.Xaml.Extensions;

namespace QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives {
	/// <summary>
	/// Spinnable decimal part. It is also the base for the corner-radius parts, which reuse its
	/// parsing with IsComposited turned on.
	/// </summary>
	internal class DoublePart : FormattedPartBase<double?>, ISpinnablePart<double?> {

		/// <summary>
		/// Applies the incremental change indicated by the <see cref="IncrementalChangeRequest{T}" />.
		/// </summary>
		/// <param name="request">An incremental change request.</param>
		/// <returns>
		/// <c>true</c> if the changed was applied; otherwise, *false*.
		/// </returns>
		public bool ApplyIncrementalChange(IncrementalChangeRequest<double?> request) {
			// Validate
			if (request == null) throw new ArgumentNullException("request");

			// Don't change unassigned values
			if (!request.Value.HasValue) return false;
			double? originalValue = request.Value;

			// Default steps are 1 for small and 5 for large when the request gives none.
			double changeValue = request.SmallChange ?? 1;
			double multiChangeValue = request.LargeChange ?? 5;

			// Minimum and Maximum are passed through so DoubleHelper can bound the result.
			switch (request.Kind) {
				case IncrementalChangeRequestKind.Decrease:
					request.Value = DoubleHelper.Increment(request.Value.Value, -changeValue, request.Minimum, request.Maximum);
					break;
				case IncrementalChangeRequestKind.Increase:
					request.Value = DoubleHelper.Increment(request.Value.Value, changeValue, request.Minimum, request.Maximum);
					break;
				case IncrementalChangeRequestKind.MultipleDecrease:
					request.Value = DoubleHelper.Increment(request.Value.Value, -multiChangeValue, request.Minimum, request.Maximum);
					break;
				case IncrementalChangeRequestKind.MultipleIncrease:
					request.Value = DoubleHelper.Increment(request.Value.Value, multiChangeValue, request.Minimum, request.Maximum);
					break;
			}

			// The HasValue check also reports a change when the helper hands back null.
			return (originalValue != request.Value) || (originalValue.HasValue != request.Value.HasValue);
		}

		/// <summary>
		/// Gets whether the part is composited and contains a part separator.
		/// </summary>
		/// <value>
		/// <c>true</c> if the part is composited; otherwise, <c>false</c>.
		/// </value>
		protected virtual bool IsComposited {
			// When false, the part claims all remaining text.
			get { return false; }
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
			// Reads text.Length before the null check below, so a null text throws here.
			offset = text.Length;

			// A null culture falls back to the current culture.
			culture = culture ?? CultureInfo.CurrentCulture;

			if ((this.IsComposited) && (text != null)) {
				var tempSeparator = DoubleHelper.PartSeparator;
				// The separator is trimmed so surrounding spaces do not stop the match. The part
				// ends at the first separator at or after startOffset.
				var index = text.IndexOf(tempSeparator.Trim(), (int)startOffset, StringComparison.OrdinalIgnoreCase);
				if (index != -1) {
					offset = (int)index;
				}
			}

			// Fails when nothing was claimed, for example when a separator sits right at
			// startOffset or startOffset is already at the end.
			return (offset > startOffset);
		}
	}
}
