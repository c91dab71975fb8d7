using System;
using QuaneniaSoftware.Compatibility;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Shapes;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives {
	/// <summary>
	/// Serves as a base class for XY axis controls.
	/// </summary>
	[StyleTypedProperty(Property = nameof(TickMajorStyle), StyleTargetType = typeof(Path))]
	[StyleTypedProperty(Property = nameof(LabelStyle), StyleTargetType = typeof(TextBlock))]
	[StyleTypedProperty(Property = nameof(TickMinorStyle), StyleTargetType = typeof(Path))]
	[TemplatePart(Name = PartLogicalGrid, Type = typeof(Grid))]
	[StyleTypedProperty(Property = nameof(TitleStyle), StyleTargetType = typeof(ContentControl))]
	public abstract class XYAxisBase : Control, IRefreshable {
		/// <summary>
		/// This must match the part name in the control template. When the part is missing, ranges
		/// are still tracked but are not shown.
		/// </summary>
		const string PartLogicalGrid = "PART_LogicalGrid";
		internal Grid logicalGrid;

		/// <summary>
		/// This is one instance for the life of the axis, so the event subscriptions made in the
		/// constructor stay valid.
		/// </summary>
		readonly XYRangeCollection ranges = new XYRangeCollection();

		/// <summary>
		/// Identifies the <see cref="AreLabelsVisible"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty AreLabelsVisibleProperty = DependencyProperty.Register(
			nameof(AreLabelsVisible), 
			typeof(bool), 
			typeof(XYAxisBase),
			new PropertyMetadata(true, OnPropertyChanged)
		);

		/// <summary>
		/// Identifies the <see cref="BarGroupSpacing"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty BarGroupSpacingProperty = DependencyPropertyEx.Register(
			nameof(BarGroupSpacing),
			typeof(Unit),
			typeof(XYAxisBase),
			new FrameworkPropertyMetadata(
				new Unit(35, UnitType.Percent),
				OnPropertyChanged
			)
		);

		/// <summary>
		/// Identifies the <see cref="BarSpacing"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty BarSpacingProperty = DependencyPropertyEx.Register(
			nameof(BarSpacing),
			typeof(Unit),
			typeof(XYAxisBase),
			new FrameworkPropertyMetadata(
				Unit.Pixel(1),
				OnPropertyChanged
			)
		);

		/// <summary>
		/// Identifies the <see cref="AreMajorTicksVisible"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty AreMajorTicksVisibleProperty = DependencyProperty.Register(
			nameof(AreMajorTicksVisible), 
			typeof(bool), 
			typeof(XYAxisBase),
			new PropertyMetadata(true, OnPropertyChanged)
		);

		/// <summary>
		/// Identifies the <see cref="AreMinorTicksVisible"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty AreMinorTicksVisibleProperty = DependencyProperty.Register(
			nameof(AreMinorTicksVisible), 
			typeof(bool), 
			typeof(XYAxisBase),
			new PropertyMetadata(true, OnPropertyChanged)
		);

		/// <summary>
		/// Identifies the <see cref="LabelAngle"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty LabelAngleProperty = DependencyProperty.Register(
			nameof(LabelAngle), 
			typeof(double), 
			typeof(XYAxisBase),
			new PropertyMetadata(0.0, OnPropertyChanged)
		);

		/// <summary>
		/// Identifies the <see cref="LabelFormat"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty LabelFormatProperty = DependencyProperty.Register(
			nameof(LabelFormat), 
			typeof(string), 
			typeof(XYAxisBase),
			new PropertyMetadata(null, OnPropertyChanged)
		);

		/// <summary>
		/// Identifies the <see cref="LabelStyle"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty LabelStyleProperty = DependencyProperty.Register(
			nameof(LabelStyle), 
			typeof(Style), 
			typeof(XYAxisBase),
			new PropertyMetadata(null, OnPropertyChanged)
		);

		/// <summary>
		/// Identifies the <see cref="Position"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty PositionProperty = DependencyProperty.Register(
			nameof(Position), 
			typeof(AxisPosition), 
			typeof(XYAxisBase),
			new PropertyMetadata(AxisPosition.NearEdge, OnPropertyChanged)
		);

		/// <summary>
		/// Identifies the <see cref="TickMajorStyle"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty TickMajorStyleProperty = DependencyProperty.Register(
			nameof(TickMajorStyle), 
			typeof(Style), 
			typeof(XYAxisBase), 
			new PropertyMetadata(null, OnPropertyChanged)
		);

		/// <summary>
		/// Identifies the <see cref="TickMinorStyle"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty TickMinorStyleProperty = DependencyProperty.Register(
			nameof(TickMinorStyle), 
			typeof(Style), 
			typeof(XYAxisBase), 
			new PropertyMetadata(null, OnPropertyChanged)
		);

		/// <summary>
		/// Identifies the <see cref="Title"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty TitleProperty = DependencyProperty.Register(
			nameof(Title), 
			typeof(object), 
			typeof(XYAxisBase), 
			new PropertyMetadata(null, OnPropertyChanged)
		);

		/// <summary>
		/// Identifies the <see cref="TitleStyle"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty TitleStyleProperty = DependencyProperty.Register(
			nameof(TitleStyle), 
			typeof(Style), 
			typeof(XYAxisBase), 
			new PropertyMetadata(null, OnPropertyChanged)
		);

		/// <summary>
		/// Every dependency property above shares OnPropertyChanged, so any change raises
		/// Refreshed. The defaults are: labels and both tick kinds visible, angle 0, near edge, bar
		/// group spacing 35 percent, and bar spacing 1 pixel.
		/// </summary>
		internal XYAxisBase(Type type) {
			// Derived axes share the default style of this base type.
			DefaultStyleKey = typeof(XYAxisBase);
			AxisType = type;
			// These handlers are attached before any range can be added, so every range gets its
			// Refreshed hook.
			ranges.ItemAdded += OnRangeAdded;
			ranges.ItemRemoving += OnRangeRemoving;
		}

		#region AddLogicalItemToVisualTree

		/// <summary>
		/// Adds the logical item to the visual tree.
		/// </summary>
		/// <param name="child">The child.</param>
		private void AddLogicalItemToVisualTree(UIElement child) {
			// Ranges added before the template is applied are skipped here. The LogicalGrid setter
			// adds them later.
			if (logicalGrid != null && child != null)
				logicalGrid.Children.Add(child);
		}
		#endregion
		#region LogicalGrid

		/// <summary>
		/// Gets or sets the logical grid.
		/// </summary>
		/// <value>The logical grid.</value>
		private Grid LogicalGrid {
			get {
				return logicalGrid;
			}
			set {
				// Assigning the same grid again returns early, which avoids clearing and re-adding
				// its children.
				if (logicalGrid == value)
					return;
				if (logicalGrid != null)
					logicalGrid.Children.Clear();
				logicalGrid = value;
				if (logicalGrid != null) {
					// All current ranges move to the new grid when the template is reapplied.
					foreach (var item in ranges)
						AddLogicalItemToVisualTree(item);
				}
			}
		}
		#endregion
		#region OnLogicalItemRefreshed

		/// <summary>
		/// Called when a logical item refreshes.
		/// </summary>
		/// <param name="sender">The object that sent the event.</param>
		/// <param name="args">The event arguments.</param>
		private void OnLogicalItemRefreshed(object sender, EventArgs args) {
			// A range refresh is reported as a refresh of this axis.
			Refresh();
		}
		#endregion
		#region OnPropertyChanged

		/// <summary>
		/// Called when the value of a property has changed.
		/// </summary>
		/// <param name="sender">The dependency object whose property has changed.</param>
		/// <param name="args">The <see cref="Windows.UI.Xaml.DependencyPropertyChangedEventArgs"/> that contains the event data.</param>
		protected static void OnPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args) {
			// The cast holds because every property using this callback is registered with
			// XYAxisBase as its owner.
			var axisControl = (XYAxisBase)sender;
			axisControl.Refresh();
		}
		#endregion
		#region OnRangeRemoving

		/// <summary>
		/// Called when a range is removing.
		/// </summary>
		/// <param name="sender">The object that sent the event.</param>
		/// <param name="args">The <see cref="ItemChangedEventArgs{T}"/> that contains the event data.</param>
		private void OnRangeRemoving(object sender, ItemChangedEventArgs<XYRange> args) {
			var line = args.Item;
			// The handler is detached first so that a removed range no longer refreshes this axis.
			line.Refreshed -= OnLogicalItemRefreshed;
			RemoveLogicalItemFromVisualTree(line);
			Refresh();
		}
		#endregion

		#region OnRangeAdded

		/// <summary>
		/// Called when a range is added.
		/// </summary>
		/// <param name="sender">The object that sent the event.</param>
		/// <param name="args">The <see cref="ItemChangedEventArgs{T}"/> that contains the event data.</param>
		private void OnRangeAdded(object sender, ItemChangedEventArgs<XYRange> args) {
			var line = args.Item;
			// Each added range must be detached in OnRangeRemoving, or it would keep refreshing
			// this axis.
			line.Refreshed += OnLogicalItemRefreshed;
			AddLogicalItemToVisualTree(line);
			Refresh();
		}
		#endregion
		#region Refresh

		/// <summary>
		/// Calls for a refresh of the current object.
		/// </summary>
		internal virtual void Refresh() {
			// With no subscribers, this does nothing.
			if (Refreshed != null)
				Refreshed(this, EventArgs.Empty);
		}
		#endregion

		#region RemoveLogicalItemFromVisualTree

		/// <summary>
		/// Removes the logical item from the visual tree.
		/// </summary>
		/// <param name="child">The child.</param>
		private void RemoveLogicalItemFromVisualTree(UIElement child) {
			if (logicalGrid != null)
				logicalGrid.Children.Remove(child);
		}
		#endregion

		/// <summary>
		/// Gets or sets a value indicating whether the labels are visible.
		/// </summary>
		/// <value>A value indicating whether the labels are visible.</value>
		public bool AreLabelsVisible {
			get {
				return (bool)GetValue(AreLabelsVisibleProperty);
			}
			set {
				SetValue(AreLabelsVisibleProperty, value);
			}
		}

		/// <summary>
		/// Gets the axis type.
		/// </summary>
		/// <value>The axis type.</value>
		public Type AxisType { get; private set; }

		/// <summary>
		/// Gets or sets the padding around each group of bars.
		/// </summary>
		/// <value>The padding around each group of bars.</value>
		public Unit BarGroupSpacing {
			get {
				return (Unit)GetValue(BarGroupSpacingProperty);
			}
			set {
				SetValue(BarGroupSpacingProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the padding between each bar within a bar group.
		/// </summary>
		/// <value>The padding between each bar within a bar group.</value>
		public Unit BarSpacing {
			get {
				return (Unit)GetValue(BarSpacingProperty);
			}
			set {
				SetValue(BarSpacingProperty, value);
			}
		}


		#region AreMajorTicksVisible

		/// <summary>
		/// Gets or sets a value indicating whether the major ticks are visible.
		/// </summary>
		/// <value>A value indicating whether the major ticks are visible.</value>
		public bool AreMajorTicksVisible {
			get {
				return (bool)GetValue(AreMajorTicksVisibleProperty);
			}
			set {
				SetValue(AreMajorTicksVisibleProperty, value);
			}
		}
		#endregion
		#region AreMinorTicksVisible

		/// <summary>
		/// Gets or sets a value indicating whether the minor ticks are visible.
		/// </summary>
		/// <value>A value indicating whether the minor ticks are visible.</value>
		public bool AreMinorTicksVisible {
			get {
				return (bool)GetValue(AreMinorTicksVisibleProperty);
			}
			set {
				SetValue(AreMinorTicksVisibleProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the angle of the labels.
		/// </summary>
		/// <value>The angle of the labels.</value>
		public double LabelAngle {
			get {
				return (double)GetValue(LabelAngleProperty);
			}
			set {
				SetValue(LabelAngleProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the format of the labels.
		/// </summary>
		/// <value>The format of the labels.</value>
		public string LabelFormat {
			get {
				return (string)GetValue(LabelFormatProperty);
			}
			set {
				SetValue(LabelFormatProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the style of the labels.
		/// </summary>
		/// <value>The style of the labels.</value>
		public Style LabelStyle {
			get {
				return (Style)GetValue(LabelStyleProperty);
			}
			set {
				SetValue(LabelStyleProperty, value);
			}
		}

		/// <summary>
		/// When overridden in a derived class, is invoked whenever application
		/// code or internal processes (such as a rebuilding layout pass) call
		/// <see cref="Windows.UI.Xaml.Controls.Control.ApplyTemplate"/>.
		/// In simplest terms, this means the method is called just before a
		/// UI element displays in an application.
		/// </summary>
		protected override void OnApplyTemplate() {
			base.OnApplyTemplate();
			// The cast throws if the part is not a Grid. A missing part yields null, which leaves
			// the ranges out of the visual tree.
			LogicalGrid = (Grid)GetTemplateChild(PartLogicalGrid);
		}
		#endregion
		/// <summary>
		/// Gets or sets the position of the axis to indicate where the axis is placed in correlation to the axis plotter.
		/// </summary>
		/// <value>The position of the axis.</value>
		public AxisPosition Position {
			get {
				return (AxisPosition)GetValue(PositionProperty);
			}
			set {
				SetValue(PositionProperty, value);
			}
		}

		/// <summary>
		/// Gets the collection of ranges;
		/// </summary>
		/// <value>The collection of ranges.</value>
		public XYRangeCollection Ranges {
			get {
				// The collection is get-only, so callers change its contents but never replace it.
				return ranges;
			}
		}

		/// <summary>
		/// Allows the subscription of a handle that notifies when a logical item refreshes.
		/// </summary>
		public event EventHandler Refreshed;

		/// <summary>
		/// Gets or sets the style of the major ticks.
		/// </summary>
		/// <value>The style of the major ticks.</value>
		public Style TickMajorStyle {
			get {
				return (Style)GetValue(TickMajorStyleProperty);
			}
			set {
				SetValue(TickMajorStyleProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the style of the minor ticks.
		/// </summary>
		/// <value>The style of the minor ticks.</value>
		public Style TickMinorStyle {
			get {
				return (Style)GetValue(TickMinorStyleProperty);
			}
			set {
				SetValue(TickMinorStyleProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the title.
		/// </summary>
		/// <value>The title.</value>
		public object Title {
			get {
				return GetValue(TitleProperty);
			}
			set {
				SetValue(TitleProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the style of the title.
		/// </summary>
		/// <value>The style of the title.</value>
		public Style TitleStyle {
			get {
				return (Style)GetValue(TitleStyleProperty);
			}
			set {
				SetValue(TitleStyleProperty, value);
			}
		}
	}
}
