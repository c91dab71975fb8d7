namespace QuaneniaSoftware.UI.Xaml.Controls.Views {
	using QuaneniaSoftware.UI.Xaml;
	using QuaneniaSoftware.UI.Xaml.Controls;
	using QuaneniaSoftware.UI.Xaml.Controls.Views.Primitives;
	using QuaneniaSoftware.UI.Xaml.Extensions;
	using QuaneniaSoftware.UI.Xaml.Input;
	using System;
	using System.Linq;
	using Windows.Foundation.Collections;
	using Windows.Foundation;
	using Windows.UI.Core;
	using Windows.UI.Xaml;
	using Windows.UI.Xaml.Automation.Peers;
	using Windows.UI.Xaml.Controls.Primitives;
	using Windows.UI.Xaml.Input;
	using Windows.UI.Xaml.Controls;
	using Windows.UI.Xaml.Media;
	using Pointer = Windows.UI.Xaml.Input.Pointer;
	using RoutedEventArgs = Windows.UI.Xaml.RoutedEventArgs;

	/// <summary>
	/// Represents a <see cref="HeaderedItemsControl"/> that hosts <see cref="T:TaskCard"/> items.
	/// </summary>
	[TemplateVisualState(Name = StateNotDragging, GroupName = GroupDragStates)]
	[TemplateVisualState(Name = StateDragging, GroupName = GroupDragStates)]
	[TemplatePart(Name = GripperPartName, Type = typeof(FrameworkElement))]
	public class TaskColumn : HeaderedItemsControl {
		const string GroupDragStates = "DragStates";
		const string StateNotDragging = "NotDragging";
		const string StateDragging = "Dragging";

		const string GripperPartName = "PART_Gripper";

		/// <summary>
		/// Identifies the <see cref="ArrangeHeightAnimated"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ArrangeHeightAnimatedProperty = DependencyProperty.Register(
			"ArrangeHeightAnimated",
			typeof(double),
			typeof(TaskColumn),
			new PropertyMetadata(
				0d,
				new PropertyChangedCallback(OnArrangeAnimatedPropertyChanged)));

		/// <summary>
		/// Identifies the <see cref="ArrangeWidthAnimated"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ArrangeWidthAnimatedProperty = DependencyProperty.Register(
			"ArrangeWidthAnimated",
			typeof(double),
			typeof(TaskColumn),
			new PropertyMetadata(
				0d,
				new PropertyChangedCallback(OnArrangeAnimatedPropertyChanged)));

		/// <summary>
		/// Identifies the <see cref="ArrangeXAnimated"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ArrangeXAnimatedProperty = DependencyProperty.Register(
			"ArrangeXAnimated",
			typeof(double),
			typeof(TaskColumn),
			new PropertyMetadata(
				0d,
				new PropertyChangedCallback(OnArrangeAnimatedPropertyChanged)));

		/// <summary>
		/// Identifies the <see cref="ArrangeYAnimated"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ArrangeYAnimatedProperty = DependencyProperty.Register(
			"ArrangeYAnimated",
			typeof(double),
			typeof(TaskColumn),
			new PropertyMetadata(
				0d,
				new PropertyChangedCallback(OnArrangeAnimatedPropertyChanged)));

		/// <summary>
		/// Identifies the <see cref="CardCornerRadius"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty CardCornerRadiusProperty = DependencyProperty.Register(
			"CardCornerRadius",
			typeof(CornerRadius),
			typeof(TaskColumn),
			new PropertyMetadata(
				new CornerRadius(3)));

		/// <summary>
		/// Identifies the <see cref="CardSpacing"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty CardSpacingProperty = DependencyProperty.Register(
			"CardSpacing",
			typeof(double),
			typeof(TaskColumn),
			new PropertyMetadata(
				7d,
				new PropertyChangedCallback(OnCardSpacingPropertyChanged)));

		/// <summary>
		/// Identifies the <see cref="CornerRadius"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty CornerRadiusProperty = DependencyProperty.Register(
			"CornerRadius",
			typeof(CornerRadius),
			typeof(TaskColumn),
			new PropertyMetadata(
				new CornerRadius(3)));

		/// <summary>
		/// Identifies the <see cref="DragSortOrder"/> dependency property.
		/// </summary>
		internal static readonly DependencyProperty DragSortOrderProperty = DependencyProperty.Register(
			"DragSortOrder",
			typeof(int),
			typeof(TaskColumn),
			new PropertyMetadata(
				0));

		/// <summary>
		/// Identifies the <see cref="FooterTemplate"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty FooterTemplateProperty = DependencyProperty.Register(
			"FooterTemplate",
			typeof(DataTemplate),
			typeof(TaskColumn),
			new PropertyMetadata(
				null,
				new PropertyChangedCallback(OnFooterPropertyChanged)));

		/// <summary>
		/// Identifies the <see cref="FooterTemplateSelector"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty FooterTemplateSelectorProperty = DependencyProperty.Register(
			"FooterTemplateSelector",
			typeof(DataTemplateSelector),
			typeof(TaskColumn),
			new PropertyMetadata(
				null,
				new PropertyChangedCallback(OnFooterPropertyChanged)));

		/// <summary>
		/// Identifies the <see cref="HasFooter"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty HasFooterProperty = DependencyProperty.Register(
			"HasFooter",
			typeof(bool),
			typeof(TaskColumn),
			new PropertyMetadata(
				false));

		/// <summary>
		/// Identifies the <see cref="IsDragging"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsDraggingProperty = DependencyProperty.Register(
			"IsDragging",
			typeof(bool),
			typeof(TaskColumn),
			new PropertyMetadata(
				false,
				new PropertyChangedCallback(OnIsDraggingPropertyChanged)));

		/// <summary>
		/// Identifies the <see cref="RotationAngle"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty RotationAngleProperty = DependencyProperty.Register(
			"RotationAngle",
			typeof(double),
			typeof(TaskColumn),
			new PropertyMetadata(
				0d));

		private InputAdapter adapter;
		private TaskCardPanel cardPanel;
		private TaskBoardDragAnimationManager dragAnimationManager;
		private FrameworkElement gripper;

		/// <summary>
		/// Initializes a new instance of the <see cref="TaskColumn"/> class.
		/// </summary>
		public TaskColumn() {
			this.DefaultStyleKey = typeof(TaskColumn);

			this.Loaded += this.OnLoaded;
			this.Unloaded += this.OnUnloaded;
		}

		/// <summary>
		/// Gets or sets the animated height of the column arrangement.
		/// </summary>
		/// <value>The animated height of the column arrangement.</value>
		public double ArrangeHeightAnimated {
			get {
				return (double)this.GetValue(TaskColumn.ArrangeHeightAnimatedProperty);
			}
			set {
				this.SetValue(TaskColumn.ArrangeHeightAnimatedProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the animated width of the column arrangement.
		/// </summary>
		/// <value>The animated width of the column arrangement.</value>
		public double ArrangeWidthAnimated {
			get {
				return (double)this.GetValue(TaskColumn.ArrangeWidthAnimatedProperty);
			}
			set {
				this.SetValue(TaskColumn.ArrangeWidthAnimatedProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the animated X coordinate of the column arrangement.
		/// </summary>
		/// <value>The animated X coordinate of the column arrangement.</value>
		public double ArrangeXAnimated {
			get {
				return (double)this.GetValue(TaskColumn.ArrangeXAnimatedProperty);
			}
			set {
				this.SetValue(TaskColumn.ArrangeXAnimatedProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the animated Y coordinate of the column arrangement.
		/// </summary>
		/// <value>The animated Y coordinate of the column arrangement.</value>
		public double ArrangeYAnimated {
			get {
				return (double)this.GetValue(TaskColumn.ArrangeYAnimatedProperty);
			}
			set {
				this.SetValue(TaskColumn.ArrangeYAnimatedProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the <see cref="CornerRadius"/> of the cards.
		/// </summary>
		/// <value>The <see cref="CornerRadius"/> of the cards.</value>
		public CornerRadius CardCornerRadius {
			get {
				return (CornerRadius)this.GetValue(TaskColumn.CardCornerRadiusProperty);
			}
			set {
				this.SetValue(TaskColumn.CardCornerRadiusProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the distance that should be maintained between cards.
		/// </summary>
		/// <value>The distance that should be maintained between cards.</value>
		public double CardSpacing {
			get {
				return (double)this.GetValue(TaskColumn.CardSpacingProperty);
			}
			set {
				this.SetValue(TaskColumn.CardSpacingProperty, value);
			}
		}

		/// <summary>
		/// Undoes any effects that the <see cref="TaskColumn.PrepareContainerForItemOverride"/> method might have had earlier.
		/// </summary>
		/// <param name="element">The container element.</param>
		/// <param name="item">The item.</param>
		protected override void ClearContainerForItemOverride(DependencyObject element, object item) {
			base.ClearContainerForItemOverride(element, item);

			var card = element as TaskCard;
			if (card != null) {
				// A card that is its own item and is being moved by a drop reorder keeps its
				// corner radius binding, since the same element is cleared and prepared again for
				// its new slot.
				if ((card == item) && (card.IsDropReordering)) return;
				else card.ClearValue(TaskCard.CornerRadiusProperty);
			}
		}

		/// <summary>
		/// Gets or sets the <see cref="CornerRadius"/> of the column.
		/// </summary>
		/// <value>The <see cref="CornerRadius"/> of the column.</value>
		public CornerRadius CornerRadius {
			get {
				return (CornerRadius)this.GetValue(TaskColumn.CornerRadiusProperty);
			}
			set {
				this.SetValue(TaskColumn.CornerRadiusProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the <see cref="DataTemplate"/> used to display the footer.
		/// </summary>
		/// <value>The <see cref="DataTemplate"/> to display the footer.</value>
		public DataTemplate FooterTemplate {
			get {
				return (DataTemplate)this.GetValue(TaskColumn.FooterTemplateProperty);
			}
			set {
				this.SetValue(TaskColumn.FooterTemplateProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the <see cref="DataTemplateSelector"/> that selects the <see cref="DataTemplate"/> to display the footer.
		/// </summary>
		/// <value>
		/// The <see cref="DataTemplateSelector"/> that selects the <see cref="DataTemplate"/> to display the footer.
		/// </value>
		public DataTemplateSelector FooterTemplateSelector {
			get {
				return (DataTemplateSelector)this.GetValue(TaskColumn.FooterTemplateSelectorProperty);
			}
			set {
				this.SetValue(TaskColumn.FooterTemplateSelectorProperty, value);
			}
		}

		/// <summary>
		/// Returns a new <see cref="TaskCard"/> used as the container for an item.
		/// </summary>
		/// <returns>An instance of a <see cref="DependencyObject"/>.</returns>
		protected override DependencyObject GetContainerForItemOverride() {
			return new TaskCard();
		}

		/// <summary>
		/// Gets whether the column has a footer.
		/// </summary>
		/// <value>
		/// <c>true</c> if the column has a footer; otherwise, <c>false</c>.
		/// </value>
		public bool HasFooter {
			get {
				return (bool)GetValue(TaskColumn.HasFooterProperty);
			}
			private set {
				this.SetValue(TaskColumn.HasFooterProperty, value);
			}
		}

		/// <summary>
		/// Performs a hit test for the visible <see cref="TaskCard"/> instance, if any, at the specified location.
		/// </summary>
		/// <param name="location">The coordinates to hit test.</param>
		/// <returns>The <see cref="TaskCard"/> instance that was at the specified location, if any; otherwise <c>null</c>.</returns>
		public TaskCard HitTestForCard(Point location) {
			TaskCard taskCard = null;
			// With no current window or no window content there is no host to map into, so the
			// result is null.
			if (Window.Current != null) {
				var leafHost = Window.Current.Content;
				if (leafHost != null) {
					// FindElementsInHostCoordinates expects a point in the host's space, so the
					// column-relative point is converted to window content coordinates first;
					// passing this as the subtree limits hits to this column.
					location = this.TransformToVisual(leafHost).TransformPoint(location);
					// The first TaskCard in hit-test order is returned, so an element nested
					// inside a card is skipped in favour of the card itself.
					taskCard = VisualTreeHelper.FindElementsInHostCoordinates(location, this).FirstOrDefault(e => e is TaskCard) as TaskCard;
				}
			}
			return taskCard;
		}

		/// <summary>
		/// Gets whether the column is being dragged.
		/// </summary>
		/// <value>
		/// <c>true</c> if the column is being dragged; otherwise, <c>false</c>.
		/// </value>
		public bool IsDragging {
			get {
				return (bool)this.GetValue(TaskColumn.IsDraggingProperty);
			}
			private set {
				this.SetValue(TaskColumn.IsDraggingProperty, value);
			}
		}

		/// <summary>
		/// Determines whether the specified item is (or is eligible to be) its own container.
		/// </summary>
		/// <param name="item">The item.</param>
		/// <returns><c>true</c> if the item is (or is eligible to be) its own container; otherwise, <c>false</c>.</returns>
		protected override bool IsItemItsOwnContainerOverride(object item) {
			return (item is TaskCard);
		}

		/// <summary>
		/// Invoked whenever application code or internal processes call <c>ApplyTemplate</c>.
		/// Locates the gripper template part and updates the visual state.
		/// </summary>
		protected override void OnApplyTemplate() {
			base.OnApplyTemplate();

			this.Gripper = this.GetTemplateChild(TaskColumn.GripperPartName) as FrameworkElement;

			// Applies the state right away without transitions, so a template applied during a
			// drag shows the Dragging state.
			this.UpdateVisualState(false);
		}

		/// <summary>
		/// This is invoked when the underlying <see cref="ItemCollection"/> has changed.
		/// </summary>
		/// <param name="e">The event args.</param>
		protected override void OnItemsChanged(object e) {
			base.OnItemsChanged(e);

			var vce = e as IVectorChangedEventArgs;
			// Only inserts after the column has loaded scroll the new card into view; items added
			// before load, and removals or resets, never scroll.
			if ((this.IsLoaded) && (vce != null) && (vce.CollectionChange == CollectionChange.ItemInserted)) {
				// The index comes from the change args as unsigned, and GetCard returns null for
				// an index outside the current item range.
				var card = this.GetCard((int)vce.Index);
				if (card != null) card.BringIntoView();
			}
		}

		/// <summary>
		/// Prepares the specified container element to display the specified item.
		/// </summary>
		/// <param name="element">The container element.</param>
		/// <param name="item">The item.</param>
		protected override void PrepareContainerForItemOverride(DependencyObject element, object item) {
			base.PrepareContainerForItemOverride(element, item);

			var card = element as TaskCard;
			if (card != null) {
				// Skipping here pairs with the early return in ClearContainerForItemOverride, so a
				// card moved by a drop reorder keeps the style and binding it already has instead
				// of being restyled mid-move.
				if ((card == item) && (card.IsDropReordering)) return;
				else {
					// The selector's style wins when it returns one; a null from the selector, or
					// no selector, falls back to ItemContainerStyle, which may itself be null.
					card.Style = (this.ItemContainerStyleSelector != null ? this.ItemContainerStyleSelector.SelectStyle(item, element) : null) ?? this.ItemContainerStyle;
					// One-way binding, so later changes to CardCornerRadius on the column reach
					// every prepared card without re-preparing it.
					card.BindToProperty(TaskCard.CornerRadiusProperty, this, "CardCornerRadius", Windows.UI.Xaml.Data.BindingMode.OneWay, null, null);
				}
			}
		}

		/// <summary>
		/// Gets or sets the angle in degrees to rotate the column when it is being dragged.
		/// </summary>
		/// <value>The angle in degrees to rotate the column when it is being dragged.</value>
		public double RotationAngle {
			get {
				return (double)this.GetValue(TaskColumn.RotationAngleProperty);
			}
			set {
				this.SetValue(TaskColumn.RotationAngleProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets whether the column has loaded.
		/// </summary>
		/// <value>
		/// <c>true</c> if the column is loaded; otherwise, <c>false</c>.
		/// </value>
		private bool IsLoaded {
			get;
			set;
		}

		/// <summary>
		/// Called when the <see cref="FrameworkElement.Loaded"/> event occurs.
		/// </summary>
		/// <param name="sender">The event source.</param>
		/// <param name="e">The event data.</param>
		private void OnLoaded(object sender, RoutedEventArgs e) {
			this.IsLoaded = true;
		}

		/// <summary>
		/// Called when the <see cref="FrameworkElement.Unloaded"/> event occurs.
		/// </summary>
		/// <param name="sender">The event source.</param>
		/// <param name="e">The event data.</param>
		private void OnUnloaded(object sender, RoutedEventArgs e) {
			this.IsLoaded = false;
		}

		/// <summary>
		/// Gets the arrangement rectangle built from the animated arrange properties.
		/// </summary>
		/// <returns>The animated arrangement rectangle.</returns>
		internal Rect GetArrangeRectAnimated() {
			return new Windows.Foundation.Rect(this.ArrangeXAnimated, this.ArrangeYAnimated, this.ArrangeWidthAnimated, ArrangeHeightAnimated);
		}

		/// <summary>
		/// Gets the <see cref="TaskCard"/> at the specified index.
		/// </summary>
		/// <param name="index">The index.</param>
		/// <returns>The <see cref="TaskCard"/> at the specified index, if any; otherwise <c>null</c>.</returns>
		private TaskCard GetCard(int index) {
			if ((index < 0) || (index >= this.Items.Count)) return null;

			// An item that is itself a TaskCard is used directly; otherwise the generated
			// container is looked up, which can be null if it has not been realized.
			var card = this.Items[index] as TaskCard;
			if (card == null) card = this.ContainerFromIndex(index) as TaskCard;
			return card;
		}

		/// <summary>
		/// Gets or sets the object that indicates the gripper user interface element.
		/// </summary>
		private FrameworkElement Gripper {
			get {
				return this.gripper;
			}
			set {
				// Reassigning the same gripper does nothing, which keeps a repeated
				// OnApplyTemplate from attaching a second handler.
				if (this.gripper != value) {
					if (this.gripper != null) {
						// The old adapter stops listening and its handler is removed before the
						// gripper changes, so a replaced template part no longer starts column
						// drags.
						this.adapter.AttachedEventKinds = 0;
						this.adapter.PointerPressed -= this.OnGripperPointerPressed;
						this.adapter = null;
					}

					this.gripper = value;

					if (this.gripper != null) {
						this.adapter = new InputAdapter(this.gripper);
						this.adapter.PointerPressed += this.OnGripperPointerPressed;
						// Event kinds are set after the handler is attached, so the first press
						// cannot arrive with no handler.
						this.adapter.AttachedEventKinds = InputAdapterEventKinds.PointerPressed;
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets whether modifications to the arrange animated properties be ignored.
		/// </summary>
		/// <value>
		/// <c>true</c> if modifications to the arrange animated properties should be ignored; otherwise, <c>false</c>.
		/// </value>
		internal bool IgnoreArrangeAnimatedPropertyUpdates {
			get;
			set;
		}

		/// <summary>
		/// Returns the zero-based index of the specified <see cref="TaskCard"/>.
		/// </summary>
		/// <param name="card">The <see cref="TaskCard"/>.</param>
		/// <returns>The zero-based index.</returns>
		internal int IndexOfCard(TaskCard card) {
			// Returns -1 when the card is not a container of this column.
			return this.IndexFromContainer(card);
		}

		internal bool IsDropReordering {
			get;
			set;
		}

		/// <summary>
		/// Invalidates the arrangement of the <see cref="CardPanel"/>.
		/// </summary>
		internal void InvalidatePanelArrange() {
			if (this.CardPanel != null) this.CardPanel.InvalidateArrange();
		}

		/// <summary>
		/// Invalidates the measure of the <see cref="CardPanel"/>.
		/// </summary>
		internal void InvalidatePanelMeasure() {
			if (this.CardPanel != null) this.CardPanel.InvalidateMeasure();
		}

		/// <summary>
		/// Notifies the <see cref="TaskBoard"/> that a <see cref="TaskCard"/> was pressed.
		/// </summary>
		/// <param name="child">The card that was pressed.</param>
		/// <param name="e">The event arguments.</param>
		/// <returns><c>true</c> if the event was handled; otherwise, <c>false</c>.</returns>
		internal static bool NotifyCardPointerPressed(TaskCard child, InputPointerButtonEventArgs e) {
			return TaskBoard.TaskCardDragProcessor.StartPossibleChildDrag(child, e);
		}

		/// <summary>
		/// Notifies the column that a drag operation update occurred.
		/// </summary>
		/// <param name="location">The location.</param>
		internal void NotifyDragging(Point location) {
			// The manager is created lazily on the first drag update and only when the owner board
			// gives a non-zero angle; with no board or a zero angle, the column moves without
			// tilting.
			if (this.dragAnimationManager == null) {
				var angle = this.OwnerBoard != null ? this.OwnerBoard.ColumnDragRotationAngle : 0d;
				if (angle != 0d) this.dragAnimationManager = new TaskBoardDragAnimationManager(this, "RotationAngle", angle);
			}

			// Every later update feeds the location to the same manager until NotifyDropped clears
			// it.
			if (this.dragAnimationManager != null) this.dragAnimationManager.NotifyMove(location);

			// Setting IsDragging switches to the Dragging visual state through its change
			// callback; repeated sets to true raise no further change.
			this.IsDragging = true;
		}

		/// <summary>
		/// Notifies the column that the drag operation was completed.
		/// </summary>
		internal void NotifyDropped() {
			// The manager is finished and dropped so the next drag builds a new one with the
			// board's current angle.
			if (this.dragAnimationManager != null) {
				this.dragAnimationManager.NotifyComplete();
				this.dragAnimationManager = null;
			}

			this.IsDragging = false;
		}

		/// <summary>
		/// Called when the value of the <see cref="TaskColumn.ArrangeYAnimatedProperty"/>,
		/// <see cref="TaskColumn.ArrangeXAnimatedProperty"/>, <see cref="TaskColumn.ArrangeWidthAnimatedProperty"/>, or
		/// <see cref="TaskColumn.ArrangeHeightAnimatedProperty"/> dependency properties has changed.
		/// </summary>
		/// <param name="sender">The dependency object on which the value changed.</param>
		/// <param name="e">The <see cref="DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
		private static void OnArrangeAnimatedPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			var column = (TaskColumn)sender;
			// Lets a caller set several arrange properties in turn without arranging after each
			// one with a half-updated rectangle.
			if (column.IgnoreArrangeAnimatedPropertyUpdates) return;
			var rectArrange = column.GetArrangeRectAnimated();
			// Any NaN component skips the arrange, as Arrange cannot take a NaN rectangle.
			if (
				(!double.IsNaN(rectArrange.Left)) &&
				(!double.IsNaN(rectArrange.Top)) &&
				(!double.IsNaN(rectArrange.Width)) &&
				(!double.IsNaN(rectArrange.Height))
			) {
				// The column is arranged right away at the animated rectangle, so an animation on
				// these properties moves and resizes the column frame by frame.
				column.Arrange(rectArrange);
			}
		}

		/// <summary>
		/// Called when the value of the <see cref="TaskColumn.CardSpacingProperty"/> dependency property has changed.
		/// </summary>
		/// <param name="sender">The dependency object on which the value changed.</param>
		/// <param name="e">The <see cref="DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
		private static void OnCardSpacingPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			var column = (TaskColumn)sender;
			// Spacing changes the panel's total height, so a measure pass is needed, not just
			// arrange; nothing happens until a panel has been assigned.
			column.InvalidatePanelMeasure();
		}

		/// <summary>
		/// Called when the value of <see cref="TaskColumn.FooterTemplateSelectorProperty"/> or <see cref="TaskColumn.FooterTemplateProperty"/> have changed.
		/// </summary>
		/// <param name="sender">The dependency object on which the value changed.</param>
		/// <param name="e">The <see cref="DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
		private static void OnFooterPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			var column = (TaskColumn)sender;
			// Either a template or a selector counts as a footer; HasFooter goes false only once
			// both are null.
			column.HasFooter = (column.FooterTemplate != null) || (column.FooterTemplateSelector != null);
		}

		/// <summary>
		/// Called when the <see cref="InputAdapter.PointerPressed"/> event occurs.
		/// </summary>
		/// <param name="sender">The event source.</param>
		/// <param name="e">The event data.</param>
		private void OnGripperPointerPressed(object sender, InputPointerButtonEventArgs e) {
			if (e == null) throw new ArgumentNullException("e");
			// Only the primary button can start a column drag; other presses are left unhandled.
			if (!e.IsPrimaryButton) return;
			// Handled reflects whether the board accepted the press as a possible drag.
			e.Handled = TaskBoard.NotifyColumnPointerPressed(this, e);
		}

		/// <summary>
		/// Called when the value of "IsDragging" has changed.
		/// </summary>
		/// <param name="sender">The dependency object on which the value changed.</param>
		/// <param name="e">The <see cref="DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
		private static void OnIsDraggingPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			var column = (TaskColumn)sender;
			column.UpdateVisualState(true);
		}

		/// <summary>
		/// Gets the <see cref="TaskBoard"/> that owns this column.
		/// </summary>
		/// <value>The <see cref="TaskBoard"/> that owns this column.</value>
		internal TaskBoard OwnerBoard {
			get {
				// Null when the column is not a container generated by a TaskBoard, which disables
				// drag rotation in NotifyDragging.
				return ItemsControl.ItemsControlFromItemContainer(this) as TaskBoard;
			}
		}

		/// <summary>
		/// Updates the visual state.
		/// </summary>
		/// <param name="useTransitions">if set to <c>true</c> [use transitions].</param>
		private void UpdateVisualState(bool useTransitions) {
			VisualStateManager.GoToState(this, this.IsDragging ? TaskColumn.StateDragging : TaskColumn.StateNotDragging, useTransitions);
		}

		/// <summary>
		/// Gets or sets the zero-based index for the card being dragged.
		/// </summary>
		/// <value>The zero-based index for the card being dragged.</value>
		internal int DragSortOrder {
			get {
				return (int)this.GetValue(DragSortOrderProperty);
			}
			set {
				this.SetValue(TaskColumn.DragSortOrderProperty, value);
			}
		}

		/// <summary>
		/// Gets or sets the underlying <see cref="TaskCardPanel"/>, if any.
		/// </summary>
		/// <value>The underlying <see cref="TaskCardPanel"/>.</value>
		internal TaskCardPanel CardPanel {
			get {
				return this.cardPanel;
			}
			set {
				if (this.cardPanel != value) {
					this.cardPanel = value;
				}
			}
		}

	}
}
