using System;
using System.Linq;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Shapes;

namespace QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives {
	/// <summary>
	/// Represents an orientation and data aware path plotter for a <see cref="MicroBoxPlot"/> chart.
	/// </summary>
	internal class MicroBoxPlotPlotter {

		/// <summary>
		/// Layering runs from outliers at the bottom to the mean on top, whatever order the shapes
		/// are added in.
		/// </summary>
		private const Int32 OutlierZIndex = 0;
		private const Int32 WhiskerZIndex = 1;
		private const Int32 BoxZIndex = 2;
		private const Int32 MedianZIndex = 3;
		private const Int32 MeanZIndex = 4;

		private Canvas canvas;
		private MicroBoxPlot chart;
		/// <summary>
		/// The two margins lie along the value axis in both orientations. When vertical, leftMargin
		/// is at the bottom (low values) and rightMargin at the top.
		/// </summary>
		private Double height, width, leftMargin, rightMargin;

		// Computed Values
		private Double lowerQuartileValue;
		private Double lowerWhiskerValue;
		private Double maximum;
		private Double mean;
		private Double median;
		private Double minimum;
		private Double upperQuartileValue;
		private Double upperWhiskerValue;
		/// <summary>
		/// The values are kept sorted ascending. Quartile, whisker and outlier searches depend on
		/// that order.
		/// </summary>
		private Double[] values;

		// Computed value outside bounds of chart
		private Double maximumValue;
		/// <summary>
		/// These hold the data range before the chart's Minimum/Maximum overrides are applied.
		/// </summary>
		private Double minimumValue;

		/// <summary>
		/// Initializes a new instance of the <see cref="MicroBoxPlotPlotter"/> class.
		/// </summary>
		/// <param name="chart">The chart for which the plotter performs calculations.</param>
		/// <exception cref="ArgumentNullException"><c>chart</c> is a null reference.</exception>
		public MicroBoxPlotPlotter(MicroBoxPlot chart) {
			if (chart == null) throw new ArgumentNullException("chart");
			this.chart = chart;
			this.UpdateCanvas();
			// UpdateCanvas must run first, because ClearCanvas acts on the canvas it fetches.
			this.ClearCanvas();
		}

		/// <summary>
		/// Add a shape to the canvas.
		/// </summary>
		/// <param name="shape">Shape in plot</param>
		private void AddShape(Shape shape) {
			if ((shape != null) && (this.canvas != null)) this.canvas.Children.Add(shape);
		}

		/// <summary>
		/// Calculates the quartile, median, and mean values for the box plot.
		/// </summary>
		private void CalculateValues() {
			// Create the ordered array of values - based on the type of value passed in - list (found in code), string (XAML input) and valid ItemsSource
			var test = this.chart.Values as System.Collections.Generic.IEnumerable<double>;
			if (test == null) {
				// Try string
				var s = this.chart.Values as string;
				// Values may be an IEnumerable<double> or a string to parse. Any other type gives
				// no values, and Plot then draws nothing.
				if (s != null) this.values = MicroSeriesItemsSourceConverter.ConvertFromStringInternal((string)this.chart.Values).OrderBy(v => v).ToArray();
				else this.values = new Double[0];
			}
			else this.values = test.OrderBy(v => v).ToArray();
			// With no values, the earlier results stay in the fields unchanged.
			if (this.values.Length == 0) return;

			// Calculate the median
			this.median = (this.values[this.values.GetUpperBound(0)/2] + this.values[(Int32)Math.Ceiling(this.values.GetUpperBound(0)/2d)])/2;

			// Calculate the mean
			this.mean = this.values.Average();

			//   Calculate quartiles - lower
			if (this.values.Count() > 2) {
				// The cast binds before the division, so (Int32)(medianPosition - 1)/2 is integer
				// division. For n=8: medianPosition=3.5, Q1 averages values[1] and values[2], Q3
				// averages values[5] and values[6]. For n=7: Q1=values[1], Q3=values[5].
				Double medianPosition = this.values.GetUpperBound(0)/2d;
				this.lowerQuartileValue = (this.values[(Int32)(medianPosition - 1)/2] + this.values[(Int32)Math.Ceiling((medianPosition - 1)/2f)])/2;
				this.upperQuartileValue = (this.values[(Int32)(((medianPosition + 1)/2f) + medianPosition)] + this.values[(Int32)Math.Ceiling(((medianPosition + 1)/2f) + medianPosition)])/2;
			}
			else {
				//  edge cases
				this.lowerQuartileValue = this.values[0];
				// With one or two values, the quartiles are simply the first and last values.
				this.upperQuartileValue = this.values[this.values.GetUpperBound(0)];
			}

			// Find left/lower end of non-outlier area
			Double innerRange = (this.upperQuartileValue - this.lowerQuartileValue)*this.chart.IqrMultiplier;
			Int32 index = 0;
			while (index <= this.values.GetUpperBound(0) && values[index] < lowerQuartileValue - innerRange) index++;
			this.lowerWhiskerValue = this.values[index];
			// The whisker is clamped so it never ends inside the box. With values 3 and 5
			// averaging to Q1=4 and a zero multiplier, the search stops at 5, which is clamped to
			// 4.
			if (this.lowerWhiskerValue > this.lowerQuartileValue) this.lowerWhiskerValue = this.lowerQuartileValue;

			// Find right/upper end of non-outlier area
			index = values.GetUpperBound(0);
			while (index >= 0 && values[index] > upperQuartileValue + innerRange) index--;
			this.upperWhiskerValue = this.values[index];
			// This clamp mirrors the lower one, keeping the whisker from ending inside the box.
			if (this.upperWhiskerValue < this.upperQuartileValue) this.upperWhiskerValue = this.upperQuartileValue;

			// Find max and min values
			if (this.chart.AreOutliersVisible) {
				this.minimum = this.values.Min();
				this.maximum = this.values.Max();

				// Temp stub MicroChartMarker and Path for standard sizes/offsets
				Path tempWhisker = new Path {Style = this.chart.WhiskerStyle};
				MicroChartMarker outlierStub = new MicroChartMarker {Style = this.chart.OutlierStyle};
				// When an outlier sits beyond a whisker, that end reserves half the marker's size
				// along the value axis. Otherwise it reserves half the whisker stroke, rounded up:
				// a stroke of 3 gives 2.
				if (this.upperWhiskerValue == this.maximum)
					this.rightMargin = Math.Ceiling(tempWhisker.StrokeThickness/2);
				else
					this.rightMargin = Math.Ceiling((this.chart.Orientation == Orientation.Horizontal ? outlierStub.Width : outlierStub.Height)/2);
				if (this.lowerWhiskerValue == this.minimum)
					this.leftMargin = Math.Ceiling(tempWhisker.StrokeThickness/2);
				else
					this.leftMargin = Math.Ceiling((this.chart.Orientation == Orientation.Horizontal ? outlierStub.Width : outlierStub.Height)/2);
			}
			else {
				// Set minimum and maximum value to whiskers values
				this.minimum = this.lowerWhiskerValue;
				// Without outliers, the scale runs only from whisker to whisker.
				this.maximum = this.upperWhiskerValue;
				// Apply comparable whisker thickness adjustments
				Path tempWhisker = new Path {Style = this.chart.WhiskerStyle};
				this.leftMargin = Math.Ceiling(tempWhisker.StrokeThickness/2);
				this.rightMargin = Math.Ceiling(tempWhisker.StrokeThickness/2);
			}

			// Need to keep track of actual values before overrides
			this.maximumValue = this.maximum;
			// These keep the data extremes for MinimumValue/MaximumValue before any override.
			this.minimumValue = this.minimum;

			// Override with outside maximum and minimum values if passed in
			if (!Double.IsNaN(this.chart.Minimum)) {
				// NaN means no override. Once overridden, values outside the range are clipped or
				// skipped when drawn.
				this.minimum = this.chart.Minimum;
			}
			if (!Double.IsNaN(this.chart.Maximum)) {
				this.maximum = this.chart.Maximum;
			}
		}

		/// <summary>
		/// Clears the canvas.
		/// </summary>
		private void ClearCanvas() {
			if (this.canvas != null) this.canvas.Children.Clear();
		}

		/// <summary>
		/// Plots the box for the box plot using the styled properties and margins.
		/// </summary>
		private void PlotBox() {
			Rectangle box = new Rectangle {Style = this.chart.BoxStyle, Height = this.height, Width = this.width};
			Canvas.SetZIndex(box, BoxZIndex);

			// Calculate box percentages
			Double quartile1Percentage = (this.maximum - this.minimum != 0 ? (this.lowerQuartileValue - this.minimum)/(this.maximum - this.minimum) : 0);
			// A zero range maps every value to 0%, which avoids a division by zero.
			Double quartile3Percentage = (this.maximum - this.minimum != 0 ? (this.upperQuartileValue - this.minimum)/(this.maximum - this.minimum) : 0);
			// The clamp is needed when an override narrows the scale below the quartiles.
			if (quartile3Percentage > 1)
				quartile3Percentage = 1;
			if (quartile1Percentage < 0)
				quartile1Percentage = 0;

			if (this.chart.Orientation == Orientation.Horizontal) {
				// Example: width 100, margins 2 and 2, Q1 at 25%, Q3 at 75%. The box is
				// floor(0.5*96)=48 wide and starts at floor(0.25*96+2)=26.
				Double boxWidth = Math.Floor((quartile3Percentage - quartile1Percentage)*(width - this.leftMargin - this.rightMargin));
				box.Width = Math.Max(boxWidth, 0);
				Canvas.SetLeft(box, Math.Floor(quartile1Percentage*(width - this.leftMargin - this.rightMargin) + this.leftMargin));
				Canvas.SetTop(box, 0);
			}
			else {
				Double boxHeight = Math.Floor((quartile3Percentage - quartile1Percentage)*(height - this.leftMargin - this.rightMargin));
				box.Height = Math.Max(boxHeight, 0);
				// When vertical, values grow upward, so the box's top edge is at Q3.
				Canvas.SetTop(box, this.height - this.leftMargin - Math.Floor(quartile3Percentage*(height - this.leftMargin - this.rightMargin)));
				Canvas.SetLeft(box, 0);
			}

			this.AddShape(box);
		}

		/// <summary>
		/// Plots the specified value as an outlier marker on a box plot with no outlier, median, or mean lines.
		/// </summary>
		private void PlotMarker(Double value) {
			// Skip values not in the display range
			if (value < this.minimum || value > this.maximum) return;

			MicroChartMarker outlier = new MicroChartMarker();
			outlier.Style = this.chart.OutlierStyle;
			Canvas.SetZIndex(outlier, OutlierZIndex);

			Double percentage = (this.maximum - this.minimum != 0 ? (value - this.minimum)/(this.maximum - this.minimum) : 0);

			// Correct for marker width/height when plotting
			if (this.chart.Orientation == Orientation.Horizontal) {
				Canvas.SetLeft(outlier, Math.Floor(percentage*(width - this.leftMargin - this.rightMargin) - outlier.Width/2 + this.leftMargin));
				Canvas.SetTop(outlier, Math.Round(((Height - outlier.Height)/2)));
			}
			else {
				Canvas.SetTop(outlier, height - Math.Floor(percentage*(height - this.leftMargin - this.rightMargin) + outlier.Height/2 + this.leftMargin));
				Canvas.SetLeft(outlier, Math.Round((Width - outlier.Width)/2));
			}

			// The canvas is non-null here because Plot returns early without one.
			this.canvas.Children.Add(outlier);
		}

		/// <summary>
		/// Plots the mean line average within the box plot.
		/// </summary>
		private void PlotMean() {
			// The line spans the full cross axis and is drawn only when the mean lies inside the
			// displayed range.
			if (this.mean >= this.minimum && this.mean <= this.maximum) this.PlotPerpendicularPath(this.mean, this.chart.MeanStyle, new Unit(100, UnitType.Percent), MeanZIndex);
		}

		/// <summary>
		/// Plots the median line within the box plot.
		/// </summary>
		private void PlotMedian() {
			if (this.median >= this.minimum && this.median <= this.maximum) this.PlotPerpendicularPath(this.median, this.chart.MedianStyle, new Unit(100, UnitType.Percent), MedianZIndex);
		}

		/// <summary>
		/// Plots all the outliers in a box plot.
		/// </summary>
		private void PlotOutliers() {
			// Plot left of lower whisker
			Int32 left = 0;
			while (left <= this.values.GetUpperBound(0) && this.values[left] < lowerWhiskerValue)
				this.PlotMarker(this.values[left++]);

			// Plot right of upper whisker
			Int32 right = this.values.GetUpperBound(0);
			while (right >= 0 && this.values[right] > upperWhiskerValue)
				this.PlotMarker(this.values[right--]);
		}

		/// <summary>
		/// Plots a line perpendicular to the line from the median down the middle of the box plot.
		/// </summary>
		/// <param name="style">The style of MedaianLineStyle should be used.</param>
		/// <param name="ascent">Represents the amount which this line extends from the main line in both directions.</param>
		/// <param name="zIndex">Value which indicates which layer this shape should plot above.</param>
		private void PlotPerpendicularPath(Double value, Style style, Unit ascent, Int32 zIndex) {
			// Skip plotting if the ascent is zero.
			if (ascent.Value == 0) return;

			// Calculate value percentage
			Double percentage = (this.maximum - this.minimum != 0 ? (value - this.minimum)/(this.maximum - this.minimum) : 0);

			//Instantiate mean line shape and get stroke thickness to manage odd pixel correction
			Path meanLine = new Path {Style = style};
			// An odd stroke is shifted half a pixel so it covers whole pixels instead of blurring
			// across two.
			Double strokeThicknessOffset = (meanLine.StrokeThickness%2 == 0 ? 0 : 0.5);

			// Mean Line Variables for both axis
			PathFigure meanPath = null;

			// Plot vertically or horizontally depending on orientation
			if (this.chart.Orientation == Orientation.Horizontal) {
				//Calculate actual ascent to create end points for both axis
				Double actualAscent = Math.Floor(ascent.GetPixels(height));
				// prevent even ascent thickness, for consistency
				if (actualAscent != height && actualAscent%2 == 0) actualAscent = actualAscent + 1;

				// The ascent is forced odd unless it fills the height. Height 20 at 50% gives 10,
				// which becomes 11. The line then runs from y=floor(4.5)=4 to 20-4=16.
				meanPath = new PathFigure {StartPoint = new Windows.Foundation.Point(Math.Floor(percentage*(width - this.leftMargin - this.rightMargin) + this.leftMargin) + strokeThicknessOffset, Math.Floor(((height - actualAscent)/2)))};
				meanPath.Segments.Add(new LineSegment {Point = new Windows.Foundation.Point(Math.Floor(percentage*(width - this.leftMargin - this.rightMargin) + this.leftMargin) + strokeThicknessOffset, (this.height - Math.Floor(((height - actualAscent)/2))))});
			}
			else {
				//Calculate actual ascent to create end points for both axis
				Double actualAscent = Math.Floor(ascent.GetPixels(width));
				// prevent even ascent thickness, for consistency
				if (actualAscent != width && actualAscent%2 == 0) actualAscent = actualAscent + 1;

				meanPath = new PathFigure {StartPoint = new Windows.Foundation.Point(Math.Floor((width - actualAscent)/2), this.height - this.leftMargin - Math.Floor(percentage*(height - this.leftMargin - this.rightMargin)))};
				meanPath.Segments.Add(new LineSegment {Point = new Windows.Foundation.Point((this.width - Math.Floor(((width - actualAscent)/2))), this.height - this.leftMargin - Math.Floor(percentage*(height - this.leftMargin - this.rightMargin)))});
			}

			PathGeometry geometry = new PathGeometry();
			geometry.Figures.Add(meanPath);
			meanLine.Data = geometry;
			Canvas.SetZIndex(meanLine, zIndex);
			this.AddShape(meanLine);
		}

		/// <summary>
		/// Plots the upper and lower whiskers in a box plot.
		/// </summary>
		private void PlotWhiskers() {
			// Skip Rendering Whisker if there is no difference
			if (this.lowerQuartileValue == this.lowerWhiskerValue && this.upperWhiskerValue == this.upperQuartileValue) return;

			//Calculate box percentages
			Double lowerWhiskerPercentage = (this.maximum - this.minimum != 0 ? (this.lowerWhiskerValue - this.minimum)/(this.maximum - this.minimum) : 0);
			Double upperWhiskerPercentage = (this.maximum - this.minimum != 0 ? (this.upperWhiskerValue - this.minimum)/(this.maximum - this.minimum) : 0);
			// Cap upper and lower whiskers to 100% and 0%
			if (upperWhiskerPercentage > 1) upperWhiskerPercentage = 1;
			// An override can push a whisker outside the scale, so it is capped to the edge.
			if (lowerWhiskerPercentage < 0) lowerWhiskerPercentage = 0;

			//Instantiate whisker line shape
			Path whiskerHorizontalLine = new Path {Style = this.chart.WhiskerStyle};
			Canvas.SetZIndex(whiskerHorizontalLine, WhiskerZIndex);

			//Plot whisker horizontal line - based on whisker path figure
			PathFigure whiskerPath = null;
			if (this.chart.Orientation == Orientation.Horizontal) {
				whiskerPath = new PathFigure {StartPoint = new Windows.Foundation.Point(Math.Floor(lowerWhiskerPercentage*(width - this.leftMargin - this.rightMargin) + this.leftMargin), height/2)};
				whiskerPath.Segments.Add(new LineSegment {Point = new Windows.Foundation.Point(Math.Floor(upperWhiskerPercentage*(width - this.leftMargin - this.rightMargin) + this.leftMargin), height/2)});
			}
			else {
				// This simplifies to height - leftMargin - floor(p*length), the same mapping the
				// box uses.
				whiskerPath = new PathFigure {StartPoint = new Windows.Foundation.Point(width/2, (this.height - this.leftMargin - this.rightMargin - Math.Floor((lowerWhiskerPercentage*(height - this.leftMargin - this.rightMargin)))) + this.rightMargin)};
				whiskerPath.Segments.Add(new LineSegment {Point = new Windows.Foundation.Point(width/2, this.height - this.leftMargin - Math.Floor((upperWhiskerPercentage*(height - this.leftMargin - this.rightMargin))))});
			}

			PathGeometry geometry = new PathGeometry();
			geometry.Figures.Add(whiskerPath);
			whiskerHorizontalLine.Data = geometry;

			this.AddShape(whiskerHorizontalLine);

			//Plot lower whisker end perpendicular - if lines are not to the edge of min
			if (this.lowerWhiskerValue != this.lowerQuartileValue && this.lowerWhiskerValue >= this.minimum) PlotPerpendicularPath(this.lowerWhiskerValue, this.chart.WhiskerStyle, this.chart.WhiskerAscent, 1);

			//Plot upper whisker end perpendicular - if lines are not to the edge of max
			if (this.upperWhiskerValue != this.upperQuartileValue && this.upperWhiskerValue <= this.maximum) PlotPerpendicularPath(this.upperWhiskerValue, this.chart.WhiskerStyle, this.chart.WhiskerAscent, 1);
		}

		/// <summary>
		/// Updates local top-level chart dependencies. 
		/// </summary>
		private void UpdateCanvas() {
			this.canvas = this.chart.Canvas;
			if (this.canvas != null) {
				// The setters floor the size and clamp it at zero, so 99.7 becomes 99.
				this.Height = this.canvas.ActualHeight;
				this.Width = this.canvas.ActualWidth;
			}
		}

		/// <summary>
		/// Gets the height of the canvas.
		/// </summary>
		/// <value>The height.</value>
		public Double Height {
			get { return this.height; }
			private set { this.height = Math.Max(0, Math.Floor(value)); }
		}

		/// <summary>
		/// Gets the calculated first quartile value - 25%.
		/// </summary>
		public Double LowerQuartileValue {
			get { return this.lowerQuartileValue; }
		}

		/// <summary>
		/// Gets the calculated value at the minimum whisker before outliers.
		/// </summary>
		public Double LowerWhiskerValue {
			get { return this.lowerWhiskerValue; }
		}

		/// <summary>
		/// Gets the maximum value of the chart.
		/// </summary>
		/// <value>The maximum.</value>
		public Double MaximumValue {
			get { return this.maximumValue; }
		}

		/// <summary>
		/// Gets the mean average of the values in the box plot if visible.
		/// </summary>
		public Double Mean {
			get { return this.mean; }
		}

		/// <summary>
		/// Gets the median of values in the box plot if visible.
		/// </summary>
		public Double Median {
			get { return this.median; }
		}

		/// <summary>
		/// Gets the minimum value of the chart.
		/// </summary>
		/// <value>The minimum.</value>
		public Double MinimumValue {
			get { return this.minimumValue; }
		}

		/// <summary>
		/// Plots a <see cref="MicroBoxPlot"/> instance.
		/// </summary>
		public void Plot() {
			this.UpdateCanvas();
			this.ClearCanvas();

			// The canvas is already cleared, so an early return here leaves it empty instead of
			// showing a stale plot.
			if (this.canvas == null || this.Width == 0 || this.Height == 0 || this.chart.Values == null) return;

			// Calculate valid points
			this.CalculateValues();
			if (this.values.Length == 0) return;

			// Plot whiskers and box
			if (this.chart.IqrMultiplier > 0) this.PlotWhiskers();
			// The call order does not decide layering; the z-index constants do.
			this.PlotBox();

			// Plot median and mean
			if (this.chart.IsMeanVisible) this.PlotMean();
			if (this.chart.IsMedianVisible) this.PlotMedian();

			// Plot outliers if displaying outliers
			if (this.chart.AreOutliersVisible) this.PlotOutliers();
		}

		/// <summary>
		/// Gets the calculated third quartile value - 75%.
		/// </summary>
		public Double UpperQuartileValue {
			get { return this.upperQuartileValue; }
		}

		/// <summary>
		/// Gets the calculated value at the maximum whisker before outliers.
		/// </summary>
		public Double UpperWhiskerValue {
			get { return this.upperWhiskerValue; }
		}

		/// <summary>
		/// Gets the number of values in the box plot.
		/// </summary>
		public Double ValueCount {
			// This counts the values found by the most recent calculation.
			get { return values != null ? values.Count() : 0; }
		}

		/// <summary>
		/// Gets the width of the canvas.
		/// </summary>
		/// <value>The width.</value>
		public Double Width {
			get { return this.width; }
			private set { this.width = Math.Max(0, Math.Floor(value)); }
		}
	}
}
