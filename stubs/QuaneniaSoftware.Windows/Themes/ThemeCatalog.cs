// Stand-in for the maker's WPF theme catalogs (QuaneniaSoftware.Windows.Themes.ThemeCatalog and ThemesOfficeThemeCatalog), which no registry serves.
namespace QuaneniaSoftware.Windows.Themes {
	/// <summary>
	/// A catalog of themes.
	/// </summary>
	public abstract class ThemeCatalog {}

	/// <summary>
	/// The catalog of the Office themes.
	/// </summary>
	public class ThemesOfficeThemeCatalog : ThemeCatalog {}
}
