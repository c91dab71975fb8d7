namespace QuaneniaSoftware.Text.Searching {

	/// <summary>
	/// Provides an object that creates the search pattern providers a user can choose from.
	/// </summary>
	public interface ISearchPatternProviderFactory {

		/// <summary>
		/// Creates the search pattern providers.
		/// </summary>
		/// <returns>The providers.</returns>
		ISearchPatternProviderCollection CreateProviders();
	}
}
