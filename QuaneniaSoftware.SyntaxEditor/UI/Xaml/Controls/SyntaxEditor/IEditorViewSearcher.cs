using QuaneniaSoftware.Text.Searching;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor {

	/// <summary>
	/// Finds and replaces text in a view.
	/// </summary>
	public interface IEditorViewSearcher {

		/// <summary>
		/// Finds all matches of the options and highlights them.
		/// </summary>
		/// <param name="options">The search options.</param>
		/// <returns>The <see cref="ISearchResultSet"/> that was found.</returns>
		ISearchResultSet FindAll(ISearchOptions options);

		/// <summary>
		/// Finds and selects the next match of the options.
		/// </summary>
		/// <param name="options">The search options.</param>
		/// <returns>The <see cref="ISearchResultSet"/> that was found.</returns>
		ISearchResultSet FindNext(ISearchOptions options);

		/// <summary>
		/// Finds the next match of the incremental search text.
		/// </summary>
		/// <param name="searchUp">Whether to search towards the start of the document.</param>
		/// <returns>The <see cref="ISearchResultSet"/> that was found.</returns>
		ISearchResultSet FindNextIncremental(bool searchUp);

		/// <summary>
		/// Replaces all matches of the options.
		/// </summary>
		/// <param name="options">The search options.</param>
		/// <returns>The <see cref="ISearchResultSet"/> of the replacements.</returns>
		ISearchResultSet ReplaceAll(ISearchOptions options);

		/// <summary>
		/// Replaces the selected match of the options and finds the next one.
		/// </summary>
		/// <param name="options">The search options.</param>
		/// <returns>The <see cref="ISearchResultSet"/> that was found.</returns>
		ISearchResultSet ReplaceNext(ISearchOptions options);

	}

}
