/*
 * Internal view of one pie slice: its background, border and style can be written, while its
 * angles, radii, bounds, collision polygon, path geometry, title, values, source items, percentage
 * and label position are read-only.
 */
using System.Collections.Generic;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Media;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives {

	internal interface IPieSlice {
		Brush Background { get; set; }
		Brush BorderBrush { get; set; }
		Thickness BorderThickness { get; set; }
		IEnumerable<Point> CollisionPolygon { get; }
		Rect DrawingBounds { get; }
		double EndAngle { get; }
		/// <summary>
		/// Both tether endpoint methods take drawing bounds as a parameter rather than reading the
		/// DrawingBounds property.
		/// </summary>
		Point GetTetherEndPoint(Rect drawingBounds);
		Point GetTetherStartPoint(Rect drawingBounds);
		double HoleRadius { get; }
		PieSliceLabelPosition LabelPosition { get; }
		IList<object> OriginalItems { get; }
		Geometry PathData { get; }
		double Percentage { get; }
		double Radius { get; }
		double StartAngle { get; }
		Style Style { get; set; }
		string Title { get; }
		IList<object> Values { get; }
	}
}
