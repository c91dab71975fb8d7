using System;
using Windows.UI.Xaml;

namespace QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives {

	/// <summary>
	/// Represents a plotter for a <see cref="MicroXYSeriesBase"/> series's marker.
	/// </summary>
	internal class MicroXYSeriesMarkerPlotter {

		/// <summary>
		/// Styles are resolved once, in the constructor, so later changes to the series' styles do
		/// not reach this plotter.
		/// </summary>
		private Style markerFirstStyle;
		private Style markerHighStyle;
		private Style markerLastStyle;
		private Style markerLowStyle;
		private Style markerNegativeStyle;
		private Style markerStyle;
		private MicroXYDataPointCollectionView dataPoints;
		private Int32 lastIndex;
		private MicroChartMarkerStyleKinds markerStyleKinds;
		private MicroChartMarkerVisibility markerVisibility;
		private MicroXYChartPlotter plotter;

		/// <summary>
		/// Initializes a new instance of the <see cref="MicroXYSeriesMarkerPlotter"/> class.
		/// </summary>
		/// <param name="series">The <see cref="MicroXYSeriesBase"/> whose markers will be plotted with the plotter.</param>
		/// <param name="plotter">The <see cref="MicroXYChartPlotter"/> implementing the plotter.</param>
		/// <param name="markerVisibility">A <see cref="MicroChartMarkerVisibility"/> value indicating which markers will show.</param>
		/// <exception cref="ArgumentNullException">One of the parameters provided is a null reference.</exception>
		public MicroXYSeriesMarkerPlotter(MicroXYSeriesBase series, MicroXYChartPlotter plotter, MicroChartMarkerVisibility markerVisibility) {
			if (series == null) throw new ArgumentNullException("series");
			if (plotter == null) throw new ArgumentNullException("plotter");

			this.dataPoints = series.DataPoints;
			// An empty collection gives -1, so no point matches the Last checks. A null collection
			// leaves the index at 0.
			if (this.dataPoints != null) this.lastIndex = this.dataPoints.Count - 1;
			this.plotter = plotter;
			this.markerStyleKinds = series.MarkerStyleKinds;
			this.markerVisibility = markerVisibility;

			// Resolve the various markers' styles
			var baseStyle = series.MarkerStyle;
			var styleSelector = plotter.SeriesStyleSelector;
			this.markerStyle = baseStyle;
			if (styleSelector != null) this.markerStyle = styleSelector.SelectMarkerStyle(series, this.markerStyle);

			if ((this.markerStyleKinds & MicroChartMarkerStyleKinds.Negative) != 0) {
				this.markerNegativeStyle = series.MarkerNegativeStyle;
				// The selector starts from the series' own style, or from the base style when that
				// is null. A null result falls back below.
				if (styleSelector != null) this.markerNegativeStyle = styleSelector.SelectMarkerNegativeStyle(series, this.markerNegativeStyle ?? baseStyle);
			}
			// After these fallbacks, a special style is null only if the resolved marker style is
			// null. Kinds that are switched off share that style.
			if (this.markerNegativeStyle == null) this.markerNegativeStyle = this.markerStyle;

			if ((this.markerStyleKinds & MicroChartMarkerStyleKinds.First) != 0) {
				this.markerFirstStyle = series.MarkerFirstStyle;
				if (styleSelector != null) this.markerFirstStyle = styleSelector.SelectMarkerFirstStyle(series, this.markerFirstStyle ?? baseStyle);
			}
			if (this.markerFirstStyle == null) this.markerFirstStyle = this.markerStyle;

			if ((this.markerStyleKinds & MicroChartMarkerStyleKinds.Last) != 0) {
				this.markerLastStyle = series.MarkerLastStyle;
				if (styleSelector != null) this.markerLastStyle = styleSelector.SelectMarkerLastStyle(series, this.markerLastStyle ?? baseStyle);
			}
			if (this.markerLastStyle == null) this.markerLastStyle = this.markerStyle;

			if ((this.markerStyleKinds & MicroChartMarkerStyleKinds.High) != 0) {
				this.markerHighStyle = series.MarkerHighStyle;
				if (styleSelector != null) this.markerHighStyle = styleSelector.SelectMarkerHighStyle(series, this.markerHighStyle ?? baseStyle);
			}
			if (this.markerHighStyle == null) this.markerHighStyle = this.markerStyle;

			if ((this.markerStyleKinds & MicroChartMarkerStyleKinds.Low) != 0) {
				this.markerLowStyle = series.MarkerLowStyle;
				if (styleSelector != null) this.markerLowStyle = styleSelector.SelectMarkerLowStyle(series, this.markerLowStyle ?? baseStyle);
			}
			if (this.markerLowStyle == null) this.markerLowStyle = this.markerStyle;
		}

		/// <summary>
		/// Gets the style for the marker of the specified data point.
		/// </summary>
		/// <param name="dataPoint">The data point.</param>
		/// <param name="baselineValue">The baseline value.</param>
		/// <param name="useXValue">A value indicating whether the X values should be used for testing.</param>
		private Style GetMarkerStyle(MicroXYDataPoint dataPoint, Object baselineValue, Boolean useXValue) {
			// Precedence is Low, High, First, Last, Negative. A first point that is also the
			// minimum gets the low style. When all values are equal, Low wins over High.
			if ((this.markerStyleKinds & MicroChartMarkerStyleKinds.Low) != 0) {
				// Low and High compare the raw value with the collection's extremes. Negative
				// compares the resolved value with the baseline.
				if ((useXValue) && (DataTypeHelper.Compare(dataPoint.XValue, this.dataPoints.MinXValue) == 0)) return this.markerLowStyle;
				if ((!useXValue) && (DataTypeHelper.Compare(dataPoint.YValue, this.dataPoints.MinYValue) == 0)) return this.markerLowStyle;
			}

			if ((this.markerStyleKinds & MicroChartMarkerStyleKinds.High) != 0) {
				if ((useXValue) && (DataTypeHelper.Compare(dataPoint.XValue, this.dataPoints.MaxXValue) == 0)) return this.markerHighStyle;
				if ((!useXValue) && (DataTypeHelper.Compare(dataPoint.YValue, this.dataPoints.MaxYValue) == 0)) return this.markerHighStyle;
			}

			// Index 0 is the first point. The last index was fixed from the point count when the
			// plotter was built.
			if (((this.markerStyleKinds & MicroChartMarkerStyleKinds.First) != 0) && (dataPoint.Index == 0)) return this.markerFirstStyle;
			if (((this.markerStyleKinds & MicroChartMarkerStyleKinds.Last) != 0) && (dataPoint.Index == this.lastIndex)) return this.markerLastStyle;

			if ((this.markerStyleKinds & MicroChartMarkerStyleKinds.Negative) != 0) {
				// The test is strictly below, so a value equal to the baseline keeps the default
				// style.
				if ((useXValue) && (DataTypeHelper.Compare(dataPoint.XValueResolved, baselineValue) < 0)) return this.markerNegativeStyle;
				if ((!useXValue) && (DataTypeHelper.Compare(dataPoint.YValueResolved, baselineValue) < 0)) return this.markerNegativeStyle;
			}

			return this.markerStyle;
		}

		/// <summary>
		/// Gets a value indicating whether the marker for the specified data point is visible.
		/// </summary>
		/// <param name="dataPoint">The data point.</param>
		/// <param name="baselineValue">The baseline value.</param>
		/// <param name="useXValue">A value indicating whether the X values should be used for testing.</param>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		private Boolean IsMarkerVisible(MicroXYDataPoint dataPoint, Object baselineValue, Boolean useXValue) {
			// Only the exact All value short-circuits. Any other combination is tested flag by
			// flag.
			if (this.markerVisibility == MicroChartMarkerVisibility.All) return true;

			if (((this.markerVisibility & MicroChartMarkerVisibility.First) != 0) && (dataPoint.Index == 0)) return true;
			if (((this.markerVisibility & MicroChartMarkerVisibility.Last) != 0) && (dataPoint.Index == this.lastIndex)) return true;

			if ((this.markerVisibility & MicroChartMarkerVisibility.Low) != 0) {
				if ((useXValue) && (DataTypeHelper.Compare(dataPoint.XValue, this.dataPoints.MinXValue) == 0)) return true;
				if ((!useXValue) && (DataTypeHelper.Compare(dataPoint.YValue, this.dataPoints.MinYValue) == 0)) return true;
			}

			if ((this.markerVisibility & MicroChartMarkerVisibility.High) != 0) {
				if ((useXValue) && (DataTypeHelper.Compare(dataPoint.XValue, this.dataPoints.MaxXValue) == 0)) return true;
				if ((!useXValue) && (DataTypeHelper.Compare(dataPoint.YValue, this.dataPoints.MaxYValue) == 0)) return true;
			}

			if ((this.markerVisibility & MicroChartMarkerVisibility.Negative) != 0) {
				if ((useXValue) && (DataTypeHelper.Compare(dataPoint.XValueResolved, baselineValue) < 0)) return true;
				if ((!useXValue) && (DataTypeHelper.Compare(dataPoint.YValueResolved, baselineValue) < 0)) return true;
			}

			if ((this.markerVisibility & MicroChartMarkerVisibility.Positive) != 0) {
				// A value equal to the baseline counts as positive, so Negative and Positive
				// together cover both sides of the baseline.
				if ((useXValue) && (DataTypeHelper.Compare(dataPoint.XValueResolved, baselineValue) >= 0)) return true;
				if ((!useXValue) && (DataTypeHelper.Compare(dataPoint.YValueResolved, baselineValue) >= 0)) return true;
			}

			return false;
		}

		/// <summary>
		/// Adds the specified marker to the chart.
		/// </summary>
		/// <param name="dataPoint">The data point.</param>
		/// <param name="x">The X coordinate.</param>
		/// <param name="y">The Y coordinate.</param>
		/// <param name="baselineValue">The baseline value.</param>
		/// <param name="useXValue">A value indicating whether the X values should be used for testing.</param>
		public void AddMarker(MicroXYDataPoint dataPoint, Double x, Double y, Object baselineValue, Boolean useXValue) {
			// Visibility and style are decided separately. A point shown only because of the
			// Positive flag can still get the low or high style.
			if (this.IsMarkerVisible(dataPoint, baselineValue, useXValue)) this.plotter.AddMarker(x, y, this.GetMarkerStyle(dataPoint, baselineValue, useXValue));
		}
	}
}
