using QuaneniaSoftware.Compatibility;
using System;
using System.Collections;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives {

	/// <summary>
	/// Represents the base class for a series of a <see cref="MicroXYChart"/>, whose items give X and Y values.
	/// </summary>
	public abstract class MicroXYSeriesBase : MicroSeriesBase {

		/// <summary>
		/// Identifies the <see cref="AggregationFactor"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty AggregationFactorProperty = DependencyPropertyEx.Register("AggregationFactor", typeof(double), typeof(MicroXYSeriesBase), new FrameworkPropertyMetadata(1.0, OnSeriesPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="Description"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty DescriptionProperty = DependencyPropertyEx.Register("Description", typeof(string), typeof(MicroXYSeriesBase), new FrameworkPropertyMetadata(null));

		/// <summary>
		/// Identifies the <see cref="IsAggregationEnabled"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsAggregationEnabledProperty = DependencyPropertyEx.Register("IsAggregationEnabled", typeof(bool), typeof(MicroXYSeriesBase), new FrameworkPropertyMetadata(true, OnSeriesPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="LegendItemTemplate"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty LegendItemTemplateProperty = DependencyPropertyEx.Register("LegendItemTemplate", typeof(DataTemplate), typeof(MicroXYSeriesBase), new FrameworkPropertyMetadata(null));

		/// <summary>
		/// Identifies the <see cref="LegendMarkerStyle"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty LegendMarkerStyleProperty = DependencyPropertyEx.Register("LegendMarkerStyle", typeof(Style), typeof(MicroXYSeriesBase), new FrameworkPropertyMetadata(null));

		/// <summary>
		/// Identifies the <see cref="LegendStringFormat"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty LegendStringFormatProperty = DependencyPropertyEx.Register("LegendStringFormat", typeof(string), typeof(MicroXYSeriesBase), new FrameworkPropertyMetadata(null));

		/// <summary>
		/// Identifies the <see cref="MarkerFirstStyle"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty MarkerFirstStyleProperty = DependencyPropertyEx.Register("MarkerFirstStyle", typeof(Style), typeof(MicroXYSeriesBase), new FrameworkPropertyMetadata(null, OnSeriesPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="MarkerHighStyle"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty MarkerHighStyleProperty = DependencyPropertyEx.Register("MarkerHighStyle", typeof(Style), typeof(MicroXYSeriesBase), new FrameworkPropertyMetadata(null, OnSeriesPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="MarkerLastStyle"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty MarkerLastStyleProperty = DependencyPropertyEx.Register("MarkerLastStyle", typeof(Style), typeof(MicroXYSeriesBase), new FrameworkPropertyMetadata(null, OnSeriesPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="MarkerLowStyle"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty MarkerLowStyleProperty = DependencyPropertyEx.Register("MarkerLowStyle", typeof(Style), typeof(MicroXYSeriesBase), new FrameworkPropertyMetadata(null, OnSeriesPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="MarkerNegativeStyle"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty MarkerNegativeStyleProperty = DependencyPropertyEx.Register("MarkerNegativeStyle", typeof(Style), typeof(MicroXYSeriesBase), new FrameworkPropertyMetadata(null, OnSeriesPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="MarkerStyle"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty MarkerStyleProperty = DependencyPropertyEx.Register("MarkerStyle", typeof(Style), typeof(MicroXYSeriesBase), new FrameworkPropertyMetadata(null, OnSeriesPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="MarkerStyleKinds"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty MarkerStyleKindsProperty = DependencyPropertyEx.Register("MarkerStyleKinds", typeof(MicroChartMarkerStyleKinds), typeof(MicroXYSeriesBase), new FrameworkPropertyMetadata(MicroChartMarkerStyleKinds.All, OnSeriesPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="PrimaryAggregationKind"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty PrimaryAggregationKindProperty = DependencyPropertyEx.Register("PrimaryAggregationKind", typeof(MicroAggregationKind), typeof(MicroXYSeriesBase), new FrameworkPropertyMetadata(MicroAggregationKind.Average, OnSeriesPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="SecondaryAggregationKind"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty SecondaryAggregationKindProperty = DependencyPropertyEx.Register("SecondaryAggregationKind", typeof(MicroAggregationKind), typeof(MicroXYSeriesBase), new FrameworkPropertyMetadata(MicroAggregationKind.First, OnSeriesPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="StackKind"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty StackKindProperty = DependencyPropertyEx.Register("StackKind", typeof(MicroXYSeriesStackKind), typeof(MicroXYSeriesBase), new FrameworkPropertyMetadata(MicroXYSeriesStackKind.None, OnSeriesPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="XPath"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty XPathProperty = DependencyPropertyEx.Register("XPath", typeof(string), typeof(MicroXYSeriesBase), new FrameworkPropertyMetadata(null, OnSeriesPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="YPath"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty YPathProperty = DependencyPropertyEx.Register("YPath", typeof(string), typeof(MicroXYSeriesBase), new FrameworkPropertyMetadata(null, OnSeriesPropertyValueChanged));

		private static readonly IPropertyPathParser propertyPathParser = new PropertyPathParser();

		private MicroXYChart chart;
		private MicroXYDataPointCollectionView dataPoints;
		private PropertyPathResolver xPathResolver;
		private PropertyPathResolver yPathResolver;

		/// <summary>
		/// Returns the resolver for one axis of the items.
		/// </summary>
		/// <param name="path">The property path set for the axis.</param>
		/// <param name="isValueAxis">Whether the axis carries the series' values rather than its categories.</param>
		/// <param name="itemType">The type of the items.</param>
		/// <returns>A <see cref="PropertyPathResolver"/>, or <c>null</c> when the item's index serves as the value.</returns>
		private static PropertyPathResolver CreatePathResolver(string path, bool isValueAxis, Type itemType) {
			// Without a path the value axis reads the item itself (as for a list of numbers) and
			// the category axis counts the items.
			if ((path == null) && (!isValueAxis))
				return null;
			return propertyPathParser.ParsePropertyPath(path, itemType);
		}

		/// <summary>
		/// Returns the type of the items in the items source.
		/// </summary>
		/// <returns>The type of the first item that is not <c>null</c>, or <c>null</c> when there is none.</returns>
		private Type GetItemType() {
			var itemsSource = this.ItemsSource;
			// A string source is a list of numbers separated by semicolons.
			if (itemsSource is string)
				return typeof(double);

			var enumerable = itemsSource as IEnumerable;
			if (enumerable != null) {
				foreach (var item in enumerable) {
					if (item != null)
						return item.GetType();
				}
			}
			return null;
		}

		/// <summary>
		/// Returns the type of the values a resolver reads.
		/// </summary>
		/// <param name="resolver">The resolver, or <c>null</c> for index values.</param>
		/// <returns>The normalized value type; index values and unknown types are <see cref="Double"/>.</returns>
		private static Type GetValueType(PropertyPathResolver resolver) {
			if ((resolver == null) || (resolver.PropertyType == null))
				return typeof(double);
			return DataTypeHelper.NormalizeType(resolver.PropertyType);
		}

		/// <summary>
		/// Gets the <see cref="MicroXYChart"/> that owns this series.
		/// </summary>
		public MicroXYChart Chart {
			get { return this.chart; }
			// Set by the owning collection while it adds or removes the series.
			internal set { this.chart = value; }
		}

		/// <summary>
		/// Gets the data points made from the items at the last plot.
		/// </summary>
		/// <value>A <see cref="MicroXYDataPointCollectionView"/>, or <c>null</c> before the series is first plotted.</value>
		public MicroXYDataPointCollectionView DataPoints {
			get { return this.dataPoints; }
		}

		/// <summary>
		/// Returns the previous series in the chart that this series stacks on.
		/// </summary>
		/// <returns>The nearest earlier series of the same kind and orientation that also stacks; or <c>null</c>.</returns>
		internal MicroXYSeriesBase GetPreviousStackedSeries() {
			if ((this.chart == null) || (this.StackKind == MicroXYSeriesStackKind.None))
				return null;

			var series = this.chart.Series;
			for (int index = series.IndexOf(this) - 1; index >= 0; index--) {
				var previousSeries = series[index];
				if ((previousSeries != null) &&
					(previousSeries.StackKind != MicroXYSeriesStackKind.None) &&
					(previousSeries.GetType() == this.GetType()) &&
					(previousSeries.LogicalOrientation == this.LogicalOrientation))
					return previousSeries;
			}
			return null;
		}

		/// <summary>
		/// Returns the resolver that reads the X value of an item.
		/// </summary>
		/// <returns>A <see cref="PropertyPathResolver"/>, or <c>null</c> when the item's index is the X value.</returns>
		internal PropertyPathResolver GetXPathResolver() {
			return this.xPathResolver;
		}

		/// <summary>
		/// Returns the type of the X values.
		/// </summary>
		/// <returns>The X value type.</returns>
		internal Type GetXType() {
			return GetValueType(this.xPathResolver);
		}

		/// <summary>
		/// Returns the resolver that reads the Y value of an item.
		/// </summary>
		/// <returns>A <see cref="PropertyPathResolver"/>, or <c>null</c> when the item's index is the Y value.</returns>
		internal PropertyPathResolver GetYPathResolver() {
			return this.yPathResolver;
		}

		/// <summary>
		/// Returns the type of the Y values.
		/// </summary>
		/// <returns>The Y value type.</returns>
		internal Type GetYType() {
			return GetValueType(this.yPathResolver);
		}

		/// <summary>
		/// Plots the series.
		/// </summary>
		/// <param name="plotter">The <see cref="MicroXYChartPlotter"/> whose axes place the points.</param>
		internal abstract void Plot(MicroXYChartPlotter plotter);

		/// <summary>
		/// Gets which points of the series show a marker.
		/// </summary>
		internal virtual MicroChartMarkerVisibility PlottedMarkerVisibility {
			get { return MicroChartMarkerVisibility.None; }
		}

		/// <summary>
		/// Refreshes the chart that owns the series.
		/// </summary>
		public override void Refresh() {
			// A series outside a chart has nothing to redraw.
			if (this.chart != null)
				this.chart.Refresh();
		}

		/// <summary>
		/// Gets whether the values are replaced by their sign against the baseline (-1, 0 or 1).
		/// </summary>
		internal virtual bool RequiresNormalizedValues {
			get { return false; }
		}

		/// <summary>
		/// Gets whether each category takes a slot of its own on the category axis, as bars do.
		/// </summary>
		internal virtual bool RequiresSlottedLayout {
			get { return false; }
		}

		/// <summary>
		/// Rebuilds the resolvers and the data points from the current items.
		/// </summary>
		/// <param name="baselineValue">The chart's baseline value.</param>
		/// <param name="optimalAggregationCount">The number of points the chart has room for.</param>
		/// <remarks>A series that stacks reads the data points of the previous series, so the series are updated in chart order.</remarks>
		internal void UpdateDataPoints(object baselineValue, int optimalAggregationCount) {
			var itemType = this.GetItemType();
			bool isHorizontal = (this.LogicalOrientation == Orientation.Horizontal);
			this.xPathResolver = CreatePathResolver(this.XPath, !isHorizontal, itemType);
			this.yPathResolver = CreatePathResolver(this.YPath, isHorizontal, itemType);
			this.dataPoints = new MicroXYDataPointCollectionView(this, baselineValue, optimalAggregationCount);
		}

		/// <summary>
		/// Gets or sets the number of aggregated points per pixel along the category axis when aggregation is enabled.
		/// </summary>
		/// <value>The number of points per pixel. The default is <c>1</c>.</value>
		public double AggregationFactor {
			get { return (double)this.GetValue(MicroXYSeriesBase.AggregationFactorProperty); }
			set { this.SetValue(MicroXYSeriesBase.AggregationFactorProperty, value); }
		}

		/// <summary>
		/// Gets or sets a description of the series, which legend strings can show.
		/// </summary>
		/// <value>The description.</value>
		public string Description {
			get { return (string)this.GetValue(MicroXYSeriesBase.DescriptionProperty); }
			set { this.SetValue(MicroXYSeriesBase.DescriptionProperty, value); }
		}

		/// <summary>
		/// Gets or sets whether neighbouring items are combined into one point when there are more items than the chart has room for.
		/// </summary>
		/// <value><c>true</c> if aggregation is enabled; otherwise, <c>false</c>. The default is <c>true</c>.</value>
		public bool IsAggregationEnabled {
			get { return (bool)this.GetValue(MicroXYSeriesBase.IsAggregationEnabledProperty); }
			set { this.SetValue(MicroXYSeriesBase.IsAggregationEnabledProperty, value); }
		}

		/// <summary>
		/// Gets or sets the template that shows the series' <see cref="MicroLegendItem"/> while the chart is hot tracking.
		/// </summary>
		/// <value>A <see cref="DataTemplate"/>.</value>
		public DataTemplate LegendItemTemplate {
			get { return (DataTemplate)this.GetValue(MicroXYSeriesBase.LegendItemTemplateProperty); }
			set { this.SetValue(MicroXYSeriesBase.LegendItemTemplateProperty, value); }
		}

		/// <summary>
		/// Gets or sets the style of the marker shown beside the legend text.
		/// </summary>
		/// <value>A <see cref="Style"/> that targets <see cref="MicroChartMarker"/>.</value>
		public Style LegendMarkerStyle {
			get { return (Style)this.GetValue(MicroXYSeriesBase.LegendMarkerStyleProperty); }
			set { this.SetValue(MicroXYSeriesBase.LegendMarkerStyleProperty, value); }
		}

		/// <summary>
		/// Gets or sets the format of the legend text shown for a tracked point: <c>{0}</c> is the X value, <c>{1}</c> the Y value and <c>{2}</c> the <see cref="Description"/>.
		/// </summary>
		/// <value>A composite format string, or <c>null</c> to show the Y value.</value>
		public string LegendStringFormat {
			get { return (string)this.GetValue(MicroXYSeriesBase.LegendStringFormatProperty); }
			set { this.SetValue(MicroXYSeriesBase.LegendStringFormatProperty, value); }
		}

		/// <summary>
		/// Gets or sets the style of the first point's marker.
		/// </summary>
		/// <value>A <see cref="Style"/> that targets <see cref="MicroChartMarker"/>.</value>
		public Style MarkerFirstStyle {
			get { return (Style)this.GetValue(MicroXYSeriesBase.MarkerFirstStyleProperty); }
			set { this.SetValue(MicroXYSeriesBase.MarkerFirstStyleProperty, value); }
		}

		/// <summary>
		/// Gets or sets the style of the highest point's marker.
		/// </summary>
		/// <value>A <see cref="Style"/> that targets <see cref="MicroChartMarker"/>.</value>
		public Style MarkerHighStyle {
			get { return (Style)this.GetValue(MicroXYSeriesBase.MarkerHighStyleProperty); }
			set { this.SetValue(MicroXYSeriesBase.MarkerHighStyleProperty, value); }
		}

		/// <summary>
		/// Gets or sets the style of the last point's marker.
		/// </summary>
		/// <value>A <see cref="Style"/> that targets <see cref="MicroChartMarker"/>.</value>
		public Style MarkerLastStyle {
			get { return (Style)this.GetValue(MicroXYSeriesBase.MarkerLastStyleProperty); }
			set { this.SetValue(MicroXYSeriesBase.MarkerLastStyleProperty, value); }
		}

		/// <summary>
		/// Gets or sets the style of the lowest point's marker.
		/// </summary>
		/// <value>A <see cref="Style"/> that targets <see cref="MicroChartMarker"/>.</value>
		public Style MarkerLowStyle {
			get { return (Style)this.GetValue(MicroXYSeriesBase.MarkerLowStyleProperty); }
			set { this.SetValue(MicroXYSeriesBase.MarkerLowStyleProperty, value); }
		}

		/// <summary>
		/// Gets or sets the style of the markers of points below the baseline.
		/// </summary>
		/// <value>A <see cref="Style"/> that targets <see cref="MicroChartMarker"/>.</value>
		public Style MarkerNegativeStyle {
			get { return (Style)this.GetValue(MicroXYSeriesBase.MarkerNegativeStyleProperty); }
			set { this.SetValue(MicroXYSeriesBase.MarkerNegativeStyleProperty, value); }
		}

		/// <summary>
		/// Gets or sets the style of the markers.
		/// </summary>
		/// <value>A <see cref="Style"/> that targets <see cref="MicroChartMarker"/>.</value>
		public Style MarkerStyle {
			get { return (Style)this.GetValue(MicroXYSeriesBase.MarkerStyleProperty); }
			set { this.SetValue(MicroXYSeriesBase.MarkerStyleProperty, value); }
		}

		/// <summary>
		/// Gets or sets which markers take their own style.
		/// </summary>
		/// <value>A combination of <see cref="MicroChartMarkerStyleKinds"/> values. The default is <see cref="MicroChartMarkerStyleKinds.All"/>.</value>
		public MicroChartMarkerStyleKinds MarkerStyleKinds {
			get { return (MicroChartMarkerStyleKinds)this.GetValue(MicroXYSeriesBase.MarkerStyleKindsProperty); }
			set { this.SetValue(MicroXYSeriesBase.MarkerStyleKindsProperty, value); }
		}

		/// <summary>
		/// Gets or sets how the values of aggregated items are combined.
		/// </summary>
		/// <value>A <see cref="MicroAggregationKind"/> value. The default is <see cref="MicroAggregationKind.Average"/>.</value>
		public MicroAggregationKind PrimaryAggregationKind {
			get { return (MicroAggregationKind)this.GetValue(MicroXYSeriesBase.PrimaryAggregationKindProperty); }
			set { this.SetValue(MicroXYSeriesBase.PrimaryAggregationKindProperty, value); }
		}

		/// <summary>
		/// Gets or sets how the categories of aggregated items are combined.
		/// </summary>
		/// <value>A <see cref="MicroAggregationKind"/> value. The default is <see cref="MicroAggregationKind.First"/>.</value>
		public MicroAggregationKind SecondaryAggregationKind {
			get { return (MicroAggregationKind)this.GetValue(MicroXYSeriesBase.SecondaryAggregationKindProperty); }
			set { this.SetValue(MicroXYSeriesBase.SecondaryAggregationKindProperty, value); }
		}

		/// <summary>
		/// Gets or sets how the series stacks on the previous series of the same kind.
		/// </summary>
		/// <value>A <see cref="MicroXYSeriesStackKind"/> value. The default is <see cref="MicroXYSeriesStackKind.None"/>.</value>
		public MicroXYSeriesStackKind StackKind {
			get { return (MicroXYSeriesStackKind)this.GetValue(MicroXYSeriesBase.StackKindProperty); }
			set { this.SetValue(MicroXYSeriesBase.StackKindProperty, value); }
		}

		/// <summary>
		/// Gets or sets the property path of the items' X values.
		/// </summary>
		/// <value>A property path, or <c>null</c> to use the item's index as the X value of a horizontal series and the item itself for a vertical one.</value>
		public string XPath {
			get { return (string)this.GetValue(MicroXYSeriesBase.XPathProperty); }
			set { this.SetValue(MicroXYSeriesBase.XPathProperty, value); }
		}

		/// <summary>
		/// Gets or sets the property path of the items' Y values.
		/// </summary>
		/// <value>A property path, or <c>null</c> to use the item itself as the Y value of a horizontal series and the item's index for a vertical one.</value>
		public string YPath {
			get { return (string)this.GetValue(MicroXYSeriesBase.YPathProperty); }
			set { this.SetValue(MicroXYSeriesBase.YPathProperty, value); }
		}

	}

}
