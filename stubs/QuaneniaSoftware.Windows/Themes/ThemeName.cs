// Stand-in for the maker's WPF theme names (QuaneniaSoftware.Windows.Themes.ThemeName), which no registry serves.
namespace QuaneniaSoftware.Windows.Themes {
	/// <summary>
	/// The names of the themes.
	/// </summary>
	public enum ThemeName {
		/// <summary>The Office 2010 blue theme.</summary>
		Office2010Blue
	}
}
