using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using QuaneniaSoftware.Products;
using QuaneniaSoftware.Products.Charts;
using QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Markup;
using Windows.UI.Xaml.Media;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts {

	/// <summary>
	/// Represents a pie chart. Each <see cref="PieSeries"/> is drawn as a ring, the last series
	/// innermost, with optional child rings, labels, tethers and a legend.
	/// </summary>
	[ContentProperty(Name = "Series")]
	[TemplatePart(Name = DrawingSurfacePartName, Type = typeof(Canvas))]
	[TemplatePart(Name = LabelSurfacePartName, Type = typeof(Canvas))]
	[TemplatePart(Name = LegendSurfacePartName, Type = typeof(Canvas))]
	[TemplatePart(Name = LogoPartName, Type = typeof(ChartsLogo))]
	[TemplatePart(Name = TetherSurfacePartName, Type = typeof(Canvas))]
	public class PieChart : Control, IPieChartPlotInfo {

		private const string DrawingSurfacePartName = "PART_DrawingSurface";
		private const string LabelSurfacePartName = "PART_LabelSurface";
		private const string LegendSurfacePartName = "PART_LegendSurface";
		private const string LogoPartName = "PART_Logo";
		private const string TetherSurfacePartName = "PART_TetherSurface";

		/// <summary>
		/// The license found for the charts, checked once on the first chart created.
		/// </summary>
		internal static AssemblyLicenseType? licenseType;

		private readonly IPieChartPlotter plotter = new PieChartPlotter();
		private readonly PieChartPropertyWatcher propertyWatcher = new PieChartPropertyWatcher();
		private readonly ObservableCollection<PieSeries> series = new ObservableCollection<PieSeries>();

		#region Dependency Properties

		/// <summary>
		/// Identifies the <see cref="IsLegendVisible"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsLegendVisibleProperty = DependencyProperty.Register("IsLegendVisible", typeof(bool), typeof(PieChart), new PropertyMetadata(false, OnPropertyChangedThatNeedsRefresh));

		/// <summary>
		/// Identifies the <see cref="LegendHorizontalPosition"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty LegendHorizontalPositionProperty = DependencyProperty.Register("LegendHorizontalPosition", typeof(LegendHorizontalPosition), typeof(PieChart), new PropertyMetadata(LegendHorizontalPosition.RightOutside, OnPropertyChangedThatNeedsRefresh));

		/// <summary>
		/// Identifies the <see cref="LegendMargin"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty LegendMarginProperty = DependencyProperty.Register("LegendMargin", typeof(Thickness), typeof(PieChart), new PropertyMetadata(new Thickness(5), OnPropertyChangedThatNeedsRefresh));

		/// <summary>
		/// Identifies the <see cref="LegendStyle"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty LegendStyleProperty = DependencyProperty.Register("LegendStyle", typeof(Style), typeof(PieChart), new PropertyMetadata(null, OnPropertyChangedThatNeedsRefresh));

		/// <summary>
		/// Identifies the <see cref="LegendVerticalPosition"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty LegendVerticalPositionProperty = DependencyProperty.Register("LegendVerticalPosition", typeof(LegendVerticalPosition), typeof(PieChart), new PropertyMetadata(LegendVerticalPosition.TopInside, OnPropertyChangedThatNeedsRefresh));

		/// <summary>
		/// Identifies the <see cref="TetherBrush"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty TetherBrushProperty = DependencyProperty.Register("TetherBrush", typeof(Brush), typeof(PieChart), new PropertyMetadata(null, OnPropertyChangedThatNeedsRefresh));

		#endregion

		/// <summary>
		/// Initializes a new instance of the <see cref="PieChart"/> class.
		/// </summary>
		public PieChart() {
			this.DefaultStyleKey = typeof(PieChart);

			if (licenseType == null)
				licenseType = QuaneniaLicenseValidator.ValidateLicense(QuaneniaSoftware.Products.Charts.AssemblyInfo.Instance, this.GetType());

			this.series.CollectionChanged += this.OnSeriesCollectionChanged;
			this.propertyWatcher.WhenPropertiesChange(this, this.Refresh);
			this.SizeChanged += this.OnSizeChanged;
		}

		private static void OnPropertyChangedThatNeedsRefresh(DependencyObject sender, DependencyPropertyChangedEventArgs args) {
			((PieChart)sender).Refresh();
		}

		private void OnSeriesCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
			if (e.OldItems != null) {
				foreach (PieSeries oldSeries in e.OldItems)
					oldSeries.Refresh -= this.OnSeriesRefresh;
			}
			if (e.NewItems != null) {
				foreach (PieSeries newSeries in e.NewItems)
					newSeries.Refresh += this.OnSeriesRefresh;
			}
			this.Refresh();
		}

		private void OnSeriesRefresh(object sender, EventArgs e) {
			this.Refresh();
		}

		private void OnSizeChanged(object sender, SizeChangedEventArgs e) {
			this.Refresh();
		}

		/// <summary>
		/// Invoked whenever the control template is applied: hands the template's canvases to the
		/// plotter and shows the logo while the charts run unlicensed.
		/// </summary>
		protected override void OnApplyTemplate() {
			base.OnApplyTemplate();

			this.plotter.SetDrawingSurface(this.GetTemplateChild(DrawingSurfacePartName) as Canvas);
			this.plotter.SetLabelSurface(this.GetTemplateChild(LabelSurfacePartName) as Canvas);
			this.plotter.SetLegendSurface(this.GetTemplateChild(LegendSurfacePartName) as Canvas);
			this.plotter.SetTetherSurface(this.GetTemplateChild(TetherSurfacePartName) as Canvas);

			var logo = this.GetTemplateChild(LogoPartName) as UIElement;
			if (logo != null)
				logo.Visibility = (licenseType == AssemblyLicenseType.None) ? Visibility.Collapsed : Visibility.Visible;

			this.Refresh();
		}

		/// <summary>
		/// Plots the series again at the chart's current size.
		/// </summary>
		public void Refresh() {
			if ((this.ActualWidth <= 0) || (this.ActualHeight <= 0))
				return;

			this.plotter.PlotSeries(this.series, new Size(this.ActualWidth, this.ActualHeight), this);
		}

		#region Properties

		/// <summary>
		/// The chart has no hole of its own, so the innermost ring is a full pie. A ring is a
		/// doughnut when it lies around another: an outer series around the next, a parent around
		/// its inside child ring, an outside child ring around its parent.
		/// </summary>
		double IPieChartPlotInfo.HoleRadiusPercentage {
			get { return 0; }
		}

		/// <summary>
		/// Gets or sets whether the legend is shown.
		/// </summary>
		public bool IsLegendVisible {
			get { return (bool)this.GetValue(IsLegendVisibleProperty); }
			set { this.SetValue(IsLegendVisibleProperty, value); }
		}

		/// <summary>
		/// Gets or sets the horizontal position of the legend.
		/// </summary>
		public LegendHorizontalPosition LegendHorizontalPosition {
			get { return (LegendHorizontalPosition)this.GetValue(LegendHorizontalPositionProperty); }
			set { this.SetValue(LegendHorizontalPositionProperty, value); }
		}

		/// <summary>
		/// Gets or sets the margin around the legend.
		/// </summary>
		public Thickness LegendMargin {
			get { return (Thickness)this.GetValue(LegendMarginProperty); }
			set { this.SetValue(LegendMarginProperty, value); }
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
		/// Gets the series of the chart. The first series is the outermost ring.
		/// </summary>
		public ObservableCollection<PieSeries> Series {
			get { return this.series; }
		}

		/// <summary>
		/// Gets or sets the brush of the tethers that join side labels to their slices; when
		/// <c>null</c>, the chart's <see cref="Control.Foreground"/> is used.
		/// </summary>
		public Brush TetherBrush {
			get { return (Brush)this.GetValue(TetherBrushProperty); }
			set { this.SetValue(TetherBrushProperty, value); }
		}

		#endregion
	}
}
