namespace QuaneniaSoftware.Text.Analysis.Implementation {

	/// <summary>
	/// Provides the registration of a language's <see cref="DelimiterAutoCompleter"/>.
	/// </summary>
	public static class DelimiterAutoCompleterSyntaxLanguageExtensions {

		/// <summary>
		/// Registers the <see cref="DelimiterAutoCompleter"/> service of the language.
		/// </summary>
		/// <param name="language">The <see cref="ISyntaxLanguage"/>.</param>
		/// <param name="autoCompleter">The <see cref="DelimiterAutoCompleter"/>.</param>
		public static void RegisterDelimiterAutoCompleter(this ISyntaxLanguage language, DelimiterAutoCompleter autoCompleter) {
			language.RegisterService<DelimiterAutoCompleter>(autoCompleter);
		}
	}
}
