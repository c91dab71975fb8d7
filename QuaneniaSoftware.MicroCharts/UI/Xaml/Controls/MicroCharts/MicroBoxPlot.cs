using QuaneniaSoftware.Compatibility;
using QuaneniaSoftware.Products;
using QuaneniaSoftware.UI.Xaml;
using QuaneniaSoftware.UI.Xaml.Controls.MicroCharts;
using QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Automation.Peers;
using QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives;
using System;
using System.Globalization;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Automation.Peers;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Shapes;

namespace QuaneniaSoftware.UI.Xaml.Controls.MicroCharts {
	#region MicroBoxPlot

	/// <summary>
	/// Represents a condensed box plot diagram.
	/// </summary>
	/// <remarks>
	/// <para>A condensed box plot diagram is a chart designed to display a median value along with the first and third quartiles.</para>
	/// </remarks>
	[TemplatePartAttribute(Name = CanvasPartName, Type = typeof(Canvas))]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "BoxPlot")]
	public class MicroBoxPlot : Control {
		
		///////////////////////////////////////////////////////////////////////////
		// Template Part Constants
		///////////////////////////////////////////////////////////////////////////

		private const string CanvasPartName = "PART_Canvas";

		///////////////////////////////////////////////////////////////////////////
		// Fields
		///////////////////////////////////////////////////////////////////////////

		private Canvas canvas;
		/// <summary>
		/// Holds the computed statistics. UpdateToolTip reads them after each plot.
		/// </summary>
		private MicroBoxPlotPlotter plotter;

		/// <summary>
		/// The assembly license type.
		/// </summary>
		internal static System.Nullable<AssemblyLicenseType> licenseType = null;

		/// <summary>
		/// Initializes a new instance of the <see cref="MicroBoxPlot"/> class.
		/// </summary>
		public MicroBoxPlot() {
			// The license is validated once per process, for the first chart created.
			if (licenseType == null)
				licenseType = QuaneniaLicenseValidator.ValidateLicense(QuaneniaSoftware.Products.MicroCharts.AssemblyInfo.Instance, this.GetType());

			this.plotter = new MicroBoxPlotPlotter(this);
			// The plotter exists before the default style can set a property that replots.
			this.DefaultStyleKey = typeof(MicroBoxPlot);
			this.SizeChanged += this.OnSizeChanged;
		}

		/// <summary>
		/// Gets the plotting canvas.
		/// </summary>
		/// <value>The plotting canvas.</value>
		internal Canvas Canvas {
			get {
				// This stays null until OnApplyTemplate has run, and it remains null if the
				// template has no PART_Canvas part.
				return canvas;
			}
		}

		///////////////////////////////////////////////////////////////////////////
		// Static Methods
		///////////////////////////////////////////////////////////////////////////

		/// <summary>
		/// Called when a value is changed to refresh the Chart.
		/// </summary>
		/// <param name="d">The dependency object that was changed.</param>
		/// <param name="e">The event args.</param>
		private static void OnChartPropertyValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			MicroBoxPlot chart = d as MicroBoxPlot;
			// This handler is shared by every chart property, so any change to one of them replots
			// the whole chart and rebuilds the ToolTip. The "as" check skips dependency objects
			// that are not a MicroBoxPlot.
			if (chart != null) chart.Refresh();
		}

		/// <summary>
		/// Called when LegendStringFormat is changed to update the ToolTip.
		/// </summary>
		/// <param name="d">The dependency object that was changed.</param>
		/// <param name="e">The event args.</param>
		private static void OnLegendStringFormatPropertyValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			MicroBoxPlot chart = d as MicroBoxPlot;
			// A format change only rebuilds the ToolTip text. The statistics do not change, so no
			// replot is needed.
			if (chart != null) chart.UpdateToolTip();
		}
		
		/// <summary>
		/// Updates the ToolTip to display the LegendStringFormat if set.
		/// </summary>
		private void UpdateToolTip() {
			// The format arguments are fixed by position: {0} minimum, {1} lower whisker, {2}
			// lower quartile, {3} median, {4} upper quartile, {5} upper whisker, {6} maximum, {7}
			// mean, {8} value count. For example, "Median {3} of {8}" with a median of 4.5 and 10
			// values gives "Median 4.5 of 10" in a culture that uses a period as the decimal mark.
			// These values are read from the plotter, so they reflect the last plot. That is why
			// Refresh plots before it calls this method.
			if (!string.IsNullOrEmpty(this.LegendStringFormat))
				ToolTipService.SetToolTip(this, string.Format(CultureInfo.CurrentCulture, this.LegendStringFormat, this.plotter.MinimumValue, this.plotter.LowerWhiskerValue, this.plotter.LowerQuartileValue, this.plotter.Median, this.plotter.UpperQuartileValue, this.plotter.UpperWhiskerValue, this.plotter.MaximumValue, this.plotter.Mean, this.plotter.ValueCount));
			else
				this.ClearValue(ToolTipService.ToolTipProperty);
		}

#region AreOutliersVisible Property
		
		/// <summary>
		/// Identifies the <see cref="AreOutliersVisible"/> dependency property.
		/// </summary>
        /// <value>The identifier for the <see cref="AreOutliersVisible"/> dependency property.</value>
		public static readonly DependencyProperty AreOutliersVisibleProperty = DependencyPropertyEx.Register("AreOutliersVisible", typeof(bool), typeof(MicroBoxPlot), new FrameworkPropertyMetadata(false, OnChartPropertyValueChanged));
		
		/// <summary>
		/// Gets or sets whether outliers are visible in the chart.
		/// </summary>
		/// <value><see langword="true"/> if outliers are visible in the chart; otherwise, <see langword="false"/>. The default value is <see langword="false"/>.</value>
		public bool AreOutliersVisible {
			// The default is false. A change replots the chart.
			get { return (bool)this.GetValue(MicroBoxPlot.AreOutliersVisibleProperty); }
			set { this.SetValue(MicroBoxPlot.AreOutliersVisibleProperty, value); }
		}

#endregion AreOutliersVisible Property
		
#region BoxStyle Property
		
		/// <summary>
		/// Identifies the <see cref="BoxStyle"/> dependency property.
		/// </summary>
        /// <value>The identifier for the <see cref="BoxStyle"/> dependency property.</value>
		public static readonly DependencyProperty BoxStyleProperty = DependencyPropertyEx.Register("BoxStyle", typeof(Style), typeof(MicroBoxPlot), new FrameworkPropertyMetadata(null, OnChartPropertyValueChanged));
		
		/// <summary>
		/// Gets or sets the box style.
		/// </summary>
		/// <value>The box style.</value>
		public Style BoxStyle {
			get { return (Style)this.GetValue(MicroBoxPlot.BoxStyleProperty); }
			set { this.SetValue(MicroBoxPlot.BoxStyleProperty, value); }
		}

#endregion BoxStyle Property

#region IqrMultiplier Property
		
		/// <summary>
		/// Identifies the <see cref="IqrMultiplier"/> dependency property.
		/// </summary>
        /// <value>The identifier for the <see cref="IqrMultiplier"/> dependency property.</value>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Iqr")]
		public static readonly DependencyProperty IqrMultiplierProperty = DependencyPropertyEx.Register("IqrMultiplier", typeof(double), typeof(MicroBoxPlot), new FrameworkPropertyMetadata(1.5, OnChartPropertyValueChanged));

		/// <summary>
		/// Gets or sets the interquartile range outlier multiplier.
		/// </summary>
		/// <value>The interquartile range outlier multiplier.</value>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Iqr")]
		public double IqrMultiplier {
			// The default of 1.5 scales the interquartile range. With the usual reading, a lower
			// quartile of 10 and an upper quartile of 20 give an IQR of 10, so values below -5 or
			// above 35 count as outliers. A change replots the chart.
			get { return (double)this.GetValue(MicroBoxPlot.IqrMultiplierProperty); }
			set { this.SetValue(MicroBoxPlot.IqrMultiplierProperty, value); }
		}

#endregion IqrMultiplier Property

#region IsMeanVisible Property
		
		/// <summary>
		/// Identifies the <see cref="IsMeanVisible"/> dependency property.
		/// </summary>
        /// <value>The identifier for the <see cref="IsMeanVisible"/> dependency property.</value>
		public static readonly DependencyProperty IsMeanVisibleProperty = DependencyPropertyEx.Register("IsMeanVisible", typeof(bool), typeof(MicroBoxPlot), new FrameworkPropertyMetadata(false, OnChartPropertyValueChanged));

		/// <summary>
		/// Gets or sets whether the mean is visible in the chart.
		/// </summary>
		/// <value><see langword="true"/> if the mean is visible in the chart; otherwise, <see langword="false"/>. The default value is <see langword="false"/>.</value>
		public bool IsMeanVisible {
			// The default is false. A change replots the chart.
			get { return (bool)this.GetValue(MicroBoxPlot.IsMeanVisibleProperty); }
			set { this.SetValue(MicroBoxPlot.IsMeanVisibleProperty, value); }
		}

#endregion IsMeanVisible Property

#region IsMedianVisible Property
		
		/// <summary>
		/// Identifies the <see cref="IsMedianVisible"/> dependency property.
		/// </summary>
        /// <value>The identifier for the <see cref="IsMedianVisible"/> dependency property.</value>
		public static readonly DependencyProperty IsMedianVisibleProperty = DependencyPropertyEx.Register("IsMedianVisible", typeof(bool), typeof(MicroBoxPlot), new FrameworkPropertyMetadata(true, OnChartPropertyValueChanged));

		/// <summary>
		/// Gets or sets whether the median is visible in the chart.
		/// </summary>
		/// <value><see langword="true"/> if the median is visible in the chart; otherwise, <see langword="false"/>. The default value is <see langword="true"/>.</value>
		public bool IsMedianVisible {
			// The default is true. A change replots the chart.
			get { return (bool)this.GetValue(MicroBoxPlot.IsMedianVisibleProperty); }
			set { this.SetValue(MicroBoxPlot.IsMedianVisibleProperty, value); }
		}

#endregion IsMedianVisible Property

#region LegendStringFormat Property
		
		/// <summary>
		/// Identifies the <see cref="LegendStringFormat"/> dependency property.
		/// </summary>
        /// <value>The identifier for the <see cref="LegendStringFormat"/> dependency property.</value>
		public static readonly DependencyProperty LegendStringFormatProperty = DependencyPropertyEx.Register("LegendStringFormat", typeof(string), typeof(MicroBoxPlot), new FrameworkPropertyMetadata(null, OnLegendStringFormatPropertyValueChanged));
		
		/// <summary>
		/// Gets or sets the legend ToolTip format.
		/// </summary>
		/// <value>The legend ToolTip format.</value>
		public string LegendStringFormat {
			// When this is null or empty the ToolTip property is cleared, not set to an empty
			// string, so no ToolTip is shown. Any other value must be a valid composite format for
			// the nine arguments used in UpdateToolTip.
			get { return (string)this.GetValue(MicroBoxPlot.LegendStringFormatProperty); }
			set { this.SetValue(MicroBoxPlot.LegendStringFormatProperty, value); }
		}

#endregion LegendStringFormat Property

#region Maximum Property
		
		/// <summary>
		/// Identifies the <see cref="Maximum"/> dependency property.
		/// </summary>
        /// <value>The identifier for the <see cref="Maximum"/> dependency property.</value>
		public static readonly DependencyProperty MaximumProperty = DependencyPropertyEx.Register("Maximum", typeof(double), typeof(MicroBoxPlot), new FrameworkPropertyMetadata(Double.NaN, OnChartPropertyValueChanged));
		
		/// <summary>
		/// Gets or sets the maximum plottable value.
		/// </summary>
		/// <value>The maximum plottable value.</value>
		public double Maximum {
			// The default is NaN, which keeps an unset bound distinct from any real value,
			// including 0. NaN compares false with every number, so test it with double.IsNaN.
			get { return (double)this.GetValue(MicroBoxPlot.MaximumProperty); }
			set { this.SetValue(MicroBoxPlot.MaximumProperty, value); }
		}

#endregion Maximum Property

#region MeanStyle Property
		
		/// <summary>
		/// Identifies the <see cref="MeanStyle"/> dependency property.
		/// </summary>
        /// <value>The identifier for the <see cref="MeanStyle"/> dependency property.</value>
		public static readonly DependencyProperty MeanStyleProperty = DependencyPropertyEx.Register("MeanStyle", typeof(Style), typeof(MicroBoxPlot), new FrameworkPropertyMetadata(null, OnChartPropertyValueChanged));
		
		/// <summary>
		/// Gets or sets the mean style.
		/// </summary>
		/// <value>The mean style.</value>
		public Style MeanStyle {
			get { return (Style)this.GetValue(MicroBoxPlot.MeanStyleProperty); }
			set { this.SetValue(MicroBoxPlot.MeanStyleProperty, value); }
		}

#endregion MeanStyle Property

#region MedianStyle Property
		
		/// <summary>
		/// Identifies the <see cref="MedianStyle"/> dependency property.
		/// </summary>
        /// <value>The identifier for the <see cref="MedianStyle"/> dependency property.</value>
		public static readonly DependencyProperty MedianStyleProperty = DependencyPropertyEx.Register("MedianStyle", typeof(Style), typeof(MicroBoxPlot), new FrameworkPropertyMetadata(null, OnChartPropertyValueChanged));
		
		/// <summary>
		/// Gets or sets the median style.
		/// </summary>
		/// <value>The median style.</value>
		public Style MedianStyle {
			get { return (Style)this.GetValue(MicroBoxPlot.MedianStyleProperty); }
			set { this.SetValue(MicroBoxPlot.MedianStyleProperty, value); }
		}

#endregion MedianStyle Property

#region Minimum Property
		
		/// <summary>
		/// Identifies the <see cref="Minimum"/> dependency property.
		/// </summary>
        /// <value>The identifier for the <see cref="Minimum"/> dependency property.</value>
		public static readonly DependencyProperty MinimumProperty = DependencyPropertyEx.Register("Minimum", typeof(double), typeof(MicroBoxPlot), new FrameworkPropertyMetadata(Double.NaN, OnChartPropertyValueChanged));
		
		/// <summary>
		/// Gets or sets the minimum plottable value.
		/// </summary>
		/// <value>The minimum plottable value.</value>
		public double Minimum {
			// Like Maximum, this defaults to NaN so that an unset bound is distinct from 0. Use
			// double.IsNaN to detect it.
			get { return (double)this.GetValue(MicroBoxPlot.MinimumProperty); }
			set { this.SetValue(MicroBoxPlot.MinimumProperty, value); }
		}

#endregion Minimum Property

		///////////////////////////////////////////////////////////////////////////
		// Methods
		///////////////////////////////////////////////////////////////////////////

		/// <summary>
		/// Invoked whenever application code or internal processes (such as a rebuilding layout pass) call ApplyTemplate. In simplest terms, this means the method is called just before a UI element displays in an application.
		/// </summary>
		protected override void OnApplyTemplate() {
			// The base call comes first so the template is applied before its parts are looked up.
			// Refresh runs after the lookup so plotting sees the new canvas. The "as" cast leaves
			// the canvas null when the template has no PART_Canvas Canvas.
			base.OnApplyTemplate();
			
			// Get the template parts
			this.canvas = this.GetTemplateChild(CanvasPartName) as Canvas;
			
			// Refresh the chart
			this.Refresh();
		}

		/// <summary>
		/// Returns class-specific <see cref="T:Windows.UI.Xaml.Automation.Peers.AutomationPeer"/>
		/// subclass to associate with
		/// this <see cref="T:MicroBoxPlot"/>
		/// .
		/// </summary>
		/// <remarks>
		/// <para>Notes to Inheritors:</para>
		/// <para>Implements <see cref="M:Windows.UI.Xaml.Controls.Control.OnCreateAutomationPeer"/>
		/// as base members do not normally override this.</para>
		/// </remarks>
		protected override AutomationPeer OnCreateAutomationPeer() {
			// The shared generic peer is used, so this control needs no automation peer class of
			// its own.
			return new AutomationPeerBase<MicroBoxPlot>(this);
		}

		/// <summary>
		/// Called when the size changes.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The event args.</param>
		protected virtual void OnSizeChanged(object sender, SizeChangedEventArgs e) {
			// Plotted positions depend on the control's size, so every size change triggers a full
			// replot and a ToolTip update.
			this.Refresh();
		}
		
		/// <summary>
		/// Refreshes the chart.
		/// </summary>
		public void Refresh() {
			// Handle plotting
			plotter.Plot();
			
			// Update the ToolTip
			this.UpdateToolTip();
		}
		
#region Orientation Property
		
		/// <summary>
		/// Identifies the <see cref="Orientation"/> dependency property.
		/// </summary>
        /// <value>The identifier for the <see cref="Orientation"/> dependency property.</value>
		public static readonly DependencyProperty OrientationProperty = DependencyPropertyEx.Register("Orientation", typeof(Orientation), typeof(MicroBoxPlot), new FrameworkPropertyMetadata(Orientation.Horizontal, OnChartPropertyValueChanged));
		
		/// <summary>
		/// Gets or sets whether the box plot is to be rendered in a <see cref="Orientation.Horizontal"/> or <see cref="Orientation.Vertical"/> layout.
		/// </summary>
		/// <value>One of the <see cref="Orientation"/> values that specifies the dimension in which the content is stacked at runtime.</value>
		public Orientation Orientation {
			// The default is Horizontal. A change replots the chart.
			get { return (Orientation)this.GetValue(MicroBoxPlot.OrientationProperty); }
			set { this.SetValue(MicroBoxPlot.OrientationProperty, value); }
		}

#endregion Orientation Property

#region OutlierStyle Property
		
		/// <summary>
		/// Identifies the <see cref="OutlierStyle"/> dependency property.
		/// </summary>
        /// <value>The identifier for the <see cref="OutlierStyle"/> dependency property.</value>
		public static readonly DependencyProperty OutlierStyleProperty = DependencyPropertyEx.Register("OutlierStyle", typeof(Style), typeof(MicroBoxPlot), new FrameworkPropertyMetadata(null, OnChartPropertyValueChanged));

		/// <summary>
		/// Gets or sets the outlier style.
		/// </summary>
		/// <value>The outlier style.</value>
		public Style OutlierStyle {
			get { return (Style)this.GetValue(MicroBoxPlot.OutlierStyleProperty); }
			set { this.SetValue(MicroBoxPlot.OutlierStyleProperty, value); }
		}

#endregion OutlierStyle Property
		
#region Values Property
		
		/// <summary>
		/// Identifies the <see cref="Values"/> dependency property.
		/// </summary>
        /// <value>The identifier for the <see cref="Values"/> dependency property.</value>
		public static readonly DependencyProperty ValuesProperty = DependencyPropertyEx.Register("Values", typeof(object), typeof(MicroBoxPlot), new FrameworkPropertyMetadata(null, OnChartPropertyValueChanged));
		
		/// <summary>
		/// Gets or sets the values to be plotted.
		/// </summary>
		/// <value>The values to be plotted.</value>
		public object Values {
			// Typed as object so any value source can be bound. The change callback fires only
			// when the property value itself changes. Adding items to the same collection instance
			// therefore does not refresh the chart; call Refresh or assign a new instance.
			get { return this.GetValue(MicroBoxPlot.ValuesProperty); }
			set { this.SetValue(MicroBoxPlot.ValuesProperty, value); }
		}

#endregion Values Property

#region WhiskerAscent Property
		
		/// <summary>
		/// Identifies the <see cref="WhiskerAscent"/> dependency property.
		/// </summary>
        /// <value>The identifier for the <see cref="WhiskerAscent"/> dependency property.</value>
		public static readonly DependencyProperty WhiskerAscentProperty = DependencyPropertyEx.Register("WhiskerAscent", typeof(Unit), typeof(MicroBoxPlot), new FrameworkPropertyMetadata(new Unit(50D, UnitType.Pixel), OnChartPropertyValueChanged));
		
		/// <summary>
		/// Gets or sets the measurement by which the whiskers rise.
		/// </summary>
		/// <value>The whisker ascent.</value>
		public Unit WhiskerAscent {
			// The default is 50 pixels. A change replots the chart.
			get { return (Unit)this.GetValue(MicroBoxPlot.WhiskerAscentProperty); }
			set { this.SetValue(MicroBoxPlot.WhiskerAscentProperty, value); }
		}

#endregion WhiskerAscent Property

#region WhiskerStyle Property
		
		/// <summary>
		/// Identifies the <see cref="WhiskerStyle"/> dependency property.
		/// </summary>
        /// <value>The identifier for the <see cref="WhiskerStyle"/> dependency property.</value>
		public static readonly DependencyProperty WhiskerStyleProperty = DependencyPropertyEx.Register("WhiskerStyle", typeof(Style), typeof(MicroBoxPlot), new FrameworkPropertyMetadata(null, OnChartPropertyValueChanged));

		/// <summary>
		/// Gets or sets the style for the whisker lines.
		/// </summary>
		/// <value>The style for the whisker lines.</value>
		public Style WhiskerStyle {
			get { return (Style)this.GetValue(WhiskerStyleProperty); }
			set { this.SetValue(WhiskerStyleProperty, value); }
		}

#endregion WhiskerStyle Property
	}

	#endregion

}
