namespace QuaneniaSoftware.Text.Searching.Implementation {

	/// <summary>
	/// Represents the provider of regular expressions, which reads the find text as a .NET regular expression and the
	/// replace text as its substitution pattern (<c>$1</c>, <c>${name}</c>, …).
	/// </summary>
	internal class RegularExpressionSearchPatternProvider : ISearchPatternProvider {

		/// <summary>
		/// Gets the description of the kind of pattern.
		/// </summary>
		public string Description {
			get { return "Regular expressions"; }
		}

		/// <summary>
		/// Returns the find text, which is already a regular expression.
		/// </summary>
		/// <param name="findText">The find text.</param>
		/// <returns>The find text.</returns>
		public string GetFindPattern(string findText) {
			return findText ?? string.Empty;
		}

		/// <summary>
		/// Returns the replace text, which is already a substitution pattern.
		/// </summary>
		/// <param name="replaceText">The replace text.</param>
		/// <returns>The replace text.</returns>
		public string GetReplacePattern(string replaceText) {
			return replaceText ?? string.Empty;
		}

		/// <summary>
		/// Gets the key that identifies the provider.
		/// </summary>
		public string Key {
			get { return "RegularExpression"; }
		}

		/// <summary>
		/// Gets whether patterns of this kind always match case-sensitively.
		/// </summary>
		public bool RequiresCaseSensitivity {
			get { return false; }
		}
	}
}
