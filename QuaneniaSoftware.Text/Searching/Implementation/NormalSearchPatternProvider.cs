namespace QuaneniaSoftware.Text.Searching.Implementation {

	using System.Text.RegularExpressions;

	/// <summary>
	/// Represents the provider of normal text, which finds the find text literally and writes the replace text as it is.
	/// </summary>
	internal class NormalSearchPatternProvider : ISearchPatternProvider {

		/// <summary>
		/// Gets the description of the kind of pattern.
		/// </summary>
		public string Description {
			get { return "Normal"; }
		}

		/// <summary>
		/// Returns the regular expression that finds the find text literally.
		/// </summary>
		/// <param name="findText">The find text.</param>
		/// <returns>The escaped find text.</returns>
		public string GetFindPattern(string findText) {
			return Regex.Escape(findText ?? string.Empty);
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
			get { return "Normal"; }
		}

		/// <summary>
		/// Gets whether patterns of this kind always match case-sensitively.
		/// </summary>
		public bool RequiresCaseSensitivity {
			get { return false; }
		}
	}
}
