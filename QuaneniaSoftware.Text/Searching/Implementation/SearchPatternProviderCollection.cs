namespace QuaneniaSoftware.Text.Searching.Implementation {

	using System.Collections.ObjectModel;

	/// <summary>
	/// Represents a collection of search pattern providers.
	/// </summary>
	public class SearchPatternProviderCollection : Collection<ISearchPatternProvider>, ISearchPatternProviderCollection {
	}
}
