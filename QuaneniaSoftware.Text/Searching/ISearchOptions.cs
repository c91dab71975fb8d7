namespace QuaneniaSoftware.Text.Searching {

	using System;

	/// <summary>
	/// Provides the options of a search: what to find, what to replace it with, and how to match.
	/// </summary>
	public interface ISearchOptions : ICloneable {

		/// <summary>
		/// Gets or sets the text to find, read as the pattern provider says.
		/// </summary>
		/// <value>The find text.</value>
		string FindText { get; set; }

		/// <summary>
		/// Gets or sets whether matching is case-sensitive.
		/// </summary>
		/// <value><c>true</c> if matching is case-sensitive; otherwise, <c>false</c>.</value>
		bool MatchCase { get; set; }

		/// <summary>
		/// Gets or sets whether only matches that are whole words are found.
		/// </summary>
		/// <value><c>true</c> if only whole words are found; otherwise, <c>false</c>.</value>
		bool MatchWholeWord { get; set; }

		/// <summary>
		/// Gets or sets the maximum number of results of a search.
		/// </summary>
		/// <value>The maximum number of results, or zero or less for no limit.</value>
		int MaximumResultCount { get; set; }

		/// <summary>
		/// Gets or sets the provider that reads the find and replace texts.
		/// </summary>
		/// <value>The <see cref="ISearchPatternProvider"/>; <see cref="SearchPatternProviders.Normal"/> when <c>null</c>.</value>
		ISearchPatternProvider PatternProvider { get; set; }

		/// <summary>
		/// Gets or sets the text that replaces each match, read as the pattern provider says.
		/// </summary>
		/// <value>The replace text.</value>
		string ReplaceText { get; set; }

		/// <summary>
		/// Gets or sets whether a search for the next match goes towards the start of the document.
		/// </summary>
		/// <value><c>true</c> if the search goes up; otherwise, <c>false</c>.</value>
		bool SearchUp { get; set; }
	}
}
