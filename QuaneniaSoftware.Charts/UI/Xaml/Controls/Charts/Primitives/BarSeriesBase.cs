using System;
using System.Linq;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Shapes;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives {

	/// <summary>
	/// Serves as the base class for series drawn as a bar from the baseline, or from the series
	/// below when stacked, to each data point. The bars of the series in a chart share each slot
	/// of the category axis side by side.
	/// </summary>
	public abstract class BarSeriesBase : XYSeriesBase {

		/// <summary>
		/// Identifies the <see cref="BarStyle"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty BarStyleProperty = DependencyProperty.Register("BarStyle", typeof(Style), typeof(BarSeriesBase), new PropertyMetadata(null, OnPropertyChanged));

		/// <summary>
		/// Identifies the <see cref="BarTemplate"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty BarTemplateProperty = DependencyProperty.Register("BarTemplate", typeof(DataTemplate), typeof(BarSeriesBase), new PropertyMetadata(null, OnPropertyChanged));

		/// <summary>
		/// Identifies the <see cref="LabelPositioningMode"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty LabelPositioningModeProperty = DependencyProperty.Register("LabelPositioningMode", typeof(LabelPositioningMode), typeof(BarSeriesBase), new PropertyMetadata(LabelPositioningMode.FromBaseline, OnPropertyChanged));

		/// <summary>
		/// Identifies the <see cref="MarkerVisibility"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty MarkerVisibilityProperty = DependencyProperty.Register("MarkerVisibility", typeof(ChartMarkerVisibility), typeof(BarSeriesBase), new PropertyMetadata(ChartMarkerVisibility.None, OnPropertyChanged));

		/// <summary>
		/// Identifies the <see cref="Orientation"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty OrientationProperty = DependencyProperty.Register("Orientation", typeof(Orientation), typeof(BarSeriesBase), new PropertyMetadata(Orientation.Vertical, OnPropertyChanged));

		/// <summary>
		/// Initializes a new instance of the <see cref="BarSeriesBase"/> class.
		/// </summary>
		internal BarSeriesBase() {
		}

		/// <summary>
		/// Returns the span of one bar across its slot, from the slot's start.
		/// </summary>
		/// <param name="slotLength">The length of a slot.</param>
		/// <param name="groupSpacing">The space left between slots.</param>
		/// <param name="barSpacing">The space left between the bars of a slot.</param>
		/// <param name="barIndex">The index of the bar in its slot.</param>
		/// <param name="barCount">The number of bars in a slot.</param>
		/// <returns>The offset of the bar from the slot's start and the bar's width.</returns>
		internal static Point GetBarOffsetAndWidth(double slotLength, double groupSpacing, double barSpacing, int barIndex, int barCount) {
			barCount = Math.Max(1, barCount);
			var width = Math.Max(1, (slotLength - groupSpacing - (barCount - 1) * barSpacing) / barCount);
			var offset = groupSpacing / 2 + barIndex * (width + barSpacing);
			return new Point(offset, width);
		}

		/// <summary>
		/// Plots a bar for each data point, then the markers and labels.
		/// </summary>
		internal override void Plot(XYChartPlotter plotter, IXYAxisPlotter xAxis, IXYAxisPlotter yAxis) {
			if ((this.DataPoints == null) || (this.DataPoints.Count == 0))
				return;

			bool isHorizontal = (this.LogicalOrientation == Orientation.Horizontal);
			var categoryAxis = isHorizontal ? xAxis : yAxis;
			var length = isHorizontal ? plotter.PlotSize.Width : plotter.PlotSize.Height;
			var slotLength = length / Math.Max(1, categoryAxis.SlotCount ?? this.DataPoints.Count);
			int barIndex, barCount;
			plotter.GetBarSlot(this, out barIndex, out barCount);
			var span = GetBarOffsetAndWidth(slotLength, categoryAxis.BarGroupSpacing.GetPixels(slotLength), categoryAxis.BarSpacing.GetPixels(slotLength), barIndex, barCount);

			var styleSelector = plotter.SeriesStyleSelector;
			var barStyle = (styleSelector != null) ? styleSelector.SelectBarStyle(this, this.BarStyle) : this.BarStyle;
			var baselinePixel = isHorizontal ? plotter.GetYPixel(yAxis.GetBaselinePosition()) : plotter.GetXPixel(xAxis.GetBaselinePosition());

			foreach (var dataPoint in this.DataPoints.ToList()) {
				var point = plotter.GetPoint(dataPoint, xAxis, yAxis);
				if (double.IsNaN(point.X) || double.IsNaN(point.Y))
					continue;

				var start = baselinePixel;
				if (dataPoint.StackedDataPoint != null) {
					var stackedPoint = plotter.GetPoint(dataPoint.StackedDataPoint, xAxis, yAxis);
					start = isHorizontal ? stackedPoint.Y : stackedPoint.X;
				}

				Rect bounds;
				if (isHorizontal) {
					var left = point.X - slotLength / 2 + span.X;
					bounds = new Rect(left, Math.Min(point.Y, start), span.Y, Math.Abs(point.Y - start));
				}
				else {
					var top = point.Y - slotLength / 2 + span.X;
					bounds = new Rect(Math.Min(point.X, start), top, Math.Abs(point.X - start), span.Y);
				}

				FrameworkElement bar;
				if (this.BarTemplate != null)
					bar = new ContentControl() { ContentTemplate = this.BarTemplate, Content = dataPoint, HorizontalContentAlignment = HorizontalAlignment.Stretch, VerticalContentAlignment = VerticalAlignment.Stretch };
				else
					bar = new Rectangle() { Style = barStyle };
				plotter.AddShape(bar, bounds);
			}

			plotter.AddMarkersAndLabels(this, xAxis, yAxis, this.MarkerVisibility, this.LabelPositioningMode);
		}

		/// <summary>
		/// Gets or sets the style of the bars.
		/// </summary>
		public Style BarStyle {
			get { return (Style)this.GetValue(BarStyleProperty); }
			set { this.SetValue(BarStyleProperty, value); }
		}

		/// <summary>
		/// Gets or sets the template that draws each bar, given its data point; <c>null</c> draws rectangles.
		/// </summary>
		public DataTemplate BarTemplate {
			get { return (DataTemplate)this.GetValue(BarTemplateProperty); }
			set { this.SetValue(BarTemplateProperty, value); }
		}

		/// <summary>
		/// Gets or sets how data point labels are placed around their bars.
		/// </summary>
		public LabelPositioningMode LabelPositioningMode {
			get { return (LabelPositioningMode)this.GetValue(LabelPositioningModeProperty); }
			set { this.SetValue(LabelPositioningModeProperty, value); }
		}

		/// <summary>
		/// Gets the direction the series runs in: vertical bars stand along a horizontal category axis.
		/// </summary>
		public override Orientation LogicalOrientation {
			get { return (this.Orientation == Orientation.Vertical) ? Orientation.Horizontal : Orientation.Vertical; }
		}

		/// <summary>
		/// Gets or sets which bars show a marker at their end.
		/// </summary>
		public ChartMarkerVisibility MarkerVisibility {
			get { return (ChartMarkerVisibility)this.GetValue(MarkerVisibilityProperty); }
			set { this.SetValue(MarkerVisibilityProperty, value); }
		}

		/// <summary>
		/// Gets or sets the direction the bars stand in.
		/// </summary>
		public Orientation Orientation {
			get { return (Orientation)this.GetValue(OrientationProperty); }
			set { this.SetValue(OrientationProperty, value); }
		}

		/// <summary>
		/// Gets whether each category takes a slot of its own: bars always do.
		/// </summary>
		public override bool RequiresSlottedLayout {
			get { return true; }
		}
	}
}
