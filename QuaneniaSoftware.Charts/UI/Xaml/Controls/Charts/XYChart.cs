using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using QuaneniaSoftware.Products;
using QuaneniaSoftware.Products.Charts;
using QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes;
using QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives;
using Windows.ApplicationModel;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Markup;
using Windows.UI.Xaml.Media;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts {

	/// <summary>
	/// Represents a chart that plots line, area, bar and scatter series against X and Y axes, with
	/// grid lines, stripes, ranges, markers, labels and a legend.
	/// </summary>
	/// <remarks>
	/// Series take the chart's first X and Y axes when their value types match, else a default axis
	/// for their types: double, decimal, date-time or, for any other type, categories.
	/// </remarks>
	[ContentProperty(Name = "Series")]
	[TemplatePart(Name = ChartPanelPartName, Type = typeof(ChartPanel))]
	[TemplatePart(Name = LogoPartName, Type = typeof(ChartsLogo))]
	public class XYChart : Control {

		private const string ChartPanelPartName = "PART_ChartPanel";
		private const string LogoPartName = "PART_Logo";

		/// <summary>
		/// The license found for the charts, checked once on the first chart created.
		/// </summary>
		internal static AssemblyLicenseType? licenseType;

		/// <summary>
		/// The default brush of the major grid lines.
		/// </summary>
		internal static readonly Brush DefaultLineMajorBrush = new SolidColorBrush(Color.FromArgb(0x40, 0x80, 0x80, 0x80));

		/// <summary>
		/// The default brush of the minor grid lines.
		/// </summary>
		internal static readonly Brush DefaultLineMinorBrush = new SolidColorBrush(Color.FromArgb(0x20, 0x80, 0x80, 0x80));

		/// <summary>
		/// The default brush of the grid stripes.
		/// </summary>
		internal static readonly Brush DefaultStripeBrush = new SolidColorBrush(Color.FromArgb(0x10, 0x80, 0x80, 0x80));

		private static readonly ISeriesStyleSelector DefaultStyleSelector = new SeriesPaletteStyleSelector() { Palette = new Palette(PaletteKind.Default) };

		private readonly ObservableCollection<LegendKey> legendKeys = new ObservableCollection<LegendKey>();
		private readonly XYChartPlotter plotter;
		private readonly XYSeriesCollection series = new XYSeriesCollection();
		private readonly XYAxisCollection xAxes = new XYAxisCollection();
		private readonly XYAxisCollection yAxes = new XYAxisCollection();
		private ChartPanel chartPanel;
		private List<XYSeriesBase> designData;

		#region Dependency Properties

		/// <summary>
		/// Identifies the <see cref="AxisBaselineStyle"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty AxisBaselineStyleProperty = DependencyProperty.Register("AxisBaselineStyle", typeof(Style), typeof(XYChart), new PropertyMetadata(null, OnPropertyChanged));

		/// <summary>
		/// Identifies the <see cref="GridLineMajorBrush"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty GridLineMajorBrushProperty = DependencyProperty.Register("GridLineMajorBrush", typeof(Brush), typeof(XYChart), new PropertyMetadata(DefaultLineMajorBrush, OnPropertyChanged));

		/// <summary>
		/// Identifies the <see cref="GridLineMajorVisibility"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty GridLineMajorVisibilityProperty = DependencyProperty.Register("GridLineMajorVisibility", typeof(GridLineVisibility), typeof(XYChart), new PropertyMetadata(GridLineVisibility.Y, OnPropertyChanged));

		/// <summary>
		/// Identifies the <see cref="GridLineMinorBrush"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty GridLineMinorBrushProperty = DependencyProperty.Register("GridLineMinorBrush", typeof(Brush), typeof(XYChart), new PropertyMetadata(DefaultLineMinorBrush, OnPropertyChanged));

		/// <summary>
		/// Identifies the <see cref="GridLineMinorVisibility"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty GridLineMinorVisibilityProperty = DependencyProperty.Register("GridLineMinorVisibility", typeof(GridLineVisibility), typeof(XYChart), new PropertyMetadata(GridLineVisibility.None, OnPropertyChanged));

		/// <summary>
		/// Identifies the <see cref="GridStripeAlternatingBrush"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty GridStripeAlternatingBrushProperty = DependencyProperty.Register("GridStripeAlternatingBrush", typeof(Brush), typeof(XYChart), new PropertyMetadata(new SolidColorBrush(Colors.Transparent), OnPropertyChanged));

		/// <summary>
		/// Identifies the <see cref="GridStripeBrush"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty GridStripeBrushProperty = DependencyProperty.Register("GridStripeBrush", typeof(Brush), typeof(XYChart), new PropertyMetadata(DefaultStripeBrush, OnPropertyChanged));

		/// <summary>
		/// Identifies the <see cref="GridStripeVisibility"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty GridStripeVisibilityProperty = DependencyProperty.Register("GridStripeVisibility", typeof(GridStripeVisibility), typeof(XYChart), new PropertyMetadata(GridStripeVisibility.None, OnPropertyChanged));

		/// <summary>
		/// Identifies the <see cref="IsAxisBaselineVisible"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsAxisBaselineVisibleProperty = DependencyProperty.Register("IsAxisBaselineVisible", typeof(bool), typeof(XYChart), new PropertyMetadata(false, OnPropertyChanged));

		/// <summary>
		/// Identifies the <see cref="IsLegendVisible"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsLegendVisibleProperty = DependencyProperty.Register("IsLegendVisible", typeof(bool), typeof(XYChart), new PropertyMetadata(false, OnPropertyChanged));

		/// <summary>
		/// Identifies the <see cref="LabelCollisionMode"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty LabelCollisionModeProperty = DependencyProperty.Register("LabelCollisionMode", typeof(LabelCollisionMode), typeof(XYChart), new PropertyMetadata(LabelCollisionMode.Stacked, OnPropertyChanged));

		/// <summary>
		/// Identifies the <see cref="LegendHorizontalPosition"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty LegendHorizontalPositionProperty = DependencyProperty.Register("LegendHorizontalPosition", typeof(LegendHorizontalPosition), typeof(XYChart), new PropertyMetadata(LegendHorizontalPosition.RightOutside, OnPropertyChanged));

		/// <summary>
		/// Identifies the <see cref="LegendStyle"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty LegendStyleProperty = DependencyProperty.Register("LegendStyle", typeof(Style), typeof(XYChart), new PropertyMetadata(null, OnPropertyChanged));

		/// <summary>
		/// Identifies the <see cref="LegendVerticalPosition"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty LegendVerticalPositionProperty = DependencyProperty.Register("LegendVerticalPosition", typeof(LegendVerticalPosition), typeof(XYChart), new PropertyMetadata(LegendVerticalPosition.TopInside, OnPropertyChanged));

		/// <summary>
		/// Identifies the <see cref="PaddingPercentage"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty PaddingPercentageProperty = DependencyProperty.Register("PaddingPercentage", typeof(Thickness), typeof(XYChart), new PropertyMetadata(default(Thickness), OnPropertyChanged));

		/// <summary>
		/// Identifies the <see cref="SeriesStyleSelector"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty SeriesStyleSelectorProperty = DependencyProperty.Register("SeriesStyleSelector", typeof(ISeriesStyleSelector), typeof(XYChart), new PropertyMetadata(DefaultStyleSelector, OnPropertyChanged));

		#endregion

		/// <summary>
		/// Initializes a new instance of the <see cref="XYChart"/> class.
		/// </summary>
		public XYChart() {
			this.DefaultStyleKey = typeof(XYChart);

			if (licenseType == null)
				licenseType = QuaneniaLicenseValidator.ValidateLicense(QuaneniaSoftware.Products.Charts.AssemblyInfo.Instance, this.GetType());

			this.plotter = new XYChartPlotter(this);

			this.series.ItemAdded += this.OnSeriesAdded;
			this.series.ItemRemoving += this.OnSeriesRemoving;
			this.xAxes.ItemAdded += this.OnAxisAdded;
			this.xAxes.ItemRemoving += this.OnAxisRemoving;
			this.yAxes.ItemAdded += this.OnAxisAdded;
			this.yAxes.ItemRemoving += this.OnAxisRemoving;
			this.PointerMoved += this.OnPointerMoved;
		}

		#region Private Methods

		private void OnAxisAdded(object sender, ItemChangedEventArgs<XYAxisBase> e) {
			if (e.Item != null)
				e.Item.Refreshed += this.OnAxisRefreshed;
			this.Refresh();
		}

		private void OnAxisRefreshed(object sender, EventArgs e) {
			this.Refresh();
		}

		private void OnAxisRemoving(object sender, ItemChangedEventArgs<XYAxisBase> e) {
			if (e.Item != null)
				e.Item.Refreshed -= this.OnAxisRefreshed;
			this.Refresh();
		}

		private void OnPointerMoved(object sender, PointerRoutedEventArgs e) {
			if (this.chartPanel == null)
				return;
			var position = e.GetCurrentPoint(this.chartPanel).Position;
			var plotBounds = this.chartPanel.PlotBounds;
			this.plotter.NotifyPointerMoved(new Windows.Foundation.Point(position.X - plotBounds.X, position.Y - plotBounds.Y));
		}

		private static void OnPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args) {
			((XYChart)sender).Refresh();
		}

		private void OnSeriesAdded(object sender, ItemChangedEventArgs<XYSeriesBase> e) {
			if (e.Item != null)
				e.Item.Chart = this;
			this.Refresh();
		}

		private void OnSeriesRemoving(object sender, ItemChangedEventArgs<XYSeriesBase> e) {
			if (e.Item != null)
				e.Item.Chart = null;
			this.Refresh();
		}

		#endregion

		/// <summary>
		/// Invoked whenever the control template is applied: hands the chart panel to the plotter and
		/// shows the logo while the charts run unlicensed.
		/// </summary>
		protected override void OnApplyTemplate() {
			base.OnApplyTemplate();

			this.chartPanel = this.GetTemplateChild(ChartPanelPartName) as ChartPanel;
			this.plotter.SetChartPanel(this.chartPanel);

			var logo = this.GetTemplateChild(LogoPartName) as UIElement;
			if (logo != null)
				logo.Visibility = (licenseType == AssemblyLicenseType.None) ? Visibility.Collapsed : Visibility.Visible;

			this.Refresh();
		}

		/// <summary>
		/// Reads the series again and plots them.
		/// </summary>
		public void Refresh() {
			if (this.chartPanel != null) {
				this.chartPanel.IsLegendVisible = this.IsLegendVisible;
				this.chartPanel.LegendHorizontalPosition = this.LegendHorizontalPosition;
				this.chartPanel.LegendVerticalPosition = this.LegendVerticalPosition;
				this.chartPanel.PaddingPercentage = this.PaddingPercentage;
			}
			this.plotter.Refresh();
		}

		#region Properties

		/// <summary>
		/// Gets or sets the style of the line drawn at the baseline of the value axes.
		/// </summary>
		public Style AxisBaselineStyle {
			get { return (Style)this.GetValue(AxisBaselineStyleProperty); }
			set { this.SetValue(AxisBaselineStyleProperty, value); }
		}

		/// <summary>
		/// Gets or sets the brush of the major grid lines.
		/// </summary>
		public Brush GridLineMajorBrush {
			get { return (Brush)this.GetValue(GridLineMajorBrushProperty); }
			set { this.SetValue(GridLineMajorBrushProperty, value); }
		}

		/// <summary>
		/// Gets or sets along which axes major grid lines are drawn.
		/// </summary>
		public GridLineVisibility GridLineMajorVisibility {
			get { return (GridLineVisibility)this.GetValue(GridLineMajorVisibilityProperty); }
			set { this.SetValue(GridLineMajorVisibilityProperty, value); }
		}

		/// <summary>
		/// Gets or sets the brush of the minor grid lines.
		/// </summary>
		public Brush GridLineMinorBrush {
			get { return (Brush)this.GetValue(GridLineMinorBrushProperty); }
			set { this.SetValue(GridLineMinorBrushProperty, value); }
		}

		/// <summary>
		/// Gets or sets along which axes minor grid lines are drawn.
		/// </summary>
		public GridLineVisibility GridLineMinorVisibility {
			get { return (GridLineVisibility)this.GetValue(GridLineMinorVisibilityProperty); }
			set { this.SetValue(GridLineMinorVisibilityProperty, value); }
		}

		/// <summary>
		/// Gets or sets the brush of every other grid stripe.
		/// </summary>
		public Brush GridStripeAlternatingBrush {
			get { return (Brush)this.GetValue(GridStripeAlternatingBrushProperty); }
			set { this.SetValue(GridStripeAlternatingBrushProperty, value); }
		}

		/// <summary>
		/// Gets or sets the brush of the grid stripes.
		/// </summary>
		public Brush GridStripeBrush {
			get { return (Brush)this.GetValue(GridStripeBrushProperty); }
			set { this.SetValue(GridStripeBrushProperty, value); }
		}

		/// <summary>
		/// Gets or sets along which axis the grid is striped.
		/// </summary>
		public GridStripeVisibility GridStripeVisibility {
			get { return (GridStripeVisibility)this.GetValue(GridStripeVisibilityProperty); }
			set { this.SetValue(GridStripeVisibilityProperty, value); }
		}

		/// <summary>
		/// Gets or sets whether a line is drawn at the baseline of the value axes.
		/// </summary>
		public bool IsAxisBaselineVisible {
			get { return (bool)this.GetValue(IsAxisBaselineVisibleProperty); }
			set { this.SetValue(IsAxisBaselineVisibleProperty, value); }
		}

		/// <summary>
		/// Gets or sets whether the legend is shown.
		/// </summary>
		public bool IsLegendVisible {
			get { return (bool)this.GetValue(IsLegendVisibleProperty); }
			set { this.SetValue(IsLegendVisibleProperty, value); }
		}

		/// <summary>
		/// Gets or sets how overlapping data point labels are handled.
		/// </summary>
		public LabelCollisionMode LabelCollisionMode {
			get { return (LabelCollisionMode)this.GetValue(LabelCollisionModeProperty); }
			set { this.SetValue(LabelCollisionModeProperty, value); }
		}

		/// <summary>
		/// Gets or sets the horizontal position of the legend.
		/// </summary>
		public LegendHorizontalPosition LegendHorizontalPosition {
			get { return (LegendHorizontalPosition)this.GetValue(LegendHorizontalPositionProperty); }
			set { this.SetValue(LegendHorizontalPositionProperty, value); }
		}

		/// <summary>
		/// Gets the keys the legend shows, one per visible series.
		/// </summary>
		public ObservableCollection<LegendKey> LegendKeys {
			get { return this.legendKeys; }
		}

		/// <summary>
		/// Gets or sets the style of the legend.
		/// </summary>
		public Style LegendStyle {
			get { return (Style)this.GetValue(LegendStyleProperty); }
			set { this.SetValue(LegendStyleProperty, value); }
		}

		/// <summary>
		/// Gets or sets the vertical position of the legend.
		/// </summary>
		public LegendVerticalPosition LegendVerticalPosition {
			get { return (LegendVerticalPosition)this.GetValue(LegendVerticalPositionProperty); }
			set { this.SetValue(LegendVerticalPositionProperty, value); }
		}

		/// <summary>
		/// Gets or sets the padding around the plot, per side, as a percentage of the chart's width (left, right) and height (top, bottom).
		/// </summary>
		public Thickness PaddingPercentage {
			get { return (Thickness)this.GetValue(PaddingPercentageProperty); }
			set { this.SetValue(PaddingPercentageProperty, value); }
		}

		/// <summary>
		/// Gets the series of the chart.
		/// </summary>
		public XYSeriesCollection Series {
			get { return this.series; }
		}

		/// <summary>
		/// Gets the series to plot: the chart's series, or, in the designer while there are none, a
		/// sample bar series so the chart shows.
		/// </summary>
		internal IEnumerable<XYSeriesBase> SeriesOrDesignData {
			get {
				if ((this.series.Count > 0) || !DesignMode.DesignModeEnabled)
					return this.series;

				if (this.designData == null)
					this.designData = new List<XYSeriesBase>() { new BarSeries() { ItemsSource = new double[] { 3, 5, 4, 7, 6 } } };
				return this.designData;
			}
		}

		/// <summary>
		/// Gets or sets the selector that styles the series; by default it colours them from the default palette.
		/// </summary>
		public ISeriesStyleSelector SeriesStyleSelector {
			get { return (ISeriesStyleSelector)this.GetValue(SeriesStyleSelectorProperty); }
			set { this.SetValue(SeriesStyleSelectorProperty, value); }
		}

		/// <summary>
		/// Gets the X axes of the chart. The first one serves the series whose X values are of its type;
		/// others serve the series that name them.
		/// </summary>
		public XYAxisCollection XAxes {
			get { return this.xAxes; }
		}

		/// <summary>
		/// Gets the Y axes of the chart. The first one serves the series whose Y values are of its type;
		/// others serve the series that name them.
		/// </summary>
		public XYAxisCollection YAxes {
			get { return this.yAxes; }
		}

		#endregion
	}
}
