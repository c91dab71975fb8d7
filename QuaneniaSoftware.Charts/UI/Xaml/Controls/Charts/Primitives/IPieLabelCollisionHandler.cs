/*
 * Repositions pie slice labels from the plot size and the legend's bounding rectangle, both passed
 * in by the caller.
 */
using System.Collections.Generic;
using Windows.Foundation;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives {

	internal interface IPieLabelCollisionHandler {
		void MoveLabelsSoTheyDoNotCollide(IEnumerable<PieSliceLabel> labels, Size plotSize, Rect legendBounds);
	}
}
