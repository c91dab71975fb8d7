/*
 * Two fit modes for inside labels; None has value 0 and is the default.
 */
namespace QuaneniaSoftware.UI.Xaml.Controls.Charts {

	public enum PieSliceLabelInsideFitMode {
		None,
		Hide,
	}
}
