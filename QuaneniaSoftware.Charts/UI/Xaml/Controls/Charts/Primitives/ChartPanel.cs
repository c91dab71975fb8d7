using System;
using System.Collections.Generic;
using System.Linq;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives {

	/// <summary>
	/// Lays out an XY chart: the legend at its position, the X axes below (near edge) or above (far
	/// edge) the plot, the Y axes left (near edge) or right (far edge) of it, and every other child
	/// over the plot area that remains.
	/// </summary>
	public class ChartPanel : Panel {

		/// <summary>
		/// Identifies the <see cref="IsLegendVisible"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsLegendVisibleProperty = DependencyProperty.Register("IsLegendVisible", typeof(bool), typeof(ChartPanel), new PropertyMetadata(false, OnLayoutPropertyChanged));

		/// <summary>
		/// Identifies the <see cref="LegendHorizontalPosition"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty LegendHorizontalPositionProperty = DependencyProperty.Register("LegendHorizontalPosition", typeof(LegendHorizontalPosition), typeof(ChartPanel), new PropertyMetadata(LegendHorizontalPosition.RightOutside, OnLayoutPropertyChanged));

		/// <summary>
		/// Identifies the <see cref="LegendVerticalPosition"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty LegendVerticalPositionProperty = DependencyProperty.Register("LegendVerticalPosition", typeof(LegendVerticalPosition), typeof(ChartPanel), new PropertyMetadata(LegendVerticalPosition.TopInside, OnLayoutPropertyChanged));

		/// <summary>
		/// Identifies the <see cref="PaddingPercentage"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty PaddingPercentageProperty = DependencyProperty.Register("PaddingPercentage", typeof(Thickness), typeof(ChartPanel), new PropertyMetadata(default(Thickness), OnLayoutPropertyChanged));

		/// <summary>
		/// Called with the plot size each time the plot area is arranged.
		/// </summary>
		internal Action<Size> PlotArranged;

		private static void OnLayoutPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args) {
			((ChartPanel)sender).InvalidateMeasure();
		}

		private static AxisPosition GetAxisPosition(AxisVisual axisVisual) {
			return (axisVisual.AxisPlotter != null) ? axisVisual.AxisPlotter.Position : AxisPosition.NearEdge;
		}

		/// <summary>
		/// Returns the room an outside legend takes from each side.
		/// </summary>
		internal static Thickness GetLegendReserve(Size legendSize, LegendHorizontalPosition horizontalPosition, LegendVerticalPosition verticalPosition) {
			double left = 0, top = 0, right = 0, bottom = 0;
			if (horizontalPosition == LegendHorizontalPosition.LeftOutside)
				left = legendSize.Width;
			else if (horizontalPosition == LegendHorizontalPosition.RightOutside)
				right = legendSize.Width;
			// A legend beside the plot already has its room; one centred across it takes a band above or below.
			if ((left == 0) && (right == 0)) {
				if (verticalPosition == LegendVerticalPosition.TopOutside)
					top = legendSize.Height;
				else if (verticalPosition == LegendVerticalPosition.BottomOutside)
					bottom = legendSize.Height;
			}
			return new Thickness(left, top, right, bottom);
		}

		/// <summary>
		/// Returns where the legend goes within the chart's bounds, given the plot bounds.
		/// </summary>
		internal static Rect GetLegendBounds(Size legendSize, Rect bounds, Rect plotBounds, LegendHorizontalPosition horizontalPosition, LegendVerticalPosition verticalPosition) {
			double x;
			switch (horizontalPosition) {
				case LegendHorizontalPosition.LeftOutside: x = bounds.Left; break;
				case LegendHorizontalPosition.LeftInside: x = plotBounds.Left; break;
				case LegendHorizontalPosition.RightInside: x = plotBounds.Right - legendSize.Width; break;
				case LegendHorizontalPosition.RightOutside: x = bounds.Right - legendSize.Width; break;
				default: x = plotBounds.Left + (plotBounds.Width - legendSize.Width) / 2; break;
			}
			double y;
			switch (verticalPosition) {
				case LegendVerticalPosition.TopOutside: y = bounds.Top; break;
				case LegendVerticalPosition.TopInside: y = plotBounds.Top; break;
				case LegendVerticalPosition.BottomInside: y = plotBounds.Bottom - legendSize.Height; break;
				case LegendVerticalPosition.BottomOutside: y = bounds.Bottom - legendSize.Height; break;
				default: y = plotBounds.Top + (plotBounds.Height - legendSize.Height) / 2; break;
			}
			return new Rect(x, y, legendSize.Width, legendSize.Height);
		}

		/// <summary>
		/// Works out the plot bounds within a size, from the legend, the padding and the axes' desired sizes.
		/// </summary>
		private Rect GetPlotBounds(Size size, Legend legend, IList<AxisVisual> xAxes, IList<AxisVisual> yAxes) {
			var bounds = new Rect(0, 0, size.Width, size.Height);
			if ((legend != null) && this.IsLegendVisible) {
				var reserve = GetLegendReserve(legend.DesiredSize, this.LegendHorizontalPosition, this.LegendVerticalPosition);
				bounds = Deflate(bounds, reserve);
			}

			var padding = this.PaddingPercentage;
			bounds = Deflate(bounds, new Thickness(bounds.Width * padding.Left / 100, bounds.Height * padding.Top / 100, bounds.Width * padding.Right / 100, bounds.Height * padding.Bottom / 100));

			double left = yAxes.Where(a => GetAxisPosition(a) == AxisPosition.NearEdge).Sum(a => a.DesiredSize.Width);
			double right = yAxes.Where(a => GetAxisPosition(a) == AxisPosition.FarEdge).Sum(a => a.DesiredSize.Width);
			double bottom = xAxes.Where(a => GetAxisPosition(a) == AxisPosition.NearEdge).Sum(a => a.DesiredSize.Height);
			double top = xAxes.Where(a => GetAxisPosition(a) == AxisPosition.FarEdge).Sum(a => a.DesiredSize.Height);
			return Deflate(bounds, new Thickness(left, top, right, bottom));
		}

		private static Rect Deflate(Rect rect, Thickness thickness) {
			var width = Math.Max(0, rect.Width - thickness.Left - thickness.Right);
			var height = Math.Max(0, rect.Height - thickness.Top - thickness.Bottom);
			return new Rect(rect.X + thickness.Left, rect.Y + thickness.Top, width, height);
		}

		private static double GetFinite(double value, double fallback) {
			return (double.IsInfinity(value) || double.IsNaN(value)) ? fallback : value;
		}

		/// <summary>
		/// Measures the legend and the axes, then the plot layers at the plot size that remains.
		/// </summary>
		protected override Size MeasureOverride(Size availableSize) {
			var size = new Size(GetFinite(availableSize.Width, 400), GetFinite(availableSize.Height, 300));
			var legend = this.Children.OfType<Legend>().FirstOrDefault();
			if (legend != null)
				legend.Measure(size);

			var xAxes = this.Children.OfType<XAxisVisual>().Cast<AxisVisual>().ToList();
			var yAxes = this.Children.OfType<YAxisVisual>().Cast<AxisVisual>().ToList();
			var plotBounds = this.GetPlotBounds(size, legend, new List<AxisVisual>(), new List<AxisVisual>());
			foreach (var axis in xAxes)
				axis.Measure(new Size(plotBounds.Width, double.PositiveInfinity));
			foreach (var axis in yAxes)
				axis.Measure(new Size(double.PositiveInfinity, plotBounds.Height));

			plotBounds = this.GetPlotBounds(size, legend, xAxes, yAxes);
			foreach (var child in this.Children) {
				if ((child != legend) && !(child is AxisVisual))
					child.Measure(new Size(plotBounds.Width, plotBounds.Height));
			}
			return size;
		}

		/// <summary>
		/// Arranges the legend, the axes and the plot layers, then reports the plot size.
		/// </summary>
		protected override Size ArrangeOverride(Size finalSize) {
			var legend = this.Children.OfType<Legend>().FirstOrDefault();
			var xAxes = this.Children.OfType<XAxisVisual>().Cast<AxisVisual>().ToList();
			var yAxes = this.Children.OfType<YAxisVisual>().Cast<AxisVisual>().ToList();
			var plotBounds = this.GetPlotBounds(finalSize, legend, xAxes, yAxes);

			if (legend != null) {
				if (this.IsLegendVisible)
					legend.Arrange(GetLegendBounds(legend.DesiredSize, new Rect(0, 0, finalSize.Width, finalSize.Height), plotBounds, this.LegendHorizontalPosition, this.LegendVerticalPosition));
				else
					legend.Arrange(new Rect(0, 0, 0, 0));
			}

			double nearY = plotBounds.Bottom, farY = plotBounds.Top;
			foreach (var axis in xAxes) {
				var height = axis.DesiredSize.Height;
				if (GetAxisPosition(axis) == AxisPosition.NearEdge) {
					axis.Arrange(new Rect(plotBounds.Left, nearY, plotBounds.Width, height));
					nearY += height;
				}
				else {
					farY -= height;
					axis.Arrange(new Rect(plotBounds.Left, farY, plotBounds.Width, height));
				}
			}
			double nearX = plotBounds.Left, farX = plotBounds.Right;
			foreach (var axis in yAxes) {
				var width = axis.DesiredSize.Width;
				if (GetAxisPosition(axis) == AxisPosition.NearEdge) {
					nearX -= width;
					axis.Arrange(new Rect(nearX, plotBounds.Top, width, plotBounds.Height));
				}
				else {
					axis.Arrange(new Rect(farX, plotBounds.Top, width, plotBounds.Height));
					farX += width;
				}
			}

			foreach (var child in this.Children) {
				if ((child != legend) && !(child is AxisVisual))
					child.Arrange(plotBounds);
			}

			this.PlotBounds = plotBounds;
			if (this.PlotArranged != null)
				this.PlotArranged(new Size(plotBounds.Width, plotBounds.Height));
			return finalSize;
		}

		/// <summary>
		/// Gets or sets whether the legend is shown.
		/// </summary>
		public bool IsLegendVisible {
			get { return (bool)this.GetValue(IsLegendVisibleProperty); }
			set { this.SetValue(IsLegendVisibleProperty, value); }
		}

		/// <summary>
		/// Gets or sets the horizontal position of the legend.
		/// </summary>
		public LegendHorizontalPosition LegendHorizontalPosition {
			get { return (LegendHorizontalPosition)this.GetValue(LegendHorizontalPositionProperty); }
			set { this.SetValue(LegendHorizontalPositionProperty, value); }
		}

		/// <summary>
		/// Gets or sets the vertical position of the legend.
		/// </summary>
		public LegendVerticalPosition LegendVerticalPosition {
			get { return (LegendVerticalPosition)this.GetValue(LegendVerticalPositionProperty); }
			set { this.SetValue(LegendVerticalPositionProperty, value); }
		}

		/// <summary>
		/// Gets or sets the padding around the plot, per side, as a percentage of the chart's width (left, right) and height (top, bottom).
		/// </summary>
		public Thickness PaddingPercentage {
			get { return (Thickness)this.GetValue(PaddingPercentageProperty); }
			set { this.SetValue(PaddingPercentageProperty, value); }
		}

		/// <summary>
		/// Gets the bounds of the plot at the last arrange.
		/// </summary>
		internal Rect PlotBounds { get; private set; }
	}
}
