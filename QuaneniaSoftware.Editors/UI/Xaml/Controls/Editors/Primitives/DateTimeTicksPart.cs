namespace QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives {
	using Windows.Foundation;
	using Windows.UI.Xaml;
	using Windows.UI.Xaml.Controls;
	using Windows.UI.Xaml.Media;
	using System;
	using System.Globalization;
	using QuaneniaSoftware.UI.Xaml.Extensions;

	/// <summary>
	/// Represents the partial seconds portion of a <see cref="DateTimeTextEditorPart"/>.
	/// </summary>
	internal class DateTimeTicksPart : FormattedPartBase<long?> {

		/// <summary>
		/// Coerces the specified format.
		/// </summary>
		/// <param name="value">The value to coerce.</param>
		/// <returns>A <see cref="String"/> containing the coerced value.</returns>
		protected override string CoerceFormat(string value) {
			// Lowercase f forms from two to seven letters and uppercase F forms from one to seven
			// are kept exactly; anything else, including eight letters or null, becomes "%f".
			if (value != null) {
				if ("ff" == value)
					return "ff";
				else if ("fff" == value)
					return "fff";
				else if ("ffff" == value)
					return "ffff";
				else if ("fffff" == value)
					return "fffff";
				else if ("ffffff" == value)
					return "ffffff";
				else if ("fffffff" == value)
					return "fffffff";
				else if ("F" == value || "%F" == value)
					return "%F";
				else if ("FF" == value)
					return "FF";
				else if ("FFF" == value)
					return "FFF";
				else if ("FFFF" == value)
					return "FFFF";
				else if ("FFFFF" == value)
					return "FFFFF";
				else if ("FFFFFF" == value)
					return "FFFFFF";
				else if ("FFFFFFF" == value)
					return "FFFFFFF";
			}

			return "%f";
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
				// The fraction is display only, so it has no spin support.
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
			
			int minCount = 0;
			int maxCount = 0;
			
			switch (this.Format) {
				case "%f":
					// Lowercase f counts are fixed: "fff" takes exactly three digits, no more and
					// no fewer.
					minCount = 1;
					maxCount = minCount;
					break;
				case "ff":
				case "fff":
				case "ffff":
				case "fffff":
				case "ffffff":
				case "fffffff":
					minCount = this.Format.Length;
					maxCount = minCount;
					break;
				case "%F":
					// Uppercase F trims trailing zeros, so zero digits through the format length
					// all count as valid; "FFF" accepts "", "5" or "125".
					minCount = 0;
					maxCount = 1;
					break;
				case "FF":
				case "FFF":
				case "FFFF":
				case "FFFFF":
				case "FFFFFF":
				case "FFFFFFF":
					minCount = 0;
					maxCount = this.Format.Length;
					break;
			}

		    // Formats not listed leave maxCount at zero and fail here.
		    if (maxCount > 0) {
                int count = 0;
		        while ((count < maxCount) && text.IsNumberAt(startOffset + count)) {
                    // A run longer than maxCount stops at maxCount; with "fff" and "12345" the
                    // part consumes three digits.
                    count++;
                }

				if (count >= minCount) {
					offset = startOffset + count;
					return true;
				}
            }

            return false;
        }

	}
}
