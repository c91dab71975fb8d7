namespace Windows.UI.Xaml.Media.TextFormatting {
	using global::System;
	using QuaneniaSoftware.Text.Implementation;

	/// <summary>
	/// Finds word break locations in strings.
	/// </summary>
	internal class TextWrapWordBreakFinder {

		/// <summary>
		/// Finds the start of the word at the specified location.
		/// </summary>
		/// <param name="text">The text to find the word start.</param>
		/// <param name="charIndex">The current character index.</param>
		/// <returns>Index of the start of the current word.</returns>
		public Int32 FindCurrentWordStart(String text, Int32 charIndex) {
			Boolean foundWhiteSpace = false;
			Boolean foundValidChar = false;

			Int32 i = charIndex;
			// Scans left from charIndex. A whitespace or non-word character directly before it
			// returns its own index. After word characters, the first whitespace or non-word
			// character returns the index just past it. Reaching the start returns 0.
			while (i > 0) {
				Char ch = text[--i];

				if (Char.IsWhiteSpace(ch)) {
					if (foundWhiteSpace) {
						// This ensures we keep a whitespace character in the span
						return (i + 1);
					}
					else {
						return (i);
					}
				}
				else {
					foundWhiteSpace = true;
					if (foundValidChar) {
						if ((Char.IsLetterOrDigit(ch) == false) && (DefaultWordBreakFinder.DefaultWordContainsAdditionalCharacters.Contains(ch) == false)) return (i + 1);
					}
					else {
						if (Char.IsLetterOrDigit(ch) || DefaultWordBreakFinder.DefaultWordContainsAdditionalCharacters.Contains(ch))
							foundValidChar = true;
						else
							return (i);
					}
				}
			}

			return (0);
		}
	}
}
