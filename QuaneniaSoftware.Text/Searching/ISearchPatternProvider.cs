namespace QuaneniaSoftware.Text.Searching {

	/// <summary>
	/// Provides the translation of the find and replace texts of one kind of search pattern (normal text, wildcards,
	/// regular expressions) into a regular expression and its substitution pattern.
	/// </summary>
	public interface ISearchPatternProvider {

		/// <summary>
		/// Gets the description of the kind of pattern, shown to the user.
		/// </summary>
		/// <value>The description.</value>
		string Description { get; }

		/// <summary>
		/// Returns the regular expression that finds the specified find text.
		/// </summary>
		/// <param name="findText">The find text.</param>
		/// <returns>The .NET regular expression pattern.</returns>
		string GetFindPattern(string findText);

		/// <summary>
		/// Returns the substitution pattern that writes the specified replace text.
		/// </summary>
		/// <param name="replaceText">The replace text.</param>
		/// <returns>The .NET substitution pattern.</returns>
		string GetReplacePattern(string replaceText);

		/// <summary>
		/// Gets the key that identifies the provider.
		/// </summary>
		/// <value>The key.</value>
		string Key { get; }

		/// <summary>
		/// Gets whether patterns of this kind always match case-sensitively, whatever the options say.
		/// </summary>
		/// <value><c>true</c> if matching is always case-sensitive; otherwise, <c>false</c>.</value>
		bool RequiresCaseSensitivity { get; }
	}
}
