using System;
using System.Collections.Generic;
using System.Linq;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace QuaneniaSoftware.UI.Xaml.Controls.Views.Primitives
{
	/// <summary>
	/// Represents the panel that stacks the <see cref="TaskCard"/> items of a <see cref="TaskColumn"/>,
	/// and opens a gap where a dragged card will drop.
	/// </summary>
	public class TaskCardPanel : Panel
	{
		/// <summary>Identifies the <see cref="Orientation"/> dependency property.</summary>
		/// <returns>The identifier for the <see cref="Orientation"/> dependency property.</returns>
		public static readonly DependencyProperty OrientationProperty =
			DependencyProperty.Register(nameof(Orientation), typeof(Orientation), typeof(TaskCardPanel), new PropertyMetadata(Orientation.Vertical, OnOrientationPropertyChanged));

		/// <summary>
		/// The rectangle a card was last sent to by the panel, which may differ from where an animation shows it now.
		/// </summary>
		private static readonly DependencyProperty ArrangeRectProperty =
			DependencyProperty.RegisterAttached("ArrangeRect", typeof(Rect), typeof(TaskCardPanel), new PropertyMetadata(Rect.Empty));

		private readonly TaskPanelArrangeAnimator animator = new TaskPanelArrangeAnimator(TaskCard.ArrangeXAnimatedProperty, TaskCard.ArrangeYAnimatedProperty, TaskCard.ArrangeWidthAnimatedProperty, TaskCard.ArrangeHeightAnimatedProperty);
		private HashSet<UIElement> arrangedChildren = new HashSet<UIElement>();
		private TaskColumn ownerColumn;

		/// <summary>Initializes a new instance of the <see cref="TaskCardPanel" /> class.</summary>
		public TaskCardPanel()
		{
			this.Loaded += this.OnLoaded;
			this.Unloaded += this.OnUnloaded;
		}

		/// <summary>Gets or sets the direction in which cards are stacked.</summary>
		/// <returns>The direction in which cards are stacked. The default is <see cref="Orientation.Vertical"/>.</returns>
		public Orientation Orientation
		{
			get { return (Orientation)this.GetValue(OrientationProperty); }
			set { this.SetValue(OrientationProperty, value); }
		}

		/// <summary>Provides the behavior for the arrange pass of layout.</summary>
		/// <param name="finalSize">The final area within the parent that this panel should use to arrange itself and its children.</param>
		/// <returns>The actual size used.</returns>
		protected override Size ArrangeOverride(Size finalSize)
		{
			var isVertical = (this.Orientation == Orientation.Vertical);
			var processor = this.GetCardDragProcessor();
			var draggedChild = processor?.DraggedChild;

			List<TaskCard> children;
			List<double> extents;
			this.GetStackedChildren(draggedChild, out children, out extents);

			if (this.IsDropTarget(processor))
			{
				// The gap opens at the drop index, which the drop code reads when the card is released
				var gapExtent = GetExtent(GetDraggedChildSize(processor), isVertical);
				var dropIndex = TaskPanelLayout.GetDropIndex(extents, this.CardSpacing, processor.DraggedChildOffset);
				processor.TargetColumnDropIndex = dropIndex;

				// A card dragged within its own column (hidden while dragging) is placed in the gap, so it
				// is already at its new place when it is shown again; a card from another column has no
				// element here
				children.Insert(dropIndex, this.Children.Contains(draggedChild) ? draggedChild : null);
				extents.Insert(dropIndex, gapExtent);
			}

			var offsets = TaskPanelLayout.GetOffsets(extents, this.CardSpacing);
			var arranged = new HashSet<UIElement>();
			for (var i = 0; i < children.Count; i++)
			{
				var child = children[i];
				if (child == null)
					continue;

				var rect = isVertical
					? new Rect(0, offsets[i], finalSize.Width, extents[i])
					: new Rect(offsets[i], 0, extents[i], finalSize.Height);
				this.MoveChild(child, rect);
				arranged.Add(child);
			}

			// Any other child (a card dragged out to another column, or an element that is not a card)
			// stays where it is
			foreach (var child in this.Children)
			{
				if (arranged.Contains(child))
					continue;
				var card = child as TaskCard;
				child.Arrange(card != null ? card.GetArrangeRectAnimated() : new Rect(new Point(), child.DesiredSize));
				arranged.Add(child);
			}

			this.arrangedChildren = arranged;
			return finalSize;
		}

		/// <summary>
		/// Returns the range in which the near edge of a dragged card may lie, along the panel's orientation.
		/// </summary>
		/// <returns>The lowest and the highest offset, relative to the panel.</returns>
		internal Tuple<double, double> GetDragOffsetRange()
		{
			return Tuple.Create(0d, (this.Orientation == Orientation.Vertical) ? this.ActualHeight : this.ActualWidth);
		}

		/// <summary>
		/// Returns the cards of the panel, in the order of the column's items.
		/// </summary>
		/// <returns>The cards of the panel.</returns>
		internal IEnumerable<TaskCard> GetChildElements()
		{
			return this.Children.OfType<TaskCard>();
		}

		/// <summary>Provides the behavior for the measure pass of layout.</summary>
		/// <param name="availableSize">The available size that this panel can give to child elements.</param>
		/// <returns>The size that this panel determines it needs during layout.</returns>
		protected override Size MeasureOverride(Size availableSize)
		{
			this.RegisterWithOwner();

			var isVertical = (this.Orientation == Orientation.Vertical);
			var childAvailableSize = isVertical
				? new Size(availableSize.Width, double.PositiveInfinity)
				: new Size(double.PositiveInfinity, availableSize.Height);
			var crossExtent = 0d;
			foreach (var child in this.Children)
			{
				child.Measure(childAvailableSize);
				crossExtent = Math.Max(crossExtent, GetExtent(child.DesiredSize, !isVertical));
			}

			var processor = this.GetCardDragProcessor();
			List<TaskCard> children;
			List<double> extents;
			this.GetStackedChildren(processor?.DraggedChild, out children, out extents);

			// The column that a card is dragged over makes room for it
			if (this.IsDropTarget(processor))
			{
				var draggedChildSize = GetDraggedChildSize(processor);
				extents.Add(GetExtent(draggedChildSize, isVertical));
				crossExtent = Math.Max(crossExtent, GetExtent(draggedChildSize, !isVertical));
			}

			var extent = TaskPanelLayout.GetTotalExtent(extents, this.CardSpacing);
			return isVertical ? new Size(crossExtent, extent) : new Size(extent, crossExtent);
		}

		/// <summary>
		/// Gets the spacing between cards, as set on the owner column.
		/// </summary>
		private double CardSpacing
		{
			get { return (this.ownerColumn != null) ? this.ownerColumn.CardSpacing : TaskBoard.DefaultCardSpacing; }
		}

		/// <summary>
		/// Returns the card drag processor of the board, if a card drag is pending or in progress.
		/// </summary>
		private TaskBoard.TaskCardDragProcessor GetCardDragProcessor()
		{
			return this.ownerColumn?.OwnerBoard?.CardDragProcessor;
		}

		/// <summary>
		/// Returns the size of the card being dragged.
		/// </summary>
		private static Size GetDraggedChildSize(TaskBoard.TaskCardDragProcessor processor)
		{
			var size = processor.DraggedChildSize;
			// The drag adornment has no size until it has been through layout once
			if ((size.Width == 0) && (size.Height == 0) && (processor.DraggedChild != null))
				size = new Size(processor.DraggedChild.ActualWidth, processor.DraggedChild.ActualHeight);
			return size;
		}

		/// <summary>
		/// Returns the extent of a size along or across the stacking axis.
		/// </summary>
		private static double GetExtent(Size size, bool isVertical)
		{
			return isVertical ? size.Height : size.Width;
		}

		/// <summary>
		/// Returns the cards that are stacked, that is all but the dragged card, with their extents.
		/// </summary>
		private void GetStackedChildren(TaskCard draggedChild, out List<TaskCard> children, out List<double> extents)
		{
			var isVertical = (this.Orientation == Orientation.Vertical);
			children = new List<TaskCard>();
			extents = new List<double>();
			foreach (var child in this.GetChildElements())
			{
				if (child == draggedChild)
					continue;
				children.Add(child);
				extents.Add(GetExtent(child.DesiredSize, isVertical));
			}
		}

		/// <summary>
		/// Returns whether a card is being dragged over the owner column.
		/// </summary>
		private bool IsDropTarget(TaskBoard.TaskCardDragProcessor processor)
		{
			return (processor != null) && (processor.DraggedChild != null) && (this.ownerColumn != null) && (processor.TargetColumn == this.ownerColumn);
		}

		/// <summary>
		/// Sends a card to its place, animated when it moves from a place it already had in this panel.
		/// </summary>
		private void MoveChild(TaskCard child, Rect rect)
		{
			var previousRect = (Rect)child.GetValue(ArrangeRectProperty);
			if (previousRect != rect)
			{
				child.SetValue(ArrangeRectProperty, rect);
				var isMove = this.arrangedChildren.Contains(child) && (previousRect != Rect.Empty) && ((previousRect.X != rect.X) || (previousRect.Y != rect.Y));
				if (isMove)
					this.animator.Animate(child, child.GetArrangeRectAnimated(), rect);
				else
					this.animator.MoveTo(child, rect);
			}
			child.Arrange(child.GetArrangeRectAnimated());
		}

		/// <summary>
		/// Called when the panel is loaded.
		/// </summary>
		private void OnLoaded(object sender, RoutedEventArgs e)
		{
			this.RegisterWithOwner();
		}

		/// <summary>
		/// Called when the value of the <see cref="Orientation"/> property has changed.
		/// </summary>
		private static void OnOrientationPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
		{
			var panel = (TaskCardPanel)sender;
			panel.InvalidateMeasure();
		}

		/// <summary>
		/// Called when the panel is unloaded.
		/// </summary>
		private void OnUnloaded(object sender, RoutedEventArgs e)
		{
			if ((this.ownerColumn != null) && (this.ownerColumn.CardPanel == this))
				this.ownerColumn.CardPanel = null;
			this.ownerColumn = null;
		}

		/// <summary>
		/// Makes the panel known to the column whose items it hosts.
		/// </summary>
		private void RegisterWithOwner()
		{
			var owner = ItemsControl.GetItemsOwner(this) as TaskColumn;
			if ((this.ownerColumn != null) && (this.ownerColumn != owner) && (this.ownerColumn.CardPanel == this))
				this.ownerColumn.CardPanel = null;
			this.ownerColumn = owner;
			if (owner != null)
				owner.CardPanel = this;
		}
	}
}
