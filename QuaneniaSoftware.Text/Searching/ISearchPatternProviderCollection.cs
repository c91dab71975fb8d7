namespace QuaneniaSoftware.Text.Searching {

	using System.Collections.Generic;

	/// <summary>
	/// Provides a collection of search pattern providers.
	/// </summary>
	public interface ISearchPatternProviderCollection : IList<ISearchPatternProvider> {
	}
}
