using System;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives {
	/// <summary>
	/// Represents the visual information on the Y axis: the mirror of <see cref="XAxisVisual"/>,
	/// standing left of the plot at the near edge and right of it at the far edge.
	/// </summary>
	public class YAxisVisual : AxisVisual {

		internal YAxisVisual(IXYAxisPlotter axisPlotter)
			: base(axisPlotter) {
			DefaultStyleKey = typeof(YAxisVisual);
		}
		#region GetLargestLabelWidth

		/// <summary>
		/// Returns the width of the widest label, rotation included.
		/// </summary>
		private double GetLargestLabelWidth() {
			double width = 0;
			if (labelSurface != null)
				foreach (var child in labelSurface.Children) {
					var tb = (TextBlock)child;
					if (String.IsNullOrEmpty(tb.Text))
						continue;
					var size = GetTextBlockMeasuredSize(tb);
					var bounds = new Rect(0, 0, size.Width, size.Height);
					if (tb.RenderTransform != null)
						bounds = tb.RenderTransform.TransformBounds(bounds);
					width = Math.Max(bounds.Width, width);
				}
			return width;
		}
		#endregion
		#region GetTickAndLabelOffset

		/// <summary>
		/// Returns the space the ticks and the gap before the labels take from the spine.
		/// </summary>
		private double GetTickAndLabelOffset() {
			return (AxisPlotter.AreMajorTicksVisible ? MajorTickSize : 0) + LabelMargin;
		}
		#endregion
		#region GetTitleSize

		private Size GetTitleSize() {
			titleControl.Measure(Infinity);
			return titleControl.DesiredSize;
		}
		#endregion

		#region MeasureOverride

		/// <summary>
		/// Measures the axis: the title, the ticks, the widest label and the horizontal padding.
		/// </summary>
		protected override Size MeasureOverride(Size availableSize) {
			var height = GetRealNumberOrDefault(availableSize.Height, 0);
			var width = 0d;

			if (AxisPlotter.Title != null)
				width += GetTitleSize().Width;
			if (AreAnyTicksVisible(availableSize))
				width += MajorTickSize;
			if (AxisPlotter.AreLabelsVisible) {
				var labelWidth = GetLargestLabelWidth();
				width += labelWidth;
				if (labelWidth > 0)
					width += LabelMargin;
			}
			if (width > 0)
				width += Padding.Left + Padding.Right;

			if (drawingSurface != null)
				drawingSurface.Measure(availableSize);

			return new Size(width, height);
		}
		#endregion
		#region ArrangeOverride

		/// <summary>
		/// Arranges the drawing surface and keeps the desired width.
		/// </summary>
		protected override Size ArrangeOverride(Size finalSize) {
			if (drawingSurface != null)
				drawingSurface.Arrange(new Rect(0, 0, finalSize.Width, finalSize.Height));
			return new Size(DesiredSize.Width, finalSize.Height);
		}
		#endregion

		#region DrawSpine

		/// <summary>
		/// Draws the spine along the plot's edge: at the right of the axis at the near edge, at its left at the far edge.
		/// </summary>
		protected override void DrawSpine(Size plotSize) {
			var x = plotSize.Width + 1 - TickMajorMidPixel - Padding.Right;
			if (AxisPlotter.Position == AxisPosition.FarEdge)
				x = -1 + TickMajorMidPixel + Padding.Left;
			DrawLineOnGeometry(majorTicksGeometry, x, 0, x, plotSize.Height);
		}
		#endregion
		#region DrawMajorTickAtPosition

		/// <summary>
		/// Draws a major tick at a position along the axis.
		/// </summary>
		protected override void DrawMajorTickAtPosition(double position, Size plotSize) {
			DrawTickAtPosition(majorTicksGeometry, position, MajorTickSize, TickMajorMidPixel, plotSize);
		}
		#endregion
		#region DrawMinorTickAtPosition

		/// <summary>
		/// Draws a minor tick at a position along the axis.
		/// </summary>
		protected override void DrawMinorTickAtPosition(double position, Size plotSize) {
			DrawTickAtPosition(minorTicksGeometry, position, MinorTickSize, TickMinorMidPixel, plotSize);
		}
		#endregion
		#region DrawTickAtPosition

		/// <summary>
		/// Draws a tick running from the spine away from the plot.
		/// </summary>
		private void DrawTickAtPosition(PathGeometry geometry, double position, double length, double midPixel, Size plotSize) {
			var y = Math.Round(position) + midPixel;
			var x1 = plotSize.Width - Padding.Right;
			var x2 = x1 - length;
			if (AxisPlotter.Position == AxisPosition.FarEdge) {
				x1 = Padding.Left;
				x2 = x1 + length;
			}
			DrawLineOnGeometry(geometry, x1, y, x2, y);
		}
		#endregion
		#region GetTitleTemplateFromResources

		/// <summary>
		/// Gets the default title template from a specified resource dictionary.
		/// </summary>
		protected override DataTemplate GetTitleTemplateFromResources(ResourceDictionary resources) {
			if (resources == null)
				throw new ArgumentNullException(nameof(resources));
			return (DataTemplate)resources["AxisVisualTitleTemplateVertical"];
		}
		#endregion

		#region PlaceLabelAtPosition

		/// <summary>
		/// Sets the location of a label: vertically centred on its tick, right-aligned to the ticks at the near edge and left-aligned at the far edge.
		/// </summary>
		protected override void PlaceLabelAtPosition(TextBlock label, double position, double angle, Size plotSize) {
			if (label == null)
				throw new ArgumentNullException(nameof(label));
			var size = GetTextBlockMeasuredSize(label);
			var left = plotSize.Width - Padding.Right - GetTickAndLabelOffset() - size.Width;
			if (AxisPlotter.Position == AxisPosition.FarEdge)
				left = Padding.Left + GetTickAndLabelOffset();
			label.SetValue(Canvas.LeftProperty, left);
			label.SetValue(Canvas.TopProperty, position - (size.Height / 2));
		}
		#endregion
		#region UpdateTitlePosition

		/// <summary>
		/// Places the title: centred vertically, at the outer side of the axis.
		/// </summary>
		protected override void UpdateTitlePosition(Size plotSize) {
			var titleSize = GetTitleSize();
			var top = (plotSize.Height / 2) - (titleSize.Height / 2);
			var left = 0d;
			if (AxisPlotter.Position == AxisPosition.FarEdge)
				left = plotSize.Width - titleSize.Width;
			titleControl.SetValue(Canvas.LeftProperty, left);
			titleControl.SetValue(Canvas.TopProperty, top);
		}
		#endregion
	}
}
