/*
 * Tests whether a label lies outside its slice, using the given drawing bounds.
 */
using Windows.Foundation;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives {

	internal interface IPieLabelOutOfBoundsDetector {
		bool IsLabelOutOfSliceBounds(IPieSliceLabel label, IPieSlice pieSlice, Rect drawingBounds);
	}
}
