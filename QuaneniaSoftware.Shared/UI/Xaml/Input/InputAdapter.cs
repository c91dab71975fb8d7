using System;
using Windows.Devices.Input;
using Windows.UI.Input;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Input;

namespace QuaneniaSoftware.UI.Xaml.Input {

	/// <summary>
	/// Adapts the pointer and tap events of a <see cref="UIElement"/> to simpler events, attaching only
	/// to the event kinds that <see cref="AttachedEventKinds"/> names.
	/// </summary>
	public class InputAdapter {

		private InputAdapterEventKinds attachedEventKinds;
		private readonly UIElement element;

		private readonly PointerEventHandler pointerCaptureLostHandler;
		private readonly PointerEventHandler pointerEnteredHandler;
		private readonly PointerEventHandler pointerExitedHandler;
		private readonly PointerEventHandler pointerMovedHandler;
		private readonly PointerEventHandler pointerPressedHandler;
		private readonly PointerEventHandler pointerReleasedHandler;
		private readonly PointerEventHandler pointerWheelChangedHandler;
		private readonly TappedEventHandler tappedHandler;

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="InputAdapter"/> class.
		/// </summary>
		/// <param name="element">The element whose input events are adapted.</param>
		public InputAdapter(UIElement element) {
			if (element == null)
				throw new ArgumentNullException("element");

			this.element = element;
			this.pointerCaptureLostHandler = this.OnPointerCaptureLost;
			this.pointerEnteredHandler = this.OnPointerEntered;
			this.pointerExitedHandler = this.OnPointerExited;
			this.pointerMovedHandler = this.OnPointerMoved;
			this.pointerPressedHandler = this.OnPointerPressed;
			this.pointerReleasedHandler = this.OnPointerReleased;
			this.pointerWheelChangedHandler = this.OnPointerWheelChanged;
			this.tappedHandler = this.OnTapped;
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Attaches to or detaches from one routed event.
		/// </summary>
		private void AttachOrDetach(RoutedEvent routedEvent, object handler, bool isAttached, bool handledEventsToo) {
			if (isAttached)
				this.element.AddHandler(routedEvent, handler, handledEventsToo);
			else
				this.element.RemoveHandler(routedEvent, handler);
		}

		/// <summary>
		/// Attaches to or detaches from the routed events of the specified kinds.
		/// </summary>
		private void AttachOrDetach(InputAdapterEventKinds kinds, bool isAttached) {
			// Preview attaches the basic pointer events with handled events included
			bool handledEventsToo = ((kinds & InputAdapterEventKinds.PointerPreview) != 0);
			if (handledEventsToo)
				kinds |= InputAdapterEventKinds.Basic;

			if ((kinds & InputAdapterEventKinds.PointerCaptureLost) != 0)
				this.AttachOrDetach(UIElement.PointerCaptureLostEvent, this.pointerCaptureLostHandler, isAttached, handledEventsToo);
			if ((kinds & InputAdapterEventKinds.PointerEntered) != 0)
				this.AttachOrDetach(UIElement.PointerEnteredEvent, this.pointerEnteredHandler, isAttached, handledEventsToo);
			if ((kinds & InputAdapterEventKinds.PointerExited) != 0)
				this.AttachOrDetach(UIElement.PointerExitedEvent, this.pointerExitedHandler, isAttached, handledEventsToo);
			if ((kinds & InputAdapterEventKinds.PointerMoved) != 0)
				this.AttachOrDetach(UIElement.PointerMovedEvent, this.pointerMovedHandler, isAttached, handledEventsToo);
			if ((kinds & InputAdapterEventKinds.PointerPressed) != 0)
				this.AttachOrDetach(UIElement.PointerPressedEvent, this.pointerPressedHandler, isAttached, handledEventsToo);
			if ((kinds & InputAdapterEventKinds.PointerReleased) != 0)
				this.AttachOrDetach(UIElement.PointerReleasedEvent, this.pointerReleasedHandler, isAttached, handledEventsToo);
			if ((kinds & InputAdapterEventKinds.PointerWheelChanged) != 0)
				this.AttachOrDetach(UIElement.PointerWheelChangedEvent, this.pointerWheelChangedHandler, isAttached, handledEventsToo);
			if ((kinds & InputAdapterEventKinds.Tapped) != 0)
				this.AttachOrDetach(UIElement.TappedEvent, this.tappedHandler, isAttached, handledEventsToo);
		}

		/// <summary>
		/// Returns whether the primary button is pressed for the event's pointer: the left mouse button, or the contact of a touch or pen.
		/// </summary>
		private bool IsPrimaryButtonPressed(PointerRoutedEventArgs e) {
			var point = e.GetCurrentPoint(this.element);
			if (e.Pointer.PointerDeviceType == PointerDeviceType.Mouse)
				return point.Properties.IsLeftButtonPressed;
			return point.IsInContact;
		}

		private void OnPointerCaptureLost(object sender, PointerRoutedEventArgs e) {
			var handler = this.PointerCaptureLost;
			if (handler != null)
				handler(this, new InputPointerEventArgs(e));
		}

		private void OnPointerEntered(object sender, PointerRoutedEventArgs e) {
			var handler = this.PointerEntered;
			if (handler != null)
				handler(this, new InputPointerEventArgs(e));
		}

		private void OnPointerExited(object sender, PointerRoutedEventArgs e) {
			var handler = this.PointerExited;
			if (handler != null)
				handler(this, new InputPointerEventArgs(e));
		}

		private void OnPointerMoved(object sender, PointerRoutedEventArgs e) {
			var handler = this.PointerMoved;
			if (handler != null)
				handler(this, new InputPointerEventArgs(e));
		}

		private void OnPointerPressed(object sender, PointerRoutedEventArgs e) {
			var handler = this.PointerPressed;
			if (handler != null)
				handler(this, new InputPointerButtonEventArgs(e, this.IsPrimaryButtonPressed(e)));
		}

		private void OnPointerReleased(object sender, PointerRoutedEventArgs e) {
			var handler = this.PointerReleased;
			if (handler != null) {
				// On release the button is up again, so the update kind tells which button it was
				var point = e.GetCurrentPoint(this.element);
				bool isPrimaryButton = (e.Pointer.PointerDeviceType == PointerDeviceType.Mouse ?
					point.Properties.PointerUpdateKind == PointerUpdateKind.LeftButtonReleased : true);
				handler(this, new InputPointerButtonEventArgs(e, isPrimaryButton));
			}
		}

		private void OnPointerWheelChanged(object sender, PointerRoutedEventArgs e) {
			var handler = this.PointerWheelChanged;
			if (handler != null)
				handler(this, new InputPointerWheelEventArgs(e, e.GetCurrentPoint(this.element).Properties.MouseWheelDelta));
		}

		private void OnTapped(object sender, TappedRoutedEventArgs e) {
			var handler = this.Tapped;
			if (handler != null)
				handler(this, new InputTappedEventArgs(e));
		}

		#endregion

		#region Public Members

		/// <summary>
		/// Gets or sets the input events that the adapter attaches to.
		/// </summary>
		/// <value>A combination of the <see cref="InputAdapterEventKinds"/> values; <see cref="InputAdapterEventKinds.None"/> detaches from all events.</value>
		public InputAdapterEventKinds AttachedEventKinds {
			get { return this.attachedEventKinds; }
			set {
				if (this.attachedEventKinds == value)
					return;

				this.AttachOrDetach(this.attachedEventKinds, false);
				this.attachedEventKinds = value;
				this.AttachOrDetach(this.attachedEventKinds, true);
			}
		}

		/// <summary>
		/// Captures the pointer of the specified event to the adapted element.
		/// </summary>
		/// <param name="e">The event data of the pointer to capture.</param>
		/// <returns><see langword="true"/> if the pointer was captured; otherwise, <see langword="false"/>.</returns>
		public bool CapturePointer(InputPointerEventArgs e) {
			if (e == null)
				throw new ArgumentNullException("e");
			return this.element.CapturePointer(e.PlatformArgs.Pointer);
		}

		/// <summary>
		/// Occurs when the adapted element loses a pointer capture.
		/// </summary>
		public event EventHandler<InputPointerEventArgs> PointerCaptureLost;

		/// <summary>
		/// Occurs when a pointer enters the adapted element.
		/// </summary>
		public event EventHandler<InputPointerEventArgs> PointerEntered;

		/// <summary>
		/// Occurs when a pointer leaves the adapted element.
		/// </summary>
		public event EventHandler<InputPointerEventArgs> PointerExited;

		/// <summary>
		/// Occurs when a pointer moves over the adapted element, or anywhere while the element captures it.
		/// </summary>
		public event EventHandler<InputPointerEventArgs> PointerMoved;

		/// <summary>
		/// Occurs when a pointer is pressed over the adapted element.
		/// </summary>
		public event EventHandler<InputPointerButtonEventArgs> PointerPressed;

		/// <summary>
		/// Occurs when a pointer is released over the adapted element, or anywhere while the element captures it.
		/// </summary>
		public event EventHandler<InputPointerButtonEventArgs> PointerReleased;

		/// <summary>
		/// Occurs when the mouse wheel turns over the adapted element.
		/// </summary>
		public event EventHandler<InputPointerWheelEventArgs> PointerWheelChanged;

		/// <summary>
		/// Releases all pointer captures of the adapted element.
		/// </summary>
		public void ReleasePointerCaptures() {
			this.element.ReleasePointerCaptures();
		}

		/// <summary>
		/// Occurs when the adapted element is tapped.
		/// </summary>
		public event EventHandler<InputTappedEventArgs> Tapped;

		#endregion

	}

}
