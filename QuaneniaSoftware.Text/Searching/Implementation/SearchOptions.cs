namespace QuaneniaSoftware.Text.Searching.Implementation {

	using System;

	/// <summary>
	/// Represents the options of a search.
	/// </summary>
	public class SearchOptions : ISearchOptions {

		/// <summary>
		/// Initializes a new instance of the <see cref="SearchOptions"/> class.
		/// </summary>
		public SearchOptions() {
			this.PatternProvider = SearchPatternProviders.Normal;
		}

		/// <summary>
		/// Returns a copy of the options.
		/// </summary>
		/// <returns>The copy.</returns>
		public virtual object Clone() {
			return this.MemberwiseClone();
		}

		/// <summary>
		/// Returns whether the object is search options of the same type that find and replace the same way; the
		/// maximum result count is not compared.
		/// </summary>
		/// <param name="obj">The object to compare with.</param>
		/// <returns><c>true</c> if the options are equal; otherwise, <c>false</c>.</returns>
		public override bool Equals(object obj) {
			SearchOptions other = obj as SearchOptions;
			return (other != null) && (other.GetType() == this.GetType()) &&
				(String.Equals(this.FindText, other.FindText, StringComparison.Ordinal)) &&
				(String.Equals(this.ReplaceText, other.ReplaceText, StringComparison.Ordinal)) &&
				(this.MatchCase == other.MatchCase) && (this.MatchWholeWord == other.MatchWholeWord) &&
				(this.SearchUp == other.SearchUp) && (this.PatternProvider == other.PatternProvider);
		}

		/// <summary>
		/// Gets or sets the text to find, read as the pattern provider says.
		/// </summary>
		/// <value>The find text.</value>
		public string FindText { get; set; }

		/// <summary>
		/// Returns a hash code for the options.
		/// </summary>
		/// <returns>A hash code.</returns>
		public override int GetHashCode() {
			return (this.FindText ?? string.Empty).GetHashCode() ^ (this.MatchCase ? 1 : 0) ^ (this.MatchWholeWord ? 2 : 0);
		}

		/// <summary>
		/// Gets or sets whether matching is case-sensitive.
		/// </summary>
		/// <value><c>true</c> if matching is case-sensitive; otherwise, <c>false</c>.</value>
		public bool MatchCase { get; set; }

		/// <summary>
		/// Gets or sets whether only matches that are whole words are found.
		/// </summary>
		/// <value><c>true</c> if only whole words are found; otherwise, <c>false</c>.</value>
		public bool MatchWholeWord { get; set; }

		/// <summary>
		/// Gets or sets the maximum number of results of a search.
		/// </summary>
		/// <value>The maximum number of results, or zero or less for no limit; no limit by default.</value>
		public int MaximumResultCount { get; set; }

		/// <summary>
		/// Gets or sets the provider that reads the find and replace texts.
		/// </summary>
		/// <value>The <see cref="ISearchPatternProvider"/>; <see cref="SearchPatternProviders.Normal"/> by default.</value>
		public ISearchPatternProvider PatternProvider { get; set; }

		/// <summary>
		/// Gets or sets the text that replaces each match, read as the pattern provider says.
		/// </summary>
		/// <value>The replace text.</value>
		public string ReplaceText { get; set; }

		/// <summary>
		/// Gets or sets whether a search for the next match goes towards the start of the document.
		/// </summary>
		/// <value><c>true</c> if the search goes up; otherwise, <c>false</c>.</value>
		public bool SearchUp { get; set; }
	}
}
