/*
 * Eleven marker shapes; Diamond has value 0, so an unset field means Diamond.
 */
namespace QuaneniaSoftware.UI.Xaml.Controls.Charts {

	public enum ChartMarkerShapeKind {
		Diamond,
		Ellipse,
		Hexagon,
		Pentagon,
		Octagon,
		Rectangle,
		Star4Points,
		Star5Points,
		Star6Points,
		Star8Points,
		Triangle,
	}
}
