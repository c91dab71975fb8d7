using System;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Shapes;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives {
	/// <summary>
	/// Represents the visual information on the X axis.
	/// </summary>
	public class XAxisVisual : AxisVisual {

		internal XAxisVisual(IXYAxisPlotter axisPlotter)
			: base(axisPlotter) {
			DefaultStyleKey = typeof(XAxisVisual);
		}
		#region GetLargestLabelHeight

		/// <summary>
		/// Returns the height of the largest label.
		/// </summary>
		/// <returns>The height of the largest label.</returns>
		private double GetLargestLabelHeight() {
			double height = 0;
			if (labelSurface != null)
				foreach (var child in labelSurface.Children) {
					var tb = (TextBlock)child;
					// Stops at the first label with empty text. Labels after it are not measured.
					if (String.IsNullOrEmpty(tb.Text))
						break;
					var size = GetTextBlockMeasuredSize(tb);
					var transform = tb.RenderTransform;
					// The height is taken after the render transform, so rotated labels count
					// their rotated extent. For example, a 40x10 label turned 90 degrees adds 40.
					var transformBounds = transform.TransformBounds(new Rect(0, 0, size.Width, size.Height));
					height = Math.Max(transformBounds.Height, height);
				}
			return height;
		}
		#endregion
		#region GetPositionForCenteredAtTick

		/// <summary>
		/// Gets the position for centered at tick.
		/// </summary>
		/// <param name="label">The label.</param>
		/// <param name="position">The position.</param>
		/// <param name="plotSize">Size of the plot.</param>
		/// <returns>The position to move the label to</returns>
		private Point GetPositionForCenteredAtTick(TextBlock label, double position, Size plotSize) {
			var tsize = GetTextBlockMeasuredSize(label);
			var left = position - (tsize.Width / 2);
			var ticksOffset = 0d;
			if (AxisPlotter.AreMajorTicksVisible)
				ticksOffset = MajorTickSize;
			// This is 10 pixels for major ticks plus a 3 pixel gap. At the near edge, top is 13
			// with ticks and 3 without. At the far edge with plot height 50 and label height 12,
			// it is 50 - 10 - 3 - 12 = 25.
			var ticksAndLabelOffset = ticksOffset + LabelMargin;
			var top = ticksAndLabelOffset;
			if (AxisPlotter.Position == AxisPosition.FarEdge)
				top = (plotSize.Height - ticksOffset) - LabelMargin - tsize.Height;
			return new Point(left, top);
		}
		#endregion
		#region GetPositionForRotationAtTick

		/// <summary>
		/// Gets the position for rotation at tick.
		/// </summary>
		/// <param name="label">The label.</param>
		/// <param name="position">The position.</param>
		/// <param name="plotSize">Size of the plot.</param>
		/// <returns>The position to move the label to.</returns>
		private Point GetPositionForRotationAtTick(TextBlock label, double position, Size plotSize) {
			var tsize = GetTextBlockMeasuredSize(label);
			// The right edge of a rotated label sits at the tick, and its vertical center is at 13
			// (10 tick plus 3 gap). The 10 is used here whether or not ticks are visible.
			var left = position - tsize.Width;
			var ticks = MajorTickSize;
			var output = 13d - (tsize.Height / 2);
			if (AxisPlotter.Position == AxisPosition.FarEdge)
				output = (plotSize.Height - ticks) - LabelMargin - tsize.Height / 2;
			return new Point(left, output);
		}
		#endregion
		#region GetPaddingOffset

		/// <summary>
		/// Gets the padding offset.
		/// </summary>
		/// <returns>The padding offset.</returns>
		private double GetPaddingOffset() {
			// At the near edge, drawing shifts down by the top padding. At the far edge, it shifts
			// up by the bottom padding.
			double ret = Padding.Top;
			if (AxisPlotter.Position == AxisPosition.FarEdge)
				ret = -Padding.Bottom;
			return ret;
		}
		#endregion
		#region GetTitleHeight

		/// <summary>
		/// Gets the title height.
		/// </summary>
		/// <returns>The title height.</returns>
		private double GetTitleHeight() {
			// Measuring with infinite space gives the title's unconstrained size.
			titleControl.Measure(Infinity);
			var size = titleControl.DesiredSize;
			return size.Height;
		}
		#endregion
		#region GetTitleWidth

		/// <summary>
		/// Gets the title width.
		/// </summary>
		/// <returns>The title width.</returns>
		private double GetTitleWidth() {
			titleControl.Measure(Infinity);
			var size = titleControl.DesiredSize;
			return size.Width;
		}
		#endregion

		#region MeasureOverride

		/// <summary>
		/// Called to remeasure a control.
		/// </summary>
		/// <param name="availableSize">The maximum size that the method can return.</param>
		/// <returns>The size of the control, up to the maximum specified by <paramref name="availableSize"/>.</returns>
		protected override Size MeasureOverride(Size availableSize) {
			var width = GetRealNumberOrDefault(availableSize.Width, 0);
			// Determine total height
			var height = 0d;

			// If a title is specified, add the height of the title
			if (AxisPlotter.Title != null)
				height += GetTitleHeight();

			// If ticks are visible, add the length of the tick content
			if (AreAnyTicksVisible(availableSize))
				height += MajorTickSize;

			// If the labels are visible, add the height of all labels
			if (AxisPlotter.AreLabelsVisible) {
				// The height is the sum of title, ticks (10), largest label plus a 3 pixel gap,
				// and vertical padding. For example, 20 + 10 + 12 + 3 + 2 + 2 = 49.
				var labelHeight = GetLargestLabelHeight();
				height += labelHeight;
				// The 3 pixel gap is added only when some label has height.
				if (labelHeight > 0)
					height += LabelMargin;
			}

			// Add the padding to the height
			if (height > 0)
				height += Padding.Top + Padding.Bottom;

			// The drawing surface is measured against the full available size but does not add to
			// the returned height.
			if (drawingSurface != null)
				drawingSurface.Measure(availableSize);

			var size = new Size(width, height);
			return size;
		}
		#endregion
		#region ArrangeOverride

		/// <summary>
		/// Called to rearrange a control.
		/// </summary>
		/// <param name="finalSize">The final size that is assigned to the control.</param>
		/// <returns>The size of the control, up to the maximum specified by <paramref name="finalSize"/>.</returns>
		protected override Size ArrangeOverride(Size finalSize) {
			// Arrange the drawing surface
			if (drawingSurface != null)
				drawingSurface.Arrange(new Rect(0, 0, finalSize.Width, finalSize.Height));

			// Keep the desired height
			return new Size(finalSize.Width, DesiredSize.Height);
		}
		#endregion

		#region DrawSpine

		/// <summary>
		/// Draws the spine.
		/// </summary>
		/// <param name="plotSize">Size of the plot.</param>
		protected override void DrawSpine(Size plotSize) {
			// At the near edge, the spine sits 1 pixel above the major tick midpoint. At the far
			// edge, it is mirrored from the bottom. The padding offset then shifts both cases.
			var spineOffset = TickMajorMidPixel;
			var paddingOffset = GetPaddingOffset();
			var y = -1 + spineOffset;
			if (AxisPlotter.Position == AxisPosition.FarEdge)
				y = plotSize.Height + 1 - spineOffset;

			DrawLineOnGeometry(majorTicksGeometry, 0, y + paddingOffset, plotSize.Width, y + paddingOffset);
		}
		#endregion
		#region DrawMajorTickAtPosition

		/// <summary>
		/// Draws a major tick at a position along the axis.
		/// </summary>
		/// <param name="position">The position along the axis in control space.</param>
		/// <param name="plotSize">Size of the plot.</param>
		protected override void DrawMajorTickAtPosition(double position, Size plotSize) {
			this.DrawTickAtPosition(majorTicksGeometry, position, MajorTickSize, TickMajorMidPixel, plotSize);
		}
		#endregion
		#region DrawMinorTickAtPosition

		/// <summary>
		/// Draws a minor tick at a position along the axis.
		/// </summary>
		/// <param name="position">The position along the axis in control space.</param>
		/// <param name="plotSize">Size of the plot.</param>
		protected override void DrawMinorTickAtPosition(double position, Size plotSize) {
			this.DrawTickAtPosition(minorTicksGeometry, position, MinorTickSize, TickMinorMidPixel, plotSize);
		}
		#endregion
		#region DrawTickAtPosition

		/// <summary>
		/// Draws a tick running from the spine away from the plot: down at the near edge, up at the far edge.
		/// </summary>
		private void DrawTickAtPosition(Windows.UI.Xaml.Media.PathGeometry geometry, double position, double length, double midPixel, Size plotSize) {
			var x = Math.Round(position) + midPixel;
			var paddingOffset = GetPaddingOffset();
			var y1 = paddingOffset;
			var y2 = paddingOffset + length;
			if (AxisPlotter.Position == AxisPosition.FarEdge) {
				y1 = plotSize.Height + paddingOffset;
				y2 = plotSize.Height + paddingOffset - length;
			}
			DrawLineOnGeometry(geometry, x, y1, x, y2);
		}
		#endregion

		#region GetTitleTemplateFromResources

		/// <summary>
		/// Gets the default title template from a specified resource dictionary.
		/// </summary>
		/// <param name="resources">The parsed Generic.xaml resource dictionary.</param>
		/// <returns>The title template.</returns>
		protected override DataTemplate GetTitleTemplateFromResources(ResourceDictionary resources) {
			if (resources == null)
				throw new ArgumentNullException(nameof(resources));
			return (DataTemplate)resources["AxisVisualTitleTemplateHorizontal"];
		}
		#endregion

		#region PlaceLabelAtPosition

		/// <summary>
		/// Sets the location of a label to a specified position along the axis.
		/// </summary>
		/// <param name="label">The label TextBlock.</param>
		/// <param name="position">The position along the axis in control space.</param>
		/// <param name="angle">The angle of the label.</param>
		/// <param name="plotSize">Size of the plot.</param>
		protected override void PlaceLabelAtPosition(TextBlock label, double position, double angle, Size plotSize) {
			if (label == null)
				throw new ArgumentNullException(nameof(label));
			// Any non-zero angle uses rotated placement, and the centered position is discarded.
			var point = GetPositionForCenteredAtTick(label, position, plotSize);
			if (angle != 0) {
				point = GetPositionForRotationAtTick(label, position, plotSize);
			}
			label.SetValue(Canvas.LeftProperty, point.X);
			label.SetValue(Canvas.TopProperty, point.Y);
		}
		#endregion
		#region UpdateTitlePosition

		/// <summary>
		/// Updates the title position.
		/// </summary>
		/// <param name="plotSize">Size of the plot.</param>
		protected override void UpdateTitlePosition(Size plotSize) {
			// The title is centered horizontally. For example, width 200 and title width 60 give
			// left 70. It sits at the bottom for the near edge and at the top for the far edge.
			var left = (plotSize.Width / 2) - (GetTitleWidth() / 2);
			var top = plotSize.Height - GetTitleHeight();
			if (AxisPlotter.Position == AxisPosition.FarEdge)
				top = 0;
			titleControl.SetValue(Canvas.LeftProperty, left);
			titleControl.SetValue(Canvas.TopProperty, top);
		}
		#endregion
	}
}
