namespace QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives {
	using System;
	using System.Globalization;
	using Windows.UI.Xaml;
    using QuaneniaSoftware.UI.Xaml.Controls.Charts;
	
	/// <summary>
	/// Represents a base class for a plotter of an axis.
	/// </summary>
	internal abstract class XYAxisPlotterBase {

		internal bool requiresSlottedLayout;

		private readonly bool isXAxis;

		private bool areLabelsVisible = true;
		/// <summary>
		/// Defaults: clusters are spaced at 35 percent and bars within a cluster 1 pixel apart.
		/// </summary>
		private Unit barGroupSpacing = Unit.Percentage(35);
		private Unit barSpacing = Unit.Pixel(1);
		private bool areMajorTicksVisible = true;
		private bool areMinorTicksVisible = true;

		protected object baseline;
		protected bool isBaselineSetByUser;
		protected bool isMaximumSetByUser;
		protected bool isMaximumBelowBaseline;
		protected bool isMinimumSetByUser;
		protected bool isMinimumAboveBaseline;
		protected bool isTickMajorIntervalSetByUser;
		protected bool isTickMinorIntervalSetByUser;
		private readonly Type type;

		private IXYSeries lastStackedPercentageSeries;

		#region Constructors/Destructor

		/// <summary>
		/// Initializes a new instance of the <see cref="XYAxisPlotterBase"/> class.
		/// </summary>
		/// <param name="type">The type of the item to be plotted.</param>
		/// <param name="isXAxis">Specifies if this is an X or Y interval.</param>
		protected XYAxisPlotterBase(Type type, bool isXAxis) {
			if (type == null)
				throw new ArgumentNullException("type");
			this.type = type;
			this.isXAxis = isXAxis;
		}

		#endregion
		
		#region Private Methods

		/// <summary>
		/// Default is the slotted Y max, used for a Y axis of a horizontal series; Y axes of
		/// vertical series and X axes of horizontal series use values before slotting, while X axes
		/// of vertical series use the slotted X max.
		/// </summary>
		private object GetMaxValueFromSeries(IXYSeries series, IXYDataPointCollection dataPoints) {
			var max = dataPoints.MaxYValueResolved;

			if (!this.isXAxis && series.LogicalOrientation == Windows.UI.Xaml.Controls.Orientation.Vertical) {
				max = dataPoints.MaxYValueResolvedBeforeSlotting;
			} else if (this.isXAxis && series.LogicalOrientation == Windows.UI.Xaml.Controls.Orientation.Vertical) {
				max = dataPoints.MaxXValueResolved;
			} else if (this.isXAxis) {
				max = dataPoints.MaxXValueResolvedBeforeSlotting;
			}

			return max;
		}

		private object GetMinValueFromSeries(IXYSeries series, IXYDataPointCollection dataPoints) {
			var min = dataPoints.MinYValueResolved;

			if (!this.isXAxis && series.LogicalOrientation == Windows.UI.Xaml.Controls.Orientation.Vertical) {
				min = dataPoints.MinYValueResolvedBeforeSlotting;
			} else if (this.isXAxis && series.LogicalOrientation == Windows.UI.Xaml.Controls.Orientation.Vertical) {
				min = dataPoints.MinXValueResolved;
			} else if(this.isXAxis) {
				min = dataPoints.MinXValueResolvedBeforeSlotting;
			}

			return min;
		}

		/// <summary>
		/// Looks up the total of the last percentage-stacked series at the given key on the other
		/// axis; null when no such series was added or no point matches.
		/// </summary>
		private object GetStackedValue(object key) {
			if (this.lastStackedPercentageSeries == null)
				return null;

			object value = null;
			if (this.isXAxis) {
				var dataPoint = this.lastStackedPercentageSeries.DataPoints.GetItemFromYValue(key);

				if (dataPoint != null)
					value = dataPoint.XValueResolved;
			} else {
				var dataPoint = this.lastStackedPercentageSeries.DataPoints.GetItemFromXValue(key);
				if (dataPoint != null)
					value = dataPoint.YValueResolved;
			}

			return value;
		}

		/// <summary>
		/// The secondary axis is the one values run along: X for horizontal series, Y for vertical
		/// ones.
		/// </summary>
		private bool IsSecondaryAxisForSeries(IXYSeries series) {
			return (this.isXAxis && series.LogicalOrientation == Windows.UI.Xaml.Controls.Orientation.Horizontal)
				|| (!this.isXAxis && series.LogicalOrientation == Windows.UI.Xaml.Controls.Orientation.Vertical);
		}


		/// <summary>
		/// Sets range minimums and maximums.
		/// </summary>
		/// <param name="min">The minimum value.</param>
		/// <param name="max">The maximum value.</param>
		protected abstract void UpdateMinimumAndMaximumValues(object min, object max);

		#endregion

		#region Public Methods

		public void AddRange(XYRange range) {
			if (range == null)
				return;

			object max = range.Maximum;
			if (max != null) {
				// A bound that cannot be converted to this axis type is dropped as null rather
				// than throwing.
				if (!DataTypeHelper.TryConvertTo(this.type, ref max)) {
					max = null;
				}
			}

			object min = range.Minimum;
			if (min != null) {
				if (!DataTypeHelper.TryConvertTo(this.type, ref min)) {
					min = null;
				}
			}

			this.UpdateMinimumAndMaximumValues(min, max);
		}

		/// <summary>
		/// Adds min/max information about the series.
		/// </summary>
		/// <param name="series">The series.</param>
		public void AddSeries(IXYSeries series) {
			if (series == null)
				return;

			var dataPoints = series.DataPoints;

			// Empty series add no range and leave the slotted layout and stacking state unchanged.
			if (dataPoints == null || dataPoints.Count == 0)
				return;

			// Update range boundaries
			if (this.isXAxis && DataTypeHelper.IsValueAxisType(series.GetXType()) || !this.isXAxis && DataTypeHelper.IsValueAxisType(series.GetYType())) {
				// Apply type-specific logic
				var min = this.GetMinValueFromSeries(series, dataPoints);
				var max = this.GetMaxValueFromSeries(series, dataPoints);
				this.UpdateMinimumAndMaximumValues(min, max);
				
			}

			if (this.IsSecondaryAxisForSeries(series)) {
				// OR-assigned, so once any series needs slotted layout the axis keeps it until a
				// new plotter is built.
				this.requiresSlottedLayout |= series.RequiresSlottedLayout;
			} else if (series.StackKind == XYSeriesStackKind.Percentage) {
				this.lastStackedPercentageSeries = series;
			}
		}

		/// <summary>
		/// Gets or sets if major ticks are visible.
		/// </summary>
		/// <value><c>true</c> if major ticks are visible; otherwise, <c>false</c>.</value>
		public bool AreMajorTicksVisible {
			get { return this.areMajorTicksVisible; }
			set { this.areMajorTicksVisible = value; }
		}

		/// <summary>
		/// Gets or sets if minor ticks are visible.
		/// </summary>
		/// <value><c>true</c> if minor ticks are visible; otherwise, <c>false</c>.</value>
		public bool AreMinorTicksVisible {
			get { return this.areMinorTicksVisible; }
			set { this.areMinorTicksVisible = value; }
		}

		/// <summary>
		/// Gets or sets whether labels should be displayed for this axis.
		/// </summary>
		/// <value>Specifies if labels should be displayed on the axis.</value>
		public bool AreLabelsVisible {
			get { return this.areLabelsVisible; }
			set { this.areLabelsVisible = value; }
		}

		/// <summary>
		/// Gets the axis associated with this axis plotter.
		/// </summary>
		public XYAxisBase Axis { get; set; }

		/// <summary>
		/// Gets or sets the distance between bars in the same cluster.
		/// </summary>
		public Unit BarSpacing {
			get { return this.barSpacing; }
			set { this.barSpacing = value; }
		}

		/// <summary>
		/// Gets or sets the distance between clusters of bars.
		/// </summary>
		public Unit BarGroupSpacing {
			get { return this.barGroupSpacing; }
			set { this.barGroupSpacing = value; }
		}

		/// <summary>
		/// Gets the baseline.
		/// </summary>
		public object Baseline { get { return this.baseline; } }

		protected double CalculateMajorTickInterval(Windows.Foundation.Size plotSize, double range) {
			// Infinite sizes fall back to 300 wide or 200 high; negatives clamp to 0.
			var size = Math.Max(0, IsXAxis ? (double.IsInfinity(plotSize.Width) ? 300 : plotSize.Width) : (double.IsInfinity(plotSize.Height) ? 200 : plotSize.Height));
			// About one major tick every 50 pixels, at least 2; e.g. 300 wide gives 6 ticks and 5
			// intervals.
			var count = Math.Round(Math.Max(2, size / 50));
			var roughInterval = range / (count - 1);

			// Rounds the rough interval up to its leading digit: range 47 over 5 intervals gives
			// 9.4, step 1, interval 10; range 130 gives 26, step 10, interval 30.
			var decimalPlace = Math.Pow(10, Math.Ceiling(Math.Log10(roughInterval) - 1));
			return Math.Ceiling(roughInterval / decimalPlace) * decimalPlace;
		}

		public double FarOffset { get; internal set; }

		#region helper

		protected object GetDataPointValue(XYDataPoint dataPoint) {
			if (IsXAxis)
				return dataPoint.XValueResolved;
			else
				return dataPoint.YValueResolved;
		}

		protected virtual string GetLabelFormatOrDefault() {
			string format = this.LabelFormat;

			if (this.LabelFormat == null)
				format = "{0}";

			return format;
		}
		/// <summary>
		/// Based on the value being drawn and the axis type, performs the best
		/// formatting.
		/// </summary>
		/// <param name="value">The type of data to be displayed on the axis.</param>
		/// <returns></returns>
		protected virtual string GetLabelUsingLabelFormat(object value) {
			var format = this.GetLabelFormatOrDefault();

			// The value is passed three times so formats may use placeholders {0} to {2}.
			return string.Format(CultureInfo.CurrentCulture, format, value, value, value);
		}

		protected virtual double GetPercentage(object key, object value) {
			var stackedValue = this.GetStackedValue(key);

			if (stackedValue == null)
				return 0.0;

			var percentageAsValue = DataTypeHelper.Divide(value, stackedValue);
			double percentage;
			// A failed conversion leaves percentage at its default of 0.
			DataTypeHelper.TryConvertTo(percentageAsValue, out percentage);

			return percentage;
		}

		protected virtual object GetPercentageAsValueFromBaseline(object key, object value) {
			var stackedValue = this.GetStackedValue(key);

			// Without a stacked total the raw value is plotted unchanged.
			if (stackedValue == null)
				return value;

			var percentage = this.GetPercentage(key, value);

			// When the whole range lies on one side of the baseline, scale by the bound on that
			// side whatever the sign of the stacked total.
			if (this.isMaximumBelowBaseline)
				return DataTypeHelper.Multiply(percentage, this.Minimum);

			if(this.isMinimumAboveBaseline)
				return DataTypeHelper.Multiply(percentage, this.Maximum);

			bool hasPositiveStackedValue = DataTypeHelper.Compare(stackedValue, baseline) >= 0;
			if (hasPositiveStackedValue) {
				// percentage is the multiplier for the value calculated in terms of the largest positive value
				return DataTypeHelper.Multiply(percentage, this.Maximum);
			} else {// percentage is the multiplier for the value calculated in terms of the smallest negative value
				return DataTypeHelper.Multiply(percentage, this.Minimum);
			}
		}

		#endregion

		public double GetRangeMaximumPosition(XYRange range) {
			return this.GetPositionForValue(range.Maximum);
		}

		public double GetRangeMinimumPosition(XYRange range) {
			return this.GetPositionForValue(range.Minimum);
		}

		/// <summary>
		/// Gets the position of the value along the plotter.
		/// </summary>
		/// <param name="value">Object to calculate position for.</param>
		/// <returns>Position of the value along the axis.</returns>
		/// <remarks>
		/// Returns a double between 0-1 representing the position the value represents across the range
		/// (e.g. if range were (0,100), the value 30 would represent 0.30).
		/// </remarks>
		protected abstract double GetPositionForValue(object value);

		public virtual double GetOptimalSize(double size) {
			return size;
		}

		/// <summary>
		/// Gets a value indicating whether this is an X axis.
		/// </summary>
		/// <returns>
		/// <see langword="true"/> if this is an X axis; <see langword="false"/> if this is a Y axis.
		/// </returns>
		public bool IsXAxis { get { return this.isXAxis; } }

		/// <summary>
		/// Gets a value indicating the angle at which labels are placed.
		/// </summary>
		public double LabelAngle { get; set; }

		/// <summary>
		/// Gets or sets the format in which data should appear on labels (e.g. {0:#.00})
		/// </summary>
		public string LabelFormat { get; set; }

		/// <summary>
		/// Gets or sets the style for labels.
		/// </summary>
		/// <value>The label style.</value>
		public Style LabelStyle { get; set; }

		/// <summary>
		/// Gets the maximum value along this axis.
		/// </summary>
		public abstract object Maximum { get; }

		/// <summary>
		/// Gets the minimum value along this axis.
		/// </summary>
		public abstract object Minimum { get; }

		public double NearOffset { get; internal set; }

		/// <summary>
		/// Gets or sets the position at which the axis appears (e.g. Left or Right).
		/// </summary>
		public AxisPosition Position { get; set; }

		public bool RequiresSlottedLayout { get { return this.requiresSlottedLayout; } }

		/// <summary>
		/// Gets or sets the size of the plot.
		/// </summary>
		public double Size { get; internal set; }

		/// <summary>
		/// Gets or sets the style to be used for drawing the axis's major tick lines.
		/// </summary>
		public Style TickMajorStyle { get; set; }

		/// <summary>
		/// Gets or sets the style to be used for drawing the axis's minor tick lines.
		/// </summary>
		public Style TickMinorStyle { get; set; }

		/// <summary>
		/// Gets or sets the title of the axis.
		/// </summary>
		public object Title { get; set; }

		/// <summary>
		/// Gets or sets the style to be used for the axis title.
		/// </summary>
		public Style TitleStyle { get; set; }
		/// <summary>
		/// Recalculates the axis interval based on the new plot size.
		/// </summary>
		/// <param name="plotSize">New size of the plot area.</param>
		public virtual void UpdateTickIntervals(Windows.Foundation.Size plotSize) {
		}

		#endregion
	}
}
