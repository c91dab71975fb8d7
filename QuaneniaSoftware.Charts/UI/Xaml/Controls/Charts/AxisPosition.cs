/*
 * Two axis placements; NearEdge has value 0 and is therefore the default.
 */
namespace QuaneniaSoftware.UI.Xaml.Controls.Charts {

	public enum AxisPosition {
		NearEdge,
		FarEdge,
	}
}
