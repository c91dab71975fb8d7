using Windows.Foundation;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Shapes;

namespace QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives {
	/// <summary>
	/// Plots a <see cref="MicroCandlestickChart"/> object.
	/// </summary>
	internal class MicroCandlestickChartPlotter {

		private Canvas canvas;
		private MicroCandlestickChart chart;
		private double height;
		private double width;

		/// <summary>
		/// Initializes a new instance of the <see cref="MicroCandlestickChartPlotter"/> class.
		/// </summary>
		/// <param name="chart">The <see cref="MicroCandlestickChart"/> object.</param>
		public MicroCandlestickChartPlotter(MicroCandlestickChart chart) {
			if (chart == null) {
				throw new System.ArgumentNullException("chart");
			}
			this.chart = chart;
			this.UpdateCanvas();
			this.ClearCanvas();
		}

		/// <summary>
		/// Adds a <see cref="Shape"/> to the chart.
		/// </summary>
		/// <param name="shape">The <see cref="Shape"/> object.</param>
		private void AddShape(Shape shape) {
			if ((shape != null) && (this.canvas != null)) {
				this.canvas.Children.Add(shape);
			}
		}

		/// <summary>
		/// Clears the canvas.
		/// </summary>
		private void ClearCanvas() {
			if (this.canvas != null) {
				this.canvas.Children.Clear();
			}
		}

		/// <summary>
		/// Updates the canvas from the displayed UI.
		/// </summary>
		private void UpdateCanvas() {
			this.canvas = this.chart.Canvas;
			if (this.canvas != null) {
				// Unlike the bullet graph, size comes from the canvas's rendered size, which is
				// zero before layout.
				this.Height = this.canvas.ActualHeight;
				this.Width = this.canvas.ActualWidth;
			}
		}

		/// <summary>
		/// Gets or sets the simulated Height of the chart.
		/// </summary>
		/// <value>The simulated Height.</value>
		public double Height {
			get { return this.height; }
			private set { this.height = System.Math.Max(0, System.Math.Floor(value)); }
		}

		/// <summary>
		/// Plots the chart.
		/// </summary>
		public void Plot() {
			this.UpdateCanvas();
			this.ClearCanvas();

			// Without explicit bounds the scale is the low-to-high span, so the wick fills the
			// whole length.
			var min = double.IsNaN(chart.Minimum) ? chart.LowValue : chart.Minimum;
			var max = double.IsNaN(chart.Maximum) ? chart.HighValue : chart.Maximum;
			var range = max - min;
			// A zero or negative range would divide by zero or invert the scale, so nothing is
			// drawn.
			if (this.canvas == null || this.Width == 0 || this.Height == 0 || range <= 0) {
				return;
			}

			// Get the style based on whether it is a gain or loss
			Path path;
			if (this.chart.CloseValue > this.chart.OpenValue) {
				// A gain falls back to the loss style with a transparent fill, so a gain shows as
				// a hollow box.
				path = new Path { Style = chart.GainStyle ?? chart.LossStyle };
				if (chart.GainStyle == null) {
					path.Fill = new SolidColorBrush(Colors.Transparent);
				}
			}
			else {
				path = new Path { Style = chart.LossStyle };
			}

			// Calculate actual percentages
			var lowPercent = (chart.LowValue - min) / range;
			// The box always runs from the smaller to the larger of open and close, whatever the
			// direction.
			var openPercent = (System.Math.Min(chart.OpenValue, chart.CloseValue) - min) / range;
			var closePercent = (System.Math.Max(chart.OpenValue, chart.CloseValue) - min) / range;
			var highPercent = (chart.HighValue - min) / range;

			openPercent = System.Math.Max(System.Math.Min(openPercent, 1), 0);
			closePercent = System.Math.Max(System.Math.Min(closePercent, 1), 0);
			// The wicks are clamped to meet the box, so low never passes the box's lower edge nor
			// high its upper edge.
			lowPercent = System.Math.Min(System.Math.Max(lowPercent, 0), openPercent);
			highPercent = System.Math.Max(System.Math.Min(highPercent, 1), closePercent);

			// Calculate figures, and determine how they are plotted
			PathFigure lowHighFigure = null, boxFigure = null, borderFigure = null;
			// Half the stroke width keeps the box outline inside the canvas.
			double strokeOffset = path.StrokeThickness / 2;
			if (chart.Orientation == Orientation.Horizontal) {
				// A half-pixel shift when the size and stroke parity differ puts the wick on whole
				// pixels, keeping a 1-pixel line sharp.
				var middle = (this.height / 2) + (this.height % 2 == path.StrokeThickness % 2 ? 0 : 0.5);

				// calculate low-high line
				lowHighFigure = new PathFigure() { StartPoint = new Point(System.Math.Floor(lowPercent * this.width), middle) };
				lowHighFigure.Segments.Add(new LineSegment() { Point = new Point(System.Math.Floor(openPercent * this.width), middle) });

				// calculate segment between low-high line
				borderFigure = new PathFigure() { StartPoint = new Point(System.Math.Floor(closePercent * this.width), middle) };
				borderFigure.Segments.Add(new LineSegment() { Point = new Point(System.Math.Floor(highPercent * this.width), middle) });

				// calculate box
				boxFigure = new PathFigure { StartPoint = new Point(System.Math.Floor(openPercent * this.width) + strokeOffset, strokeOffset), IsClosed = true, IsFilled = true };
				boxFigure.Segments.Add(new LineSegment() { Point = new Point(System.Math.Floor(closePercent * this.width) + strokeOffset, strokeOffset) });
				boxFigure.Segments.Add(new LineSegment() { Point = new Point(System.Math.Floor(closePercent * this.width) + strokeOffset, this.height - strokeOffset) });
				boxFigure.Segments.Add(new LineSegment() { Point = new Point(System.Math.Floor(openPercent * this.width) + strokeOffset, this.height - strokeOffset) });
			}
			else {
				var middle = (this.width / 2) + (this.width % 2 == path.StrokeThickness % 2 ? 0 : 0.5);
				// Y grows downward, so values are measured up from the bottom edge.
				lowHighFigure = new PathFigure() { StartPoint = new Point(middle, this.height - System.Math.Floor(lowPercent * this.height)) };
				lowHighFigure.Segments.Add(new LineSegment() { Point = new Point(middle, this.height - System.Math.Floor(openPercent * this.height)) });

				// calculate segment between low-high line
				borderFigure = new PathFigure() { StartPoint = new Point(middle, this.height - System.Math.Floor(closePercent * this.height)) };
				borderFigure.Segments.Add(new LineSegment() { Point = new Point(middle, this.height - System.Math.Floor(highPercent * this.height)) });

				// calculate box
				boxFigure = new PathFigure { StartPoint = new Point(strokeOffset, this.height - System.Math.Floor(openPercent * this.height) + strokeOffset), IsClosed = true, IsFilled = true };
				boxFigure.Segments.Add(new LineSegment() { Point = new Point(strokeOffset, this.height - System.Math.Floor(closePercent * this.height) + strokeOffset) });
				boxFigure.Segments.Add(new LineSegment() { Point = new Point(this.width - strokeOffset, this.height - System.Math.Floor(closePercent * this.height) + strokeOffset) });
				boxFigure.Segments.Add(new LineSegment() { Point = new Point(this.width - strokeOffset, this.height - System.Math.Floor(openPercent * this.height) + strokeOffset) });
			}

			// All three figures share one path, so one style strokes the wicks and box alike.
			var geometry = new PathGeometry();
			geometry.Figures.Add(lowHighFigure);
			geometry.Figures.Add(borderFigure);
			geometry.Figures.Add(boxFigure);

			path.Data = geometry;
			this.AddShape(path);
		}

		/// <summary>
		/// Gets or sets the simulated Width of the chart.
		/// </summary>
		/// <value>The simulated Width.</value>
		public double Width {
			get { return this.width; }
			private set { this.width = System.Math.Max(0, System.Math.Floor(value)); }
		}
	}
}
