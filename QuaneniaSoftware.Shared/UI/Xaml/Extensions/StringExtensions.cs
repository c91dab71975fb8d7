using System;

namespace QuaneniaSoftware.UI.Xaml.Extensions {

	/// <summary>
	/// Provides extension methods for <see cref="string"/> objects.
	/// </summary>
	public static class StringExtensions {

		/// <summary>
		/// Returns whether the character at the specified offset is a decimal digit.
		/// </summary>
		/// <param name="text">The text.</param>
		/// <param name="offset">The offset of the character.</param>
		/// <returns><see langword="true"/> if the offset is inside the text and its character is a decimal digit; otherwise, <see langword="false"/>.</returns>
		public static bool IsNumberAt(this string text, int offset) {
			return ((text != null) && (offset >= 0) && (offset < text.Length) && (Char.IsDigit(text[offset])));
		}

		/// <summary>
		/// Returns whether the text contains the specified value at the specified offset.
		/// </summary>
		/// <param name="text">The text.</param>
		/// <param name="value">The value to look for.</param>
		/// <param name="offset">The offset at which the value must start.</param>
		/// <param name="comparisonType">How the strings are compared.</param>
		/// <returns><see langword="true"/> if the value wholly fits in the text at the offset and matches there; otherwise, <see langword="false"/>.</returns>
		public static bool IsSubstringAt(this string text, string value, int offset, StringComparison comparisonType) {
			if ((text == null) || (value == null) || (offset < 0) || (offset + value.Length > text.Length))
				return false;
			return (String.Compare(text, offset, value, 0, value.Length, comparisonType) == 0);
		}

	}

}
