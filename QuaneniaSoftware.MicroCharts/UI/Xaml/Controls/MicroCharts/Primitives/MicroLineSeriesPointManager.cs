using System;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Shapes;

namespace QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives {
	/// <summary>
	/// Manages the progressively generated points for a <see cref="MicroLineChart"/> with one or more <see cref="MicroLineChartSeries"/>.
	/// </summary>
	internal class MicroLineSeriesPointManager {

		private PointCollection areaPoints;
		private PointCollection areaNegativePoints;
		private PointCollection linePoints;
		private PointCollection lineNegativePoints;
		private PointCollection stackedClipPoints;

		/// <summary>
		/// Initializes a new instance of the <see cref="MicroLineSeriesPointManager"/> class.
		/// </summary>
		/// <param name="hasArea">Whether there are any area values present.</param>
		/// <param name="hasAreaNegative">Whether there are any negative area values present.</param>
		/// <param name="hasLine">Whether there are any line values present.</param>
		/// <param name="hasLineNegative">Whether there are any negative line values present.</param>
		/// <param name="isStacked">Whether this is a stacked series.</param>
		public MicroLineSeriesPointManager(Boolean hasArea, Boolean hasAreaNegative, Boolean hasLine, Boolean hasLineNegative, Boolean isStacked) {
			// A collection is created only when its kind is present; the others stay null, every
			// method skips them, and their properties return null.
			if (hasArea)
				this.areaPoints = new PointCollection();
			if (hasAreaNegative)
				this.areaNegativePoints = new PointCollection();
			if (hasLine)
				this.linePoints = new PointCollection();
			if (hasLineNegative)
				this.lineNegativePoints = new PointCollection();
			if (isStacked)
				this.stackedClipPoints = new PointCollection();
		}

		/// <summary>
		/// Closes the specified point collection at the specified baseline position.
		/// </summary>
		/// <param name="points">The points.</param>
		/// <param name="baseLineY">The Y coordinate representing the baseline.</param>
		private static void ClosePoints(PointCollection points, Double baseLineY) {
			// Null means this kind is absent; empty means no points were added.
			if (points == null) return;
			if (points.Count == 0) return;

			// Appending the last point's drop before the first point's keeps the outline going
			// right to left along the baseline. For points (0,5)…(10,3) and baseline 8 this adds
			// (10,8) then (0,8), and the shape closes back to (0,5).
			var firstPoint = points[points.Count - 1];
			var secondPoint = points[0];

			// A point already on the baseline gets no drop, so no duplicate point is added.
			if (firstPoint.Y != baseLineY) points.Add(new Point(firstPoint.X, baseLineY));
			if (secondPoint.Y != baseLineY) points.Add(new Point(secondPoint.X, baseLineY));
		}

		/// <summary>
		/// Adds another point.
		/// </summary>
		/// <param name="point">The point.</param>
		public void AddPoint(Point point) {
			if (this.areaPoints != null)
				this.areaPoints.Add(point);
			if (this.areaNegativePoints != null)
				this.areaNegativePoints.Add(point);
			if (this.stackedClipPoints != null)
				this.stackedClipPoints.Add(point);

			if ((this.linePoints != null) || (this.lineNegativePoints != null)) {
				// Strokes sit half a pixel below the matching area edge; area and clip collections
				// keep the raw point.
				var newPoint = new Point(point.X, point.Y + 0.5);
				if (this.linePoints != null)
					this.linePoints.Add(newPoint);
				if (this.lineNegativePoints != null)
					this.lineNegativePoints.Add(newPoint);
			}
		}

		/// <summary>
		/// Closes all relevant point collections at the specified baseline position.
		/// </summary>
		/// <param name="baselinePosition">The position (really, Y value) of the baseline.</param>
		public void ClosePoints(Double baselinePosition) {
			// Only fill and clip shapes are closed; line collections stay open strokes.
			ClosePoints(this.areaPoints, baselinePosition);
			ClosePoints(this.areaNegativePoints, baselinePosition);
			ClosePoints(this.stackedClipPoints, baselinePosition);
		}

		/// <summary>
		/// Converts all points to spline points.
		/// </summary>
		public void ConvertToSplinePoints() {
			// The fields are reassigned to the returned collections, so read the properties after
			// this call. If ClosePoints ran first, its baseline points are part of the spline
			// input.
			if (this.areaPoints != null)
				this.areaPoints = CanonicalSpline.CreateSplinePoints(this.areaPoints);
			if (this.areaNegativePoints != null)
				this.areaNegativePoints = CanonicalSpline.CreateSplinePoints(this.areaNegativePoints);
			if (this.linePoints != null)
				this.linePoints = CanonicalSpline.CreateSplinePoints(this.linePoints);
			if (this.lineNegativePoints != null)
				this.lineNegativePoints = CanonicalSpline.CreateSplinePoints(this.lineNegativePoints);
			if (this.stackedClipPoints != null)
				this.stackedClipPoints = CanonicalSpline.CreateSplinePoints(this.stackedClipPoints);
		}

		/// <summary>
		/// Gets the <c>AreaPoints</c> value.
		/// </summary>
		public PointCollection AreaPoints {
			get {
				return this.areaPoints;
			}
		}

		/// <summary>
		/// Gets the <c>AreaNegativePoints</c> value.
		/// </summary>
		public PointCollection AreaNegativePoints {
			get {
				return this.areaNegativePoints;
			}
		}

		/// <summary>
		/// Gets the <c>LinePoints</c> value.
		/// </summary>
		public PointCollection LinePoints {
			get {
				return this.linePoints;
			}
		}

		/// <summary>
		/// Gets the <c>LineNegativePoints</c> value.
		/// </summary>
		public PointCollection LineNegativePoints {
			get {
				return this.lineNegativePoints;
			}
		}

		/// <summary>
		/// Gets the <c>StackedClipPoints</c> value.
		/// </summary>
		public PointCollection StackedClipPoints {
			get {
				return this.stackedClipPoints;
			}
		}

	}

}
