/*
 * Tests whether a label's rectangle, built from its Left, Top and measured size, fits inside its
 * pie slice. It returns true when any of the four corners falls outside the slice's collision
 * polygon.
 */
namespace QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives {
	using QuaneniaSoftware.UI.Xaml.Extensions;
	using System.Linq;
	using Windows.Foundation;
	using Windows.UI.Xaml;

	internal class PieLabelOutOfBoundsDetector : IPieLabelOutOfBoundsDetector {

		public bool IsLabelOutOfSliceBounds(IPieSliceLabel label, IPieSlice pieSlice, Rect drawingBounds) {
			var topLeft = new Point(label.Left, label.Top);
			var topRight = new Point(label.Left + label.MeasuredWidth, label.Top);
			var bottomLeft = new Point(label.Left, label.Top + label.MeasuredHeight);
			var bottomRight = new Point(label.Left + label.MeasuredWidth, label.Top + label.MeasuredHeight);

			var pieSliceUIElement = pieSlice as UIElement;
			if (pieSliceUIElement != null) { // Need that to match the label measure size.
				pieSliceUIElement.Measure(new Size(drawingBounds.Width, drawingBounds.Height));
			}

			// Materialised once because it is tested for each of the four corners.
			var pieSliceCollisionPolygon = pieSlice.CollisionPolygon.ToList();

			return !(topLeft.IsInsidePolygon(pieSliceCollisionPolygon)
				&& topRight.IsInsidePolygon(pieSliceCollisionPolygon)
				&& bottomRight.IsInsidePolygon(pieSliceCollisionPolygon)
				&& bottomLeft.IsInsidePolygon(pieSliceCollisionPolygon));
		}
	}
}
