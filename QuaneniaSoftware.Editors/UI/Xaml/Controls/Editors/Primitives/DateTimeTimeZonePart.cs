namespace QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives {
	using Windows.Foundation;
	using Windows.UI.Xaml;
	using Windows.UI.Xaml.Controls;
	using Windows.UI.Xaml.Media;
	using System;
	using System.Globalization;
	using QuaneniaSoftware.UI.Xaml.Extensions;

	/// <summary>
	/// Represents the time zone portion of a <see cref="DateTimeTextEditorPart"/>.
	/// </summary>
	internal class DateTimeTimeZonePart : FormattedPartBase<string> {

		/// <summary>
		/// Coerces the specified format.
		/// </summary>
		/// <param name="value">The value to coerce.</param>
		/// <returns>A <see cref="String"/> containing the coerced value.</returns>
		protected override string CoerceFormat(string value) {
			// Every format becomes "%K", the single-letter custom form, whatever was passed in.
			return "%K";
		}
		
		/// <summary>
		/// Gets a value indicating whether the part is editable through user input.
		/// </summary>
		/// <value><see langword="true"/> if the part is editable through user input; otherwise, <see langword="false"/>.</value>
		/// <remarks>
		/// This property is unrelated to the <see cref="Part.IsEnabled"/> and <see cref="Part.IsReadOnly"/> properties, which can control editability of a part.
		/// </remarks>
		public override bool IsEditable {
			get {
				// The offset is display only and cannot be typed over.
				return false;
			}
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

			// After a sign the accepted shapes are "+H", "+HH", "+HHM", "+HHMM", "+H:M", "+H:MM",
			// "+HH:M" and "+HH:MM"; a sign with no digit fails.
			if ((text.IsSubstringAt("-", startOffset, StringComparison.Ordinal)) || (text.IsSubstringAt("+", startOffset, StringComparison.Ordinal))) {
				int count = 1;
				if (text.IsNumberAt(startOffset + count)) {
					count++;
					if (text.IsNumberAt(startOffset + count)) {
						count++;
						if (text.IsNumberAt(startOffset + count)) {
							count++;
							if (text.IsNumberAt(startOffset + count)) {
								count++;
								offset = startOffset + count;
								return true;
							}
							else {
								offset = startOffset + count;
								return true;
							}
						}
						else {
							// With two digits and no following colon or third digit, the offset
							// ends after the hours, as in "+05".
							if (text.IsSubstringAt(":", startOffset + count, StringComparison.Ordinal)) {
								count++;
								if (text.IsNumberAt(startOffset + count)) {
									count++;
									if (text.IsNumberAt(startOffset + count)) {
										count++;
										offset = startOffset + count;
										return true;
									}
									else {
										offset = startOffset + count;
										return true;
									}
								}
							}
							else {
								offset = startOffset + count;
								return true;
							}
						}
					}
					else if (text.IsSubstringAt(":", startOffset + count, StringComparison.Ordinal)) {
						count++;
						if (text.IsNumberAt(startOffset + count)) {
							count++;
							if (text.IsNumberAt(startOffset + count)) {
								count++;
								offset = startOffset + count;
								return true;
							}
							else {
								offset = startOffset + count;
								return true;
							}
						}
					}
					else {
						offset = startOffset + count;
						return true;
					}
				}
				// Reached when a sign has no digit after it, or a colon has no digit after it,
				// such as "+05:".
				return false;
			}

			// Is there a chance local time will pass GMT?
			if (text.IsSubstringAt("Z", startOffset, StringComparison.Ordinal)) {
				offset = startOffset + 1;
				return true;
			}
			
			// No sign and no "Z" still succeeds without consuming anything, since "K" renders as
			// empty for a value with no offset or zone.
			return true;
		}

	}
}
