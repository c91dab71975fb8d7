// Stand-in for the maker's WPF docking direction (QuaneniaSoftware.Windows.Controls.Docking.Direction), which no registry serves.
namespace QuaneniaSoftware.Windows.Controls.Docking {
	/// <summary>
	/// The side of a dock target a window docks to.
	/// </summary>
	public enum Direction {
		/// <summary>The left side.</summary>
		Left,
		/// <summary>The top side.</summary>
		Top,
		/// <summary>The right side.</summary>
		Right,
		/// <summary>The bottom side.</summary>
		Bottom
	}
}
