using System;
using System.Collections;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives {

	/// <summary>
	/// Serves as the base class for the series of an <see cref="XYChart"/>, whose items give an X and
	/// a Y value through the <see cref="XPath"/> and <see cref="YPath"/> properties.
	/// </summary>
	/// <remarks>
	/// Without a path, the category axis counts the items (0, 1, 2, ...) and the value axis reads
	/// the item itself, as for a list of numbers.
	/// </remarks>
	public abstract class XYSeriesBase : SeriesBase, IXYSeries {

		/// <summary>
		/// Identifies the <see cref="AggregationFactor"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty AggregationFactorProperty = DependencyProperty.Register("AggregationFactor", typeof(double), typeof(XYSeriesBase), new PropertyMetadata(1.0, OnPropertyChanged));

		/// <summary>
		/// Identifies the <see cref="Description"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty DescriptionProperty = DependencyProperty.Register("Description", typeof(string), typeof(XYSeriesBase), new PropertyMetadata(null, OnPropertyChanged));

		/// <summary>
		/// Identifies the <see cref="IsAggregationEnabled"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsAggregationEnabledProperty = DependencyProperty.Register("IsAggregationEnabled", typeof(bool), typeof(XYSeriesBase), new PropertyMetadata(false, OnPropertyChanged));

		/// <summary>
		/// Identifies the <see cref="LegendMarkerStyle"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty LegendMarkerStyleProperty = DependencyProperty.Register("LegendMarkerStyle", typeof(Style), typeof(XYSeriesBase), new PropertyMetadata(null, OnPropertyChanged));

		/// <summary>
		/// Identifies the <see cref="LegendStringFormat"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty LegendStringFormatProperty = DependencyProperty.Register("LegendStringFormat", typeof(string), typeof(XYSeriesBase), new PropertyMetadata(null, OnPropertyChanged));

		/// <summary>
		/// Identifies the <see cref="MarkerStyle"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty MarkerStyleProperty = DependencyProperty.Register("MarkerStyle", typeof(Style), typeof(XYSeriesBase), new PropertyMetadata(null, OnPropertyChanged));

		/// <summary>
		/// Identifies the <see cref="PrimaryAggregationKind"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty PrimaryAggregationKindProperty = DependencyProperty.Register("PrimaryAggregationKind", typeof(AggregationKind), typeof(XYSeriesBase), new PropertyMetadata(AggregationKind.First, OnPropertyChanged));

		/// <summary>
		/// Identifies the <see cref="SecondaryAggregationKind"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty SecondaryAggregationKindProperty = DependencyProperty.Register("SecondaryAggregationKind", typeof(AggregationKind), typeof(XYSeriesBase), new PropertyMetadata(AggregationKind.Average, OnPropertyChanged));

		/// <summary>
		/// Identifies the <see cref="StackKind"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty StackKindProperty = DependencyProperty.Register("StackKind", typeof(XYSeriesStackKind), typeof(XYSeriesBase), new PropertyMetadata(XYSeriesStackKind.None, OnPropertyChanged));

		/// <summary>
		/// Identifies the <see cref="XAxis"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty XAxisProperty = DependencyProperty.Register("XAxis", typeof(XYAxisBase), typeof(XYSeriesBase), new PropertyMetadata(null, OnPropertyChanged));

		/// <summary>
		/// Identifies the <see cref="XPath"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty XPathProperty = DependencyProperty.Register("XPath", typeof(string), typeof(XYSeriesBase), new PropertyMetadata(null, OnPropertyChanged));

		/// <summary>
		/// Identifies the <see cref="YAxis"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty YAxisProperty = DependencyProperty.Register("YAxis", typeof(XYAxisBase), typeof(XYSeriesBase), new PropertyMetadata(null, OnPropertyChanged));

		/// <summary>
		/// Identifies the <see cref="YPath"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty YPathProperty = DependencyProperty.Register("YPath", typeof(string), typeof(XYSeriesBase), new PropertyMetadata(null, OnPropertyChanged));

		private static readonly IPropertyPathParser propertyPathParser = new PropertyPathParser();

		private IXYDataPointCollection dataPoints;
		private PropertyPathResolver xPathResolver;
		private PropertyPathResolver yPathResolver;

		/// <summary>
		/// Initializes a new instance of the <see cref="XYSeriesBase"/> class.
		/// </summary>
		internal XYSeriesBase() {
		}

		#region Internal Methods

		/// <summary>
		/// Returns the type of the first item that is not <c>null</c>, or <c>null</c> when there is none.
		/// </summary>
		private Type GetItemType() {
			var items = this.GetItemsSourceAsEnumerable();
			if (items != null) {
				foreach (var item in items) {
					if (item != null)
						return item.GetType();
				}
			}
			return null;
		}

		private static Type GetValueType(PropertyPathResolver resolver) {
			// Index values count as doubles.
			if ((resolver == null) || (resolver.PropertyType == null))
				return typeof(double);
			return DataTypeHelper.NormalizeType(resolver.PropertyType);
		}

		/// <summary>
		/// Plots the series.
		/// </summary>
		/// <param name="plotter">The chart plotter.</param>
		/// <param name="xAxis">The plotter of the series' X axis.</param>
		/// <param name="yAxis">The plotter of the series' Y axis.</param>
		internal abstract void Plot(XYChartPlotter plotter, IXYAxisPlotter xAxis, IXYAxisPlotter yAxis);

		/// <summary>
		/// Rebuilds the path resolvers and reads the data points from the current items. A stacked
		/// series reads the points of the series below it, so the series are updated in chart order.
		/// </summary>
		internal void UpdateDataPoints() {
			var itemType = this.GetItemType();
			bool isHorizontal = (this.LogicalOrientation == Orientation.Horizontal);
			this.xPathResolver = null;
			this.yPathResolver = null;
			if (itemType != null) {
				// The category axis may count the items; the value axis must read them.
				this.xPathResolver = propertyPathParser.ParsePropertyPath(this.XPath, itemType, isHorizontal);
				this.yPathResolver = propertyPathParser.ParsePropertyPath(this.YPath, itemType, !isHorizontal);
			}
			this.dataPoints = new XYDataPointCollection(this);
		}

		#endregion

		#region IXYSeries

		/// <summary>
		/// Gets the data points read at the last plot; <c>null</c> before the first.
		/// </summary>
		internal IXYDataPointCollection DataPoints {
			get { return this.dataPoints; }
		}

		IXYDataPointCollection IXYSeries.DataPoints {
			get { return this.dataPoints; }
		}

		/// <summary>
		/// Returns the items as an enumerable; <c>null</c> when the items source is not a collection.
		/// </summary>
		public IEnumerable GetItemsSourceAsEnumerable() {
			var itemsSource = this.ItemsSource;
			return (itemsSource is string) ? null : (itemsSource as IEnumerable);
		}

		/// <summary>
		/// Returns the nearest earlier series of the chart, of the same kind and direction, that this
		/// series stacks on; <c>null</c> when the series does not stack or has none below it.
		/// </summary>
		IXYSeries IXYSeries.GetPreviousStackedSeriesIfStacked() {
			return this.GetPreviousStackedSeries();
		}

		/// <summary>
		/// Returns the series this series stacks on, or <c>null</c>.
		/// </summary>
		internal XYSeriesBase GetPreviousStackedSeries() {
			if ((this.Chart == null) || (this.StackKind == XYSeriesStackKind.None))
				return null;

			var series = this.Chart.Series;
			for (int index = series.IndexOf(this) - 1; index >= 0; index--) {
				var previousSeries = series[index];
				if ((previousSeries != null) &&
					(previousSeries.StackKind != XYSeriesStackKind.None) &&
					(previousSeries.GetType() == this.GetType()) &&
					(previousSeries.LogicalOrientation == this.LogicalOrientation) &&
					(previousSeries.Visibility == Visibility.Visible))
					return previousSeries;
			}
			return null;
		}

		/// <summary>
		/// Returns the resolver of the X values, or <c>null</c> when the index is the X value.
		/// </summary>
		PropertyPathResolver IXYSeries.GetXPathResolver() {
			return this.xPathResolver;
		}

		/// <summary>
		/// Returns the type of the X values; <c>null</c> when the series has no items.
		/// </summary>
		public Type GetXType() {
			return (this.GetItemType() == null) ? null : GetValueType(this.xPathResolver);
		}

		/// <summary>
		/// Returns the resolver of the Y values, or <c>null</c> when the index is the Y value.
		/// </summary>
		PropertyPathResolver IXYSeries.GetYPathResolver() {
			return this.yPathResolver;
		}

		/// <summary>
		/// Returns the type of the Y values; <c>null</c> when the series has no items.
		/// </summary>
		public Type GetYType() {
			return (this.GetItemType() == null) ? null : GetValueType(this.yPathResolver);
		}

		#endregion

		/// <summary>
		/// Asks the chart that owns the series to plot again.
		/// </summary>
		public override void Refresh() {
			if (this.Chart != null)
				this.Chart.Refresh();
		}

		/// <summary>
		/// Gets or sets how many data points of the series are combined into one when aggregation is enabled.
		/// </summary>
		public double AggregationFactor {
			get { return (double)this.GetValue(AggregationFactorProperty); }
			set { this.SetValue(AggregationFactorProperty, value); }
		}

		/// <summary>
		/// Gets the chart that owns the series.
		/// </summary>
		public XYChart Chart { get; internal set; }

		/// <summary>
		/// Gets or sets the description of the series, shown in the legend.
		/// </summary>
		public string Description {
			get { return (string)this.GetValue(DescriptionProperty); }
			set { this.SetValue(DescriptionProperty, value); }
		}

		/// <summary>
		/// Gets or sets whether neighbouring data points that fall in the same slot of the category axis are combined.
		/// </summary>
		public bool IsAggregationEnabled {
			get { return (bool)this.GetValue(IsAggregationEnabledProperty); }
			set { this.SetValue(IsAggregationEnabledProperty, value); }
		}

		/// <summary>
		/// Gets or sets the style of the marker shown beside the series in the legend.
		/// </summary>
		public Style LegendMarkerStyle {
			get { return (Style)this.GetValue(LegendMarkerStyleProperty); }
			set { this.SetValue(LegendMarkerStyleProperty, value); }
		}

		/// <summary>
		/// Gets or sets the format of the series' legend text, where {0} is the description and {1} the series number.
		/// </summary>
		public string LegendStringFormat {
			get { return (string)this.GetValue(LegendStringFormatProperty); }
			set { this.SetValue(LegendStringFormatProperty, value); }
		}

		/// <summary>
		/// Gets or sets the style of the data point markers.
		/// </summary>
		public Style MarkerStyle {
			get { return (Style)this.GetValue(MarkerStyleProperty); }
			set { this.SetValue(MarkerStyleProperty, value); }
		}

		/// <summary>
		/// Gets or sets how the category values of combined data points are combined.
		/// </summary>
		public AggregationKind PrimaryAggregationKind {
			get { return (AggregationKind)this.GetValue(PrimaryAggregationKindProperty); }
			set { this.SetValue(PrimaryAggregationKindProperty, value); }
		}

		/// <summary>
		/// Gets whether each category takes a slot of its own, as bars do.
		/// </summary>
		public virtual bool RequiresSlottedLayout {
			get { return false; }
		}

		/// <summary>
		/// Gets or sets how the values of combined data points are combined.
		/// </summary>
		public AggregationKind SecondaryAggregationKind {
			get { return (AggregationKind)this.GetValue(SecondaryAggregationKindProperty); }
			set { this.SetValue(SecondaryAggregationKindProperty, value); }
		}

		/// <summary>
		/// Gets or sets whether and how the series stacks on the earlier series of its kind.
		/// </summary>
		public XYSeriesStackKind StackKind {
			get { return (XYSeriesStackKind)this.GetValue(StackKindProperty); }
			set { this.SetValue(StackKindProperty, value); }
		}

		/// <summary>
		/// Gets or sets the X axis of the series, one of the chart's <see cref="XYChart.XAxes"/>; <c>null</c> for the default axis.
		/// </summary>
		public XYAxisBase XAxis {
			get { return (XYAxisBase)this.GetValue(XAxisProperty); }
			set { this.SetValue(XAxisProperty, value); }
		}

		/// <summary>
		/// Gets or sets the property path of the items' X values.
		/// </summary>
		public string XPath {
			get { return (string)this.GetValue(XPathProperty); }
			set { this.SetValue(XPathProperty, value); }
		}

		/// <summary>
		/// Gets or sets the Y axis of the series, one of the chart's <see cref="XYChart.YAxes"/>; <c>null</c> for the default axis.
		/// </summary>
		public XYAxisBase YAxis {
			get { return (XYAxisBase)this.GetValue(YAxisProperty); }
			set { this.SetValue(YAxisProperty, value); }
		}

		/// <summary>
		/// Gets or sets the property path of the items' Y values.
		/// </summary>
		public string YPath {
			get { return (string)this.GetValue(YPathProperty); }
			set { this.SetValue(YPathProperty, value); }
		}
	}
}
