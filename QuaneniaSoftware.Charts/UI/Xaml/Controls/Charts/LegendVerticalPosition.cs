/*
 * Six vertical legend positions that pair Center, Top or Bottom with Inside or Outside;
 * CenterOutside is 0.
 */
namespace QuaneniaSoftware.UI.Xaml.Controls.Charts {

	public enum LegendVerticalPosition {
		CenterOutside,
		CenterInside,
		TopOutside,
		TopInside,
		BottomOutside,
		BottomInside,
	}
}
