namespace QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives {
	using Windows.Foundation;
	using Windows.UI.Xaml;
	using Windows.UI.Xaml.Controls;
	using Windows.UI.Xaml.Media;
	using System;
	using System.Globalization;
	using QuaneniaSoftware.UI.Xaml.Extensions;

	/// <summary>
	/// Represents the era portion of a <see cref="DateTimeTextEditorPart"/>.
	/// </summary>
	internal class DateTimeEraPart : FormattedPartBase<string> {

		/// <summary>
		/// Coerces the specified format.
		/// </summary>
		/// <param name="value">The value to coerce.</param>
		/// <returns>A <see cref="String"/> containing the coerced value.</returns>
		protected override string CoerceFormat(string value) {
			// A single g with or without percent keeps the short form; all else, including null,
			// becomes "gg".
			if (value != null)
				if ("g" == value || "%g" == value)
					return "%g";
			return "gg";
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
				// The era is display only and cannot be typed over or spun.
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
			culture = culture ?? CultureInfo.CurrentCulture;
			
			// The era text is produced by formatting today's date, so only the current era's name
			// for this culture is recognised; text naming any other era fails.
			string eraName = DateTime.Today.ToString(this.Format, culture);
			if (text.IsSubstringAt(eraName, startOffset, StringComparison.OrdinalIgnoreCase)) {
				offset = startOffset + eraName.Length;
				return true;
			}
			return false;
		}
	}
}
