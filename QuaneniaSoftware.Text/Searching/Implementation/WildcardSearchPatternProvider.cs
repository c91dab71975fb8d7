namespace QuaneniaSoftware.Text.Searching.Implementation {

	using System.Text;
	using System.Text.RegularExpressions;

	/// <summary>
	/// Represents the provider of wildcards: <c>*</c> stands for any characters of a line, <c>?</c> for any one
	/// character, <c>#</c> for a digit, <c>[…]</c> for one of a set of characters (<c>[!…]</c> for one not in it), and
	/// <c>\</c> makes the next character literal. The replace text is written as it is.
	/// </summary>
	internal class WildcardSearchPatternProvider : ISearchPatternProvider {

		/// <summary>
		/// Gets the description of the kind of pattern.
		/// </summary>
		public string Description {
			get { return "Wildcards"; }
		}

		/// <summary>
		/// Returns the regular expression of the wildcard pattern.
		/// </summary>
		/// <param name="findText">The find text.</param>
		/// <returns>The regular expression.</returns>
		public string GetFindPattern(string findText) {
			string text = findText ?? string.Empty;
			StringBuilder pattern = new StringBuilder();
			for (int index = 0; index < text.Length; index++) {
				char c = text[index];
				switch (c) {
					case '*':
						pattern.Append(@"[^\n]*");
						break;
					case '?':
						pattern.Append(@"[^\n]");
						break;
					case '#':
						pattern.Append(@"\d");
						break;
					case '\\':
						if (index + 1 < text.Length)
							pattern.Append(Regex.Escape(text[++index].ToString()));
						else
							pattern.Append(@"\\");
						break;
					case '[': {
						int end = text.IndexOf(']', index + 1);
						if (end < 0) {
							pattern.Append(@"\[");
							break;
						}
						string set = text.Substring(index + 1, end - index - 1);
						bool isNegated = set.StartsWith("!");
						if (isNegated)
							set = set.Substring(1);
						pattern.Append(isNegated ? "[^" : "[");
						pattern.Append(set.Replace(@"\", @"\\").Replace("[", @"\[").Replace("^", @"\^"));
						pattern.Append("]");
						index = end;
						break;
					}
					default:
						pattern.Append(Regex.Escape(c.ToString()));
						break;
				}
			}
			return pattern.ToString();
		}

		/// <summary>
		/// Returns the substitution pattern that writes the replace text as it is.
		/// </summary>
		/// <param name="replaceText">The replace text.</param>
		/// <returns>The replace text with each <c>$</c> doubled.</returns>
		public string GetReplacePattern(string replaceText) {
			return (replaceText ?? string.Empty).Replace("$", "$$");
		}

		/// <summary>
		/// Gets the key that identifies the provider.
		/// </summary>
		public string Key {
			get { return "Wildcard"; }
		}

		/// <summary>
		/// Gets whether patterns of this kind always match case-sensitively.
		/// </summary>
		public bool RequiresCaseSensitivity {
			get { return false; }
		}
	}
}
