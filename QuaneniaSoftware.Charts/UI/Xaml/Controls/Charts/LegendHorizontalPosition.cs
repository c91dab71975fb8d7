/*
 * Six horizontal legend positions that pair Center, Left or Right with Inside or Outside;
 * CenterOutside is 0.
 */
namespace QuaneniaSoftware.UI.Xaml.Controls.Charts {

	public enum LegendHorizontalPosition {
		CenterOutside,
		CenterInside,
		LeftInside,
		LeftOutside,
		RightInside,
		RightOutside,
	}
}
