using System;
using System.Globalization;

namespace QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives {

	/// <summary>
	/// Represents a formattable part for a <see cref="Guid"/>.
	/// </summary>
	internal class GuidPart : PartBase<Guid?>, ISpinnablePart<Guid?> {

		/// <summary>
		/// Applies an incremental change to the value.
		/// </summary>
		/// <param name="request">The <see cref="IncrementalChangeRequest{T}"/>.</param>
		/// <returns>
		/// <c>true</c> if the value was changed; otherwise, <c>false</c>.
		/// </returns>
		public Boolean ApplyIncrementalChange(IncrementalChangeRequest<Guid?> request) {
			// Validate
			if (request == null) throw new ArgumentNullException("request");
			// A null GUID is never replaced, so spinning cannot turn an empty value into a
			// generated one.
			if (!request.Value.HasValue) return false;

			// Simply generate a new GUID
			request.Value = GuidHelper.CreateNewGuid();
			
			// Return that value changed
			return true;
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
			// Always parse all of the input
			offset = text.Length;
			// The whole remaining text is consumed, so success only requires text past
			// startOffset. For example, text "abc" with startOffset 3 returns false.
			return (offset > startOffset);
		}
	}
}
