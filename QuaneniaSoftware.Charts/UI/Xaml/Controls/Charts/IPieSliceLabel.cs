/*
 * Internal view of a pie slice label: its Left, Top, Side and Text can be written, while its
 * measured size and owning slice are read-only.
 */
using QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts {

	internal interface IPieSliceLabel {
		double Left { get; set; }
		double MeasuredHeight { get; }
		double MeasuredWidth { get; }
		IPieSlice PieSlice { get; }
		PieSliceLabelSide Side { get; set; }
		string Text { get; set; }
		double Top { get; set; }
	}
}
