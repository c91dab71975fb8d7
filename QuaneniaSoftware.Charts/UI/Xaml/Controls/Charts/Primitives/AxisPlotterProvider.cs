/*
 * Builds and caches axis plotters for the visible series of an XYChart, then answers lookups by
 * data type, series, range or a sample value. Refresh clears every cache and walks the visible
 * series, calling InitializeXAxis and InitializeYAxis for each. Those methods pick a plotter,
 * record it by type and by series, and hand the series to it. The lookup methods only read the
 * caches, so they return null until axes have been generated. Plotters come from a replaceable
 * factory.
 */
namespace QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives {
	using System;
	using System.Globalization;
    using System.Linq;
	using System.Collections.Generic;
	using System.Diagnostics.CodeAnalysis;
	using Windows.UI.Xaml;
    using QuaneniaSoftware.UI.Xaml.Controls.Charts;

	/// <summary>
	/// Maps series to the axis plotters that should be used for plotting.
	/// </summary>
	/// <remarks>
	/// Initially, default axis plotters are assumed to be the only ones used. If custom axes are set on series,
	/// this provider will extract them for usage in the chart.
	/// </remarks>
	internal class AxisPlotterProvider {
		/// <summary>
		/// Plotters already cached keep whichever factory created them; swapping the factory
		/// affects only later creations.
		/// </summary>
		private IXYAxisPlotterFactory axisPlotterFactory = new XYAxisPlotterFactory();
		/// <summary>
		/// Keyed by chart axis object. Filled only for axes set explicitly on a series and for a
		/// chart's first axis matched by type. IsAxisVisible and the range lookups read it.
		/// </summary>
		private readonly Dictionary<XYAxisBase, IXYAxisPlotter> cachedAxisToPlotterMapping = new Dictionary<XYAxisBase, IXYAxisPlotter>();
		/// <summary>
		/// Keyed by data type. The last plotter initialized for a type replaces any earlier one,
		/// and type-based and best-match lookups read it.
		/// </summary>
		private readonly Dictionary<Type, IXYAxisPlotter> cachedXAxes = new Dictionary<Type, IXYAxisPlotter>(3);
		private readonly Dictionary<Type, IXYAxisPlotter> cachedYAxes = new Dictionary<Type, IXYAxisPlotter>(3);
		/// <summary>
		/// Filled per series by the Initialize methods; the series lookups and the XAxes/YAxes
		/// properties read it.
		/// </summary>
		private readonly Dictionary<XYSeriesBase, IXYAxisPlotter> cachedXAxesForSeries = new Dictionary<XYSeriesBase, IXYAxisPlotter>();
		private readonly Dictionary<XYSeriesBase, IXYAxisPlotter> cachedYAxesForSeries = new Dictionary<XYSeriesBase, IXYAxisPlotter>();

		private readonly XYChart chart;

		/// <summary>
		/// {0} receives the Y data type.
		/// </summary>
		private const string ErrorMessageTemplate = "Data of type {0} cannot be stacked in percentage mode. Only numeric data can be stacked by percentage. To display {0} data, remove StackKind=Percentage and remove XYPercentageAxis if set. To display data stacked by percentage, ensure your secondary axis is bound to numeric data.";

		#region Constructors/Destructor

		/// <summary>
		/// Initializes an instance of this class.
		/// </summary>
		public AxisPlotterProvider(XYChart chart) {
			this.chart = chart;
		}

		#endregion

		#region Properties

		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		internal IXYAxisPlotterFactory AxisPlotterFactory {
			get { return this.axisPlotterFactory; }
			set { this.axisPlotterFactory = value; }
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// The order of precedence is: an axis set on the series (reused through the per-axis map),
		/// then a plotter already cached for this type, then the chart's first X axis if its
		/// AxisType matches, then a percentage axis for vertical percentage stacks, and finally a
		/// default plotter for the type. Only the first and third paths record the plotter in
		/// cachedAxisToPlotterMapping.
		/// </summary>
		private IXYAxisPlotter CreateXAxisPlotter(XYSeriesBase series, Type xType) {
			IXYAxisPlotter axis;
			// Null when the series has no data point collection; the factory receives it as is.
			long? dataPointCount = series.DataPoints == null ? null : series.DataPoints.DataPointCountBeforeSlotting;
			if (series.XAxis != null) {
				// The per-axis map lets several series that name the same axis share one plotter,
				// each adding its data through AddSeries.
				if (!this.cachedAxisToPlotterMapping.TryGetValue(series.XAxis, out axis)) {
					axis = this.GetXAxisPlotterFromSeries(series, dataPointCount);
					this.cachedAxisToPlotterMapping[series.XAxis] = axis;
				}
			} else if (this.cachedXAxes.ContainsKey(xType)) {
				axis = this.cachedXAxes[xType];
			} else if (this.chart.XAxes.Count > 0 && xType == this.chart.XAxes[0].AxisType) {
				axis = this.AxisPlotterFactory.CreateXAxis(this.chart.XAxes[0], dataPointCount, series.DataPoints);
				this.cachedAxisToPlotterMapping[this.chart.XAxes[0]] = axis;
			} else if (series.StackKind == XYSeriesStackKind.Percentage && series.LogicalOrientation == Windows.UI.Xaml.Controls.Orientation.Vertical) {
				axis = this.AxisPlotterFactory.CreateXPercentageAxis();
			} else {
				axis = this.AxisPlotterFactory.CreateXAxis(xType, dataPointCount, series.DataPoints);
			}
			return axis;
		}

		/// <summary>
		/// Mirrors CreateXAxisPlotter, except that the factory gets null for data points and the
		/// percentage axis is chosen for horizontal percentage stacks.
		/// </summary>
		private IXYAxisPlotter CreateYAxisPlotter(XYSeriesBase series, Type yType) {
			long? dataPointCount = series.DataPoints == null ? null : series.DataPoints.DataPointCountBeforeSlotting;
			IXYAxisPlotter axis;
			if (series.YAxis != null) {
				if (!this.cachedAxisToPlotterMapping.TryGetValue(series.YAxis, out axis)) {
					axis = this.GetYAxisPlotterFromSeries(series, dataPointCount);
					this.cachedAxisToPlotterMapping[series.YAxis] = axis;
				}
			} else if (this.cachedYAxes.ContainsKey(yType)) {
				axis = this.cachedYAxes[yType];
			} else if (this.chart.YAxes.Count > 0 && yType == this.chart.YAxes[0].AxisType) {
				axis = this.AxisPlotterFactory.CreateYAxis(this.chart.YAxes[0], dataPointCount, null);
				this.cachedAxisToPlotterMapping[this.chart.YAxes[0]] = axis;
			} else if (series.StackKind == XYSeriesStackKind.Percentage && series.LogicalOrientation == Windows.UI.Xaml.Controls.Orientation.Horizontal) {
				axis = this.AxisPlotterFactory.CreateYPercentageAxis();
			} else {
				axis = this.AxisPlotterFactory.CreateYAxis(yType, dataPointCount, null);
			}

			// Runs on every path, cached ones included, so a percentage plotter paired with
			// non-numeric Y data always throws InvalidAxisException.
			GuardAgainstPercentageAxisForNonNumericType(yType, axis);
			return axis;
		}

		private IEnumerable<XYSeriesBase> GetAllVisibleSeries() {
			// Null entries and series that are not Visible are skipped, so they get no plotter and
			// add nothing to any axis range.
			return this.chart.SeriesOrDesignData.Where(s => s != null && s.Visibility == Visibility.Visible);
		}

		[SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly", MessageId = "XAxis")]
		[SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly", MessageId = "XAxes")]
		private IXYAxisPlotter GetXAxisPlotterFromSeries(XYSeriesBase series, long? dataPointCount) {
			IXYAxisPlotter plotter = null;
			// An explicit axis must belong to the chart; otherwise InvalidOperationException is
			// thrown.
			if (!this.chart.XAxes.Contains(series.XAxis))
				throw new InvalidOperationException("The XAxis specified on the series must exist in the chart's XAxes collection.");

			// Find plotter for axis
			foreach (var plot in this.cachedXAxes.Values) {
				if (plot.Axis == series.XAxis)
					plotter = plot;
			}

			if (plotter == null)
				plotter = this.AxisPlotterFactory.CreateXAxis(series.XAxis, dataPointCount, series.DataPoints);

			return plotter;
		}

		[SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly", MessageId = "YAxes")]
		[SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly", MessageId = "YAxis")]
		private IXYAxisPlotter GetYAxisPlotterFromSeries(XYSeriesBase series, long? dataPointCount) {
			IXYAxisPlotter plotter = null;

			// Same membership rule as for X, checked against the chart's YAxes.
			if (!this.chart.YAxes.Contains(series.YAxis))
				throw new InvalidOperationException("The YAxis specified on the series must exist in the chart's YAxes collection.");

			// Find plotter for axis
			foreach (var plot in this.cachedYAxes.Values) {
				if (plot.Axis == series.YAxis)
					plotter = plot;
			}

			if (plotter == null)
				plotter = this.AxisPlotterFactory.CreateYAxis(series.YAxis, dataPointCount, null);

			return plotter;
		}

		[SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly", MessageId = "StackKind")]
		[SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly", MessageId = "XYPercentageAxis")]
		private static void GuardAgainstPercentageAxisForNonNumericType(Type yType, IXYAxisPlotter yAxisPlotter) {
			// Numeric Y types pass regardless of the plotter kind; other types pass unless the
			// plotter is an XYPercentageAxisPlotter.
			if (!DataTypeHelper.IsNumericType(yType) && yAxisPlotter is XYPercentageAxisPlotter) {
				var message = string.Format(CultureInfo.CurrentCulture, ErrorMessageTemplate, yType);
				throw new InvalidAxisException(message);
			}
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// X is initialized before Y for each series. Without a prior Reset, repeated calls add the
		/// same series to its plotters again.
		/// </summary>
		public void GenerateAxesForAllVisibleSeriesWithData() {
			var seriesCol = this.GetAllVisibleSeries();

			foreach (var series in seriesCol) {
				this.InitializeXAxis(series);
				this.InitializeYAxis(series);
			}
		}

		public virtual IXYAxisPlotter GetXAxis(Type type) {
			IXYAxisPlotter axis;
			// The type is normalized before the lookup. The result is null if no series of that
			// type has been initialized.
			this.cachedXAxes.TryGetValue(DataTypeHelper.NormalizeType(type), out axis);
			return axis;
		}

		public virtual IXYAxisPlotter GetXAxis(XYRange range) {
            IXYAxisPlotter axis = null;

            if (chart != null && chart.XAxes != null)
            {
                foreach (XYAxisBase a in chart.XAxes)
                {
                    // Returns the plotter of the first chart X axis whose Ranges contain the range
                    // and that has a recorded plotter. Matching axes without a plotter are passed
                    // over, and the result is null if nothing matches.
                    if (a.Ranges != null && a.Ranges.Contains(range))
                    {
                        this.cachedAxisToPlotterMapping.TryGetValue(a, out axis);

                        if (axis != null)
                            break;
                    }
                }
            }

            return axis;
        }
        
		public virtual IXYAxisPlotter GetXAxis(XYSeriesBase series) {
            IXYAxisPlotter axis;
            this.cachedXAxesForSeries.TryGetValue(series, out axis);
            return axis;
        }
        
        /// <summary>
        /// Tries the value's exact type first, then the first cached type the value converts to, in
        /// dictionary enumeration order.
        /// </summary>
        public IXYAxisPlotter GetXAxisBestMatch(object value) {
            if (value == null)
                return null;

            var axis = this.GetXAxis(value.GetType());

            if (axis == null) {
                foreach (KeyValuePair<Type, IXYAxisPlotter> kvp in this.cachedXAxes) {
                    if (DataTypeHelper.TryConvertTo(kvp.Key, ref value)) {
                        axis = kvp.Value;
                        break;
                    }
                }
            }

            return axis;
        }

		/// <summary>
		/// Same search as the X range lookup, over the chart's YAxes.
		/// </summary>
		public virtual IXYAxisPlotter GetYAxis(XYRange range) {
            IXYAxisPlotter axis = null;

            if (chart != null && chart.YAxes != null)
            {
                foreach (XYAxisBase a in chart.YAxes)
                {
                    if (a.Ranges != null && a.Ranges.Contains(range))
                    {
                        this.cachedAxisToPlotterMapping.TryGetValue(a, out axis);

                        if (axis != null)
                            break;
                    }
                }
            }

            return axis;
        }

		public virtual IXYAxisPlotter GetYAxis(XYSeriesBase series) {
            IXYAxisPlotter axis;
            this.cachedYAxesForSeries.TryGetValue(series, out axis);
            return axis;
        }

		public virtual IXYAxisPlotter GetYAxis(Type type) {
            IXYAxisPlotter axis;
            this.cachedYAxes.TryGetValue(DataTypeHelper.NormalizeType(type), out axis);
            return axis;
        }

        /// <summary>
        /// Same two-step match as GetXAxisBestMatch, over the Y plotters keyed by type.
        /// </summary>
        public IXYAxisPlotter GetYAxisBestMatch(object value) {
            if (value == null)
                return null;

            var axis = GetYAxis(value.GetType());

            if (axis == null) {
                foreach (KeyValuePair<Type, IXYAxisPlotter> kvp in this.cachedYAxes) {
                    if (DataTypeHelper.TryConvertTo(kvp.Key, ref value)) {
                        axis = kvp.Value;
                        break;
                    }
                }
            }

            return axis;
        }

		/// <summary>
		/// Initializes the axes for the specified series.
		/// </summary>
		/// <param name="series">Series.</param>
		/// <remarks>
		/// If XAxis is explicitly set on series, will add it to axes collection.
		/// </remarks>
		public void InitializeXAxis(XYSeriesBase series) {
			// A series whose X type is null gets no plotter and no cache entries.
			var xType = series.GetXType();
			if (xType == null)
				return;

			var axisPlotter = this.CreateXAxisPlotter(series, xType);
			if (axisPlotter != null) {
				// Overwriting the type entry means the series initialized last for a type decides
				// what GetXAxis(Type) returns.
				this.cachedXAxes[xType] = axisPlotter;
				this.cachedXAxesForSeries[series] = axisPlotter;
				axisPlotter.AddSeries(series);
			}
		}
		/// <summary>
		/// Initializes the axes for the specified series.
		/// </summary>
		/// <param name="series">Series.</param>
		/// <remarks>
		/// If YAxis is explicitly set on series, will add it to axes collection.
		/// </remarks>
		public void InitializeYAxis(XYSeriesBase series) {
			// Same flow as InitializeXAxis, for the Y type and Y caches.
			var yType = series.GetYType();
			if (yType == null)
				return;

			var axisPlotter = this.CreateYAxisPlotter(series, yType);
			if (axisPlotter != null) {
				this.cachedYAxes[yType] = axisPlotter;
				this.cachedYAxesForSeries[series] = axisPlotter;
				axisPlotter.AddSeries(series);
			}
		}

		/// <summary>
		/// Determines if the specified axis is visible.
		/// </summary>
		/// <param name="axis">Axis.</param>
		/// <returns>true if axis is visible; false otherwise</returns>
		public bool IsAxisVisible(XYAxisBase axis) {
			// True only for axes in cachedAxisToPlotterMapping. Axes served by default or
			// percentage plotters, and every axis after Reset, report false.
			return this.cachedAxisToPlotterMapping.ContainsKey(axis);
		}

		/// <summary>
		/// Refreshes the state of the axes.
		/// </summary>
		/// <remarks>
		/// Should be called, for example, when data series are added.
		/// </remarks>
		public void Refresh() {
			// Reset must come first; otherwise cached plotters would be reused and would receive
			// every series a second time.
			this.Reset();
			this.GenerateAxesForAllVisibleSeriesWithData();
		}

		/// <summary>
		/// Clears all axis plotters from cache.
		/// </summary>
		public void Reset() {
			this.cachedAxisToPlotterMapping.Clear();
			this.cachedXAxes.Clear();
			this.cachedYAxes.Clear();
			this.cachedXAxesForSeries.Clear();
			this.cachedYAxesForSeries.Clear();
		}

		#endregion
		
		#region Public Properties
		
		public virtual IEnumerable<IXYAxisPlotter> XAxes {
            get {
                // A plotter shared by several series appears once. Plotters for hidden or untyped
                // series are absent.
                return this.cachedXAxesForSeries.Values.Distinct();
            }
        }
        
        public virtual IEnumerable<IXYAxisPlotter> YAxes {
            get {
                return this.cachedYAxesForSeries.Values.Distinct();
            }
        }
		
		#endregion
    }
}
