using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;

namespace QuaneniaSoftware.UI.Xaml.Controls.Primitives {

	/// <summary>
	/// Represents a circular thumb that the user drags, with an arrow that shows the drag direction.
	/// </summary>
	/// <remarks>
	/// The thumb captures the pointer while it is pressed, so its <c>PointerMoved</c> events keep coming
	/// while the pointer is dragged outside it; <see cref="IsDragging"/> is <see langword="true"/> meanwhile.
	/// </remarks>
	[TemplateVisualState(Name = StateNormal, GroupName = GroupCommonStates)]
	[TemplateVisualState(Name = StatePressed, GroupName = GroupCommonStates)]
	public class CircularThumb : Control {

		private const string GroupCommonStates = "CommonStates";
		private const string StateNormal = "Normal";
		private const string StatePressed = "Pressed";

		#region Dependency Property Definitions

		/// <summary>
		/// Identifies the <see cref="ArrowAngle"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ArrowAngleProperty = DependencyProperty.Register(nameof(ArrowAngle), typeof(double), typeof(CircularThumb), new PropertyMetadata(0.0));

		/// <summary>
		/// Identifies the <see cref="IsDragging"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsDraggingProperty = DependencyProperty.Register(nameof(IsDragging), typeof(bool), typeof(CircularThumb), new PropertyMetadata(false, OnIsDraggingPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="PressedBackground"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty PressedBackgroundProperty = DependencyProperty.Register(nameof(PressedBackground), typeof(Brush), typeof(CircularThumb), new PropertyMetadata(null));

		#endregion

		/// <summary>
		/// Initializes a new instance of the <see cref="CircularThumb"/> class.
		/// </summary>
		public CircularThumb() {
			this.DefaultStyleKey = typeof(CircularThumb);
		}

		/// <summary>
		/// Gets or sets the angle, in degrees, of the arrow that shows the drag direction.
		/// </summary>
		public double ArrowAngle {
			get { return (double)this.GetValue(ArrowAngleProperty); }
			set { this.SetValue(ArrowAngleProperty, value); }
		}

		/// <summary>
		/// Gets or sets whether the thumb is being dragged.
		/// </summary>
		public bool IsDragging {
			get { return (bool)this.GetValue(IsDraggingProperty); }
			set { this.SetValue(IsDraggingProperty, value); }
		}

		/// <summary>
		/// Invoked when the template is applied.
		/// </summary>
		protected override void OnApplyTemplate() {
			base.OnApplyTemplate();
			this.UpdateVisualState(false);
		}

		/// <summary>
		/// Occurs when the <see cref="IsDraggingProperty"/> value is changed.
		/// </summary>
		private static void OnIsDraggingPropertyValueChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e) {
			((CircularThumb)obj).UpdateVisualState(true);
		}

		/// <summary>
		/// Ends the drag when the pointer capture is lost.
		/// </summary>
		/// <param name="e">The event data.</param>
		protected override void OnPointerCaptureLost(PointerRoutedEventArgs e) {
			base.OnPointerCaptureLost(e);
			this.IsDragging = false;
		}

		/// <summary>
		/// Starts a drag, capturing the pointer.
		/// </summary>
		/// <param name="e">The event data.</param>
		protected override void OnPointerPressed(PointerRoutedEventArgs e) {
			base.OnPointerPressed(e);
			if (this.CapturePointer(e.Pointer))
				this.IsDragging = true;
		}

		/// <summary>
		/// Ends the drag, releasing the pointer.
		/// </summary>
		/// <param name="e">The event data.</param>
		protected override void OnPointerReleased(PointerRoutedEventArgs e) {
			base.OnPointerReleased(e);
			this.ReleasePointerCapture(e.Pointer);
			this.IsDragging = false;
		}

		/// <summary>
		/// Gets or sets the <see cref="Brush"/> of the thumb's background while it is dragged.
		/// </summary>
		public Brush PressedBackground {
			get { return (Brush)this.GetValue(PressedBackgroundProperty); }
			set { this.SetValue(PressedBackgroundProperty, value); }
		}

		/// <summary>
		/// Moves to the visual state that matches <see cref="IsDragging"/>.
		/// </summary>
		private void UpdateVisualState(bool useTransitions) {
			VisualStateManager.GoToState(this, (this.IsDragging ? StatePressed : StateNormal), useTransitions);
		}

	}

}
