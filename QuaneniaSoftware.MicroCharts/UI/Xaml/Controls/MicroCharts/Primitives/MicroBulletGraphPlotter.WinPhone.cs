using QuaneniaSoftware.UI.Xaml.Media;
using System;
using System.Linq;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Shapes;

namespace QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives {
	/// <summary>
	/// Plots a <see cref="MicroBulletGraph"/> object.
	/// </summary>
	internal class MicroBulletGraphPlotter {

		/// <summary>
		/// Z-order layers: ranges at the back, then projected, comparative, and the featured
		/// measure on top, so later plots never hide earlier ones.
		/// </summary>
		private const int RangeZIndex = 0;
		private const int ProjectedZIndex = 1;
		private const int ComparativeZIndex = 2;
		private const int FeaturedZIndex = 3;

		private Canvas canvas;
		private MicroBulletGraph chart;
		private double height;
		private double maximum;
		private double minimum;
		private double width;

		/// <summary>
		/// Initializes a new instance of the <see cref="MicroBulletGraphPlotter"/> class.
		/// </summary>
		/// <param name="chart">The <see cref="MicroBulletGraph"/> object.</param>
		public MicroBulletGraphPlotter(MicroBulletGraph chart) {
			if (chart == null) throw new ArgumentNullException("chart");
			this.chart = chart;
			this.UpdateCanvas();
			// The canvas is emptied at construction so stale shapes from an earlier plotter on the
			// same chart are not left behind.
			this.ClearCanvas();
		}

		/// <summary>
		/// Adds a <see cref="Shape"/> to the chart.
		/// </summary>
		/// <param name="shape">The <see cref="Shape"/> object.</param>
		private void AddShape(Shape shape) {
			if ((shape != null) && (this.canvas != null)) this.canvas.Children.Add(shape);
		}

		/// <summary>
		/// Clears the canvas.
		/// </summary>
		private void ClearCanvas() {
			if (this.canvas != null) this.canvas.Children.Clear();
		}

		/// <summary>
		/// Calculates the minimum and maximum possible ranges within this chart.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		private void CalculateMinMax() {
			// Both bounds start at 0, so an auto range always includes zero unless Minimum or
			// Maximum is set explicitly.
			this.minimum = 0d;
			this.maximum = 0d;

			// Determine maximum
			if (!Double.IsNaN(this.chart.Maximum))
				this.maximum = this.chart.Maximum;
			else {
				// Compare with featured bar
				if (this.maximum < this.chart.FeaturedMeasureValue) this.maximum = this.chart.FeaturedMeasureValue;

				// Compare with comparative bar
				if ((!Double.IsNaN(this.chart.ComparativeMeasureValue)) && (this.chart.ComparativeMeasureValue > this.maximum))
					this.maximum = this.chart.ComparativeMeasureValue;

				// Compare with projected bar
				if ((!Double.IsNaN(this.chart.ProjectedMeasureValue)) && (this.chart.ProjectedMeasureValue > this.maximum))
					this.maximum = this.chart.ProjectedMeasureValue;

				// Compare with each qualitative range
				foreach (MicroQualitativeRange range in this.chart.QualitativeRanges)
					if ((!Double.IsNaN(range.Value)) && (range.Value > this.maximum)) this.maximum = range.Value;
			}

			// Determine minimum
			if (!Double.IsNaN(this.chart.Minimum))
				this.minimum = this.chart.Minimum;
			else {
				// Compare with featured bar
				if (this.minimum > this.chart.FeaturedMeasureValue) this.minimum = this.chart.FeaturedMeasureValue;

				// Compare with comparative bar
				if ((!Double.IsNaN(this.chart.ComparativeMeasureValue)) && (this.chart.ComparativeMeasureValue < this.minimum))
					this.minimum = this.chart.ComparativeMeasureValue;

				// Compare with projected bar
				if ((!Double.IsNaN(this.chart.ProjectedMeasureValue)) && (this.chart.ProjectedMeasureValue < this.minimum))
					this.minimum = this.chart.ProjectedMeasureValue;

				// Compare with each qualitative range
				foreach (MicroQualitativeRange range in this.chart.QualitativeRanges)
					if ((!Double.IsNaN(range.Value)) && (range.Value < this.minimum)) this.minimum = range.Value;
			}
		}

		/// <summary>
		/// Returns a <see cref="Brush"/> object having the base theme color at a particular intensity.
		/// </summary>
		/// <param name="intensity">The intensity, from 0 to 1.</param>
		/// <returns>A <see cref="Brush"/> object.</returns>
		private Brush GetOrCreateBrush(double intensity) {
			UIColor uiColor = UIColor.FromColor(this.chart.ThemeBaseColor);
			// The lightness headroom left before pure white; intensity 1 lifts lightness all the
			// way to 1. Example: lightness 0.4 and intensity 0.5 gives 0.4 + 0.5 * 0.6 = 0.7.
			double hlsLightness = 1 - uiColor.HlsLightness;
			intensity = Math.Max(0, Math.Min(1, intensity));
			uiColor.HlsLightness += intensity * hlsLightness;
			SolidColorBrush result = new SolidColorBrush(uiColor.ToColor());
			return result;
		}

		/// <summary>
		/// Returns a <see cref="Brush"/> object having the base theme color at a particular intensity or the
		/// provided custom <see cref="Brush"/> if not <c>null</c>.
		/// </summary>
		/// <param name="customBrush">The custom <see cref="Brush"/>, or <c>null</c> to use a themed <see cref="Brush"/> at the appropriate intensity.</param>
		/// <param name="index">The 0-based index of the <see cref="MicroQualitativeRange"/> from the beginning.</param>
		/// <param name="count">The <see cref="MicroQualitativeRange"/> count.</param>
		/// <returns>The <see cref="Brush"/> object to use.</returns>
		private Brush GetOrCreateQualitativeRangeBrush(Brush customBrush, int index, int count) {
			// A custom background always wins over the themed shades.
			if (customBrush != null) return customBrush;
			if (index < 5) {
				// With fewer than three ranges only two shades exist; index is below count here,
				// so it stays within that table.
				if (count < 3) {
					double[] intensity = { 0.35, 0.1 };
					return this.GetOrCreateBrush(1 - intensity[index]);
				}
				else {
					double[] intensity = { 0.50, 0.35, 0.20, 0.10, 0.03 };
					// Exactly three ranges use shades 0.1 darker than the five-range table.
					// Example: index 0 gives intensity 1 - (0.50 - 0.1) = 0.6.
					if (count == 3)
						return this.GetOrCreateBrush(1 - (intensity[index] - 0.1));
					else
						return this.GetOrCreateBrush(1 - intensity[index]);
				}
			}
			// Sixth and later ranges all share the lightest shade.
			return this.GetOrCreateBrush(0.99);
		}

		/// <summary>
		/// Plots a bar at a particular value.
		/// </summary>
		/// <param name="value">The value in which to plot at.</param>
		/// <param name="brush">The <see cref="Brush"/> to use.</param>
		/// <param name="zIndex">The ZIndex for plotting.</param>
		private void PlotBar(double value, Brush brush, int zIndex) {
			// Values outside the computed range are clamped so the bar never leaves the canvas.
			value = Math.Max(this.minimum, Math.Min(this.maximum, value));

			Rectangle bar = new Rectangle() { Fill = brush };
			Canvas.SetZIndex(bar, zIndex);

			// Handle minimum starting at 0, just resize by percent from original size
			if (this.minimum == 0) {
				// With a zero baseline the bar grows from the origin, so the shared extent logic
				// sizes it.
				this.SetBoundsWithExtent(value, new Unit(100, UnitType.Percent), this.chart.FeaturedMeasureAscent, bar);
				return;
			}

			// Calculate percentage of the item versus the entire measures
			double measure = ((this.maximum - this.minimum) != 0) ? Math.Abs(value) / (this.maximum - this.minimum) : 0;

			// If orientation is vertical, the bar is oriented vertically
			if (this.chart.Orientation == Orientation.Vertical) {
				// Calculate the top position for the bar
				double top = Math.Round(this.Height - (measure * this.Height));

				// Set the top position of the bar calculated earlier
				if (value >= 0)
					Canvas.SetTop(bar, top - (this.Height * (((this.maximum - this.minimum) != 0) ? Math.Abs(this.minimum) / (this.maximum - this.minimum) : 0)));
				else
					Canvas.SetTop(bar, top - (this.Height * (((this.maximum - this.minimum) != 0) ? Math.Abs(this.minimum - value) / (this.maximum - this.minimum) : 0)));

				// Set the position of the "zero-point"
				Canvas.SetLeft(bar, Math.Round((this.Width - this.chart.FeaturedMeasureAscent.GetPixels(this.Width)) / 2));

				// Make extent equal to remaining spaces available
				bar.Width = Math.Round(this.Width - (2 * Canvas.GetLeft(bar)));
				// Height is clamped at zero so a rounded top below the canvas cannot give a
				// negative size.
				bar.Height = Math.Max(0, this.Height - top);
				bar.HorizontalAlignment = HorizontalAlignment.Center;
			}
			// Orientation is horizontal, bar is horizontal
			else {
				// Calculate the left position for the bar
				double left = Math.Round(measure * this.Width);

				// Set the left position of the bar calculated earlier
				if (value >= 0)
					Canvas.SetLeft(bar, this.Width * ((this.maximum - this.minimum) != 0 ? Math.Abs(this.minimum) / (this.maximum - this.minimum) : 0));
				else
					Canvas.SetLeft(bar, this.Width * ((this.maximum - this.minimum) != 0 ? Math.Abs(this.minimum - value) / (this.maximum - this.minimum) : 0));

				// Set the position of the "zero-point"
				Canvas.SetTop(bar, Math.Round((this.Height - this.chart.FeaturedMeasureAscent.GetPixels(this.Height)) / 2));

				// Make extent equal to remaining spaces available
				bar.Width = Math.Max(0, left);
				bar.Height = Math.Round(this.Height - (2 * Canvas.GetTop(bar)));
				bar.VerticalAlignment = VerticalAlignment.Center;
			}

			// Add the bar to the plot
			this.AddShape(bar);
		}

		/// <summary>
		/// Plots a comparative bar.
		/// </summary>
		private void PlotComparativeBar() {
			if (Double.IsNaN(this.chart.ComparativeMeasureValue)) return;

			// Without a custom brush the comparative marker uses the base color at full strength,
			// like the featured bar.
			Brush brush = this.chart.ComparativeMeasureBrush ?? this.GetOrCreateBrush(0);

			Rectangle bar = new Rectangle() { Fill = brush };
			Canvas.SetZIndex(bar, ComparativeZIndex);
			// The marker is clamped into range so it stays visible at an edge instead of falling
			// off the canvas.
			double value = Math.Max(this.minimum, Math.Min(this.maximum, this.chart.ComparativeMeasureValue));
			this.SetBoundsWithExtent(value, this.chart.ComparativeMeasureExtent, this.chart.ComparativeMeasureAscent, bar);
		}

		/// <summary>
		/// Plots an ellipse at a particular value.
		/// </summary>
		/// <param name="value">The value in which to plot at.</param>
		/// <param name="brush">The <see cref="Brush"/> to use.</param>
		/// <param name="zIndex">The ZIndex for plotting.</param>
		private void PlotEllipse(double value, Brush brush, int zIndex) {
			value = Math.Max(this.minimum, Math.Min(this.maximum, value));

			Ellipse ellipse = new Ellipse() { Fill = brush };
			Canvas.SetZIndex(ellipse, zIndex);
			// Ellipses are a fixed 9 pixels along the value axis and two thirds of the cross axis,
			// centred on the value.
			this.SetBoundsWithExtent(value, new Unit(9), new Unit(66.7, UnitType.Percent), ellipse);
		}

		/// <summary>
		/// Plots the featured bar.
		/// </summary>
		private void PlotFeaturedBar() {
			// When the range starts above zero a bar from the origin would be meaningless, so a
			// dot marks the value instead.
			Brush brush = this.chart.FeaturedMeasureBrush ?? this.GetOrCreateBrush(0);

			// Determine if plotting a minimum of 0 or not
			if (this.minimum > 0)
				this.PlotEllipse(this.chart.FeaturedMeasureValue, brush, FeaturedZIndex);
			else
				this.PlotBar(this.chart.FeaturedMeasureValue, brush, FeaturedZIndex);
		}

		/// <summary>
		/// Plots a projected bar.
		/// </summary>
		private void PlotProjectedBar() {
			if (Double.IsNaN(this.chart.ProjectedMeasureValue)) return;

			// The projected measure is drawn lighter (0.45) than the featured measure so both stay
			// readable when they overlap.
			Brush brush = this.chart.ProjectedMeasureBrush ?? this.GetOrCreateBrush(0.45);

			// Determine if plotting a minimum of 0 or not
			if (this.minimum > 0)
				this.PlotEllipse(this.chart.ProjectedMeasureValue, brush, ProjectedZIndex);
			else
				this.PlotBar(this.chart.ProjectedMeasureValue, brush, ProjectedZIndex);
		}

		/// <summary>
		/// Plots the qualitative ranges.
		/// </summary>
		private void PlotRanges() {
			// Largest ranges are added first; with equal Z-index, later and smaller ranges paint
			// over them, so each band shows. A range with no value counts as the maximum.
			IOrderedEnumerable<MicroQualitativeRange> ranges = this.chart.QualitativeRanges.OrderByDescending(
				r => { return (!Double.IsNaN(r.Value) ? r.Value : this.maximum); }
			);

			int count = ranges.Count();
			int index = 0;
			foreach (MicroQualitativeRange range in ranges) {
				double value = Math.Max(this.minimum, Math.Min(this.maximum, !Double.IsNaN(range.Value) ? range.Value : this.maximum));

				// The shade index counts from the smallest range, so the smallest band gets the
				// darkest shade and the largest the lightest.
				Rectangle bar = new Rectangle() { Fill = this.GetOrCreateQualitativeRangeBrush(range.Background, count - index - 1, count) };
				Canvas.SetZIndex(bar, RangeZIndex);
				index++;
				this.SetBoundsWithExtent(value, new Unit(100, UnitType.Percent), new Unit(100, UnitType.Percent), bar);
			}
		}

		/// <summary>
		/// Sets the bounds of a <see cref="Shape"/> with the provided background.
		/// </summary>
		/// <param name="value">The value in which to plot at.</param>
		/// <param name="extent">The <see cref="Unit"/> for extent.</param>
		/// <param name="ascent">The <see cref="Unit"/> for ascent.</param>
		/// <param name="shape">The <see cref="Shape"/> object.</param>
		private void SetBoundsWithExtent(double value, Unit extent, Unit ascent, Shape shape) {
			// Calculate percentage of the item versus the entire measures
			double measure = ((this.maximum - this.minimum) != 0) ? (value - this.minimum) / (this.maximum - this.minimum) : 0;
			// A 100 percent extent means the shape fills from the origin to the value rather than
			// being centred on it.
			bool isFullWidthOrHeight = ((extent.Type == UnitType.Percent) && (extent.Value == 100));

			// If orientation is vertical, the bar is oriented vertically
			if (this.chart.Orientation == Orientation.Vertical) {
				// Calculate the top position for the bar
				double top = Math.Round(this.Height - (measure * this.Height));

				// Resize the bar
				shape.Height = Math.Max(0, (isFullWidthOrHeight ? (this.Height - top) : extent.GetPixels(this.Height)));
				// The ascent is centred across the bar, leaving equal margins on each side.
				Canvas.SetLeft(shape, Math.Round((this.Width - ascent.GetPixels(this.Width)) / 2));
				// Fixed-extent shapes are centred on the value; full ones start at the value and
				// run down to the bottom.
				Canvas.SetTop(shape, (isFullWidthOrHeight ? top : top - Math.Round(shape.Height / 2)));
				shape.Width = Math.Round(this.Width - (2 * Canvas.GetLeft(shape)));
			}
			// Orientation is horizontal, bar is horizontal
			else {
				// Calculate the left position for the bar
				double left = Math.Floor(measure * this.Width);

				// Resize the bar
				shape.Width = Math.Max(0, (isFullWidthOrHeight ? left : extent.GetPixels(this.Width)));
				// Fixed-extent shapes are centred on the value; full ones run from the left edge
				// to the value.
				Canvas.SetLeft(shape, (isFullWidthOrHeight ? 0 : left - Math.Round(shape.Width / 2)));
				Canvas.SetTop(shape, Math.Round((this.Height - ascent.GetPixels(this.Height)) / 2));
				shape.Height = Math.Round(this.Height - (2 * Canvas.GetTop(shape)));
			}

			// Add the shape to the plot
			this.AddShape(shape);
		}

		/// <summary>
		/// Updates the canvas from the displayed UI.
		/// </summary>
		private void UpdateCanvas() {
			this.canvas = this.chart.Canvas;
			// Sizes are floored and kept non-negative by the property setters.
			this.Height = this.chart.CanvasSize.Height;
			this.Width = this.chart.CanvasSize.Width;
		}

		/// <summary>
		/// Gets or sets the simulated Height of the chart.
		/// </summary>
		/// <value>The simulated Height.</value>
		public double Height {
			get { return this.height; }
			private set { this.height = Math.Max(0, Math.Floor(value)); }
		}

		/// <summary>
		/// Gets the maximum value in the plotter.
		/// </summary>
		public double Maximum {
			get { return this.maximum; }
		}

		/// <summary>
		/// Gets the minimum value in the plotter.
		/// </summary>
		public double Minimum {
			get { return this.minimum; }
		}

		/// <summary>
		/// Plots the chart.
		/// </summary>
		public void Plot() {
			this.UpdateCanvas();
			this.ClearCanvas();
			// Nothing is drawn with no canvas or a zero size; the clear above still removes any
			// earlier shapes.
			if ((this.canvas == null) || (this.Width == 0) || (this.Height == 0)) return;

			// Calculate the range
			this.CalculateMinMax();

			// Plot the featured bar
			this.PlotFeaturedBar();

			// Plot the projected bar
			this.PlotProjectedBar();

			// Plot the comparative bar
			this.PlotComparativeBar();

			// Plot the qualitative ranges
			this.PlotRanges();
		}

		/// <summary>
		/// Gets or sets the simulated Width of the chart.
		/// </summary>
		/// <value>The simulated Width.</value>
		public double Width {
			get { return this.width; }
			private set { this.width = Math.Max(0, Math.Floor(value)); }
		}
	}
}
