namespace QuaneniaSoftware.Text.Searching {

	using System.Collections.Generic;

	/// <summary>
	/// Provides the results of a search operation.
	/// </summary>
	public interface ISearchResultSet {

		/// <summary>
		/// Gets the kind of operation that produced the results.
		/// </summary>
		/// <value>The <see cref="SearchOperationType"/>.</value>
		SearchOperationType OperationType { get; }

		/// <summary>
		/// Gets the options of the search.
		/// </summary>
		/// <value>The <see cref="ISearchOptions"/>.</value>
		ISearchOptions Options { get; }

		/// <summary>
		/// Gets the matches, in document order.
		/// </summary>
		/// <value>The matches.</value>
		IList<ISearchResult> Results { get; }
	}
}
