using System;
using System.Globalization;

namespace QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives {

	/// <summary>
	/// Represents a formattable part for an <see cref="Int32"/>.
	/// </summary>
	// A Nullable<Int32> is used to model both Int32 and Nullable<Int32> values
	internal class Int32Part : FormattedPartBase<Int32?>, ISpinnablePart<Int32?> {

		/// <summary>
		/// Applies an incremental change to the value.
		/// </summary>
		/// <param name="request">The <see cref="IncrementalChangeRequest{T}"/>.</param>
		/// <returns>
		/// <c>true</c> if the value was changed; otherwise, <c>false</c>.
		/// </returns>
		public Boolean ApplyIncrementalChange(IncrementalChangeRequest<Int32?> request) {
			// Validate
			if (request == null) throw new ArgumentNullException("request");
			// A null value is not stepped, so a nullable editor stays empty until a number is
			// typed.
			if (!request.Value.HasValue) return false;

			// Cache the old value to check whether it changed
			var oldValue = request.Value;

			// Cache the small change and large change values
			var smallChange = request.SmallChange ?? 1;
			// When the request omits them, the defaults are a small change of 1 and a large change
			// of 5. For example, a large increase from 10 gives 15, subject to the bounds passed
			// to Int32Helper.
			var largeChange = request.LargeChange ?? 5;

			// Check the kind of incremental change requested
			switch (request.Kind) {
				case IncrementalChangeRequestKind.Decrease:
					// Decreases pass a negated change, so one Increment helper handles both
					// directions and any clamping to Minimum or Maximum.
					request.Value = Int32Helper.Increment(request.Value.Value, -1 * smallChange, request.Minimum, request.Maximum);
					break;
				case IncrementalChangeRequestKind.Increase:
					request.Value = Int32Helper.Increment(request.Value.Value, smallChange, request.Minimum, request.Maximum);
					break;
				case IncrementalChangeRequestKind.MultipleDecrease:
					request.Value = Int32Helper.Increment(request.Value.Value, -1 * largeChange, request.Minimum, request.Maximum);
					break;
				case IncrementalChangeRequestKind.MultipleIncrease:
					request.Value = Int32Helper.Increment(request.Value.Value, largeChange, request.Minimum, request.Maximum);
					break;
			}

			// Return whether the value changed
			return (oldValue != request.Value);
		}

		/// <summary>
		/// Gets a value indicating whether this part is a composite or an entire value.
		/// </summary>
		protected virtual Boolean IsComposited {
			// Whole values own all the remaining text. Component parts override this to stop at
			// the part separator.
			get { return false; }
		}

		/// <summary>
		/// Attempts to parses the specified text.
		/// </summary>
		/// <param name="text">The text to parse.</param>
		/// <param name="startOffset">The <see cref="Int32"/> offset at which to begin parsing within the input string.</param>
		/// <param name="culture">The <see cref="CultureInfo"/> to use.</param>
		/// <param name="offset">The <see cref="Int32"/> out value representing where in the input text that this part has
		/// finished its scan, which will be its successful <see cref="Int32"/> parseable length or error offset.</param>
		/// <returns>
		/// <c>true</c> if the text is successfully parsed; otherwise, <c>false</c>.
		/// </returns>
		public override Boolean TryParseText(String text, Int32 startOffset, CultureInfo culture, out Int32 offset) {
			// Always parse all of the input for "complete" values
			offset = text.Length;
			// A null culture falls back to the current culture before parsing.
			culture = culture ?? CultureInfo.CurrentCulture;

			// Character following if this int32 is part of a point, rect, or size
			if ((this.IsComposited) && (text != null)) {

				// For a composite part, the scan ends at the first separator (trimmed,
				// case-insensitive) found at or after startOffset. For example, "12, 34" with
				// startOffset 0 yields offset 2, leaving ", 34" for the following parts.
				String partSeparator = Int32Helper.PartSeparator;

				// Look for the index of a part seperator, if found, cut it off
				Int32 index = text.IndexOf(partSeparator.Trim(), startOffset, StringComparison.OrdinalIgnoreCase);

				// If part seperator has been found: cut off and return rest as offset
				if (-1 != index) offset = index;
			}

			// Success requires at least one character before the separator or the end of the text.
			// An empty component fails.
			return (offset > startOffset);
		}

	}
}
