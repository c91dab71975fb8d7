namespace QuaneniaSoftware.Text.Searching.Implementation {

	/// <summary>
	/// Represents the factory of the built-in search pattern providers: normal text, wildcards and regular expressions.
	/// </summary>
	public class DefaultSearchPatternProviderFactory : ISearchPatternProviderFactory {

		/// <summary>
		/// Creates the built-in search pattern providers.
		/// </summary>
		/// <returns>The normal, wildcard and regular expression providers.</returns>
		public ISearchPatternProviderCollection CreateProviders() {
			SearchPatternProviderCollection providers = new SearchPatternProviderCollection();
			providers.Add(SearchPatternProviders.Normal);
			providers.Add(SearchPatternProviders.Wildcard);
			providers.Add(SearchPatternProviders.RegularExpression);
			return providers;
		}
	}
}
