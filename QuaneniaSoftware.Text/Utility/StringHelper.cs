namespace QuaneniaSoftware.Text.Utility {

	using System;
	using System.Text;

	/// <summary>
	/// Provides string helpers for indentation and descriptions.
	/// </summary>
	public static class StringHelper {

		/// <summary>
		/// Returns a description made from a Pascal-cased key by putting a space between its words;
		/// for example, <c>ReturnType</c> gives <c>Return Type</c> and <c>XmlNode</c> gives <c>Xml Node</c>.
		/// </summary>
		/// <param name="key">The key.</param>
		/// <returns>The description, or the key itself when it is <c>null</c> or empty.</returns>
		public static string CreateDescription(string key) {
			if (String.IsNullOrEmpty(key))
				return key;

			StringBuilder builder = new StringBuilder(key.Length + 8);
			for (int index = 0; index < key.Length; index++) {
				char c = key[index];
				if ((index > 0) && Char.IsUpper(c)) {
					char previous = key[index - 1];
					bool nextIsLower = (index + 1 < key.Length) && Char.IsLower(key[index + 1]);
					if (Char.IsLower(previous) || Char.IsDigit(previous) || (Char.IsUpper(previous) && nextIsLower))
						builder.Append(' ');
				}
				else if ((index > 0) && Char.IsDigit(c) && Char.IsLetter(key[index - 1]))
					builder.Append(' ');
				builder.Append((c == '_') ? ' ' : c);
			}
			return builder.ToString();
		}

		/// <summary>
		/// Returns the width of the leading whitespace of a text, with tabs expanded to the next tab stop.
		/// </summary>
		/// <param name="text">The text.</param>
		/// <param name="tabSize">The number of columns between tab stops.</param>
		/// <returns>The indent amount.</returns>
		public static int GetIndentAmount(string text, int tabSize) {
			int amount = 0;
			if (text != null) {
				foreach (char c in text) {
					if (c == ' ')
						amount++;
					else if (c == '\t')
						amount += (tabSize > 0) ? (tabSize - (amount % tabSize)) : 0;
					else
						break;
				}
			}
			return amount;
		}

		/// <summary>
		/// Returns the whitespace that indents text by the specified amount: tabs followed by spaces,
		/// or only spaces when tabs are converted to spaces.
		/// </summary>
		/// <param name="autoConvertTabsToSpaces">Whether tabs are converted to spaces.</param>
		/// <param name="tabSize">The number of columns between tab stops.</param>
		/// <param name="indentAmount">The indent amount.</param>
		/// <returns>The indent text.</returns>
		public static string GetIndentText(bool autoConvertTabsToSpaces, int tabSize, int indentAmount) {
			if (indentAmount <= 0)
				return String.Empty;
			if (autoConvertTabsToSpaces || (tabSize <= 0))
				return new string(' ', indentAmount);
			return new string('\t', indentAmount / tabSize) + new string(' ', indentAmount % tabSize);
		}
	}
}
