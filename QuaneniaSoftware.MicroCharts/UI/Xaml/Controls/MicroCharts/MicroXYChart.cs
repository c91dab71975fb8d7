using QuaneniaSoftware.Compatibility;
using QuaneniaSoftware.Products;
using QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Automation.Peers;
using QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives;
using System;
using System.Collections.Specialized;
using System.Linq;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Automation.Peers;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Markup;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Shapes;

namespace QuaneniaSoftware.UI.Xaml.Controls.MicroCharts
{
	/// <summary>
	/// Represents a small graphic in an XY layout.
	/// </summary>
	[ContentProperty(Name = nameof(Series))]
	[StyleTypedProperty(Property = nameof(AxisBaselineStyle), StyleTargetType = typeof(Shape))]
	[TemplatePart(Name = CanvasPartName, Type = typeof(MicroChartCanvas))]
	public class MicroXYChart : MicroChartBase
	{
		#region Static Fields

		/// <summary>
		/// Identifies the <see cref="AxisBaselineStyle"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty AxisBaselineStyleProperty = DependencyPropertyEx.Register(nameof(AxisBaselineStyle), typeof(Style), typeof(MicroXYChart), new FrameworkPropertyMetadata(null));

		/// <summary>
		/// Identifies the <see cref="AxisBaselineValue"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty AxisBaselineValueProperty = DependencyPropertyEx.Register(nameof(AxisBaselineValue), typeof(Object), typeof(MicroXYChart), new FrameworkPropertyMetadata(null, OnChartPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="IsAxisBaselineVisible"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsAxisBaselineVisibleProperty = DependencyPropertyEx.Register(nameof(IsAxisBaselineVisible), typeof(Boolean), typeof(MicroXYChart), new FrameworkPropertyMetadata(false, OnChartPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="IsHotTrackingEnabled"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsHotTrackingEnabledProperty = DependencyPropertyEx.Register(nameof(IsHotTrackingEnabled), typeof(Boolean), typeof(MicroXYChart), new FrameworkPropertyMetadata(false));

		/// <summary>
		/// Identifies the <see cref="XAxisMaximum"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty XAxisMaximumProperty = DependencyPropertyEx.Register(nameof(XAxisMaximum), typeof(Object), typeof(MicroXYChart), new FrameworkPropertyMetadata(null, OnChartPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="XAxisMinimum"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty XAxisMinimumProperty = DependencyPropertyEx.Register(nameof(XAxisMinimum), typeof(Object), typeof(MicroXYChart), new FrameworkPropertyMetadata(null, OnChartPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="YAxisMaximum"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty YAxisMaximumProperty = DependencyPropertyEx.Register(nameof(YAxisMaximum), typeof(Object), typeof(MicroXYChart), new FrameworkPropertyMetadata(null, OnChartPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="YAxisMinimum"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty YAxisMinimumProperty = DependencyPropertyEx.Register(nameof(YAxisMinimum), typeof(Object), typeof(MicroXYChart), new FrameworkPropertyMetadata(null, OnChartPropertyValueChanged));

		// PRIVATE

		private const string CanvasPartName = "PART_Canvas";

		#endregion

		#region Fields

		// ---- PRIVATE ---------------------------
		private MicroChartCanvas actualCanvas;

		private MicroChartCanvas canvas;

		private Grid logicalGrid;

		private MicroXYChartPlotter plotter;

		private MicroXYRangeCollection ranges;

		private MicroXYSeriesCollection series;

		// ---- INTERNAL ---------------------------

		internal static AssemblyLicenseType? licenseType = null;

		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="MicroXYChart"/> class.
		/// </summary>
		public MicroXYChart()
		{
			// The license is validated once per process, for the first chart created.
			if (licenseType == null)
				licenseType = QuaneniaLicenseValidator.ValidateLicense(QuaneniaSoftware.Products.MicroCharts.AssemblyInfo.Instance, this.GetType());

			this.plotter = new MicroXYChartPlotter(this);
			// The plotter exists before the default style can set a property that replots.
			this.DefaultStyleKey = typeof(MicroXYChart);
			this.SizeChanged += this.OnSizeChanged;
			this.Unloaded += this.OnUnloaded;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Exposes the inner drawing canvas created in OnApplyTemplate; it is null before a
		/// template is applied or when the template lacks the canvas part.
		/// </summary>
		internal MicroChartCanvas Canvas
		{
			get { return actualCanvas; }
		}

		/// <summary>
		/// Measures the template canvas, not the inner drawing canvas, and yields an empty size
		/// until a template supplying that part has been applied.
		/// </summary>
		internal Size CanvasSize => canvas != null ? new Size(canvas.ActualWidth, canvas.ActualHeight) : new Size();

		/// <summary>
		/// Holds the series and range elements so they join the visual tree; it is sized to zero so
		/// they take no visible space.
		/// </summary>
		internal Grid LogicalGrid => this.logicalGrid;

		#endregion

		#region Methods

		/// <summary>
		/// Any add, remove or reset of ranges replots the whole chart rather than patching the
		/// visuals.
		/// </summary>
		private void OnRangesCollectionChanged(Object sender, NotifyCollectionChangedEventArgs e)
		{
			this.Refresh();
		}

		private void OnSeriesCollectionChanged(Object sender, NotifyCollectionChangedEventArgs e)
		{
			this.Refresh();
		}

		/// <summary>
		/// Hot tracking is stopped on unload so no pointer tracking outlives the control's presence
		/// in the tree.
		/// </summary>
		private void OnUnloaded(Object sender, RoutedEventArgs e)
		{
			this.StopHotTrackingIfStarted();
		}

		private void StopHotTrackingIfStarted()
		{
			// Both checks are needed, since the plotter can be null and stopping is only
			// meaningful while tracking is active.
			if ((this.plotter != null) &&
				 (this.plotter.IsHotTracking))
				this.plotter.StopHotTracking();
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Gets or sets the style applied to the axis baseline.
		/// </summary>
		public Style AxisBaselineStyle
		{
			get { return (Style)this.GetValue(MicroXYChart.AxisBaselineStyleProperty); }
			set { this.SetValue(MicroXYChart.AxisBaselineStyleProperty, value); }
		}

		/// <summary>
		/// Gets or sets the Y value of the axis baseline.
		/// </summary>
		public Object AxisBaselineValue
		{
			get { return this.GetValue(MicroXYChart.AxisBaselineValueProperty); }
			set { this.SetValue(MicroXYChart.AxisBaselineValueProperty, value); }
		}

		/// <summary>
		/// Gets or sets whether the horizontal axis is visible.
		/// </summary>
		public Boolean IsAxisBaselineVisible
		{
			get { return (Boolean)this.GetValue(MicroXYChart.IsAxisBaselineVisibleProperty); }
			set { this.SetValue(MicroXYChart.IsAxisBaselineVisibleProperty, value); }
		}

		/// <summary>
		/// Gets or sets whether hot tracking is enabled.
		/// </summary>
		public Boolean IsHotTrackingEnabled
		{
			get { return (Boolean)this.GetValue(MicroXYChart.IsHotTrackingEnabledProperty); }
			set { this.SetValue(MicroXYChart.IsHotTrackingEnabledProperty, value); }
		}

		#region OnApplyTemplate

		/// <summary>
		/// Invoked whenever the control template is applied; rebuilds the drawing surfaces.
		/// </summary>
		protected override void OnApplyTemplate()
		{
			base.OnApplyTemplate();

			// The template can be applied more than once, so elements from the previous template
			// are detached before the new one is built.
			if (this.canvas != null)
				this.canvas.Children.Clear();

			if (this.logicalGrid != null)
			{
				// Series and ranges are removed from the old grid first, because an element cannot
				// be added to a second parent while it is still a child of the first.
				this.logicalGrid.Children.Clear();
				this.logicalGrid = null;
			}

			if (this.actualCanvas != null)
			{
				this.actualCanvas.Children.Clear();
				this.actualCanvas = null;
			}

			// When the template has no canvas part, the logical grid and drawing canvas stay null,
			// and Refresh still runs below.
			this.canvas = this.GetTemplateChild(MicroXYChart.CanvasPartName) as MicroChartCanvas;
			if (this.canvas != null)
			{
				// The logical grid is added before the drawing canvas, which is added last so the
				// plotted shapes sit above it in z-order.
				this.logicalGrid = new Grid() { Width = 0, Height = 0 };
				this.canvas.Children.Add(this.logicalGrid);

				// Add the logical series
				if (this.series != null)
					foreach (var newItem in this.series.Where(s => s != null))                     
						this.logicalGrid.Children.Add(newItem);

				// Add the ranges
				if (this.ranges != null)
					foreach (var newRange in this.ranges.Where(r => r != null))                     
						this.logicalGrid.Children.Add(newRange);

				// Add a child canvas to show the drawing data transformed into logical coordinates
				this.actualCanvas = new MicroChartCanvas();
				// Plotted output goes onto this child canvas, so clearing it on the next template
				// application removes every drawn shape at once.
				this.canvas.Children.Add(this.actualCanvas);
			}

			// The chart is replotted because the drawing surfaces were just rebuilt and start out
			// empty.
			this.Refresh();
		}

		#endregion

		#region OnCreateAutomationPeer

		/// <summary>
		/// When implemented in a derived class, returns class-specific <see cref="AutomationPeer"/> subclass to associate with the <see cref="MicroXYChart"/> subclass.
		/// </summary>
		protected override AutomationPeer OnCreateAutomationPeer()
		{
			return new AutomationPeerBase<MicroXYChart>(this);
		}

		#endregion

		#region OnPointerCaptureLost

		/// <summary>
		/// Invoked before the <see cref="E:Windows.UI.Xaml.UIElement.PointerCaptureLost" /> event occurs.
		/// </summary>
		/// <param name="e">The event data.</param>
		protected override void OnPointerCaptureLost(PointerRoutedEventArgs e)
		{
			base.OnPointerCaptureLost(e);
			this.StopHotTrackingIfStarted();
		}

		#endregion

		#region OnPointerEntered

		/// <summary>
		/// Invoked when an unhandled <see cref="E:UIElement.PointerEntered" /> event reaches an element in its route that is derived from this class. Implement this method to add class handling for this event.
		/// </summary>
		/// <param name="e">The event data.</param>
		protected override void OnPointerEntered(PointerRoutedEventArgs e)
		{
			if (e == null)
				throw new System.ArgumentNullException("e");

			base.OnPointerEntered(e);

			// Hot tracking starts at the entry position, so the first highlight does not wait for
			// a pointer move.
			if (this.IsHotTrackingEnabled)
				this.plotter.StartHotTracking(e.GetCurrentPoint(this).Position);
		}

		#endregion

		#region OnPointerExited

		/// <summary>
		/// Invoked when an unhandled <see cref="E:UIElement.PointerExited" /> event reaches an element in its route that is derived from this class. Implement this method to add class handling for this event.
		/// </summary>
		/// <param name="e">The event data.</param>
		protected override void OnPointerExited(PointerRoutedEventArgs e)
		{
			if (e == null)
				throw new System.ArgumentNullException("e");

			base.OnPointerExited(e);

			this.StopHotTrackingIfStarted();
		}

		#endregion

		#region OnPointerMoved

		/// <summary>
		/// Invoked when an unhandled <see cref="E:UIElement.PointerMoved" /> event reaches an element in its route that is derived from this class. Implement this method to add class handling for this event.
		/// </summary>
		/// <param name="e">The event data.</param>
		protected override void OnPointerMoved(PointerRoutedEventArgs e)
		{
			if (e == null)
				throw new System.ArgumentNullException("e");

			base.OnPointerMoved(e);

			// Moves are forwarded only while tracking is active, so moves made after an exit or
			// capture loss are ignored.
			if (this.plotter.IsHotTracking)
				this.plotter.UpdateHotTracking(e.GetCurrentPoint(this).Position);
		}

		#endregion

		#region OnPointerPressed

		/// <summary>
		/// Invoked when an unhandled <see cref="E:UIElement.PointerPressed" /> event reaches an element in its route that is derived from this class. Implement this method to add class handling for this event.
		/// </summary>
		/// <param name="e">The event data.</param>
		protected override void OnPointerPressed(PointerRoutedEventArgs e)
		{
			if (e == null)
				throw new System.ArgumentNullException("e");

			base.OnPointerPressed(e);

			if (this.IsHotTrackingEnabled)
			{
				// Capture touch pointers so hot tracking follows the finger
				if ((e.Pointer != null) &&
					(e.Pointer.PointerDeviceType == Windows.Devices.Input.PointerDeviceType.Touch))
					base.CapturePointer(e.Pointer);
			}
		}

		#endregion

		#region OnSizeChanged

		/// <summary>
		/// Invoked when the sizing of the chart has changed.
		/// </summary>
		/// <param name="sender">The object where the event handler is attached.</param>
		/// <param name="e">Event data for the event.</param>
		protected virtual void OnSizeChanged(Object sender, SizeChangedEventArgs e)
		{
			if ((this.canvas != null) &&
				 this.actualCanvas != null)
			{
				// The drawing canvas is kept the same size as the template canvas, so plotted
				// coordinates map onto the visible area.
				this.actualCanvas.Width = this.canvas.ActualWidth;
				this.actualCanvas.Height = this.canvas.ActualHeight;
			}

			// Force a full regeneration of the image
			Refresh();
		}

		#endregion

		#region Ranges

		/// <summary>
		/// Gets the collection of <see cref="QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYRange"/> objects.
		/// </summary>
		public MicroXYRangeCollection Ranges
		{
			get
			{
				// Created on first access, and the change handler is attached once, so later
				// changes to the collection trigger a replot.
				if (this.ranges == null)
				{
					this.ranges = new MicroXYRangeCollection(this);
					this.ranges.CollectionChanged += this.OnRangesCollectionChanged;
				}

				return this.ranges;
			}
		}

		#endregion

		#region Refresh

		/// <summary>
		/// When overridden in a derived class, updates the micro chart visual.
		/// </summary>
		public override void Refresh()
		{
			// Replots in full on every call; callers include collection changes, property changes,
			// template application and resizing.
			plotter.Plot();
		}

		#endregion

		#region Series

		/// <summary>
		/// Gets the collection of <see cref="QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.MicroXYSeries"/> objects.
		/// </summary>
		public MicroXYSeriesCollection Series
		{
			get
			{
				// Created on first access, as with Ranges; XAML content is added to this
				// collection because Series is the content property.
				if (this.series == null)
				{
					this.series = new MicroXYSeriesCollection(this);
					this.series.CollectionChanged += this.OnSeriesCollectionChanged;
				}

				return this.series;
			}
		}

		#endregion

		#region XAxisMaximum

		/// <summary>
		/// Gets or sets the sets the maximum for the X axis.
		/// </summary>
		public Object XAxisMaximum
		{
			get { return this.GetValue(MicroXYChart.XAxisMaximumProperty); }
			set { this.SetValue(MicroXYChart.XAxisMaximumProperty, value); }
		}

		#endregion

		#region XAxisMinimum

		/// <summary>
		/// Gets or sets the sets the minimum for the X axis.
		/// </summary>
		public Object XAxisMinimum
		{
			get { return this.GetValue(MicroXYChart.XAxisMinimumProperty); }
			set { this.SetValue(MicroXYChart.XAxisMinimumProperty, value); }
		}

		#endregion

		#region YAxisMaximum

		/// <summary>
		/// Gets or sets the sets the maximum for the Y axis.
		/// </summary>
		public Object YAxisMaximum
		{
			get { return this.GetValue(MicroXYChart.YAxisMaximumProperty); }
			set { this.SetValue(MicroXYChart.YAxisMaximumProperty, value); }
		}

		#endregion

		#region YAxisMinimum

		/// <summary>
		/// Gets or sets the sets the minimum for the Y axis.
		/// </summary>
		public Object YAxisMinimum
		{
			get { return this.GetValue(MicroXYChart.YAxisMinimumProperty); }
			set { this.SetValue(MicroXYChart.YAxisMinimumProperty, value); }
		}

		#endregion

		#endregion
	}
}
