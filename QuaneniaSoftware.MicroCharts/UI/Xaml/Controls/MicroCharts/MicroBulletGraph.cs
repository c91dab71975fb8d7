using QuaneniaSoftware.Compatibility;
using QuaneniaSoftware.Products;
using QuaneniaSoftware.UI.Xaml;
using QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Automation.Peers;
using QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives;
using System;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using Windows.Foundation;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Automation.Peers;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace QuaneniaSoftware.UI.Xaml.Controls.MicroCharts {

	/// <summary>Represents a bullet graph gauge chart control.</summary>
	[TemplatePart(Name = CanvasPartName, Type = typeof(Canvas))]
	public class MicroBulletGraph : Control {

		/// <summary>Identifies the ComparativeMeasureAscent dependency property.</summary>
		public static readonly DependencyProperty ComparativeMeasureAscentProperty = DependencyPropertyEx.Register("ComparativeMeasureAscent", typeof(Unit), typeof(MicroBulletGraph), new FrameworkPropertyMetadata(Unit.Percentage(66.7), OnChartPropertyValueChanged));
		/// <summary>Identifies the ComparativeMeasureBrush dependency property.</summary>
		public static readonly DependencyProperty ComparativeMeasureBrushProperty = DependencyPropertyEx.Register("ComparativeMeasureBrush", typeof(Brush), typeof(MicroBulletGraph), new FrameworkPropertyMetadata(null));
		/// <summary>Identifies the ComparativeMeasureExtent dependency property.</summary>
		public static readonly DependencyProperty ComparativeMeasureExtentProperty = DependencyPropertyEx.Register("ComparativeMeasureExtent", typeof(Unit), typeof(MicroBulletGraph), new FrameworkPropertyMetadata(Unit.Pixel(2), OnChartPropertyValueChanged));
		/// <summary>Identifies the ComparativeMeasureValue dependency property.</summary>
		public static readonly DependencyProperty ComparativeMeasureValueProperty = DependencyPropertyEx.Register("ComparativeMeasureValue", typeof(double), typeof(MicroBulletGraph), new FrameworkPropertyMetadata(Double.NaN, OnChartPropertyValueChanged));
		/// <summary>Identifies the FeaturedMeasureAscent dependency property.</summary>
		public static readonly DependencyProperty FeaturedMeasureAscentProperty = DependencyPropertyEx.Register("FeaturedMeasureAscent", typeof(Unit), typeof(MicroBulletGraph), new FrameworkPropertyMetadata(Unit.Percentage(33.3), OnChartPropertyValueChanged));
		/// <summary>Identifies the FeaturedMeasureBrush dependency property.</summary>
		public static readonly DependencyProperty FeaturedMeasureBrushProperty = DependencyPropertyEx.Register("FeaturedMeasureBrush", typeof(Brush), typeof(MicroBulletGraph), new FrameworkPropertyMetadata(null));
		/// <summary>Identifies the FeaturedMeasureValue dependency property.</summary>
		public static readonly DependencyProperty FeaturedMeasureValueProperty = DependencyPropertyEx.Register("FeaturedMeasureValue", typeof(double), typeof(MicroBulletGraph), new FrameworkPropertyMetadata(0d, OnChartPropertyValueChanged));
		/// <summary>Identifies the LegendStringFormat dependency property.</summary>
		public static readonly DependencyProperty LegendStringFormatProperty = DependencyPropertyEx.Register("LegendStringFormat", typeof(string), typeof(MicroBulletGraph), new FrameworkPropertyMetadata(null, OnLegendStringFormatPropertyValueChanged));
		/// <summary>Identifies the Maximum dependency property.</summary>
		public static readonly DependencyProperty MaximumProperty = DependencyPropertyEx.Register("Maximum", typeof(double), typeof(MicroBulletGraph), new FrameworkPropertyMetadata(Double.NaN, OnChartPropertyValueChanged));
		/// <summary>Identifies the Minimum dependency property.</summary>
		public static readonly DependencyProperty MinimumProperty = DependencyPropertyEx.Register("Minimum", typeof(double), typeof(MicroBulletGraph), new FrameworkPropertyMetadata(Double.NaN, OnChartPropertyValueChanged));
		/// <summary>Identifies the Orientation dependency property.</summary>
		public static readonly DependencyProperty OrientationProperty = DependencyPropertyEx.Register("Orientation", typeof(Orientation), typeof(MicroBulletGraph), new FrameworkPropertyMetadata(Orientation.Horizontal, OnChartPropertyValueChanged));
		/// <summary>Identifies the ProjectedMeasureBrush dependency property.</summary>
		public static readonly DependencyProperty ProjectedMeasureBrushProperty = DependencyPropertyEx.Register("ProjectedMeasureBrush", typeof(Brush), typeof(MicroBulletGraph), new FrameworkPropertyMetadata(null));
		/// <summary>Identifies the ProjectedMeasureValue dependency property.</summary>
		public static readonly DependencyProperty ProjectedMeasureValueProperty = DependencyPropertyEx.Register("ProjectedMeasureValue", typeof(double), typeof(MicroBulletGraph), new FrameworkPropertyMetadata(Double.NaN, OnChartPropertyValueChanged));
		/// <summary>Identifies the ThemeBaseColor dependency property.</summary>
		public static readonly DependencyProperty ThemeBaseColorProperty = DependencyPropertyEx.Register("ThemeBaseColor", typeof(Color), typeof(MicroBulletGraph), new FrameworkPropertyMetadata(Colors.Black));
		private const string CanvasPartName = "PART_Canvas";
		private Canvas actualCanvas;
		private Canvas canvas;
		private Grid logicalGrid;
		private MicroBulletGraphPlotter plotter;
		private MicroQualitativeRangeCollection qualitativeRanges;

		internal static AssemblyLicenseType? licenseType;

		/// <summary>Initializes a new instance of the <see cref="MicroBulletGraph"/> class.</summary>
		public MicroBulletGraph() {
			// The license is validated once per process, for the first chart created.
			if (licenseType == null)
				licenseType = QuaneniaLicenseValidator.ValidateLicense(QuaneniaSoftware.Products.MicroCharts.AssemblyInfo.Instance, this.GetType());

			// The ranges exist before the first plot, which reads them, and any change to them
			// replots the graph.
			this.qualitativeRanges = new MicroQualitativeRangeCollection(this);
			this.qualitativeRanges.CollectionChanged += this.OnQualitativeRangeCollectionChanged;
			this.plotter = new MicroBulletGraphPlotter(this);
			// The plotter exists before the default style can set a property that replots.
			this.DefaultStyleKey = typeof(MicroBulletGraph);
			this.SizeChanged += this.OnSizeChanged;
		}

		/// <summary>Gets the Canvas the chart is hosted in.</summary>
		internal Canvas Canvas {
			get { return this.actualCanvas; }
		}

		/// <summary>Gets the size of the Canvas the chart is being plotted in.</summary>
		internal Size CanvasSize {
			get {
				if (this.canvas != null)
					return new Size(this.canvas.ActualWidth, this.canvas.ActualHeight);
				return new Size();
			}
		}

		/// <summary>Gets the logical Grid used for quailitative range sizing.</summary>
		internal Grid LogicalGrid {
			get { return this.logicalGrid; }
		}

		/// <summary>Called when a property value is changed on a chart.</summary>
		/// <param name="d">The source of the event.</param>
		/// <param name="e">A <see cref="DependencyPropertyChangedEventArgs"/> that contains the event data.</param>
		private static void OnChartPropertyValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			MicroBulletGraph chart = d as MicroBulletGraph;
			if (chart != null) chart.Refresh();
		}

		/// <summary>Called when the <see cref="MicroBulletGraph.LegendStringFormat"/> property value is changed on a chart.</summary>
		/// <param name="d">The source of the event.</param>
		/// <param name="e">A <see cref="DependencyPropertyChangedEventArgs"/> that contains the event data.</param>
		private static void OnLegendStringFormatPropertyValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			MicroBulletGraph chart = d as MicroBulletGraph;
			if (chart != null) chart.UpdateToolTip();
		}

		/// <summary>Called when the <see cref="MicroBulletGraph.QualitativeRanges"/> collection changes.</summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">A <see cref="NotifyCollectionChangedEventArgs"/> that contains the event data.</param>
		private void OnQualitativeRangeCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
			this.Refresh();
		}

		/// <summary>Updates the tool tip.</summary>
		private void UpdateToolTip() {
			if (!String.IsNullOrEmpty(this.LegendStringFormat)) {
				// The tooltip always exposes exactly five range slots; ranges past the fifth are
				// ignored and missing slots format as 0.
				var qualitativeRangeValues = new double[5];
				for (int i = 0; i < 5; i++)
					qualitativeRangeValues[i] = (this.qualitativeRanges.Count > i ? (!Double.IsNaN(this.qualitativeRanges[i].Value) ? this.qualitativeRanges[i].Value : this.plotter.Maximum) : 0);
				// Format placeholders: {0} featured, {1} projected, {2} comparative, {3} minimum,
				// {4} maximum, {5} to {9} the qualitative range values.
				Object[] parameters = new object[10];
				parameters[0] = this.FeaturedMeasureValue;
				// NaN means no projected value was set, so it is shown as 0 rather than as "NaN".
				parameters[1] = (!Double.IsNaN(this.ProjectedMeasureValue) ? this.ProjectedMeasureValue : 0);
				parameters[2] = (!Double.IsNaN(this.ComparativeMeasureValue) ? this.ComparativeMeasureValue : 0);
				// Minimum and maximum come from the plotter rather than the Minimum and Maximum
				// properties, because those properties default to NaN.
				parameters[3] = (this.plotter != null ? this.plotter.Minimum : 0);
				parameters[4] = (this.plotter != null ? this.plotter.Maximum : 0);
				for (int i = 0; i < 5; i++)
					parameters[i + 5] = qualitativeRangeValues[i];
				// Uses the current culture so numbers in the tooltip match the user's locale.
				ToolTipService.SetToolTip(this, String.Format(CultureInfo.CurrentCulture, this.LegendStringFormat, parameters));
			}
			else ClearValue(Windows.UI.Xaml.Controls.ToolTipService.ToolTipProperty);
		}

		/// <summary>Gets or sets the ascent for the comparative measure.</summary>
		public Unit ComparativeMeasureAscent {
			get { return (Unit)this.GetValue(MicroBulletGraph.ComparativeMeasureAscentProperty); }
			set { this.SetValue(MicroBulletGraph.ComparativeMeasureAscentProperty, value); }
		}

		/// <summary>Gets or sets the brush that is used to mark a particular value.</summary>
		public Brush ComparativeMeasureBrush {
			get { return (Brush)this.GetValue(MicroBulletGraph.ComparativeMeasureBrushProperty); }
			set { this.SetValue(MicroBulletGraph.ComparativeMeasureBrushProperty, value); }
		}

		/// <summary>Gets or sets the extent for the comparative measure.</summary>
		public Unit ComparativeMeasureExtent {
			get { return (Unit)this.GetValue(MicroBulletGraph.ComparativeMeasureExtentProperty); }
			set { this.SetValue(MicroBulletGraph.ComparativeMeasureExtentProperty, value); }
		}

		/// <summary>Gets or sets a value used to mark a particular value.</summary>
		public double ComparativeMeasureValue {
			get { return (double)this.GetValue(MicroBulletGraph.ComparativeMeasureValueProperty); }
			set { this.SetValue(MicroBulletGraph.ComparativeMeasureValueProperty, value); }
		}

		/// <summary>Gets or sets the ascent for the featured measure.</summary>
		public Unit FeaturedMeasureAscent {
			get { return (Unit)this.GetValue(MicroBulletGraph.FeaturedMeasureAscentProperty); }
			set { this.SetValue(MicroBulletGraph.FeaturedMeasureAscentProperty, value); }
		}

		/// <summary>Gets or sets the brush that is used to mark a particular value.</summary>
		public Brush FeaturedMeasureBrush {
			get { return (Brush)this.GetValue(MicroBulletGraph.FeaturedMeasureBrushProperty); }
			set { this.SetValue(MicroBulletGraph.FeaturedMeasureBrushProperty, value); }
		}

		/// <summary>Gets or sets a value used to mark a particular value.</summary>
		public double FeaturedMeasureValue {
			get { return (double)this.GetValue(MicroBulletGraph.FeaturedMeasureValueProperty); }
			set { this.SetValue(MicroBulletGraph.FeaturedMeasureValueProperty, value); }
		}

		/// <summary>
		/// Gets or sets a format string used to populate the legend string.
		/// </summary>
		public string LegendStringFormat {
			get { return (string)this.GetValue(MicroBulletGraph.LegendStringFormatProperty); }
			set { this.SetValue(MicroBulletGraph.LegendStringFormatProperty, value); }
		}

		/// <summary>Gets or sets the maximum value represented on the chart.</summary>
		public double Maximum {
			get { return (double)this.GetValue(MicroBulletGraph.MaximumProperty); }
			set { this.SetValue(MicroBulletGraph.MaximumProperty, value); }
		}

		/// <summary>Gets or sets the minimum value represented on the chart.</summary>
		public double Minimum {
			get { return (double)this.GetValue(MicroBulletGraph.MinimumProperty); }
			set { this.SetValue(MicroBulletGraph.MinimumProperty, value); }
		}

		/// <summary>When overridden in a derived class, is invoked whenever application code or internal processes (such as a rebuilding layout pass) call <see cref="Control.OnApplyTemplate"/>. In simplest terms, this means the method is called just before a UI element displays in an application. For more information, see Remarks.</summary>
		protected override void OnApplyTemplate() {
			base.OnApplyTemplate();
			// Children are cleared before the template parts are replaced so that ranges and
			// plotted shapes from an earlier template are detached before being re-added to new
			// parents.
			if (this.canvas != null)
				this.canvas.Children.Clear();
			if (this.logicalGrid != null) {
				// A range element can have only one parent, so the old grid must release its
				// ranges before they are added to the new grid.
				this.logicalGrid.Children.Clear();
				this.logicalGrid = null;
			}
			if (this.actualCanvas != null) {
				this.actualCanvas.Children.Clear();
				this.actualCanvas = null;
			}

			// Every field below stays null if the template lacks a Canvas named PART_Canvas;
			// CanvasSize then reports an empty size.
			this.canvas = this.GetTemplateChild(MicroBulletGraph.CanvasPartName) as Canvas;
			if (this.canvas != null) {

				// Create the logical grid
				this.logicalGrid = new Grid() { Width = 0, Height = 0 };
				this.canvas.Children.Add(this.logicalGrid);

				// Create the necessary qualitative ranges
				if (this.qualitativeRanges != null) {
					// Null entries in the collection are skipped rather than added to the grid.
					foreach (var qualitativeRange in this.qualitativeRanges.Where((qr) => qr != null))
						this.logicalGrid.Children.Add(qualitativeRange);
				}

				// Create the actual canvas
				this.actualCanvas = new Canvas();
				this.canvas.Children.Add(this.actualCanvas);

			}

			// Redraws against the new parts; a template change may also resize the chart.
			this.Refresh();

		}

		/// <summary>Returns class-specific <see cref="AutomationPeer"/> subclass to associate with the <see cref="MicroBulletGraph"/>.</summary>
		/// <returns>The class-specific subclass that is associated with the <see cref="MicroBulletGraph"/>.</returns>
		protected override AutomationPeer OnCreateAutomationPeer() {
			return new AutomationPeerBase<MicroBulletGraph>(this);
		}

		/// <summary>Called when the size changes.</summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">A <see cref="SizeChangedEventArgs"/> that contains the event data.</param>
		protected virtual void OnSizeChanged(object sender, SizeChangedEventArgs e) {
			if ((this.canvas != null) && (this.actualCanvas != null)) {
				// The inner canvas has no layout of its own inside its parent canvas, so it is
				// sized by hand to match the template canvas.
				this.actualCanvas.Width = this.canvas.ActualWidth;
				this.actualCanvas.Height = this.canvas.ActualHeight;
			}
			this.Refresh();
		}

		/// <summary>Gets or sets the appearance of the bullet graph.</summary>
		public Orientation Orientation {
			get { return (Orientation)this.GetValue(MicroBulletGraph.OrientationProperty); }
			set { this.SetValue(MicroBulletGraph.OrientationProperty, value); }
		}

		/// <summary>Gets or sets the brush that is used to mark a particular value.</summary>
		public Brush ProjectedMeasureBrush {
			get { return (Brush)this.GetValue(MicroBulletGraph.ProjectedMeasureBrushProperty); }
			set { this.SetValue(MicroBulletGraph.ProjectedMeasureBrushProperty, value); }
		}

		/// <summary>Gets or sets a value used to mark a particular value.</summary>
		public double ProjectedMeasureValue {
			get { return (double)this.GetValue(MicroBulletGraph.ProjectedMeasureValueProperty); }
			set { this.SetValue(MicroBulletGraph.ProjectedMeasureValueProperty, value); }
		}

		/// <summary>Gets the list of qualitative ranges underlying the chart.</summary>
		public MicroQualitativeRangeCollection QualitativeRanges {
			get {
				// Created with this chart as owner in the constructor; ranges added before the
				// template is applied are placed into the logical grid in OnApplyTemplate.
				return this.qualitativeRanges;
			}
		}

		/// <summary>Refreshes the chart.</summary>
		public void Refresh() {
			// Plotting runs before the tooltip is updated because the tooltip reads the plotter's
			// Minimum and Maximum.
			this.plotter.Plot();
			this.UpdateToolTip();
		}

		/// <summary>Gets or sets the base Color to use for theme colors to shade.</summary>
		public Color ThemeBaseColor {
			get { return (Color)this.GetValue(MicroBulletGraph.ThemeBaseColorProperty); }
			set { this.SetValue(MicroBulletGraph.ThemeBaseColorProperty, value); }
		}
	}

}
