using QuaneniaSoftware.Compatibility;
using QuaneniaSoftware.Products;
using QuaneniaSoftware.UI.Xaml;
using QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Automation.Peers;
using QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives;
using System;
using System.Globalization;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Automation.Peers;
using Windows.UI.Xaml.Controls;

namespace QuaneniaSoftware.UI.Xaml.Controls.MicroCharts {

	/// <summary>Represents a candlestick chart control.</summary>
	[TemplatePart(Name = CanvasPartName, Type = typeof(Canvas))]
	public class MicroCandlestickChart : Control {

		/// <summary>Identifies the CloseValue dependency property.</summary>
		public static readonly DependencyProperty CloseValueProperty = DependencyPropertyEx.Register("CloseValue", typeof(double), typeof(MicroCandlestickChart), new FrameworkPropertyMetadata(0d, OnChartPropertyValueChanged));
		/// <summary>Identifies the GainStyle dependency property.</summary>
		public static readonly DependencyProperty GainStyleProperty = DependencyPropertyEx.Register("GainStyle", typeof(Style), typeof(MicroCandlestickChart), new FrameworkPropertyMetadata(null, OnChartPropertyValueChanged));
		/// <summary>Identifies the HighValue dependency property.</summary>
		public static readonly DependencyProperty HighValueProperty = DependencyPropertyEx.Register("HighValue", typeof(double), typeof(MicroCandlestickChart), new FrameworkPropertyMetadata(1d, OnChartPropertyValueChanged));
		/// <summary>Identifies the LegendStringFormat dependency property.</summary>
		public static readonly DependencyProperty LegendStringFormatProperty = DependencyPropertyEx.Register("LegendStringFormat", typeof(string), typeof(MicroCandlestickChart), new FrameworkPropertyMetadata(null, OnLegendStringFormatPropertyValueChanged));
		/// <summary>Identifies the LossStyle dependency property.</summary>
		public static readonly DependencyProperty LossStyleProperty = DependencyPropertyEx.Register("LossStyle", typeof(Style), typeof(MicroCandlestickChart), new FrameworkPropertyMetadata(null, OnChartPropertyValueChanged));
		/// <summary>Identifies the LowValue dependency property.</summary>
		public static readonly DependencyProperty LowValueProperty = DependencyPropertyEx.Register("LowValue", typeof(double), typeof(MicroCandlestickChart), new FrameworkPropertyMetadata(0d, OnChartPropertyValueChanged));
		/// <summary>Identifies the Maximum dependency property.</summary>
		public static readonly DependencyProperty MaximumProperty = DependencyPropertyEx.Register("Maximum", typeof(double), typeof(MicroCandlestickChart), new FrameworkPropertyMetadata(Double.NaN, OnChartPropertyValueChanged));
		/// <summary>Identifies the Minimum dependency property.</summary>
		public static readonly DependencyProperty MinimumProperty = DependencyPropertyEx.Register("Minimum", typeof(double), typeof(MicroCandlestickChart), new FrameworkPropertyMetadata(Double.NaN, OnChartPropertyValueChanged));
		/// <summary>Identifies the OpenValue dependency property.</summary>
		public static readonly DependencyProperty OpenValueProperty = DependencyPropertyEx.Register("OpenValue", typeof(double), typeof(MicroCandlestickChart), new FrameworkPropertyMetadata(0d, OnChartPropertyValueChanged));
		/// <summary>Identifies the Orientation dependency property.</summary>
		public static readonly DependencyProperty OrientationProperty = DependencyPropertyEx.Register("Orientation", typeof(Orientation), typeof(MicroCandlestickChart), new FrameworkPropertyMetadata(Orientation.Horizontal, OnChartPropertyValueChanged));
		private const string CanvasPartName = "PART_Canvas";
		private Canvas canvas;
		private MicroCandlestickChartPlotter plotter;

		internal static AssemblyLicenseType? licenseType;

		/// <summary>Initializes a new instance of the <see cref="MicroCandlestickChart"/> class.</summary>
		public MicroCandlestickChart() {
			// The license is validated once per process, for the first chart created.
			if (licenseType == null)
				licenseType = QuaneniaLicenseValidator.ValidateLicense(QuaneniaSoftware.Products.MicroCharts.AssemblyInfo.Instance, this.GetType());

			this.plotter = new MicroCandlestickChartPlotter(this);
			// The plotter exists before the default style can set a property that replots.
			this.DefaultStyleKey = typeof(MicroCandlestickChart);
			this.SizeChanged += this.OnSizeChanged;
		}

		/// <summary>Gets the Canvas the chart is hosted in.</summary>
		internal Canvas Canvas {
			get { return this.canvas; }
		}

		/// <summary>Called when a property value is changed on a chart.</summary>
		/// <param name="d">The source of the event.</param>
		/// <param name="e">A <see cref="DependencyPropertyChangedEventArgs"/> that contains the event data.</param>
		private static void OnChartPropertyValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			MicroCandlestickChart chart = d as MicroCandlestickChart;
			if (chart != null) chart.Refresh();
		}

		/// <summary>Called when the <see cref="MicroCandlestickChart.LegendStringFormat"/> property value is changed on a chart.</summary>
		/// <param name="d">The source of the event.</param>
		/// <param name="e">A <see cref="DependencyPropertyChangedEventArgs"/> that contains the event data.</param>
		private static void OnLegendStringFormatPropertyValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			MicroCandlestickChart chart = d as MicroCandlestickChart;
			if (chart != null) chart.UpdateToolTip();
		}

		/// <summary>Updates the tool tip.</summary>
		private void UpdateToolTip() {
			if (!String.IsNullOrEmpty(this.LegendStringFormat)) {
				// Format placeholders: {0} lowest, {1} highest, {2} open, {3} close. Low and high
				// are widened to include open and close, so inconsistent input still reports a
				// range that contains the body; for example low 5, open 4, close 6, high 5 gives 4
				// and 6.
				ToolTipService.SetToolTip(this, String.Format(CultureInfo.CurrentCulture, this.LegendStringFormat, Math.Min(this.LowValue, Math.Min(this.OpenValue, this.CloseValue)), Math.Max(this.HighValue, Math.Max(this.OpenValue, this.CloseValue)), this.OpenValue, this.CloseValue));
			}
			else ClearValue(Windows.UI.Xaml.Controls.ToolTipService.ToolTipProperty);
		}

		/// <summary>Gets or sets the closing value of the candlestick.</summary>
		public double CloseValue {
			get { return (double)this.GetValue(MicroCandlestickChart.CloseValueProperty); }
			set { this.SetValue(MicroCandlestickChart.CloseValueProperty, value); }
		}

		/// <summary>Gets or sets a <see cref="Style"/> that will be applied to a gain (positive change) candlestick.</summary>
		public Style GainStyle {
			get { return (Style)this.GetValue(MicroCandlestickChart.GainStyleProperty); }
			set { this.SetValue(MicroCandlestickChart.GainStyleProperty, value); }
		}

		/// <summary>Gets or sets the highest value of the candlestick.</summary>
		public double HighValue {
			get { return (double)this.GetValue(MicroCandlestickChart.HighValueProperty); }
			set { this.SetValue(MicroCandlestickChart.HighValueProperty, value); }
		}

		/// <summary>
		/// Gets or sets a format string used to populate the legend string.
		/// </summary>
		public string LegendStringFormat {
			get { return (string)this.GetValue(MicroCandlestickChart.LegendStringFormatProperty); }
			set { this.SetValue(MicroCandlestickChart.LegendStringFormatProperty, value); }
		}

		/// <summary>Gets or sets the maximum value represented on the chart.</summary>
		public double Maximum {
			get { return (double)this.GetValue(MicroCandlestickChart.MaximumProperty); }
			set { this.SetValue(MicroCandlestickChart.MaximumProperty, value); }
		}

		/// <summary>Gets or sets a <see cref="Style"/> that will be applied to a loss (negative change) candlestick.</summary>
		public Style LossStyle {
			get { return (Style)this.GetValue(MicroCandlestickChart.LossStyleProperty); }
			set { this.SetValue(MicroCandlestickChart.LossStyleProperty, value); }
		}

		/// <summary>Gets or sets the lowest value of the candlestick.</summary>
		public double LowValue {
			get { return (double)this.GetValue(MicroCandlestickChart.LowValueProperty); }
			set { this.SetValue(MicroCandlestickChart.LowValueProperty, value); }
		}

		/// <summary>Gets or sets the minimum value represented on the chart.</summary>
		public double Minimum {
			get { return (double)this.GetValue(MicroCandlestickChart.MinimumProperty); }
			set { this.SetValue(MicroCandlestickChart.MinimumProperty, value); }
		}

		/// <summary>When overridden in a derived class, is invoked whenever application code or internal processes (such as a rebuilding layout pass) call <see cref="Control.OnApplyTemplate"/>. In simplest terms, this means the method is called just before a UI element displays in an application. For more information, see Remarks.</summary>
		protected override void OnApplyTemplate() {
			base.OnApplyTemplate();

			// Canvas stays null if the template has no Canvas named PART_Canvas.
			this.canvas = this.GetTemplateChild(MicroCandlestickChart.CanvasPartName) as Canvas;
			// Redraws once the canvas from the new template is available.
			this.Refresh();
		}

		/// <summary>Returns class-specific <see cref="AutomationPeer"/> subclass to associate with the <see cref="MicroCandlestickChart"/>.</summary>
		/// <returns>The class-specific subclass that is associated with the <see cref="MicroCandlestickChart"/>.</returns>
		protected override AutomationPeer OnCreateAutomationPeer() {
			return new AutomationPeerBase<MicroCandlestickChart>(this);
		}

		/// <summary>Called when the size changes.</summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">A <see cref="SizeChangedEventArgs"/> that contains the event data.</param>
		protected virtual void OnSizeChanged(object sender, SizeChangedEventArgs e) {
			// Unlike the bullet graph, there is no inner canvas to resize; the plot is simply
			// redrawn for the new size.
			this.Refresh();
		}

		/// <summary>Gets or sets the appearance of the candlestick chart.</summary>
		public Orientation Orientation {
			get { return (Orientation)this.GetValue(MicroCandlestickChart.OrientationProperty); }
			set { this.SetValue(MicroCandlestickChart.OrientationProperty, value); }
		}

		/// <summary>Gets or sets the opening value of the candlestick.</summary>
		public double OpenValue {
			get { return (double)this.GetValue(MicroCandlestickChart.OpenValueProperty); }
			set { this.SetValue(MicroCandlestickChart.OpenValueProperty, value); }
		}

		/// <summary>Refreshes the chart.</summary>
		public void Refresh() {
			// Plotting runs before the tooltip is updated, so the drawing reflects every change
			// even when no format string is set.
			this.plotter.Plot();
			this.UpdateToolTip();
		}
	}

}
