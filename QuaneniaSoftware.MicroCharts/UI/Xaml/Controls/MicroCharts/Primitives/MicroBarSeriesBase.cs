using QuaneniaSoftware.Compatibility;
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Shapes;

namespace QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives {

	/// <summary>
	/// Represents the base class for a series drawn as one bar per point, each in a slot of its own.
	/// </summary>
	public abstract class MicroBarSeriesBase : MicroXYSeriesBase {

		/// <summary>
		/// Identifies the <see cref="BarHighStyle"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty BarHighStyleProperty = DependencyPropertyEx.Register("BarHighStyle", typeof(Style), typeof(MicroBarSeriesBase), new FrameworkPropertyMetadata(null, OnSeriesPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="BarLowStyle"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty BarLowStyleProperty = DependencyPropertyEx.Register("BarLowStyle", typeof(Style), typeof(MicroBarSeriesBase), new FrameworkPropertyMetadata(null, OnSeriesPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="BarNegativeStyle"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty BarNegativeStyleProperty = DependencyPropertyEx.Register("BarNegativeStyle", typeof(Style), typeof(MicroBarSeriesBase), new FrameworkPropertyMetadata(null, OnSeriesPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="BarSpacing"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty BarSpacingProperty = DependencyPropertyEx.Register("BarSpacing", typeof(Unit), typeof(MicroBarSeriesBase), new FrameworkPropertyMetadata(Unit.Pixel(1), OnSeriesPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="BarStyle"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty BarStyleProperty = DependencyPropertyEx.Register("BarStyle", typeof(Style), typeof(MicroBarSeriesBase), new FrameworkPropertyMetadata(null, OnSeriesPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="BarStyleKinds"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty BarStyleKindsProperty = DependencyPropertyEx.Register("BarStyleKinds", typeof(MicroBarSeriesStyleKinds), typeof(MicroBarSeriesBase), new FrameworkPropertyMetadata(MicroBarSeriesStyleKinds.All, OnSeriesPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="MarkerVisibility"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty MarkerVisibilityProperty = DependencyPropertyEx.Register("MarkerVisibility", typeof(MicroChartMarkerVisibility), typeof(MicroBarSeriesBase), new FrameworkPropertyMetadata(MicroChartMarkerVisibility.None, OnSeriesPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="Orientation"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty OrientationProperty = DependencyPropertyEx.Register("Orientation", typeof(Orientation), typeof(MicroBarSeriesBase), new FrameworkPropertyMetadata(Orientation.Vertical, OnSeriesPropertyValueChanged));

		/// <summary>
		/// Returns the style of a bar's special kind when the series uses it.
		/// </summary>
		/// <param name="kinds">The style kinds in use.</param>
		/// <param name="kind">The kind of the style.</param>
		/// <param name="ownStyle">The series' style for the kind.</param>
		/// <param name="select">The selector's method for the kind, or <c>null</c>.</param>
		/// <param name="barStyle">The resolved bar style.</param>
		/// <returns>The style, or the bar style when the kind is not in use or has no style.</returns>
		private Style ResolveStyle(MicroBarSeriesStyleKinds kinds, MicroBarSeriesStyleKinds kind, Style ownStyle, Func<MicroSeriesBase, Style, Style> select, Style barStyle) {
			if ((kinds & kind) == 0)
				return barStyle;
			var style = ownStyle;
			if (select != null) style = select(this, style ?? this.BarStyle);
			return style ?? barStyle;
		}

		/// <summary>
		/// Gets or sets the style of the bar with the highest value.
		/// </summary>
		/// <value>A <see cref="Style"/> that targets <see cref="Shape"/>.</value>
		public Style BarHighStyle {
			get { return (Style)this.GetValue(MicroBarSeriesBase.BarHighStyleProperty); }
			set { this.SetValue(MicroBarSeriesBase.BarHighStyleProperty, value); }
		}

		/// <summary>
		/// Gets or sets the style of the bar with the lowest value.
		/// </summary>
		/// <value>A <see cref="Style"/> that targets <see cref="Shape"/>.</value>
		public Style BarLowStyle {
			get { return (Style)this.GetValue(MicroBarSeriesBase.BarLowStyleProperty); }
			set { this.SetValue(MicroBarSeriesBase.BarLowStyleProperty, value); }
		}

		/// <summary>
		/// Gets or sets the style of the bars below the baseline.
		/// </summary>
		/// <value>A <see cref="Style"/> that targets <see cref="Shape"/>.</value>
		public Style BarNegativeStyle {
			get { return (Style)this.GetValue(MicroBarSeriesBase.BarNegativeStyleProperty); }
			set { this.SetValue(MicroBarSeriesBase.BarNegativeStyleProperty, value); }
		}

		/// <summary>
		/// Gets or sets the space left between neighbouring bars.
		/// </summary>
		/// <value>A <see cref="Unit"/> in pixels or as a percentage of a slot. The default is one pixel.</value>
		public Unit BarSpacing {
			get { return (Unit)this.GetValue(MicroBarSeriesBase.BarSpacingProperty); }
			set { this.SetValue(MicroBarSeriesBase.BarSpacingProperty, value); }
		}

		/// <summary>
		/// Gets or sets the style of the bars.
		/// </summary>
		/// <value>A <see cref="Style"/> that targets <see cref="Shape"/>.</value>
		public Style BarStyle {
			get { return (Style)this.GetValue(MicroBarSeriesBase.BarStyleProperty); }
			set { this.SetValue(MicroBarSeriesBase.BarStyleProperty, value); }
		}

		/// <summary>
		/// Gets or sets which bars take their own style.
		/// </summary>
		/// <value>A combination of <see cref="MicroBarSeriesStyleKinds"/> values. The default is <see cref="MicroBarSeriesStyleKinds.All"/>.</value>
		public MicroBarSeriesStyleKinds BarStyleKinds {
			get { return (MicroBarSeriesStyleKinds)this.GetValue(MicroBarSeriesBase.BarStyleKindsProperty); }
			set { this.SetValue(MicroBarSeriesBase.BarStyleKindsProperty, value); }
		}

		/// <summary>
		/// Gets the orientation along which the series' categories run: across for standing bars, down for lying ones.
		/// </summary>
		public override Orientation LogicalOrientation {
			get { return (this.Orientation == Orientation.Vertical ? Orientation.Horizontal : Orientation.Vertical); }
		}

		/// <summary>
		/// Gets or sets which points show a marker at the end of their bar.
		/// </summary>
		/// <value>A combination of <see cref="MicroChartMarkerVisibility"/> values. The default is <see cref="MicroChartMarkerVisibility.None"/>.</value>
		public MicroChartMarkerVisibility MarkerVisibility {
			get { return (MicroChartMarkerVisibility)this.GetValue(MicroBarSeriesBase.MarkerVisibilityProperty); }
			set { this.SetValue(MicroBarSeriesBase.MarkerVisibilityProperty, value); }
		}

		/// <summary>
		/// Gets or sets the direction of the bars.
		/// </summary>
		/// <value><see cref="Orientation.Vertical"/> for standing bars, <see cref="Orientation.Horizontal"/> for lying ones. The default is <see cref="Orientation.Vertical"/>.</value>
		public Orientation Orientation {
			get { return (Orientation)this.GetValue(MicroBarSeriesBase.OrientationProperty); }
			set { this.SetValue(MicroBarSeriesBase.OrientationProperty, value); }
		}

		/// <summary>
		/// Plots the series' bars and markers.
		/// </summary>
		/// <param name="plotter">The <see cref="MicroXYChartPlotter"/> whose axes place the points.</param>
		internal override void Plot(MicroXYChartPlotter plotter) {
			var dataPoints = this.DataPoints;
			bool isHorizontal = (this.LogicalOrientation == Orientation.Horizontal);
			var categoryAxis = (isHorizontal ? plotter.XAxis : plotter.YAxis);
			var valueAxis = (isHorizontal ? plotter.YAxis : plotter.XAxis);
			double baselinePosition = plotter.GetBaselinePosition(valueAxis);

			// Each category has a slot; the bar fills it less the spacing, and is at least a pixel
			// thick.
			double slotSize = categoryAxis.Size / Math.Max(1, categoryAxis.SlotCount);
			double barThickness = Math.Max(1, Math.Floor(slotSize - this.BarSpacing.GetPixels(slotSize)));

			// Styles
			var selector = plotter.SeriesStyleSelector;
			var kinds = this.BarStyleKinds;
			var barStyle = this.BarStyle;
			if (selector != null) barStyle = selector.SelectAreaStyle(this, barStyle);
			var highStyle = this.ResolveStyle(kinds, MicroBarSeriesStyleKinds.High, this.BarHighStyle, (selector != null ? selector.SelectAreaHighStyle : null), barStyle);
			var lowStyle = this.ResolveStyle(kinds, MicroBarSeriesStyleKinds.Low, this.BarLowStyle, (selector != null ? selector.SelectAreaLowStyle : null), barStyle);
			var negativeStyle = this.ResolveStyle(kinds, MicroBarSeriesStyleKinds.Negative, this.BarNegativeStyle, (selector != null ? selector.SelectAreaNegativeStyle : null), barStyle);
			object maximum = (isHorizontal ? dataPoints.MaxYValue : dataPoints.MaxXValue);
			object minimum = (isHorizontal ? dataPoints.MinYValue : dataPoints.MinXValue);
			object baselineValue = valueAxis.Baseline;

			foreach (var dataPoint in dataPoints) {
				var point = plotter.GetDataPointPosition(this, dataPoint);
				double categoryPosition = (isHorizontal ? point.X : point.Y);
				double valuePosition = (isHorizontal ? point.Y : point.X);

				// A stacked bar starts where the bar it stacks on ends.
				double startPosition = baselinePosition;
				if (dataPoint.StackedDataPoint != null) {
					var stackedPoint = plotter.GetDataPointPosition(this, dataPoint.StackedDataPoint);
					startPosition = (isHorizontal ? stackedPoint.Y : stackedPoint.X);
				}

				// Precedence follows the markers: low, high, then negative.
				object value = (isHorizontal ? dataPoint.YValue : dataPoint.XValue);
				object valueResolved = (isHorizontal ? dataPoint.YValueResolved : dataPoint.XValueResolved);
				Style style = barStyle;
				if (((kinds & MicroBarSeriesStyleKinds.Low) != 0) && (DataTypeHelper.Compare(value, minimum) == 0)) style = lowStyle;
				else if (((kinds & MicroBarSeriesStyleKinds.High) != 0) && (DataTypeHelper.Compare(value, maximum) == 0)) style = highStyle;
				else if (((kinds & MicroBarSeriesStyleKinds.Negative) != 0) && (DataTypeHelper.Compare(valueResolved, baselineValue) < 0)) style = negativeStyle;

				var bar = new Rectangle() {
					HorizontalAlignment = HorizontalAlignment.Left,
					VerticalAlignment = VerticalAlignment.Top,
					Style = style
				};
				double barStart = Math.Floor(categoryPosition - barThickness / 2);
				double valueStart = Math.Min(valuePosition, startPosition);
				double valueLength = Math.Abs(valuePosition - startPosition);
				if (isHorizontal) {
					MicroChartCanvas.SetX(bar, barStart);
					MicroChartCanvas.SetY(bar, valueStart);
					bar.Width = barThickness;
					bar.Height = valueLength;
				}
				else {
					MicroChartCanvas.SetX(bar, valueStart);
					MicroChartCanvas.SetY(bar, barStart);
					bar.Width = valueLength;
					bar.Height = barThickness;
				}
				MicroChartCanvas.SetZIndex(bar, MicroXYChartPlotter.AreaZIndex + this.Index);
				plotter.AddShape(bar);
			}

			// Markers sit at the ends of the bars.
			if (this.MarkerVisibility != MicroChartMarkerVisibility.None) {
				var markerPlotter = new MicroXYSeriesMarkerPlotter(this, plotter, this.MarkerVisibility);
				foreach (var dataPoint in dataPoints) {
					var point = plotter.GetDataPointPosition(this, dataPoint);
					markerPlotter.AddMarker(dataPoint, point.X, point.Y, baselineValue, !isHorizontal);
				}
			}
		}

		/// <summary>
		/// Gets which points of the series show a marker.
		/// </summary>
		internal override MicroChartMarkerVisibility PlottedMarkerVisibility {
			get { return this.MarkerVisibility; }
		}

		/// <summary>
		/// Gets whether each category takes a slot of its own on the category axis.
		/// </summary>
		internal override bool RequiresSlottedLayout {
			get { return true; }
		}

	}

}
