namespace QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives {
	using QuaneniaSoftware.Products;
	using QuaneniaSoftware.UI.Xaml.Input;
	using System;
	using System.Collections.Generic;
	using Windows.ApplicationModel.DataTransfer;
	using Windows.Foundation;
	using Windows.System;
	using Windows.UI.Core;
	using Windows.UI.Xaml;
	using Windows.UI.Xaml.Controls;
	using Windows.UI.Xaml.Controls.Primitives;
	using Windows.UI.Xaml.Input;
	using Windows.UI.Xaml.Media;

	/// <summary>
	/// Represents the base class for edit box controls that are based on selected parts.
	/// </summary>
	/// <typeparam name="T">The type of the value.</typeparam>
	[TemplatePartAttribute(Name = PartEditBoxBase<T>.ClearButtonPartName, Type = typeof(Button))]
	[TemplatePartAttribute(Name = PartEditBoxBase<T>.PopupButtonPartName, Type = typeof(Button))]
	[TemplatePartAttribute(Name = PartEditBoxBase<T>.TextBoxPartName, Type = typeof(EmbeddedTextBox))]
	[TemplatePartAttribute(Name = PartEditBoxBase<T>.HeaderContentPresenterPartName, Type = typeof(ContentPresenter))]
	[TemplateVisualStateAttribute(GroupName = PartEditBoxBase<T>.GroupCommonStates, Name = PartEditBoxBase<T>.StateNormal)]
	[TemplateVisualStateAttribute(GroupName = PartEditBoxBase<T>.GroupCommonStates, Name = PartEditBoxBase<T>.StatePointerOver)]
	[TemplateVisualStateAttribute(GroupName = PartEditBoxBase<T>.GroupCommonStates, Name = PartEditBoxBase<T>.StateFocused)]
	[TemplateVisualStateAttribute(GroupName = PartEditBoxBase<T>.GroupCommonStates, Name = PartEditBoxBase<T>.StateFocusedNonEditable)]
	[TemplateVisualStateAttribute(GroupName = PartEditBoxBase<T>.GroupCommonStates, Name = PartEditBoxBase<T>.StateFocusedPopup)]
	[TemplateVisualStateAttribute(GroupName = PartEditBoxBase<T>.GroupCommonStates, Name = PartEditBoxBase<T>.StateDisabled)]
	public abstract partial class PartEditBoxBase<T> : Control {
		// Visual state groups
		private const string GroupCommonStates = "CommonStates";

		// Visual states
		private const string StateDisabled = "Disabled";
		private const string StateFocused = "Focused";
		private const string StateFocusedNonEditable = "FocusedNonEditable";
		private const string StateFocusedPopup = "FocusedPopup";
		private const string StateNormal = "Normal";
		private const string StatePointerOver = "PointerOver";

		// Template part names
		private const string ClearButtonPartName = "PART_ClearButton";
		private const string HeaderContentPresenterPartName = "PART_HeaderContentPresenter";
		private const string PopupPartName = "PART_Popup";
		private const string PopupButtonPartName = "PART_PopupButton";
		private const string TextBoxPartName = "PART_TextBox";

		private InputAdapter adapter;
		private Button clearButton;
		private ContentPresenter headerContentPresenter;
		private bool isFocused;
		private bool isPointerOver;
		private bool isPopupOpen;
		private bool isUpdatingText;
		private bool isUpdatingValue;
		private string originalText;
		private IList<IPart> parts;
		private string partUpdateText;
		private Popup popup;
		private Button popupButton;
		private EmbeddedTextBox textBox;
		private static AssemblyLicenseType? licenseType = null;

		/// <summary>
		/// Identifies the <see cref="ActivePartIndex"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ActivePartIndexProperty = DependencyProperty.Register(nameof(ActivePartIndex), typeof(int), typeof(PartEditBoxBase<T>), new PropertyMetadata(0));

		/// <summary>
		/// Identifies the <see cref="HasClearButton"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty HasClearButtonProperty = DependencyProperty.Register(nameof(HasClearButton), typeof(bool), typeof(PartEditBoxBase<T>), new PropertyMetadata(true, PartEditBoxBase<T>.OnHasClearButtonPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="HasPopup"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty HasPopupProperty = DependencyProperty.Register(nameof(HasPopup), typeof(bool), typeof(PartEditBoxBase<T>), new PropertyMetadata(true, PartEditBoxBase<T>.OnHasPopupPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="Header"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty HeaderProperty = DependencyProperty.Register(nameof(Header), typeof(object), typeof(PartEditBoxBase<T>), new PropertyMetadata(null, PartEditBoxBase<T>.OnHeaderPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="HeaderTemplate"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty HeaderTemplateProperty = DependencyProperty.Register(nameof(HeaderTemplate), typeof(DataTemplate), typeof(PartEditBoxBase<T>), new PropertyMetadata(null, PartEditBoxBase<T>.OnHeaderTemplatePropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="InputScopeNameValue"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty InputScopeNameValueProperty = DependencyProperty.Register(nameof(InputScopeNameValue), typeof(InputScopeNameValue), typeof(PartEditBoxBase<T>), new PropertyMetadata(InputScopeNameValue.Default));

		/// <summary>
		/// Identifies the <see cref="IntermediateValue"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IntermediateValueProperty = DependencyProperty.Register(nameof(IntermediateValue), typeof(object), typeof(PartEditBoxBase<T>), new PropertyMetadata(default(T), PartEditBoxBase<T>.OnIntermediateValuePropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="IsArrowKeyPartNavigationEnabled"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsArrowKeyPartNavigationEnabledProperty = DependencyProperty.Register(nameof(IsArrowKeyPartNavigationEnabled), typeof(bool), typeof(PartEditBoxBase<T>), new PropertyMetadata(true));

		/// <summary>
		/// Identifies the <see cref="IsEditable"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsEditableProperty = DependencyProperty.Register(nameof(IsEditable), typeof(bool), typeof(PartEditBoxBase<T>), new PropertyMetadata(true, PartEditBoxBase<T>.OnIsEditablePropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="IsNullAllowed"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsNullAllowedProperty = DependencyProperty.Register(nameof(IsNullAllowed), typeof(bool), typeof(PartEditBoxBase<T>), new PropertyMetadata(false, PartEditBoxBase<T>.OnIsNullAllowedPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="IsReadOnly"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsReadOnlyProperty = DependencyProperty.Register(nameof(IsReadOnly), typeof(bool), typeof(PartEditBoxBase<T>), new PropertyMetadata(false, PartEditBoxBase<T>.OnIsReadOnlyPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="PlaceholderText"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty PlaceholderTextProperty = DependencyProperty.Register(nameof(PlaceholderText), typeof(string), typeof(PartEditBoxBase<T>), new PropertyMetadata(null));

		/// <summary>
		/// Identifies the <see cref="PopupBackground"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty PopupBackgroundProperty = DependencyProperty.Register(nameof(PopupBackground), typeof(Brush), typeof(PartEditBoxBase<T>), new PropertyMetadata(null));

		/// <summary>
		/// Identifies the <see cref="PopupBorderBrush"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty PopupBorderBrushProperty = DependencyProperty.Register(nameof(PopupBorderBrush), typeof(Brush), typeof(PartEditBoxBase<T>), new PropertyMetadata(null));

		/// <summary>
		/// Identifies the <see cref="PopupPickerStyle"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty PopupPickerStyleProperty = DependencyProperty.Register(nameof(PopupPickerStyle), typeof(Style), typeof(PartEditBoxBase<T>), new PropertyMetadata(null));

		/// <summary>
		/// Identifies the <see cref="Value"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(nameof(Value), typeof(object), typeof(PartEditBoxBase<T>), new PropertyMetadata(default(T), PartEditBoxBase<T>.OnValuePropertyValueChanged));

		/// <summary>
		/// Initializes a new instance of the <see cref="PartEditBoxBase{T}"/> class.
		/// </summary>
		protected PartEditBoxBase() {
			// The license check runs once per closed generic type, because the static field is
			// separate for each T; null means it has not yet run for this T.
			if (licenseType == null)
				licenseType = QuaneniaLicenseValidator.ValidateLicense(QuaneniaSoftware.Products.Editors.AssemblyInfo.Instance, this.GetType());

			this.AttachToInputAdapter();
		}

		/// <summary>
		/// Gets the active part.
		/// </summary>
		/// <value>
		/// The active part; or null, if no part is considered active.
		/// </value>
		private IPart ActivePart { get => PartHelper.GetPart(this.Parts, this.ActivePartIndex); }

		/// <summary>
		/// Attaches to input events using an <see cref="InputAdapter"/>.
		/// </summary>
		private void AttachToInputAdapter() {
			var adapter = new InputAdapter(this);
			adapter.PointerEntered += this.OnPointerEntered;
			adapter.PointerExited += this.OnPointerExited;
			adapter.PointerPressed += this.OnPointerPressed;
			adapter.PointerWheelChanged += this.OnPointerWheelChanged;

			// Only these four pointer event kinds are routed through the adapter.
			adapter.AttachedEventKinds = 
				InputAdapterEventKinds.PointerEntered |
				InputAdapterEventKinds.PointerExited |
				InputAdapterEventKinds.PointerPressed |
				InputAdapterEventKinds.PointerWheelChanged;
			this.adapter = adapter;
		}

		/// <summary>
		/// Gets or sets the <see cref="Button"/> that clears the <see cref="EmbeddedTextBox"/>'s text.
		/// </summary>
		/// <value>
		/// The <see cref="Button"/> that clears the <see cref="EmbeddedTextBox"/>'s text.
		/// </value>
		private Button ClearButton {
			get => this.clearButton;
			set {
				if (this.clearButton == value)
					return;

				if (this.clearButton != null)
					this.clearButton.Tapped -= this.OnClearButtonTapped;

				this.clearButton = value;

				if (this.clearButton != null)
					this.clearButton.Tapped += this.OnClearButtonTapped;
			}
		}

		/// <summary>
		/// Closes the editor popup.
		/// </summary>
		private void ClosePopup() {
			if ((this.popup != null) && this.popup.IsOpen)
				this.popup.IsOpen = false;
		}

		/// <summary>
		/// Gets or sets the text of the edit box.
		/// </summary>
		/// <value>
		/// The text of the edit box.
		/// </value>
		private string CurrentText {
			get {
				if (this.textBox == null)
					return string.Empty;
				return this.textBox.Text;
			}
			set {
				if (this.textBox != null)
					this.textBox.Text = value;
			}
		}

		/// <summary>
		/// Ensures that the value has been initialized to a non-null value if appropriate.
		/// </summary>
		private void EnsureNonNullValueInitializedIfAppropriate() {
			if (!this.IsNullAllowed && this.Value == null)
				this.ResetValue();
		}

		/// <summary>
		/// Gets or sets whether the editor popup is open.
		/// </summary>
		/// <value>
		/// <c>true</c> if the editor popup is open; otherwise, <c>false</c>.
		/// </value>
		internal bool IsPopupOpen {
			get => this.isPopupOpen;
			set {
				if (this.isPopupOpen == value)
					return;

				// The popup is only asked to open or close here. isPopupOpen changes only in the
				// Opened and Closed handlers, so it always follows the popup's actual state.
				if (this.isPopupOpen)
					this.ClosePopup();
				else
					this.OpenPopup();
			}
		}

		/// <summary>
		/// Gets or sets the <see cref="ContentPresenter"/> that renders the <see cref="Header"/> or <see cref="HeaderTemplate"/>.
		/// </summary>
		/// <value>
		/// The <see cref="ContentPresenter"/> that renders the <see cref="Header"/> or <see cref="HeaderTemplate"/>.
		/// </value>
		private ContentPresenter HeaderContentPresenter {
			get => this.headerContentPresenter;
			set => this.headerContentPresenter = value;
		}

		/// <summary>
		/// Gets a value indicating whether the TAB key is currently down.
		/// </summary>
		/// <value>
		/// <c>true</c> if the TAB key is currently down; otherwise, <c>false</c>.
		/// </value>
		private static bool IsTabKeyDown => (CoreWindow.GetForCurrentThread()?.GetKeyState(VirtualKey.Tab)).GetValueOrDefault().HasFlag(CoreVirtualKeyStates.Down);

		/// <summary>
		/// Gets the current keyboard modifier keys.
		/// </summary>
		/// <value>
		/// The current keyboard modifier keys.
		/// </value>
		private static VirtualKeyModifiers ModifierKeys {
			get {
				var modifierKeys = VirtualKeyModifiers.None;

				CoreWindow coreWindow = CoreWindow.GetForCurrentThread();
				if (coreWindow != null) {
#pragma warning disable 612
					if ((coreWindow.GetKeyState(VirtualKey.Control) & CoreVirtualKeyStates.Down) == CoreVirtualKeyStates.Down)
						modifierKeys |= VirtualKeyModifiers.Control;
					if ((coreWindow.GetKeyState(VirtualKey.Menu) & CoreVirtualKeyStates.Down) == CoreVirtualKeyStates.Down)
						modifierKeys |= VirtualKeyModifiers.Menu;
					if ((coreWindow.GetKeyState(VirtualKey.Shift) & CoreVirtualKeyStates.Down) == CoreVirtualKeyStates.Down)
						modifierKeys |= VirtualKeyModifiers.Shift;
#pragma warning restore 612
				}

				return modifierKeys;
			}
		}

		/// <summary>
		/// Handles the clear button's Tapped event.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The instance containing the event data.</param>
		private void OnClearButtonTapped(object sender, TappedRoutedEventArgs e) {
			this.ResetValue();
			e.Handled = true;
		}

		/// <summary>
		/// Handles the property value changing for the <see cref="HasClearButton"/> property.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">Information about the property value change.</param>
		private static void OnHasClearButtonPropertyValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			var owner = (PartEditBoxBase<T>)sender;
			owner.UpdateClearButtonVisibility();
		}

		/// <summary>
		/// Handles the property value changing for the <see cref="HasPopup"/> property.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">Information about the property value change.</param>
		private static void OnHasPopupPropertyValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			var owner = (PartEditBoxBase<T>)sender;
			owner.UpdatePopupButtonVisibility();
		}

		/// <summary>
		/// Handles the property value changing for the <see cref="Header"/> property.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">Information about the property value change.</param>
		private static void OnHeaderPropertyValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			var owner = (PartEditBoxBase<T>)sender;
			owner.UpdateHeaderContentPresenterVisibility();

		}

		/// <summary>
		/// Handles the property value changing for the <see cref="HeaderTemplate"/> property.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">Information about the property value change.</param>
		private static void OnHeaderTemplatePropertyValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			var owner = (PartEditBoxBase<T>)sender;
			owner.UpdateHeaderContentPresenterVisibility();

		}

		/// <summary>
		/// Handles the property value changing for the <see cref="IntermediateValue"/> property.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">Information about the property value change.</param>
		private static void OnIntermediateValuePropertyValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			var owner = (PartEditBoxBase<T>)sender;
			owner.OnIntermediateValueChanged((T)e.OldValue, (T)e.NewValue);
		}

		/// <summary>
		/// Handles the property value changing for the <see cref="IsEditable"/> property.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">Information about the property value change.</param>
		private static void OnIsEditablePropertyValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			var owner = (PartEditBoxBase<T>)sender;

			// Ensure we do not tab-stop when we are editable
			owner.IsTabStop = !owner.IsEditable;
		}

		/// <summary>
		/// Handles the property value changing for the <see cref="IsNullAllowed"/> property.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">Information about the property value change.</param>
		private static void OnIsNullAllowedPropertyValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			var owner = (PartEditBoxBase<T>)sender;
			owner.UpdateClearButtonVisibility();
			owner.OnIsNullAllowedChanged((bool)e.OldValue, (bool)e.NewValue);
			// Turning off IsNullAllowed while Value is null resets Value to a non-null default.
			owner.EnsureNonNullValueInitializedIfAppropriate();
		}

		/// <summary>
		/// Handles the property value changing for the <see cref="IsReadOnly"/> property.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">Information about the property value change.</param>
		private static void OnIsReadOnlyPropertyValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			var owner = (PartEditBoxBase<T>)sender;
			owner.UpdateClearButtonVisibility();
			owner.UpdatePopupButtonVisibility();
		}

		/// <summary>
		/// Handles the InputAdapter's PointerEntered event.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The instance containing the event data.</param>
		private void OnPointerEntered(object sender, InputPointerEventArgs e) {
			this.isPointerOver = true;
			this.UpdateVisualState(true);
		}

		/// <summary>
		/// Handles the InputAdapter's PointerExited event.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The instance containing the event data.</param>
		private void OnPointerExited(object sender, InputPointerEventArgs e) {
			this.isPointerOver = false;
			this.UpdateVisualState(true);
		}

		/// <summary>
		/// Handles the InputAdapter's PointerButtonPressed event.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The instance containing the event data.</param>
		private void OnPointerPressed(object sender, InputPointerButtonEventArgs e) {
			if (!this.HasPopup)
				return;

			// In non-editable mode a press anywhere on the control opens the popup, but only when
			// the popup button is visible.
			if (!this.IsEditable && (this.popupButton != null) && (this.popupButton.Visibility == Visibility.Visible)) {
				this.Focus(FocusState.Programmatic);
				this.OpenPopup();
				e.Handled = true;
			}
		}

		/// <summary>
		/// Handles the InputAdapter's PointerWheelChanged event.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The instance containing the event data.</param>
		private void OnPointerWheelChanged(object sender, InputPointerWheelEventArgs e) {
			// The wheel spins only when the control is not read-only, and either the embedded text
			// box has focus in editable mode, or the non-editable control has focus and has
			// exactly one part, which is editable. Otherwise the wheel event is left for
			// scrolling.
			if (!this.IsReadOnly && ((this.IsEditable && (this.TextBox != null) && FocusManager.GetFocusedElement() == this.TextBox) ||
				(!this.IsEditable && this.isFocused && (this.Parts != null) && (this.Parts.Count == 1) && this.ActivePart.IsEditable))) {
				e.Handled = true;
				// A negative delta is treated as Down (decrease), and a positive or zero delta as
				// Up (increase).
				this.ProcessIncrementalChange((e.Delta < 0 ? VirtualKey.Down : VirtualKey.Up));
			}
		}

		/// <summary>
		/// Handles the popup's Closed event.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The instance containing the event data.</param>
		/// <remarks>
		/// The event does not have a dedicated event args instance.
		/// </remarks>
		private void OnPopupClosed(object sender, object e) {
			// The clear button stays hidden while the popup is open, so its visibility is
			// recomputed on each open and close.
			this.isPopupOpen = false;
			this.UpdateClearButtonVisibility();
			this.UpdateVisualState(true);
		}

		/// <summary>
		/// Handles the PopupButton's Tapped event.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The instance containing the event data.</param>
		private void OnPopupButtonTapped(object sender, TappedRoutedEventArgs e) {
			this.Focus(FocusState.Programmatic);
			this.OpenPopup();
			e.Handled = true;
		}

		/// <summary>
		/// Handles the popup's Opened event.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The instance containing the event data.</param>
		/// <remarks>
		/// The event does not have a dedicated event args instance.
		/// </remarks>
		private void OnPopupOpened(object sender, object e) {
			if (this.popup != null) {
				// Get element bounds
				var controlBounds = new Rect(this.TransformToVisual(null).TransformPoint(new Point(0, 0)), new Size(this.ActualWidth, this.ActualHeight));

				// Get root window
				Rect targetBounds = Window.Current.Bounds;
				// The window bounds are moved to origin 0,0 to match the window-relative control
				// bounds.
				targetBounds.X = 0;
				targetBounds.Y = 0;

				// Set initial point to lower left
				double horizontalOffset = 0;
				var padding = 3d;
				double verticalOffset = controlBounds.Height + padding;

				// Adjust layout based on target element / root window
				var contentElement = this.popup.Child as FrameworkElement;
				if (contentElement != null) {
					// Measure provided desired size
					contentElement.Measure(new Size(targetBounds.Width, targetBounds.Height));

					// Make sure we don't extend past the right side
					if (controlBounds.Left + contentElement.DesiredSize.Width >= targetBounds.Right)
						horizontalOffset = (targetBounds.Right - contentElement.DesiredSize.Width) - controlBounds.Left;

					// Make sure the popup isn't off the left edge
					if (controlBounds.Left + horizontalOffset < targetBounds.Left)
						horizontalOffset = targetBounds.Left - controlBounds.Left;

					// See if the popup's lower bounds are on-screen
					var bottomOverlap = targetBounds.Bottom - (controlBounds.Top + verticalOffset + contentElement.DesiredSize.Height);
					// A negative bottomOverlap is how far the popup would extend past the bottom
					// of the window when placed below the control.
					if (bottomOverlap < 0) {
						// It's off-screen, so see if there is more room above
						var topAvailable = controlBounds.Top - padding - contentElement.DesiredSize.Height - targetBounds.Top;
						// The popup flips above the control only when more of it fits there.
						// Otherwise it is shifted up by the overlap and stays below the control.
						if (topAvailable > bottomOverlap) {
							// There is more room above, so use this
							verticalOffset = -contentElement.DesiredSize.Height - padding;
						} else {
							// There is more room below, so show as much as possible
							verticalOffset += bottomOverlap;
						}
					}

					// Make sure the popup isn't off the top edge
					if (controlBounds.Top + verticalOffset < targetBounds.Top)
						verticalOffset = targetBounds.Top - controlBounds.Top;
				}

				// Perform positioning
				this.popup.HorizontalOffset = horizontalOffset;
				this.popup.VerticalOffset = verticalOffset;
			}

			this.isPopupOpen = true;
			this.UpdateClearButtonVisibility();
			this.UpdateVisualState(true);
		}

		/// <summary>
		/// Handles the <see cref="TextBox"/>'s GotFocus event.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The instance containing the event data.</param>
		private void OnTextBoxGotFocus(object sender, RoutedEventArgs e) {
			// This is the baseline for the changed-text check in OnTextBoxLostFocus.
			this.originalText = this.CurrentText;
			this.ProcessSelectOnFocus();
		}

		/// <summary>
		/// Handles the <see cref="TextBox"/>'s LostFocus event.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The instance containing the event data.</param>
		private void OnTextBoxLostFocus(object sender, RoutedEventArgs e) {
			// Text is committed on focus loss only if it changed since focus was gained. If the
			// text cannot be converted or the value is not valid, the text and intermediate value
			// revert to the current Value.
			if (this.CurrentText != this.originalText) {
				if (!this.UpdateValueFromText())
					this.UpdateIntermediateValueAndTextFromValue();
			}
		}

		/// <summary>
		/// Handles the <see cref="TextBox"/>'s PreviewKeyDown event.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The instance containing the event data.</param>
		private void OnTextBoxPreviewKeyDown(object sender, KeyRoutedEventArgs e) {
			if (e != null && !e.Handled) {
				switch (e.Key) {
					case VirtualKey.End:
					case VirtualKey.Home:
						// Do nothing; we'll let Home/End keys jump to beginning/end, otherwise moved by part
						break;
					case VirtualKey.PageDown:
					case VirtualKey.PageUp:
					case VirtualKey.Up:
					case VirtualKey.Down:
						// Alt+Down opens the popup instead of spinning, but only when the popup
						// button is visible, so the key still spins when there is no popup to
						// open.
						if (e.Key == VirtualKey.Down && PartEditBoxBase<T>.ModifierKeys == VirtualKeyModifiers.Menu && popupButton != null && popupButton.Visibility == Visibility.Visible) {
							e.Handled = true;
							OpenPopup();
							break;
						}

						// Read-only mode leaves spin keys unhandled, so the text box keeps its
						// default behavior for them.
						if (!IsReadOnly) {
							e.Handled = true;
							this.ProcessIncrementalChange(e.Key);
						}
						break;
					case VirtualKey.Enter:
						if (!IsReadOnly)
							e.Handled = this.Commit();
						break;
					case VirtualKey.Escape:
						if (!IsReadOnly)
							e.Handled = this.UpdateIntermediateValueAndTextFromValue();
						break;
					case VirtualKey.Left:
						e.Handled = this.ProcessKeyLeft();
						break;
					case VirtualKey.Right:
						e.Handled = this.ProcessKeyRight();
						break;
				}
			}
		}

		/// <summary>
		/// Handles the <see cref="TextBox"/>'s SelectionChanged event.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The instance containing the event data.</param>
		private void OnTextBoxSelectionChanged(object sender, RoutedEventArgs e) {
			this.UpdateParts();
			// The intermediate value is re-parsed only when the caret moves into a different part
			// and the text was not changed in code, so typing inside one part does not parse the
			// value on every keystroke.
			if (this.UpdateActivePartIndex() && !this.isUpdatingText)
				this.UpdateIntermediateValueFromText();
		}

		/// <summary>
		/// Handles the <see cref="TextBox"/>'s TextChanged event.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The instance containing the event data.</param>
		private void OnTextBoxTextChanged(object sender, TextChangedEventArgs e) {
			this.UpdateParts();
		}

		/// <summary>
		/// Handles the property value changing for the <see cref="Value"/> property.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">Information about the property value change.</param>
		private static void OnValuePropertyValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			var owner = (PartEditBoxBase<T>)sender;

			// SetValue raises isUpdatingValue, and UpdateValueFromText then refreshes the
			// intermediate value and text itself, so they are refreshed here only when Value is
			// set from outside that path.
			if (!owner.isUpdatingValue)
				owner.UpdateIntermediateValueAndTextFromValue();
			owner.OnValueChanged((T)e.OldValue, (T)e.NewValue);
			owner.RaiseValueChangedEvent();
		}

		/// <summary>
		/// Opens the editor popup.
		/// </summary>
		private void OpenPopup() {
			if (this.popup != null)
				this.popup.IsOpen = true;
		}

		/// <summary>
		/// Gets or sets the popup <see cref="UIElement"/>.
		/// </summary>
		/// <value>
		/// The popup <see cref="UIElement"/>.
		/// </value>
		private Popup Popup {
			get => this.popup;
			set {
				if (this.popup == value)
					return;

				if (this.popup != null) {
					this.popup.Closed -= this.OnPopupClosed;
					this.popup.Opened -= this.OnPopupOpened;
				}

				this.popup = value;

				if (this.popup != null) {
					this.popup.Closed += this.OnPopupClosed;
					this.popup.Opened += this.OnPopupOpened;
				}
			}
		}

		/// <summary>
		/// Gets or sets the popup button.
		/// </summary>
		/// <value>
		/// The popup button.
		/// </value>
		private Button PopupButton {
			get => this.popupButton;
			set {
				if (this.popupButton == value)
					return;

				if (this.popupButton != null)
					this.popupButton.Tapped -= this.OnPopupButtonTapped;

				this.popupButton = value;

				if (this.popupButton != null)
					this.popupButton.Tapped += this.OnPopupButtonTapped;
			}
		}

		/// <summary>
		/// Attempts to process one or more incremental changes and returns a value indicating whether changes were successfully processed.
		/// </summary>
		/// <param name="key">The key that triggered the incremental changes.</param>
		/// <returns>
		/// <c>true</c> if the incremental changes were successfully processed; otherwise, <c>false</c>.
		/// </returns>
		private bool ProcessIncrementalChange(VirtualKey key) {
			var activePart = this.ActivePart;
			var spinnablePart = activePart as ISpinnablePart<T>;

			if (spinnablePart != null) {
				this.UpdateIntermediateValueFromText();

				IncrementalChangeRequest<T> incrementalChangeRequest = null;
				switch (key) {
					case VirtualKey.Down:
						incrementalChangeRequest = this.CreateIncrementalChangeRequest(IncrementalChangeRequestKind.Decrease);
						break;
					case VirtualKey.PageDown:
						incrementalChangeRequest = this.CreateIncrementalChangeRequest(IncrementalChangeRequestKind.MultipleDecrease);
						break;
					case VirtualKey.PageUp:
						incrementalChangeRequest = this.CreateIncrementalChangeRequest(IncrementalChangeRequestKind.MultipleIncrease);
						break;
					case VirtualKey.Up:
						incrementalChangeRequest = this.CreateIncrementalChangeRequest(IncrementalChangeRequestKind.Increase);
						break;
				}

				if (incrementalChangeRequest != null) {
					// A ChangeAll request replaces the whole value and skips the part's own apply
					// step. Any other kind is applied only if the spinnable part accepts it.
					if ((incrementalChangeRequest.Kind == IncrementalChangeRequestKind.ChangeAll) || spinnablePart.ApplyIncrementalChange(incrementalChangeRequest)) {
						if (this.TextBox != null) {
							// The index is captured before the text changes, because rewriting the
							// text moves the selection and can change ActivePartIndex.
							int partIndex = this.ActivePartIndex;
							// When editable, only the intermediate value and text change, and
							// Value waits for a commit. When not editable, Value is set directly.
							if (this.IsEditable)
								this.UpdateIntermediateValueAndText(incrementalChangeRequest.Value);
							else
								this.Value = incrementalChangeRequest.Value;
							this.UpdateParts();

							var part = PartHelper.GetPart(this.Parts, partIndex);
							// The spun part is selected again, so repeated keys or wheel steps
							// keep working on the same part.
							if (part != null)
								this.TextBox.Select(part.StartOffset, part.Length);
						}
					}
					return false;
				}
			}

			return false;
		}

		/// <summary>
		/// Attempts to change parts using the Left key and returns a value indicating whether the key was handled.
		/// </summary>
		/// <returns>
		/// <c>true</c> if the key was handled; otherwise, <c>false</c>.
		/// </returns>
		private bool ProcessKeyLeft() {
			if (!this.IsArrowKeyPartNavigationEnabled)
				return false;
			// Any modifier key, such as Shift for extending a selection, leaves the arrow key to
			// the text box's default handling.
			if (PartEditBoxBase<T>.ModifierKeys != VirtualKeyModifiers.None)
				return false;

			var activePart = this.ActivePart;
			if ((activePart != null) && (this.TextBox != null)) {
				int selectionStart = this.TextBox.SelectionStart;
				int selectionLength = this.TextBox.SelectionLength;
				int textLength = this.TextBox.Text.Length;
			
				// See if there is no selection and we are on the first part boundary or at end of text
				if ((selectionLength == 0) && ((selectionStart == activePart.StartOffset) || selectionStart == textLength)) {
					// We want to start looking at the next left part
					var nextPartIndex = this.ActivePartIndex - ((selectionStart == textLength) ? 0 : 1);
					return this.SelectPreviousEditablePart(nextPartIndex);
				}

				// Allow moving left to other parts if the entire current part is selected
				else if ((selectionLength == activePart.Length) && (selectionStart == activePart.StartOffset))
					return this.SelectPreviousEditablePart(this.ActivePartIndex - ((selectionStart == textLength) ? 0 : 1));
			}

			return false;
		}

		/// <summary>
		/// Attempts to change parts using the Right key and returns a value indicating whether the key was handled.
		/// </summary>
		/// <returns>
		/// <c>true</c> if the key was handled; otherwise, <c>false</c>.
		/// </returns>
		private bool ProcessKeyRight() {
			if (!this.IsArrowKeyPartNavigationEnabled)
				return false;
			if (PartEditBoxBase<T>.ModifierKeys != VirtualKeyModifiers.None)
				return false;

			var activePart = this.ActivePart;
			if ((activePart != null) && (this.TextBox != null)) {
				int selectionStart = this.TextBox.SelectionStart;
				int selectionLength = this.TextBox.SelectionLength;

				// See if there is no selection and we are on the last part boundary or at the start of text
				if ((selectionLength == 0) && ((selectionStart == 0) || (selectionStart == activePart.StartOffset + activePart.Length))) {
					// We want to start looking at the next right part
					int nextPartIndex = this.ActivePartIndex + ((selectionStart == 0) && (selectionLength == 0) ? 0 : 1);
					return this.SelectNextEditablePart(nextPartIndex);
				}

					// Allow moving right to other parts if the entire current part is selected
				else if ((selectionLength == activePart.Length) && (selectionStart == activePart.StartOffset))
					return this.SelectNextEditablePart(this.ActivePartIndex + ((selectionStart == 0) && (selectionLength == 0) ? 0 : 1));
			}

			return false;
		}

		/// <summary>
		/// Processes any select-on-focus behavior that's needed.
		/// </summary>
		private void ProcessSelectOnFocus() {
			if (this.TextBox != null) {
				if (this.TextBox.SelectionLength == 0) {
					// Only focus gained by Tab with no existing selection selects a whole part.
					// Focus from a pointer keeps the caret where it was placed.
					if (PartEditBoxBase<T>.IsTabKeyDown)
						this.SelectNextEditablePart(this.ActivePartIndex);
				}
			}
		}

		/// <summary>
		/// Selects the next editable part.
		/// </summary>
		/// <param name="startPartIndex">Start part index.</param>
		/// <returns>
		/// <c>true</c> if a part was selected; otherwise, <c>false</c>.
		/// </returns>
		private bool SelectNextEditablePart(int startPartIndex) {
			// Non-editable parts and zero-length parts are skipped. If none is found, the method
			// returns false and the key stays unhandled.
			for (int index = startPartIndex; index < this.Parts.Count; index++) {
				var part = PartHelper.GetPart(this.Parts, index);
				if (part != null && part.IsEditable && part.Length > 0) {
					this.TextBox.Select(part.StartOffset, part.Length);
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Selects the previous editable part.
		/// </summary>
		/// <param name="startPartIndex">Start part index.</param>
		/// <returns>
		/// <c>true</c> if a part was selected; otherwise, <c>false</c>.
		/// </returns>
		private bool SelectPreviousEditablePart(int startPartIndex) {
			// The search walks backward to index 0 and returns false if no editable, non-empty
			// part is found.
			for (int index = startPartIndex; index >= 0; index--) {
				var part = PartHelper.GetPart(this.Parts, index);
				if (part != null && part.IsEditable && part.Length > 0) {
					this.TextBox.Select(part.StartOffset, part.Length);
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Sets the current text.
		/// </summary>
		/// <param name="text">The text to set.</param>
		/// <param name="restoreSelection">if set to <c>true</c> the original selection should be restored.</param>
		private void SetCurrentText(string text, bool restoreSelection) {
			if (text == null)
				text = string.Empty;

			// While the text is being replaced in code, the SelectionChanged handler sees
			// isUpdatingText and does not re-parse the intermediate value from text that is only
			// half applied. The finally block clears the flag even if setting the text throws.
			this.isUpdatingText = true;
			try {
				restoreSelection &= (this.TextBox != null);

				// The old selection is clamped to the new text. For example, a selection starting
				// at 8 with length 4, on new text of length 10, becomes start 8 and length min(4,
				// 10 - 8) = 2.
				var newSelectionStart = restoreSelection ? Math.Min(this.TextBox.SelectionStart, text.Length) : 0;
				var newSelectionLength = restoreSelection ? Math.Min(this.TextBox.SelectionLength, text.Length - newSelectionStart) : 0;
				this.CurrentText = text;

				if (restoreSelection)
					this.TextBox.Select(newSelectionStart, newSelectionLength);
			}
			finally {
				this.isUpdatingText = false;
			}
		}

		/// <summary>
		/// Sets the value.
		/// </summary>
		/// <param name="value">The value to set.</param>
		private void SetValue(T value) {
			this.isUpdatingValue = true;
			try {
				this.Value = value;
			}
			finally {
				this.isUpdatingValue = false;
			}
		}

		/// <summary>
		/// Gets the <see cref="EmbeddedTextBox"/> control.
		/// </summary>
		/// <value>
		/// The <see cref="EmbeddedTextBox"/> control.
		/// </value>
		internal EmbeddedTextBox TextBox {
			get => this.textBox;
			private set {
				if (this.textBox == value)
					return;

				if (this.textBox != null) {
					this.textBox.GotFocus -= this.OnTextBoxGotFocus;
					this.textBox.LostFocus -= this.OnTextBoxLostFocus;
					this.textBox.PreviewKeyDown -= this.OnTextBoxPreviewKeyDown;
					this.textBox.SelectionChanged -= this.OnTextBoxSelectionChanged;
					this.textBox.TextChanged -= this.OnTextBoxTextChanged;
				}

				this.textBox = value;

				if (this.textBox != null) {
					this.textBox.GotFocus += this.OnTextBoxGotFocus;
					this.textBox.LostFocus += this.OnTextBoxLostFocus;
					this.textBox.PreviewKeyDown += this.OnTextBoxPreviewKeyDown;
					this.textBox.SelectionChanged += this.OnTextBoxSelectionChanged;
					this.textBox.TextChanged += this.OnTextBoxTextChanged;
				}
			}
		}

		/// <summary>
		/// Updates the active part and returns a value indicating whether the active part index changed.
		/// </summary>
		/// <returns>
		/// <c>true</c> if the active part index changed; otherwise, <c>false</c>.
		/// </returns>
		private bool UpdateActivePartIndex() {
			var oldActivePartIndex = this.ActivePartIndex;

			// Get the location of the caret
			int selectionStart = this.textBox != null ? this.textBox.SelectionStart : 0;

			// Update the part based on the location of the caret
			this.ActivePartIndex = PartHelper.FindPartByOffset(this.Parts, selectionStart);

			var result = this.ActivePartIndex != oldActivePartIndex;
			return result;
		}

		/// <summary>
		/// Updates the visibility of the <see cref="ClearButton"/>.
		/// </summary>
		private void UpdateClearButtonVisibility() {
			if (this.clearButton != null) {
				bool hasButton = this.HasClearButton && this.IsNullAllowed;
				// The clear button is shown only when null is allowed, the control is focused and
				// editable, it is not read-only, and the popup is closed. Clearing resets the
				// value, which only makes sense when null is allowed.
				bool isVisible = this.isFocused && hasButton && !this.isPopupOpen && !this.IsReadOnly && this.IsEditable;
				this.clearButton.Visibility = isVisible ? Visibility.Visible : Visibility.Collapsed;
			}
		}

		/// <summary>
		/// Updates the visibility of the <see cref="HeaderContentPresenter"/> is the <see cref="Header"/> or <see cref="HeaderTemplate"/> is set.
		/// </summary>
		private void UpdateHeaderContentPresenterVisibility() {
			if (this.headerContentPresenter != null) {
				// Determine if content is available
				bool hasContent = this.HeaderTemplate != null;
				if (!hasContent && this.Header != null) {
					var s = this.Header as string;
					// An empty string header counts as no content. Any non-string header counts as
					// content.
					if (s == null || !string.IsNullOrEmpty(s))
						hasContent = true;
				}

				// Update visibility
				this.headerContentPresenter.Visibility = hasContent ? Visibility.Visible : Visibility.Collapsed;
			}
		}

		/// <summary>
		/// Updates the <see cref="IntermediateValue"/> and the text using the specified value.
		/// </summary>
		/// <param name="value">The value.</param>
		private bool UpdateIntermediateValueAndText(T value) {
			this.IntermediateValue = value;
			var newText = this.ConvertToString(value);
			if (this.CurrentText != newText) {
				this.SetCurrentText(newText, true);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Updates the <see cref="IntermediateValue"/> and the text based on the existing value.
		/// </summary>
		internal bool UpdateIntermediateValueAndTextFromValue() {
			this.IntermediateValue = this.Value;
			// originalText is reset to the formatted Value, so the next focus loss compares
			// against the text the control wrote and not against stale user input.
			this.originalText = this.ConvertToString(this.Value);
			if (this.CurrentText != this.originalText) {
				this.SetCurrentText(this.originalText, true);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Updates the intermediate value using the current text.
		/// </summary>
		private bool UpdateIntermediateValueFromText() {
			string s = this.CurrentText.Trim();
			// The text is trimmed before conversion, so surrounding whitespace never makes parsing
			// fail. A failed parse leaves IntermediateValue unchanged.
			if (!this.TryConvertFromString(s, out T result))
				return false;

			this.IntermediateValue = result;
			return true;
		}

		/// <summary>
		/// Updates the <see cref="Parts"/> property.
		/// </summary>
		private void UpdateParts() {
			// The parts are re-parsed only when the text differs from the last parsed text.
			// InvalidateParts clears both the list and this cached text, so the next read of Parts
			// regenerates the parts and re-parses them against the current text.
			if (this.CurrentText == this.partUpdateText)
				return;
			this.partUpdateText = this.CurrentText;

			PartHelper.UpdateParts(this.Parts, this.partUpdateText);
		}

		/// <summary>
		/// Updates the visibility of the <see cref="PopupButton"/>.
		/// </summary>
		private void UpdatePopupButtonVisibility() {
			if (this.popupButton != null) {
				// The popup button needs a popup template part. In read-only mode it shows only if
				// a derived class opts in through HasPopupButtonWhenReadOnly.
				this.popupButton.Visibility = (this.HasPopup && (this.Popup != null) && (!this.IsReadOnly || this.HasPopupButtonWhenReadOnly) ? Visibility.Visible : Visibility.Collapsed);
			}
		}

		/// <summary>
		/// Attempts to update the value using the current text and returns a value indicating whether the operation was successful.
		/// </summary>
		internal bool UpdateValueFromText() {
			string s = this.CurrentText.Trim();
			if (!this.TryConvertFromString(s, out T result))
				return false;

			// Text that converts but fails IsValidValue is rejected, and Value is not touched.
			if (!this.IsValidValue(result))
				return false;

			// Value is set before the text is reformatted, so the text shows the value's canonical
			// form.
			this.SetValue(result);
			this.UpdateIntermediateValueAndTextFromValue();

			return true;
		}

		/// <summary>
		/// Updates the visual state of the control.
		/// </summary>
		/// <param name="useTransitions">if set to <c>true</c>, state transitions are used.</param>
		private void UpdateVisualState(bool useTransitions) {
			// The states are checked in priority order: Disabled, then FocusedPopup, then Focused,
			// then PointerOver, then Normal. Only one is applied.
			if (!this.IsEnabled) {
				VisualStateManager.GoToState(this, StateDisabled, useTransitions);
				return;
			}

			if (this.isPopupOpen) {
				VisualStateManager.GoToState(this, StateFocusedPopup, useTransitions);
				return;
			}

			if (this.isFocused) {
				VisualStateManager.GoToState(this, IsEditable ? StateFocused : StateFocusedNonEditable, useTransitions);
				return;
			}

			if (this.isPointerOver) {
				VisualStateManager.GoToState(this, StatePointerOver, useTransitions);
				return;
			}

			VisualStateManager.GoToState(this, StateNormal, useTransitions);
		}

#pragma warning disable 0809

		/// <summary>
		/// Gets the index of the currently active part.
		/// </summary>
		/// <value>
		/// The index of the currently active part.
		/// </value>
		public int ActivePartIndex { get => (int)this.GetValue(ActivePartIndexProperty); private set => this.SetValue(ActivePartIndexProperty, value); }

		/// <summary>
		/// Gets or sets a value indicating whether the editor has a clear button.
		/// </summary>
		/// <value>
		/// <c>true</c> if the editor has a clear button; otherwise, <c>false</c>. The default is <c>true</c>.
		/// </value>
		public bool HasClearButton { get => (bool)this.GetValue(HasClearButtonProperty); set => this.SetValue(HasClearButtonProperty, value); }

		/// <summary>
		/// Gets a value indicating whether the popup button should be still be displayed when the editor is read-only.
		/// </summary>
		/// <value>
		/// <c>true</c> if the popup button should be still be displayed when the editor is read-only; otherwise, <c>false</c>.
		/// </value>
		protected virtual bool HasPopupButtonWhenReadOnly { get => false; }

		/// <summary>
		/// Gets or sets whether the editor has a popup.
		/// </summary>
		/// <value>
		///   <c>true</c> if the control has a popup; otherwise, <c>false</c>. This is a dependency property.
		/// </value>
		public bool HasPopup { get => (bool)this.GetValue(HasPopupProperty); set => this.SetValue(HasPopupProperty, value); }

		/// <summary>
		/// Gets or sets the content displayed for the edit box's header.
		/// </summary>
		/// <value>
		/// The content displayed for the edit box's header.
		/// </value>
		public object Header { get => this.GetValue(HeaderProperty); set => this.SetValue(HeaderProperty, value); }

		/// <summary>
		/// Gets or sets the <see cref="DataTemplate"/> used to display custom content on the edit box's header.
		/// </summary>
		/// <value>
		/// A <see cref="DataTemplate"/> instance that is the <see cref="Header"/> content template. The default value is <see langword="null"/>.
		/// </value>
		public DataTemplate HeaderTemplate { get => (DataTemplate)this.GetValue(HeaderTemplateProperty); set => this.SetValue(HeaderTemplateProperty, value); }

		/// <summary>
		/// Gets or sets which <see cref="InputScopeNameValue"/> will be applied to the text box of a partially editable control.
		/// </summary>
		/// <value>
		/// Which <see cref="InputScopeNameValue"/> will be applied to the text box of a partially editable control.
		/// </value>
		public InputScopeNameValue InputScopeNameValue { get => (InputScopeNameValue)this.GetValue(InputScopeNameValueProperty); set => this.SetValue(InputScopeNameValueProperty, value); }

		/// <summary>
		/// Gets or sets the intermediate value.
		/// </summary>
		/// <value>
		/// The intermediate value.
		/// </value>
		public T IntermediateValue { get => (T)this.GetValue(IntermediateValueProperty); private set => this.SetValue(IntermediateValueProperty, value); }

		/// <summary>
		/// Invalidates validation of all parts.
		/// </summary>
		protected void InvalidateParts() {
			this.parts = null;
			this.partUpdateText = null;
		}

		/// <summary>
		/// Gets or sets whether arrow keys can cause the active part index to change.
		/// </summary>
		/// <value>
		/// <c>true</c> if arrow keys can cause the active part index to change; otherwise, <c>false</c>.
		/// </value>
		public bool IsArrowKeyPartNavigationEnabled { get => (bool)this.GetValue(IsArrowKeyPartNavigationEnabledProperty); set => this.SetValue(IsArrowKeyPartNavigationEnabledProperty, value); }

		/// <summary>
		/// Gets or sets whether the text within the edit box can be edited.
		/// </summary>
		/// <value>
		/// <c>true</c> if the text within the edit box can be edited; otherwise, <c>false</c>. The default is <c>true</c>.
		/// </value>
		public bool IsEditable { get => (bool)this.GetValue(IsEditableProperty); set => this.SetValue(IsEditableProperty, value); }

		/// <summary>
		/// Gets or sets whether a null value is allowed.
		/// </summary>
		/// <value>
		/// <c>true</c> if a null value is allowed; otherwise, <c>false</c>. The default is <c>false</c>.
		/// </value>
		public bool IsNullAllowed { get => (bool)this.GetValue(IsNullAllowedProperty); set => this.SetValue(IsNullAllowedProperty, value); }

		/// <summary>
		/// Gets or sets whether the text of an edit box is read-only in the UI.
		/// </summary>
		/// <value>
		/// <c>true</c> if the text is read-only; otherwise <c>false</c>. The default is <c>false</c>;.
		/// </value>
		public bool IsReadOnly { get => (bool)this.GetValue(IsReadOnlyProperty); set => this.SetValue(IsReadOnlyProperty, value); }

		/// <summary>
		/// Handles the event when the template is applied.
		/// </summary>
		protected override void OnApplyTemplate() {
			base.OnApplyTemplate();

			// The part setters detach handlers from the previous template's elements, so
			// reapplying a template does not leave duplicate subscriptions.
			this.ClearButton = this.GetTemplateChild(ClearButtonPartName) as Button;
			this.HeaderContentPresenter = this.GetTemplateChild(HeaderContentPresenterPartName) as ContentPresenter;
			this.Popup = this.GetTemplateChild(PopupPartName) as Popup;
			this.PopupButton = this.GetTemplateChild(PopupButtonPartName) as Button;
			this.TextBox = this.GetTemplateChild(TextBoxPartName) as EmbeddedTextBox;

			// A non-null value must be in place before the text is formatted from it a few steps
			// below.
			this.EnsureNonNullValueInitializedIfAppropriate();
			this.UpdateHeaderContentPresenterVisibility();
			this.UpdateClearButtonVisibility();
			this.UpdatePopupButtonVisibility();
			this.UpdateIntermediateValueAndTextFromValue();
			this.UpdateVisualState(false);
		}

		/// <summary>
		/// Handles the GotFocus event.
		/// </summary>
		/// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
		protected override void OnGotFocus(RoutedEventArgs e) {
			base.OnGotFocus(e);
			this.isFocused = true;
			this.UpdateClearButtonVisibility();
			this.UpdateVisualState(true);
		}

		/// <summary>
		/// Called when <see cref="IntermediateValue"/> changes.
		/// </summary>
		/// <param name="oldValue">The old value.</param>
		/// <param name="newValue">The new value.</param>
		protected virtual void OnIntermediateValueChanged(T oldValue, T newValue) {
		}

		/// <summary>
		/// Called when <see cref="IsNullAllowed"/> changes.
		/// </summary>
		/// <param name="oldValue">The old value.</param>
		/// <param name="newValue">The new value.</param>
		protected virtual void OnIsNullAllowedChanged(bool oldValue, bool newValue) {
		}

		/// <summary>
		/// Handles the KeyDown event.
		/// </summary>
		/// <param name="e">The <see cref="KeyRoutedEventArgs"/> instance containing the event data.</param>
		protected async override void OnKeyDown(KeyRoutedEventArgs e) {
			// Always let base event fire first
			base.OnKeyDown(e);

			// Keys are handled here only in non-editable mode. In editable mode the embedded text
			// box's PreviewKeyDown handles them.
			if (e != null && !e.Handled && !this.IsEditable) {
				switch (e.Key) {
					case VirtualKey.PageDown:
					case VirtualKey.PageUp:
					case VirtualKey.Up:
					case VirtualKey.Down:
						if (e.Key == VirtualKey.Down && PartEditBoxBase<T>.ModifierKeys == VirtualKeyModifiers.Menu && popupButton != null && popupButton.Visibility == Visibility.Visible) {
							e.Handled = true;
							OpenPopup();
							break;
						}

						// Spinning without a text box needs a single editable part, because there
						// is no caret to pick a part.
						if (!IsReadOnly && this.Parts != null && this.Parts.Count == 1 && this.ActivePart.IsEditable) {
							e.Handled = true;
							this.ProcessIncrementalChange(e.Key);
						}
						break;
					case VirtualKey.C:
					case VirtualKey.X:
						// Allow copy and cut in this situation
						if (PartEditBoxBase<T>.ModifierKeys != VirtualKeyModifiers.Control)
							break;

						try {
							var dataPackage = new DataPackage();
							// Copy puts the displayed formatted text on the clipboard. Cut also
							// resets the value, but not when read-only.
							dataPackage.SetText(this.CurrentText);
							Clipboard.SetContent(dataPackage);
							if (e.Key == VirtualKey.X && !IsReadOnly)
								ResetValue();
							e.Handled = true;
						}
						catch {
						}
						break;
					case VirtualKey.V:
						// Allow paste in this situation
						if (PartEditBoxBase<T>.ModifierKeys != VirtualKeyModifiers.Control || IsReadOnly)
							break;

						try {
							// Get the current clipboard content
							var dataPackageView = Clipboard.GetContent();
							if (dataPackageView != null && dataPackageView.Contains(StandardDataFormats.Text)) {
								// Get text on the clipboard and paste
								string clipboardData = await dataPackageView.GetTextAsync();
								if (!string.IsNullOrEmpty(clipboardData)) {
									// Only clipboard text that converts to a value changes Value.
									// Other text is ignored.
									if (this.TryConvertFromString(clipboardData, out T result))
										this.Value = result;
								}
							}

							e.Handled = true;
						}
						catch {
						}
						break;
				}
			}
		}

		/// <summary>
		/// Handles the <see cref="UIElement.LostFocus"/> event.
		/// </summary>
		/// <param name="e">The instance containing the event data.</param>
		protected override void OnLostFocus(RoutedEventArgs e) {
			base.OnLostFocus(e);
			this.isFocused = false;
			this.UpdateClearButtonVisibility();
			this.UpdateVisualState(true);
		}

		/// <summary>
		/// Called when <see cref="Value"/> changes.
		/// </summary>
		/// <param name="oldValue">The old value.</param>
		/// <param name="newValue">The new value.</param>
		protected virtual void OnValueChanged(T oldValue, T newValue) {
		}

		/// <summary>
		/// Gets the parts.
		/// </summary>
		/// <value>
		/// The parts.
		/// </value>
		public IList<IPart> Parts {
			get {
				// Parts are created lazily and checked once: a null list or any null entry throws.
				// They are then filled from the current text before the first caller sees them.
				if (this.parts == null) {
					// Create the parts
					this.parts = this.GenerateParts();
					if (this.parts == null)
						throw new InvalidOperationException("GenerateParts must return a valid list of parts.");
					foreach (var part in this.parts) {
						if (part == null)
							throw new InvalidOperationException("GenerateParts must return a valid list of non-null parts.");
					}

					// Update with the current text
					this.UpdateParts();
				}

				return this.parts;
			}
		}

		/// <summary>
		/// Gets or sets the text displayed when the editor is empty and does not have focus.
		/// </summary>
		/// <value>
		/// The text displayed when the editor is empty and does not have focus.
		/// </value>
		public string PlaceholderText { get => (string)this.GetValue(PlaceholderTextProperty); set => this.SetValue(PlaceholderTextProperty, value); }

		/// <summary>
		/// Gets or sets the background brush of the popup.
		/// </summary>
		/// <value>
		/// The background brush of the popup.
		/// </value>
		public Brush PopupBackground { get => (Brush)this.GetValue(PopupBackgroundProperty); set => this.SetValue(PopupBackgroundProperty, value); }

		/// <summary>
		/// Gets or sets the border brush of the popup.
		/// </summary>
		/// <value>
		/// The border brush of the popup.
		/// </value>
		public Brush PopupBorderBrush { get => (Brush)this.GetValue(PopupBorderBrushProperty); set => this.SetValue(PopupBorderBrushProperty, value); }

		/// <summary>
		/// Gets or sets the <see cref="Style"/> of the view that will be placed in the drop down popup.
		/// </summary>
		/// <value>
		/// The <see cref="Style"/> of the view that will be placed in the drop down popup.
		/// </value>
		public Style PopupPickerStyle { get => (Style)this.GetValue(PopupPickerStyleProperty); set => this.SetValue(PopupPickerStyleProperty, value); }

		/// <summary>
		/// Gets or sets the value.
		/// </summary>
		/// <value>
		/// The value.
		/// </value>
		public T Value { get => (T)this.GetValue(ValueProperty); set => this.SetValue(ValueProperty, value); }

#pragma warning restore 0809

		/// <summary>
		/// Gets the text that has been forced through validation rules.
		/// </summary>
		/// <param name="valueToConvert">The value to convert.</param>
		/// <returns>
		/// The text that has been forced through validation rules.
		/// </returns>
		protected abstract string ConvertToString(T valueToConvert);

		/// <summary>
		/// Creates a new instance of <see cref="IncrementalChangeRequest{T}"/> for the active part.
		/// </summary>
		/// <param name="kind">The change request kind.</param>
		/// <returns>
		/// A new instance of <see cref="IncrementalChangeRequest{T}"/>.
		/// </returns>
		protected abstract IncrementalChangeRequest<T> CreateIncrementalChangeRequest(IncrementalChangeRequestKind kind);

		/// <summary>
		/// Generates the parts of the control.
		/// </summary>
		/// <returns>
		/// The generated parts.
		/// </returns>
		protected abstract IList<IPart> GenerateParts();

		/// <summary>
		/// Indicates whether the specified value is valid.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <returns>
		/// A <see cref="bool"/> indicating whether the specified value is valid.
		/// </returns>
		protected abstract bool IsValidValue(T value);

		/// <summary>
		/// Raises the value changed event.
		/// </summary>
		protected abstract void RaiseValueChangedEvent();

		/// <summary>
		/// Resets the value back to default.
		/// </summary>
		protected abstract void ResetValue();

		/// <summary>
		/// Attempts to convert text to a value.
		/// </summary>
		/// <param name="textToConvert">The text to convert.</param>
		/// <param name="value">The converted value.</param>
		/// <returns>
		/// <c>true</c> if the conversion was successful; otherwise, <c>false</c>.
		/// </returns>
		protected abstract bool TryConvertFromString(string textToConvert, out T value);

	}
}
