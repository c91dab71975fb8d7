// Stand-in for the maker's WPF dock target (QuaneniaSoftware.Windows.Controls.Docking.IDockTarget), which no registry serves.
namespace QuaneniaSoftware.Windows.Controls.Docking {
	/// <summary>
	/// Something a tool window can dock to.
	/// </summary>
	public interface IDockTarget {

		/// <summary>Gets the dock site of the target.</summary>
		DockSite DockSite { get; }

	}
}
