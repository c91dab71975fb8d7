using System;
using System.Collections.Generic;
using System.Linq;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace QuaneniaSoftware.UI.Xaml.Controls.Views.Primitives
{
	/// <summary>
	/// Represents the panel that lines up the <see cref="TaskColumn"/> items of a <see cref="TaskBoard"/>,
	/// in their drag sort order while a column is dragged.
	/// </summary>
	public class TaskColumnPanel : Panel
	{
		/// <summary>Identifies the <see cref="Orientation"/> dependency property.</summary>
		/// <returns>The identifier for the <see cref="Orientation"/> dependency property.</returns>
		public static readonly DependencyProperty OrientationProperty =
			DependencyProperty.Register(nameof(Orientation), typeof(Orientation), typeof(TaskColumnPanel), new PropertyMetadata(Orientation.Horizontal, OnOrientationPropertyChanged));

		/// <summary>Identifies the ArrangeRect attached property.</summary>
		/// <returns>The identifier for the ArrangeRect attached property.</returns>
		internal static readonly DependencyProperty ArrangeRectProperty =
			DependencyProperty.RegisterAttached("ArrangeRect", typeof(Rect), typeof(TaskColumnPanel), new PropertyMetadata(Rect.Empty));

		private readonly TaskPanelArrangeAnimator animator = new TaskPanelArrangeAnimator(TaskColumn.ArrangeXAnimatedProperty, TaskColumn.ArrangeYAnimatedProperty, TaskColumn.ArrangeWidthAnimatedProperty, TaskColumn.ArrangeHeightAnimatedProperty);
		private HashSet<UIElement> arrangedChildren = new HashSet<UIElement>();
		private TaskColumn raisedChild;
		private TaskBoard ownerBoard;

		/// <summary>Initializes a new instance of the <see cref="TaskColumnPanel" /> class.</summary>
		public TaskColumnPanel()
		{
			this.Loaded += this.OnLoaded;
			this.Unloaded += this.OnUnloaded;
		}

		/// <summary>Gets or sets the direction in which columns are lined up.</summary>
		/// <returns>The direction in which columns are lined up. The default is <see cref="Orientation.Horizontal"/>.</returns>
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
			var isHorizontal = (this.Orientation == Orientation.Horizontal);
			var processor = this.ownerBoard?.ColumnDragProcessor;
			var draggedChild = processor?.DraggedChild;

			// Outside of a column drag the drag sort order follows the items, so that a drag starts from it
			if (draggedChild == null)
			{
				var index = 0;
				foreach (var child in this.Children.OfType<TaskColumn>())
					child.DragSortOrder = index++;
			}

			// Every column keeps the slot of its drag sort order; the dragged column's slot stays empty while the
			// column itself follows the pointer
			var children = this.GetChildElements().ToList();
			var extents = children.Select(c => isHorizontal ? c.DesiredSize.Width : c.DesiredSize.Height).ToList();
			var offsets = TaskPanelLayout.GetOffsets(extents, this.ColumnSpacing);
			var arranged = new HashSet<UIElement>();
			for (var i = 0; i < children.Count; i++)
			{
				var child = children[i];
				var offset = (child == draggedChild) ? processor.DraggedChildOffset : offsets[i];
				var rect = isHorizontal
					? new Rect(offset, 0, extents[i], finalSize.Height)
					: new Rect(0, offset, finalSize.Width, extents[i]);

				if (child == draggedChild)
				{
					SetArrangeRect(child, rect);
					this.animator.MoveTo(child, rect);
					child.Arrange(rect);
				}
				else
				{
					this.MoveChild(child, rect);
				}
				arranged.Add(child);
			}

			// The dragged column is drawn above the others
			if (this.raisedChild != draggedChild)
			{
				if (this.raisedChild != null)
					this.raisedChild.ClearValue(Canvas.ZIndexProperty);
				this.raisedChild = draggedChild;
				if (draggedChild != null)
					Canvas.SetZIndex(draggedChild, 1);
			}

			foreach (var child in this.Children)
			{
				if (!arranged.Contains(child))
				{
					child.Arrange(new Rect(new Point(), child.DesiredSize));
					arranged.Add(child);
				}
			}

			this.arrangedChildren = arranged;
			return finalSize;
		}

		/// <summary>
		/// Gets the rectangle a column was last sent to by the panel.
		/// </summary>
		/// <param name="element">The column.</param>
		/// <returns>The rectangle, or <see cref="Rect.Empty"/> when the column has not been arranged yet.</returns>
		internal static Rect GetArrangeRect(UIElement element)
		{
			if (element == null)
				throw new ArgumentNullException(nameof(element));
			return (Rect)element.GetValue(ArrangeRectProperty);
		}

		/// <summary>
		/// Sets the rectangle a column was last sent to by the panel; the column is animated from where it is shown to
		/// its place at the next arrange when its place differs from this rectangle.
		/// </summary>
		/// <param name="element">The column.</param>
		/// <param name="value">The rectangle.</param>
		internal static void SetArrangeRect(UIElement element, Rect value)
		{
			if (element == null)
				throw new ArgumentNullException(nameof(element));
			element.SetValue(ArrangeRectProperty, value);
		}

		/// <summary>
		/// Returns the range in which the near edge of a dragged column may lie, along the panel's orientation.
		/// </summary>
		/// <returns>The lowest and the highest offset, relative to the panel.</returns>
		internal Tuple<double, double> GetDragOffsetRange()
		{
			return Tuple.Create(0d, (this.Orientation == Orientation.Horizontal) ? this.ActualWidth : this.ActualHeight);
		}

		/// <summary>
		/// Returns the columns of the panel in their drag sort order, which is the order of the board's items
		/// outside of a column drag.
		/// </summary>
		/// <returns>The columns of the panel.</returns>
		internal IEnumerable<TaskColumn> GetChildElements()
		{
			return this.Children.OfType<TaskColumn>().OrderBy(c => c.DragSortOrder);
		}

		/// <summary>Provides the behavior for the measure pass of layout.</summary>
		/// <param name="availableSize">The available size that this panel can give to child elements.</param>
		/// <returns>The size that this panel determines it needs during layout.</returns>
		protected override Size MeasureOverride(Size availableSize)
		{
			this.RegisterWithOwner();

			var isHorizontal = (this.Orientation == Orientation.Horizontal);
			var childAvailableSize = isHorizontal
				? new Size(double.PositiveInfinity, availableSize.Height)
				: new Size(availableSize.Width, double.PositiveInfinity);
			var extents = new List<double>();
			var crossExtent = 0d;
			foreach (var child in this.Children)
			{
				child.Measure(childAvailableSize);
				if (child is TaskColumn)
					extents.Add(isHorizontal ? child.DesiredSize.Width : child.DesiredSize.Height);
				crossExtent = Math.Max(crossExtent, isHorizontal ? child.DesiredSize.Height : child.DesiredSize.Width);
			}

			var extent = TaskPanelLayout.GetTotalExtent(extents, this.ColumnSpacing);
			return isHorizontal ? new Size(extent, crossExtent) : new Size(crossExtent, extent);
		}

		/// <summary>
		/// Gets the spacing between columns, as set on the owner board.
		/// </summary>
		private double ColumnSpacing
		{
			get { return (this.ownerBoard != null) ? this.ownerBoard.ColumnSpacing : TaskBoard.DefaultColumnSpacing; }
		}

		/// <summary>
		/// Sends a column to its place, animated when it moves from a place it already had in this panel.
		/// </summary>
		private void MoveChild(TaskColumn child, Rect rect)
		{
			var previousRect = GetArrangeRect(child);
			if (previousRect != rect)
			{
				SetArrangeRect(child, rect);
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
			var panel = (TaskColumnPanel)sender;
			panel.InvalidateMeasure();
		}

		/// <summary>
		/// Called when the panel is unloaded.
		/// </summary>
		private void OnUnloaded(object sender, RoutedEventArgs e)
		{
			if ((this.ownerBoard != null) && (this.ownerBoard.ColumnPanel == this))
				this.ownerBoard.ColumnPanel = null;
			this.ownerBoard = null;
		}

		/// <summary>
		/// Makes the panel known to the board whose items it hosts.
		/// </summary>
		private void RegisterWithOwner()
		{
			var owner = ItemsControl.GetItemsOwner(this) as TaskBoard;
			if ((this.ownerBoard != null) && (this.ownerBoard != owner) && (this.ownerBoard.ColumnPanel == this))
				this.ownerBoard.ColumnPanel = null;
			this.ownerBoard = owner;
			if (owner != null)
				owner.ColumnPanel = this;
		}
	}
}
