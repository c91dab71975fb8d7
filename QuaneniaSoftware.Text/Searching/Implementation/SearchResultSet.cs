namespace QuaneniaSoftware.Text.Searching.Implementation {

	using System.Collections.Generic;

	/// <summary>
	/// Represents the results of a search operation.
	/// </summary>
	public class SearchResultSet : ISearchResultSet {

		/// <summary>
		/// Initializes a new instance of the <see cref="SearchResultSet"/> class.
		/// </summary>
		/// <param name="operationType">The kind of operation that produced the results.</param>
		/// <param name="options">The options of the search.</param>
		/// <param name="results">The matches, in document order.</param>
		public SearchResultSet(SearchOperationType operationType, ISearchOptions options, IEnumerable<ISearchResult> results) {
			this.OperationType = operationType;
			this.Options = options;
			this.Results = new List<ISearchResult>(results);
		}

		/// <summary>
		/// Gets the kind of operation that produced the results.
		/// </summary>
		/// <value>The <see cref="SearchOperationType"/>.</value>
		public SearchOperationType OperationType { get; private set; }

		/// <summary>
		/// Gets the options of the search.
		/// </summary>
		/// <value>The <see cref="ISearchOptions"/>.</value>
		public ISearchOptions Options { get; private set; }

		/// <summary>
		/// Gets the matches, in document order.
		/// </summary>
		/// <value>The matches.</value>
		public IList<ISearchResult> Results { get; private set; }
	}
}
