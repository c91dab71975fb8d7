/*
 * Two pie label placements; Inside has value 0 and is the default.
 */
namespace QuaneniaSoftware.UI.Xaml.Controls.Charts {

	public enum PieSliceLabelPosition {
		Inside,
		Sides,
	}
}
