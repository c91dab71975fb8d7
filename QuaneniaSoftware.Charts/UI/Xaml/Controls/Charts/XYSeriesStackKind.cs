/*
 * Three stacking modes; None has value 0, so an unset field means no stacking.
 */
namespace QuaneniaSoftware.UI.Xaml.Controls.Charts {

	public enum XYSeriesStackKind {
		None,
		Normal,
		Percentage,
	}
}
