/*
 * Chooses pie slice styles from the slice's index and the slice count; the child variant also
 * receives the parent's fill Color, and both receive a default Style.
 */
using Windows.UI;
using Windows.UI.Xaml;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts {

	public interface IPieSliceStyleSelector {
		Style SelectChildPieSliceStyle(int pieSliceIndex, int pieSliceCount, Color parentFill, Style defaultStyle);
		Style SelectPieSliceStyle(int pieSliceIndex, int pieSliceCount, Style defaultStyle);
	}
}
