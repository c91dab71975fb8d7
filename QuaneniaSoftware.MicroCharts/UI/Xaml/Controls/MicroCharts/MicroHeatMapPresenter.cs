using QuaneniaSoftware.Compatibility;
using System;
using System.Globalization;
using System.Linq;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace QuaneniaSoftware.UI.Xaml.Controls.MicroCharts {

	/// <summary>
	/// Represents a heat-map cell: content over a marker whose color, and optionally size, show where two values lie within their ranges.
	/// </summary>
	/// <remarks>
	/// The marker (template part <c>PART_Marker</c>, styled by <see cref="MarkerStyle"/>) is filled with the color that <see cref="GradientStops"/>
	/// give at the place of <see cref="ColorValue"/> between <see cref="ColorMinimum"/> and <see cref="ColorMaximum"/>. When <see cref="IsSizingEnabled"/>
	/// is set, the marker is scaled by the place of <see cref="SizeValue"/> between <see cref="SizeMinimum"/> and <see cref="SizeMaximum"/>.
	/// The tool tip shows the two values through <see cref="LegendStringFormat"/>.
	/// </remarks>
	[TemplatePart(Name = MarkerPartName, Type = typeof(MicroChartMarker))]
	public class MicroHeatMapPresenter : ContentControl {

		/// <summary>
		/// Identifies the <see cref="ColorMaximum"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ColorMaximumProperty = DependencyPropertyEx.Register("ColorMaximum", typeof(double), typeof(MicroHeatMapPresenter), new FrameworkPropertyMetadata(1.0, OnPresenterPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="ColorMinimum"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ColorMinimumProperty = DependencyPropertyEx.Register("ColorMinimum", typeof(double), typeof(MicroHeatMapPresenter), new FrameworkPropertyMetadata(0.0, OnPresenterPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="ColorValue"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ColorValueProperty = DependencyPropertyEx.Register("ColorValue", typeof(double), typeof(MicroHeatMapPresenter), new FrameworkPropertyMetadata(0.0, OnPresenterPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="GradientStops"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty GradientStopsProperty = DependencyPropertyEx.Register("GradientStops", typeof(GradientStopCollection), typeof(MicroHeatMapPresenter), new FrameworkPropertyMetadata(null, OnPresenterPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="IsSizingEnabled"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsSizingEnabledProperty = DependencyPropertyEx.Register("IsSizingEnabled", typeof(bool), typeof(MicroHeatMapPresenter), new FrameworkPropertyMetadata(false, OnPresenterPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="LegendStringFormat"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty LegendStringFormatProperty = DependencyPropertyEx.Register("LegendStringFormat", typeof(string), typeof(MicroHeatMapPresenter), new FrameworkPropertyMetadata(null, OnPresenterPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="MarkerStyle"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty MarkerStyleProperty = DependencyPropertyEx.Register("MarkerStyle", typeof(Style), typeof(MicroHeatMapPresenter), new FrameworkPropertyMetadata(null));

		/// <summary>
		/// Identifies the <see cref="SizeMaximum"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty SizeMaximumProperty = DependencyPropertyEx.Register("SizeMaximum", typeof(double), typeof(MicroHeatMapPresenter), new FrameworkPropertyMetadata(1.0, OnPresenterPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="SizeMinimum"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty SizeMinimumProperty = DependencyPropertyEx.Register("SizeMinimum", typeof(double), typeof(MicroHeatMapPresenter), new FrameworkPropertyMetadata(0.0, OnPresenterPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="SizeValue"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty SizeValueProperty = DependencyPropertyEx.Register("SizeValue", typeof(double), typeof(MicroHeatMapPresenter), new FrameworkPropertyMetadata(1.0, OnPresenterPropertyValueChanged));

		private const string MarkerPartName = "PART_Marker";

		private MicroChartMarker marker;

		/// <summary>
		/// Initializes a new instance of the <see cref="MicroHeatMapPresenter"/> class.
		/// </summary>
		public MicroHeatMapPresenter() {
			this.DefaultStyleKey = typeof(MicroHeatMapPresenter);
		}

		/// <summary>
		/// Called when a presenter dependency property value has changed.
		/// </summary>
		/// <param name="d">The presenter.</param>
		/// <param name="e">The event data.</param>
		private static void OnPresenterPropertyValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			var presenter = d as MicroHeatMapPresenter;
			if (presenter != null)
				presenter.UpdateMarker();
		}

		/// <summary>
		/// Returns the place of a value between a minimum and a maximum.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <param name="minimum">The minimum.</param>
		/// <param name="maximum">The maximum.</param>
		/// <returns>0 at or below the minimum, 1 at or above the maximum, the linear place between; 1 when the range is empty.</returns>
		internal static double GetFraction(double value, double minimum, double maximum) {
			if (Double.IsNaN(value))
				return 0;
			if (!(maximum > minimum))
				return 1;
			return Math.Max(0, Math.Min(1, (value - minimum) / (maximum - minimum)));
		}

		/// <summary>
		/// Returns the color that gradient stops give at an offset, blending the two stops around it.
		/// </summary>
		/// <param name="offsets">The stop offsets, in the order of <paramref name="colors"/>.</param>
		/// <param name="colors">The stop colors.</param>
		/// <param name="offset">The offset.</param>
		/// <returns>The blended color; the color of the nearest stop outside the stops; transparent when there are no stops.</returns>
		internal static Color GetColorAt(double[] offsets, Color[] colors, double offset) {
			if (offsets.Length == 0)
				return Colors.Transparent;

			var order = Enumerable.Range(0, offsets.Length).OrderBy(i => offsets[i]).ToArray();
			if (offset <= offsets[order[0]])
				return colors[order[0]];
			for (int index = 1; index < order.Length; index++) {
				int high = order[index];
				if (offset <= offsets[high]) {
					int low = order[index - 1];
					double span = offsets[high] - offsets[low];
					double t = (span > 0) ? (offset - offsets[low]) / span : 1;
					return Color.FromArgb(Blend(colors[low].A, colors[high].A, t), Blend(colors[low].R, colors[high].R, t),
						Blend(colors[low].G, colors[high].G, t), Blend(colors[low].B, colors[high].B, t));
				}
			}
			return colors[order[order.Length - 1]];
		}

		/// <summary>
		/// Returns a color channel between two channels.
		/// </summary>
		private static byte Blend(byte from, byte to, double t) {
			return (byte)Math.Round(from + (to - from) * t);
		}

		/// <summary>
		/// Applies the template and colors its marker.
		/// </summary>
		protected override void OnApplyTemplate() {
			base.OnApplyTemplate();
			this.marker = this.GetTemplateChild(MarkerPartName) as MicroChartMarker;
			this.UpdateMarker();
		}

		/// <summary>
		/// Colors and sizes the marker and sets the legend text as the tool tip.
		/// </summary>
		private void UpdateMarker() {
			var legendStringFormat = this.LegendStringFormat;
			ToolTipService.SetToolTip(this, String.IsNullOrEmpty(legendStringFormat) ? null : String.Format(CultureInfo.CurrentCulture, legendStringFormat, this.ColorValue, this.SizeValue));

			if (this.marker == null)
				return;

			var stops = this.GradientStops;
			if (stops != null) {
				var color = GetColorAt(stops.Select(s => s.Offset).ToArray(), stops.Select(s => s.Color).ToArray(),
					GetFraction(this.ColorValue, this.ColorMinimum, this.ColorMaximum));
				this.marker.Background = new SolidColorBrush(color);
			}
			else
				this.marker.ClearValue(Control.BackgroundProperty);

			if (this.IsSizingEnabled) {
				var scale = GetFraction(this.SizeValue, this.SizeMinimum, this.SizeMaximum);
				this.marker.RenderTransformOrigin = new Windows.Foundation.Point(0.5, 0.5);
				this.marker.RenderTransform = new ScaleTransform() { ScaleX = scale, ScaleY = scale };
			}
			else
				this.marker.ClearValue(UIElement.RenderTransformProperty);
		}

		/// <summary>
		/// Gets or sets the value at which the color reaches the last gradient stop.
		/// </summary>
		/// <value>The maximum. The default is 1.</value>
		public double ColorMaximum {
			get { return (double)this.GetValue(MicroHeatMapPresenter.ColorMaximumProperty); }
			set { this.SetValue(MicroHeatMapPresenter.ColorMaximumProperty, value); }
		}

		/// <summary>
		/// Gets or sets the value at which the color is the first gradient stop.
		/// </summary>
		/// <value>The minimum. The default is 0.</value>
		public double ColorMinimum {
			get { return (double)this.GetValue(MicroHeatMapPresenter.ColorMinimumProperty); }
			set { this.SetValue(MicroHeatMapPresenter.ColorMinimumProperty, value); }
		}

		/// <summary>
		/// Gets or sets the value shown by the marker's color.
		/// </summary>
		public double ColorValue {
			get { return (double)this.GetValue(MicroHeatMapPresenter.ColorValueProperty); }
			set { this.SetValue(MicroHeatMapPresenter.ColorValueProperty, value); }
		}

		/// <summary>
		/// Gets or sets the gradient stops that map the color range to colors.
		/// </summary>
		public GradientStopCollection GradientStops {
			get { return (GradientStopCollection)this.GetValue(MicroHeatMapPresenter.GradientStopsProperty); }
			set { this.SetValue(MicroHeatMapPresenter.GradientStopsProperty, value); }
		}

		/// <summary>
		/// Gets or sets whether the marker's size shows <see cref="SizeValue"/>.
		/// </summary>
		public bool IsSizingEnabled {
			get { return (bool)this.GetValue(MicroHeatMapPresenter.IsSizingEnabledProperty); }
			set { this.SetValue(MicroHeatMapPresenter.IsSizingEnabledProperty, value); }
		}

		/// <summary>
		/// Gets or sets the format of the legend text, where <c>{0}</c> is <see cref="ColorValue"/> and <c>{1}</c> is <see cref="SizeValue"/>.
		/// </summary>
		public string LegendStringFormat {
			get { return (string)this.GetValue(MicroHeatMapPresenter.LegendStringFormatProperty); }
			set { this.SetValue(MicroHeatMapPresenter.LegendStringFormatProperty, value); }
		}

		/// <summary>
		/// Gets or sets the style of the marker.
		/// </summary>
		public Style MarkerStyle {
			get { return (Style)this.GetValue(MicroHeatMapPresenter.MarkerStyleProperty); }
			set { this.SetValue(MicroHeatMapPresenter.MarkerStyleProperty, value); }
		}

		/// <summary>
		/// Gets or sets the value at which the marker has its full size.
		/// </summary>
		/// <value>The maximum. The default is 1.</value>
		public double SizeMaximum {
			get { return (double)this.GetValue(MicroHeatMapPresenter.SizeMaximumProperty); }
			set { this.SetValue(MicroHeatMapPresenter.SizeMaximumProperty, value); }
		}

		/// <summary>
		/// Gets or sets the value at which the marker has no size.
		/// </summary>
		/// <value>The minimum. The default is 0.</value>
		public double SizeMinimum {
			get { return (double)this.GetValue(MicroHeatMapPresenter.SizeMinimumProperty); }
			set { this.SetValue(MicroHeatMapPresenter.SizeMinimumProperty, value); }
		}

		/// <summary>
		/// Gets or sets the value shown by the marker's size when <see cref="IsSizingEnabled"/> is set.
		/// </summary>
		/// <value>The value. The default is 1.</value>
		public double SizeValue {
			get { return (double)this.GetValue(MicroHeatMapPresenter.SizeValueProperty); }
			set { this.SetValue(MicroHeatMapPresenter.SizeValueProperty, value); }
		}

	}

}
