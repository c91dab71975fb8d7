// Stand-in for the maker's WPF theme catalog registrar (QuaneniaSoftware.Windows.Themes.ThemeCatalogRegistrarBase<T>), which no registry serves.
namespace QuaneniaSoftware.Windows.Themes {
	/// <summary>
	/// Registers a theme catalog type with the <see cref="ThemeManager"/>.
	/// </summary>
	/// <typeparam name="T">The theme catalog type.</typeparam>
	public abstract class ThemeCatalogRegistrarBase<T> where T : ThemeCatalog, new() {

		/// <summary>
		/// Registers the theme catalog.
		/// </summary>
		public static void Register() {
			ThemeManager.RegisterCatalog(typeof(T));
		}

	}
}
