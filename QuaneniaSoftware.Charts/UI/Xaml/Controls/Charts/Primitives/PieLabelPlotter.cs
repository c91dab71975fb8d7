/*
 * Creates one text label per pie slice on a shared Canvas and places it either inside the slice or
 * beside the chart. The text comes from the series' label function when one is set, and otherwise
 * from a format string applied to the percentage, the first value and the title. Inside labels can
 * be collapsed when they stick out of their slice. Side labels are tagged Left or Right, the
 * grouping the collision handler uses, and the widest label on each side is recorded.
 * SetLabelSurface must be called before plotting, and Reset clears labels and widths between
 * layouts.
 */
namespace QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives {

	using System;
	using System.Globalization;
	using System.Linq;
	using QuaneniaSoftware.UI.Xaml.Extensions;
	using Windows.Foundation;
	using Windows.UI.Xaml;
	using Windows.UI.Xaml.Controls;
	using Windows.UI.Xaml.Media;

	internal class PieLabelPlotter : IPieLabelPlotter {

		/// <summary>
		/// Formats argument 0, the percentage, with no decimals.
		/// </summary>
		private const string DefaultLabelFormat = "{0:P0}";

		/// <summary>
		/// How far the labels which are on sides (right or left of the chart) are from the chart.
		/// </summary>
		internal const double LabelSideSpacing = 10;

		/// <summary>
		/// Internal and assignable, so the detector can be replaced.
		/// </summary>
		internal IPieLabelOutOfBoundsDetector LabelOutOfBoundsDetector = new PieLabelOutOfBoundsDetector();

		private Canvas labelSurface;
		/// <summary>
		/// Widest label width per side since the last Reset.
		/// </summary>
		private double leftSideLabelWidth;
		private double rightSideLabelWidth;

		/// <summary>
		/// Gets the width that can be used for side labels.
		/// </summary>
		private static double GetAvailableLabelWidth(Rect drawingBounds) {
			// For a width of 300 this gives (300 - 80) / 2 - 10 = 100. Narrow bounds are clamped
			// to 0.
			double resultWidth = (drawingBounds.Width - 80) / 2 - LabelSideSpacing;
			return Math.Max(0, resultWidth);
		}

		private static double GetCenterAngle(IPieSlice pieSlice) {
			var startAngle = pieSlice.StartAngle;
			var endAngle = pieSlice.EndAngle;
			// Midpoint of the slice's angles; 30 and 90 give 60.
			return startAngle + (endAngle - startAngle) / 2;
		}

		private static Point GetInsideLabelPosition(IPieSlice pieSlice, Size labelSize, Rect drawingBounds) {
			var centerAngle = GetCenterAngle(pieSlice);
			var radiusForLabel = GetRadiusForLabel(pieSlice);

			// A point at the label radius is rotated to the slice's middle angle. Offsetting it by
			// the drawing centre and half the label size centres the label on that point.
			var center = new Point(0, radiusForLabel);
			var rotatedCenter = center.Rotate(centerAngle);
			double left = rotatedCenter.X - labelSize.Width / 2 + drawingBounds.X + drawingBounds.Width / 2;
			double top = rotatedCenter.Y - labelSize.Height / 2 + drawingBounds.Y + drawingBounds.Height / 2;
			var result = new Point(left, top);

			return result;
		}

		private static string GetLabelFormatOrDefault(String labelFormat) {
			return labelFormat ?? DefaultLabelFormat;
		}

		private static Point GetLabelPosition(IPieSlice pieSlice, Size labelSize, Rect drawingBounds, PieSliceLabelPosition labelPosition) {
			if (labelPosition == PieSliceLabelPosition.Inside) {
				return GetInsideLabelPosition(pieSlice, labelSize, drawingBounds);
			}
			else {
				return GetSidesLabelPosition(pieSlice, labelSize, drawingBounds);
			}
		}

		private static string GetLabelText(IPieSlice pieSlice, string labelFormat, Func<double, object, string, string> labelFunc) {
			if (labelFunc != null) {
				// Passes the percentage, the first value or default, and the title, in the same
				// order as format placeholders {0}, {1} and {2}.
				return labelFunc(pieSlice.Percentage, pieSlice.Values.FirstOrDefault(), pieSlice.Title);
			}
			else {
				var text = GetLabelFormatOrDefault(labelFormat);
				string result = String.Format(CultureInfo.CurrentCulture, text, pieSlice.Percentage, pieSlice.Values.FirstOrDefault(), pieSlice.Title);

				// Custom formats for percent don't add a space, even if en-US does:  https://msdn.microsoft.com/en-us/library/3ebh49hc(v=vs.110).aspx#PFormatString
				result = result.Replace(" %", "%");
				return result;
			}
		}

		private static Size GetMeasuredSize(UIElement element) {
			element.Measure(new Size(Double.PositiveInfinity, Double.PositiveInfinity));

			return element.DesiredSize;
		}

		private static double GetRadiusForLabel(IPieSlice pieSlice) {
			var startRadius = pieSlice.HoleRadius;
			var endRadius = pieSlice.Radius;

			// A donut puts the label halfway across the ring: hole 40 and radius 100 give 70. A
			// full pie uses two thirds: radius 90 gives 60.
			if (pieSlice.HoleRadius > 0) {
				return GetRadiusOneHalfAwayFromCenter(startRadius, endRadius);
			}
			return GetRadiusTwoThirdsAwayFromCenter(startRadius, endRadius);
		}

		private static double GetRadiusOneHalfAwayFromCenter(double startRadius, double endRadius) {
			return startRadius + (endRadius - startRadius) / 2;
		}

		private static double GetRadiusTwoThirdsAwayFromCenter(double startRadius, double endRadius) {
			return startRadius + (endRadius - startRadius) / 3 * 2;
		}

		private static Point GetSidesLabelPosition(IPieSlice pieSlice, Size labelSize, Rect drawingBounds) {
			var centerAngle = GetCenterAngle(pieSlice);
			// Only the vertical position follows the slice angle, taken 10 units outside the
			// radius. Horizontally, labels sit at the left edge or flush with the right edge.
			var radiusForLabel = pieSlice.Radius + LabelSideSpacing;

			var center = new Point(0, radiusForLabel);
			var rotatedCenter = center.Rotate(centerAngle);

			double left = 0;
			if (IsLabelOnRightSideOfChart(pieSlice, PieSliceLabelPosition.Sides)) {
				left = drawingBounds.Width - labelSize.Width;
			}
			double top = rotatedCenter.Y + drawingBounds.Height / 2 - labelSize.Height / 2;
			var result = new Point(left + drawingBounds.X, top + drawingBounds.Y);

			return result;
		}

		private static bool IsLabelOnLeftSideOfChart(IPieSlice pieSlice, PieSliceLabelPosition position) {
			var centerAngle = GetCenterAngle(pieSlice);
			var radius = pieSlice.Radius;

			var center = new Point(0, radius);
			var rotatedCenter = center.Rotate(centerAngle);

			// A midpoint exactly at X = 0 counts as left, so each Sides label gets exactly one
			// side.
			bool result = position == PieSliceLabelPosition.Sides && rotatedCenter.X <= 0;
			return result;
		}

		private static bool IsLabelOnRightSideOfChart(IPieSlice pieSlice, PieSliceLabelPosition position) {
			var centerAngle = GetCenterAngle(pieSlice);
			var radius = pieSlice.Radius;

			var center = new Point(0, radius);
			var rotatedCenter = center.Rotate(centerAngle);

			bool result = position == PieSliceLabelPosition.Sides && rotatedCenter.X > 0;
			return result;
		}

		private void PlotLabel(IPieSlice pieSlice, Rect drawingBounds, string labelFormat, Func<double, object, string, string> labelFunc, PieSliceLabelPosition labelPosition, PieSliceLabelInsideFitMode insideFitMode, Brush labelBrush, Style labelStyle) {
			var label = new PieSliceLabel();
			label.PieSlice = pieSlice;
			label.Text = GetLabelText(pieSlice, labelFormat, labelFunc);
			label.Foreground = labelBrush;
			label.LabelStyle = labelStyle;

			labelSurface.Children.Add(label);

			// Measured before Width is clamped, so positioning uses the unclamped size.
			var labelSize = GetMeasuredSize(label);
			var labelWidth = Math.Min(labelSize.Width, GetAvailableLabelWidth(drawingBounds));
			label.Width = labelWidth;

			var labelPos = GetLabelPosition(pieSlice, labelSize, drawingBounds, labelPosition);

			Canvas.SetLeft(label, labelPos.X);
			Canvas.SetTop(label, labelPos.Y);

			bool hideDueToOutOfBounds = false;
			// Only inside labels are tested, and they are collapsed only when the fit mode is
			// Hide.
			if (labelPosition == PieSliceLabelPosition.Inside) {
				hideDueToOutOfBounds = LabelOutOfBoundsDetector.IsLabelOutOfSliceBounds(label, pieSlice, drawingBounds);
			}
			if (insideFitMode == PieSliceLabelInsideFitMode.Hide) {
				if (hideDueToOutOfBounds) {
					label.Visibility = Visibility.Collapsed;
				}
			}

			// Both side checks require the Sides position, so inside labels keep their default
			// Side.
			if (IsLabelOnRightSideOfChart(pieSlice, labelPosition)) {
				label.Side = PieSliceLabelSide.Right;
				rightSideLabelWidth = Math.Max(rightSideLabelWidth, labelWidth);
			}

			else if (IsLabelOnLeftSideOfChart(pieSlice, labelPosition)) {
				label.Side = PieSliceLabelSide.Left;
				leftSideLabelWidth = Math.Max(leftSideLabelWidth, labelWidth);
			}
		}

		public double LeftSideLabelWidth {
			get {
				// Spacing is added only when a side label exists, so an empty side reports 0.
				if (leftSideLabelWidth > 0) {
					return leftSideLabelWidth + PieLabelPlotter.LabelSideSpacing;
				}
				return leftSideLabelWidth;
			}
		}

		public void PlotChildLabel(PieSeries series, IPieSlice pieSlice, Rect drawingBounds, Brush labelBrush, Style labelStyle) {
			// Child slices use their own format, function and position but share the series' fit
			// mode.
			this.PlotLabel(pieSlice, drawingBounds, series.ChildSliceLabelFormat, series.ChildSliceLabelFunc, series.ChildLabelPosition, series.LabelInsideFitMode, labelBrush, labelStyle);
		}

		public void PlotLabel(PieSeries series, IPieSlice pieSlice, Rect drawingBounds, Brush labelBrush, Style labelStyle) {
			this.PlotLabel(pieSlice, drawingBounds, series.SliceLabelFormat, series.SliceLabelFunc, series.LabelPosition, series.LabelInsideFitMode, labelBrush, labelStyle);
		}

		public void Reset() {
			// Widths are zeroed even without a surface; labels are cleared only when one is set.
			leftSideLabelWidth = 0;
			rightSideLabelWidth = 0;
			if (labelSurface != null) {
				labelSurface.Children.Clear();
			}
		}

		public double RightSideLabelWidth {
			get {
				if (rightSideLabelWidth > 0) {
					return rightSideLabelWidth + PieLabelPlotter.LabelSideSpacing;
				}
				return rightSideLabelWidth;
			}
		}

		public void SetLabelSurface(Canvas newLabelSurface) {
			this.labelSurface = newLabelSurface;
		}
	}
}
