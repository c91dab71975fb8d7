using QuaneniaSoftware.UI.Xaml.Input;
using QuaneniaSoftware.UI.Xaml.Media;
using System;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace QuaneniaSoftware.UI.Xaml.Controls.Views
{
	/// <summary>
	/// Represents an element in a <see cref="TaskColumn"/>.
	/// </summary>
	[TemplateVisualState(Name = StateNotDragging, GroupName = GroupDragStates)]
	[TemplateVisualState(Name = StateDragging, GroupName = GroupDragStates)]
	public class TaskCard : ContentControl
	{
		private const string GroupDragStates = "DragStates";
		private const string StateNotDragging = "NotDragging";
		private const string StateDragging = "Dragging";

		/// <summary>
		/// Identifies the <see cref="ArrangeHeightAnimated"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ArrangeHeightAnimatedProperty = DependencyProperty.Register("ArrangeHeightAnimated", typeof(double), typeof(TaskCard), new PropertyMetadata(0d, OnArrangeAnimatedPropertyChanged));

		/// <summary>
		/// Identifies the <see cref="ArrangeWidthAnimated"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ArrangeWidthAnimatedProperty = DependencyProperty.Register("ArrangeWidthAnimated", typeof(double), typeof(TaskCard), new PropertyMetadata(0d, OnArrangeAnimatedPropertyChanged));

		/// <summary>
		/// Identifies the <see cref="ArrangeXAnimated"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ArrangeXAnimatedProperty = DependencyProperty.Register("ArrangeXAnimated", typeof(double), typeof(TaskCard), new PropertyMetadata(0d, OnArrangeAnimatedPropertyChanged));

		/// <summary>
		/// Identifies the <see cref="ArrangeYAnimated"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ArrangeYAnimatedProperty = DependencyProperty.Register("ArrangeYAnimated", typeof(double), typeof(TaskCard), new PropertyMetadata(0d, OnArrangeAnimatedPropertyChanged));

		/// <summary>
		/// Identifies the <see cref="CornerRadius"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty CornerRadiusProperty = DependencyProperty.Register("CornerRadius", typeof(CornerRadius), typeof(TaskCard), new PropertyMetadata(new CornerRadius(3)));

		/// <summary>
		/// Indicates whether the card is being dragged.
		/// </summary>
		public static readonly DependencyProperty IsDraggingProperty = DependencyProperty.Register("IsDragging", typeof(bool), typeof(TaskCard), new PropertyMetadata(false, OnIsDraggingPropertyChanged));

		private InputAdapter adapter;
		private TaskBoardDragAnimationManager dragAnimationManager;

		/// <summary>
		/// Initializes a new instance of the <see cref="TaskCard"/> class.
		/// </summary>
		public TaskCard()
		{
			this.DefaultStyleKey = typeof(TaskCard);

			AttachToInputAdapter();
		}

		/// <summary>
		/// Attaches to the input adapter.
		/// </summary>
		private void AttachToInputAdapter()
		{
			this.adapter = new InputAdapter(this);
			this.adapter.PointerPressed += new EventHandler<InputPointerButtonEventArgs>(OnPointerPressed);
			this.adapter.AttachedEventKinds = InputAdapterEventKinds.Basic;
		}

		/// <summary>
		/// Returns a value indicating the animate arrange <see cref="Rect"/>.
		/// </summary>
		/// <returns>A <see cref="Rect"/> value.</returns>
		internal Rect GetArrangeRectAnimated()
		{
			return new Rect(this.ArrangeXAnimated, this.ArrangeYAnimated, this.ArrangeWidthAnimated, this.ArrangeHeightAnimated);
		}

		/// <summary>
		/// Gets or sets a value indicating whether this instance is in a drop reordering state.
		/// </summary>
		/// <value>
		///   <c>true</c> if this instance is in a drop reordering state; otherwise, <c>false</c>.
		/// </value>
		internal bool IsDropReordering { get; set; }

		internal void NotifyDragging(UIElement adornment, Point location)
		{
			if (dragAnimationManager == null)
			{
				// A missing owner column or board gives angle 0, which turns off the tilt
				// animation.
				double cardDragRotationAngle = this.OwnerColumn != null && this.OwnerColumn.OwnerBoard != null ? this.OwnerColumn.OwnerBoard.CardDragRotationAngle : 0;
				if (cardDragRotationAngle != 0)
					dragAnimationManager = new TaskBoardDragAnimationManager(adornment, "(UIElement.RenderTransform).(RotateTransform.Angle)", cardDragRotationAngle);
			}
			if (dragAnimationManager != null)
				dragAnimationManager.NotifyMove(location);
			this.IsDragging = true;
		}

		internal void NotifyDropped()
		{
			if (dragAnimationManager != null)
			{
				dragAnimationManager.NotifyComplete();
				// The reference is discarded so that the next drag builds a new manager with the
				// current board angle.
				dragAnimationManager = null;
			}
			this.IsDragging = false;
		}

		/// <summary>
		/// Occurs when the ArrangeAnimatedXxx property changes.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">A <see cref="DependencyPropertyChangedEventArgs"/> that contains the event data.</param>
		private static void OnArrangeAnimatedPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
		{
			var card = (TaskCard)sender;

			// Special case - only arrange in valid situations
			var arrangeRect = card.GetArrangeRectAnimated();
			// Each of the four properties triggers this handler, so it skips arranging until none
			// of the values is NaN.
			if ((!double.IsNaN(arrangeRect.Left)) && (!double.IsNaN(arrangeRect.Top)) && (!double.IsNaN(arrangeRect.Width)) && (!double.IsNaN(arrangeRect.Height)))
				card.Arrange(arrangeRect);
		}

		/// <summary>
		/// Occurs when the IsDragging property changes.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">A <see cref="DependencyPropertyChangedEventArgs"/> that contains the event data.</param>
		private static void OnIsDraggingPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
		{
			var card = (TaskCard)sender;
			card.UpdateVisualState(true);
		}

		/// <summary>
		/// Occurs when the user presses a pointer in the <see cref="TaskColumn"/>.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">An <see cref="InputPointerButtonEventArgs"/> that contains the event data.</param>
		private void OnPointerPressed(object sender, InputPointerButtonEventArgs e)
		{
			if (e == null)
				throw new ArgumentNullException("e");

			// Only the primary button starts a drag; other buttons leave the event unhandled.
			if (!e.IsPrimaryButton)
				return;

			// The column decides whether the press starts a drag, and its result marks the event
			// as handled.
			e.Handled = TaskColumn.NotifyCardPointerPressed(this, e);
		}

		/// <summary>
		/// Gets or sets the <see cref="TaskColumn"/> that owns the current task card.
		/// </summary>
		/// <value>The parent <see cref="TaskColumn"/>.</value>
		internal TaskColumn OwnerColumn
		{
			// This is null while the card is not a container generated by a TaskColumn.
			get { return ItemsControl.ItemsControlFromItemContainer(this) as TaskColumn; }
		}

		/// <summary>
		/// Updates the visual state of the control.
		/// </summary>
		/// <param name="useTransitions">
		/// <c>true</c> to use transitions when updating the visual state; otherwise <c>false</c>.
		/// </param>
		private void UpdateVisualState(bool useTransitions)
		{
			VisualStateManager.GoToState(this, this.IsDragging ? StateDragging : StateNotDragging, useTransitions);
		}

		/// <summary>
		/// Gets or sets the a cached value for the Height of the element that is being animated.
		/// </summary>
		/// <value>A <see cref="Double"/> value.</value>
		public double ArrangeHeightAnimated
		{
			get { return (double)GetValue(ArrangeHeightAnimatedProperty); }
			set { SetValue(ArrangeHeightAnimatedProperty, value); }
		}

		/// <summary>
		/// Gets or sets the a cached value for the Width of the element that is being animated.
		/// </summary>
		/// <value>A <see cref="Double"/> value.</value>
		public double ArrangeWidthAnimated
		{
			get { return (double)GetValue(ArrangeWidthAnimatedProperty); }
			set { SetValue(ArrangeWidthAnimatedProperty, value); }
		}

		/// <summary>
		/// Gets or sets the a cached value for the X of the element that is being animated.
		/// </summary>
		/// <value>A <see cref="Double"/> value.</value>
		public double ArrangeXAnimated
		{
			get { return (double)GetValue(ArrangeXAnimatedProperty); }
			set { SetValue(ArrangeXAnimatedProperty, value); }
		}

		/// <summary>
		/// Gets or sets the a cached value for the Y of the element that is being animated.
		/// </summary>
		/// <value>A <see cref="Double"/> value.</value>
		public double ArrangeYAnimated
		{
			get { return (double)GetValue(ArrangeYAnimatedProperty); }
			set { SetValue(ArrangeYAnimatedProperty, value); }
		}

		/// <summary>
		/// Gets or sets the value that describes the corners of this control.
		/// </summary>
		/// <value>The corner radius dimensions.</value>
		public CornerRadius CornerRadius
		{
			get { return (CornerRadius)GetValue(CornerRadiusProperty); }
			set { SetValue(CornerRadiusProperty, value); }
		}

		/// <summary>
		/// Gets a value indicating whether the card is being dragged.
		/// </summary>
		/// <value>
		/// <c>true</c> if the card is being dragged; otherwise, <c>false</c>.
		/// </value>
		public bool IsDragging
		{
			get { return (bool)GetValue(IsDraggingProperty); }
			private set { SetValue(IsDraggingProperty, value); }
		}
	}
}
