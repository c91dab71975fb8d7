// Stand-in for Prism 4's Microsoft.Practices.Prism.Modularity.IModule (no package source serves Prism 4).
namespace Microsoft.Practices.Prism.Modularity {
	/// <summary>
	/// A module of the application, initialized once at start.
	/// </summary>
	public interface IModule {

		/// <summary>
		/// Initializes the module.
		/// </summary>
		void Initialize();

	}
}
