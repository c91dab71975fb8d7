using Windows.UI.Xaml;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives
{
	/// <summary>
	/// Plots series markers.
	/// </summary>
	internal class XYSeriesMarkerPlotter
	{
		#region Private Members

		private Style            markerStyle;
		private IXYDataPointCollection      dataPoints;
		private int              lastIndex;
		private ChartMarkerVisibility chartMarkerVisibility;
		private XYChartPlotter   chartPlotter;

		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new <see cref="XYSeriesMarkerPlotter"/> instance.
		/// </summary>
		public XYSeriesMarkerPlotter()
		{ }

		/// <summary>
		/// Initializes a new <see cref="XYSeriesMarkerPlotter"/> instance.
		/// </summary>
		/// <param name="series"></param>
		/// <param name="plotter"></param>
		/// <param name="markerVisibility"></param>
		public XYSeriesMarkerPlotter(XYSeriesBase series, XYChartPlotter plotter, ChartMarkerVisibility markerVisibility)
		{
			// The parameterless constructor leaves every field unset, so Update must run before
			// AddMarker; AddMarker dereferences chartPlotter.
			Update(series, plotter, markerVisibility);
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Returns whether the marker of the specified <see cref="XYDataPoint"/> is visible.
		/// </summary>
		/// <param name="dataPoint">The <see cref="XYDataPoint"/> instance to check.</param>
		/// <param name="baselineValue">The baseline value.</param>
		/// <param name="useXValue">If <c>true</c> use X, otherwise use Y axis.</param>
		/// <returns>Whether the marker of the specified <see cref="XYDataPoint"/> is visible.</returns>
		private bool IsMarkerVisible(XYDataPoint dataPoint, object baselineValue, bool useXValue)
		{
			// HasFlag(All) is true only when every bit of All is set; then each point gets a
			// marker and the individual tests are skipped.
			if (!chartMarkerVisibility.HasFlag(ChartMarkerVisibility.All))
			{
				// A point gets a marker when any enabled flag matches it. For example, First|High
				// marks index 0 and every point equal to the maximum.
				if ((!chartMarkerVisibility.HasFlag(ChartMarkerVisibility.First) || !IsFirstDataPoint(dataPoint)) &&
					(!chartMarkerVisibility.HasFlag(ChartMarkerVisibility.Last) || !IsLastDataPoint(dataPoint)) &&
					(!chartMarkerVisibility.HasFlag(ChartMarkerVisibility.Low) || !IsLowDataPoint(dataPoint, useXValue)) &&
					(!chartMarkerVisibility.HasFlag(ChartMarkerVisibility.High) || !IsHighDataPoint(dataPoint, useXValue)) &&
					(!chartMarkerVisibility.HasFlag(ChartMarkerVisibility.Negative) || !IsNegativeDataPoint(dataPoint, baselineValue, useXValue)) &&
					(!chartMarkerVisibility.HasFlag(ChartMarkerVisibility.Positive) || !IsPositiveDataPoint(dataPoint, baselineValue, useXValue)))
				{
					return false;
				}
			}
			return true;
		}

		private static bool IsFirstDataPoint(XYDataPoint dataPoint)
		{
			return dataPoint.Index == 0;
		}

		private bool IsHighDataPoint(XYDataPoint dataPoint, bool useXValue)
		{
			// The test is equality with the collection maximum, so every point that ties for the
			// maximum gets a marker. It uses raw values, unlike the baseline tests, which use
			// resolved ones.
			return (useXValue && DataTypeHelper.Compare(dataPoint.XValue, dataPoints.MaxXValue) == 0) ||
				(!useXValue && DataTypeHelper.Compare(dataPoint.YValue, dataPoints.MaxYValue) == 0);
		}

		private bool IsLastDataPoint(XYDataPoint dataPoint)
		{
			// An empty collection sets lastIndex to -1, so no point counts as last. When the
			// series has no collection, lastIndex keeps its earlier value.
			return dataPoint.Index == lastIndex;
		}

		private bool IsLowDataPoint(XYDataPoint dataPoint, bool useXValue)
		{
			return (useXValue && DataTypeHelper.Compare(dataPoint.XValue, dataPoints.MinXValue) == 0) ||
				(!useXValue && DataTypeHelper.Compare(dataPoint.YValue, dataPoints.MinYValue) == 0);
		}

		private static bool IsNegativeDataPoint(XYDataPoint dataPoint, object baselineValue, bool useXValue)
		{
			// Negative and Positive split the points: a point exactly on the baseline counts as
			// positive and never as negative.
			return (useXValue && DataTypeHelper.Compare(dataPoint.XValueResolved, baselineValue) < 0) ||
				(!useXValue && DataTypeHelper.Compare(dataPoint.YValueResolved, baselineValue) < 0);
		}

		private static bool IsPositiveDataPoint(XYDataPoint dataPoint, object baselineValue, bool useXValue)
		{
			// !(compare < 0) is the same test as >= 0, so the X and Y branches follow the same
			// rule.
			return (useXValue && DataTypeHelper.Compare(dataPoint.XValueResolved, baselineValue) >= 0) ||
				(!useXValue && !(DataTypeHelper.Compare(dataPoint.YValueResolved, baselineValue) < 0));
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Adds a marker to the plotter.
		/// </summary>
		/// <param name="dataPoint">The <see cref="XYDataPoint"/> instance the marker is for.</param>
		/// <param name="x">The x-axis pixel value of the marker.</param>
		/// <param name="y">The y-axis pixel value of the marker.</param>
		/// <param name="baselineValue">The baseline value.</param>
		/// <param name="useXValue">If <c>true</c> use X, otherwise use Y axis.</param>
		public virtual void AddMarker(XYDataPoint dataPoint, double x, double y, object baselineValue, bool useXValue)
		{
			if (IsMarkerVisible(dataPoint, baselineValue, useXValue))
			{
				// Every marker of the series uses the one style resolved in Update.
				chartPlotter.AddMarker(x, y, markerStyle);
			}
		}

		/// <summary>
		/// Updates the plotter with new series and plotter.
		/// </summary>
		/// <param name="series">The <see cref="XYSeriesBase"/> instance the markers are for.</param>
		/// <param name="plotter">The <see cref="XYChartPlotter"/> instance that will be plotting.</param>
		/// <param name="markerVisibility">The <see cref="ChartMarkerVisibility"/> instance that specifies which data points will be plotted.</param>
		public void Update(XYSeriesBase series, XYChartPlotter plotter, ChartMarkerVisibility markerVisibility)
		{
			// Both checks run before any field is assigned, so a failing call leaves the previous
			// state unchanged.
			if (series == null)
				throw new System.ArgumentNullException(nameof(series));
			if (plotter == null)
				throw new System.ArgumentNullException(nameof(plotter));

			this.dataPoints = series.DataPoints;
			if (this.dataPoints != null)
			{
				this.lastIndex = this.dataPoints.Count - 1;
			}

			this.chartPlotter = plotter;
			this.chartMarkerVisibility = markerVisibility;

			// Default marker style
			var tempLabelStyle = series.MarkerStyle;

			// Resolve marker style
			ISeriesStyleSelector styleSelector = plotter.SeriesStyleSelector;
			this.markerStyle = tempLabelStyle;
			if (styleSelector != null)
			{
				// The selector gets the series default style and may replace it. With no selector,
				// the series style is used as is.
				this.markerStyle = styleSelector.SelectMarkerStyle(series, this.markerStyle);
			}
		}

		#endregion
	}
}
