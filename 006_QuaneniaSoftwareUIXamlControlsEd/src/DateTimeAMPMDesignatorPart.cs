using System;
using System.Globalization;
using QuaneniaSoftware.UI.Xaml.Editors.MaskedEdit;
using QuaneniaSoftware.UI.Xaml.Extensions;

namespace QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives {
	/// <summary>
	/// Toggles AM and PM by moving the time 12 hours. Request kind and step sizes are ignored. For
	/// example, 09:30 becomes 21:30 and 21:30 becomes 09:30, subject to the request's minimum and
	/// maximum.
	/// </summary>
	internal class DateTimeAMPMDesignatorPart : FormattedPartBase<string>, ISpinnablePart<DateTime?> {

		/// <summary>
		/// Applies the incremental change indicated by the <see cref="IncrementalChangeRequest{T}" />.
		/// </summary>
		/// <param name="request">An incremental change request.</param>
		/// <returns>
		/// <c>true</c> if the changed was applied; otherwise, *false*.
		/// </returns>
		public bool ApplyIncrementalChange(IncrementalChangeRequest<DateTime?> request) {
			// Validate
			if (request == null) throw new ArgumentNullException("request");

			// Don't change unassigned values
			if (!request.Value.HasValue) return false;
			// Captured so a toggle blocked by the bounds can report false.
			var originalValue = request.Value;

			// In all cases, amount to change is the same
			if (request.Value.Value.Hour < 12)
				request.Value = DateTimeHelper.IncrementHours(request.Value.Value, 12, request.Minimum, request.Maximum);
			else
				request.Value = DateTimeHelper.IncrementHours(request.Value.Value, -12, request.Minimum, request.Maximum);

			// The HasValue check also reports a change when the helper hands back null.
			return (originalValue != request.Value) || (originalValue.HasValue != request.Value.HasValue);
		}

		/// <summary>
		/// Coerces the <see cref="P:QuaneniaSoftware.UI.Xaml.Controls.Editors.MaskedEdit.FormattedPartBase`1.Format" /> to supported values.
		/// </summary>
		/// <param name="value">Provided value.</param>
		/// <returns>
		/// The value to use.
		/// </returns>
		protected override string CoerceFormat(string value) {
			// Only "t" or "%t" selects the one-letter form. A lone "t" becomes "%t", since a bare
			// single letter in .NET formatting means a standard format. Everything else, including
			// null, becomes "tt".
			if (value != null) {
				if ("t" == value || "%t" == value) return "%t";
			}
			return "tt";
		}

		/// <summary>
		/// Parses the text and returns whether the text was valid or not.
		/// </summary>
		/// <param name="text">The text.</param>
		/// <param name="startOffset">The offset to begin parsing.</param>
		/// <param name="culture">The culture..</param>
		/// <param name="offset">The adjusted offset suggested based on the text parsed.</param>
		/// <returns>
		/// <c>true</c> if the text could be parsed; otherwise <c>false</c>.
		/// </returns>
		public override bool TryParseText(string text, int startOffset, CultureInfo culture, out int offset) {
			// If no designator is usable, the part claims no text.
			offset = startOffset;
			culture = culture ?? CultureInfo.CurrentCulture;

			// Determine designators
			string amDesignator = culture.DateTimeFormat.AMDesignator;
			// Cultures without AM/PM designators accept any text without consuming it, so 24-hour
			// cultures never fail here.
			string pmDesignator = culture.DateTimeFormat.PMDesignator;

			// Only attempt to parse is both designators are assigned
			if ((string.IsNullOrEmpty(amDesignator)) || (string.IsNullOrEmpty(pmDesignator)))
				return true;

			// Adjust designators to one letter
			if (this.Format == "%t") {
				// Only the first letter is matched in the one-letter format, for example "A" from
				// "AM".
				amDesignator = amDesignator.Substring(0, 1);
				pmDesignator = pmDesignator.Substring(0, 1);
			}

			// Adjust offset if either is found
			if (text.IsSubstringAt(amDesignator, startOffset, StringComparison.OrdinalIgnoreCase)) {
				// Matching is case-insensitive; the offset moves past the matched designator.
				offset = startOffset + amDesignator.Length;
				return true;
			}
			// AM is tested first, so a PM designator sharing a one-letter prefix with AM matches
			// as AM.
			if (text.IsSubstringAt(pmDesignator, startOffset, StringComparison.OrdinalIgnoreCase)) {
				offset = startOffset + pmDesignator.Length;
				return true;
			}

			// The text at startOffset matches neither designator.
			return false;
		}

	}
}
