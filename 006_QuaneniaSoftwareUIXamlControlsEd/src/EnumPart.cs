using System;
using System.Globalization;
using Windows.Foundation;
using Windows.UI.Xaml.Markup;

namespace QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives {
	/// <summary>
	/// Represents a formattable part for an <see cref="Enum"/>.
	/// </summary>
	internal class EnumPart : PartBase<Object>, ISpinnablePart<Object> {

		/// <summary>
		/// Applies an incremental change to the value.
		/// </summary>
		/// <param name="request">The <see cref="IncrementalChangeRequest{T}"/>.</param>
		/// <returns>
		/// <c>true</c> if the value was changed; otherwise, <c>false</c>.
		/// </returns>
		public Boolean ApplyIncrementalChange(IncrementalChangeRequest<Object> request) {
			// Validate
			if (request == null) throw new ArgumentNullException("request");
			// A null value has nothing to step, so the request reports no change and leaves the
			// value as it is.
			if (request.Value == null) return false;

			// Cache the old value to check whether it changed
			var oldValue = request.Value;

			// Check the kind of incremental change requested
			switch (request.Kind) {
				// Both decrease kinds jump straight to Minimum rather than stepping through the
				// enumeration's members, so small and large changes behave alike here.
				case IncrementalChangeRequestKind.Decrease:
				case IncrementalChangeRequestKind.MultipleDecrease:
					// When Minimum is null the value is kept, and the method returns false because
					// the value did not move.
					if (request.Minimum != null) request.Value = request.Minimum;
					break;
				case IncrementalChangeRequestKind.Increase:
				case IncrementalChangeRequestKind.MultipleIncrease:
					// When Maximum is null the value is kept. If the value already equals Maximum,
					// the comparison below decides whether a change is reported.
					if (request.Maximum != null) request.Value = request.Maximum;
					break;
			}

			// Return whether the value changed
			return (oldValue != request.Value);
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
			// Since enum parts can't be edited anyway, always parse all of the input
			offset = text.Length;
			// The whole remaining text is consumed, so success means only that at least one
			// character lay past startOffset. Empty remaining text fails.
			return (offset > startOffset);
		}
	}
}
