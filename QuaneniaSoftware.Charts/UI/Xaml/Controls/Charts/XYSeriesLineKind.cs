/*
 * Three line drawing kinds; Normal has value 0 and is the default.
 */
namespace QuaneniaSoftware.UI.Xaml.Controls.Charts {

	public enum XYSeriesLineKind {
		Normal,
		Spline,
		Step,
	}
}
