namespace QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives {

	using QuaneniaSoftware.Products;
	using QuaneniaSoftware.UI.Xaml.Input;
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using Windows.Foundation;
	using Windows.System;
	using Windows.UI.Core;
	using Windows.UI.Xaml;
	using Windows.UI.Xaml.Controls;
	using Windows.UI.Xaml.Controls.Primitives;
	using Windows.UI.Xaml.Input;
	using Windows.UI.Xaml.Media;
	using Window = Windows.UI.Xaml.Window;

	[TemplatePartAttribute(Name = "PART_HeaderContentPresenter", Type = typeof(ContentPresenter))]
	[TemplatePartAttribute(Name = "PART_TextBox", Type = typeof(EmbeddedTextBox))]
	[TemplateVisualState(Name = "Normal", GroupName = "CommonStates")]
	[TemplateVisualState(Name = "PointerOver", GroupName = "CommonStates")]
	[TemplateVisualState(Name = "Focused", GroupName = "CommonStates")]
	[TemplatePartAttribute(Name = "PART_PopupButton", Type = typeof(Button))]
	[TemplateVisualState(Name = "FocusedPopup", GroupName = "CommonStates")]
	[TemplateVisualState(Name = "Disabled", GroupName = "CommonStates")]
	[TemplateVisualState(Name = "FocusedNonEditable", GroupName = "CommonStates")]
	[TemplateVisualState(Name = "Pressed", GroupName = "CommonStates")]
	[TemplatePartAttribute(Name = "PART_ClearButton", Type = typeof(Button))]
	public abstract partial class PartEditBoxBase<T> : Control {

		/// <summary>
		/// Identifies the <see cref="ActivePartIndex"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ActivePartIndexProperty = DependencyProperty.Register(
			"ActivePartIndex",
			typeof(Int32),
			typeof(PartEditBoxBase<T>),
			new PropertyMetadata(0)
		);

		/// <summary>
		/// Identifies the <see cref="HasClearButton"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty HasClearButtonProperty = DependencyProperty.Register(
			"HasClearButton",
			typeof(bool),
			typeof(PartEditBoxBase<T>),
			new PropertyMetadata(true, OnHasClearButtonPropertyValueChanged)
		);

		/// <summary>
		/// Identifies the <see cref="HasPopup"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty HasPopupProperty = DependencyProperty.Register(
			"HasPopup",
			typeof(bool),
			typeof(PartEditBoxBase<T>),
			new PropertyMetadata(true, OnHasPopupPropertyValueChanged)
		);

		/// <summary>
		/// Identifies the <see cref="Header"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty HeaderProperty = DependencyProperty.Register(
			"Header",
			typeof(object),
			typeof(PartEditBoxBase<T>),
			new PropertyMetadata(null, OnHeaderPropertyValueChanged)
		);

		/// <summary>
		/// Identifies the <see cref="HeaderTemplate"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty HeaderTemplateProperty = DependencyProperty.Register(
			"HeaderTemplate",
			typeof(DataTemplate),
			typeof(PartEditBoxBase<T>),
			new PropertyMetadata(null, OnHeaderTemplatePropertyValueChanged)
		);

		/// <summary>
		/// Identifies the <see cref="InputScopeNameValue"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty InputScopeNameValueProperty = DependencyProperty.Register(
			"InputScopeNameValue",
			typeof(InputScopeNameValue),
			typeof(PartEditBoxBase<T>),
			new PropertyMetadata(InputScopeNameValue.Default)
		);

		/// <summary>
		/// Identifies the <see cref="IntermediateValue"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IntermediateValueProperty = DependencyProperty.Register(
			"IntermediateValue",
			typeof(object),
			typeof(PartEditBoxBase<T>),
			new PropertyMetadata(default(T), OnIntermediateValuePropertyValueChanged)
		);

		/// <summary>
		/// Identifies the <see cref="IsArrowKeyPartNavigationEnabled"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsArrowKeyPartNavigationEnabledProperty = DependencyProperty.Register(
			"IsArrowKeyPartNavigationEnabled",
			typeof(bool),
			typeof(PartEditBoxBase<T>),
			new PropertyMetadata(true)
		);

		/// <summary>
		/// Identifies the <see cref="IsEditable"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsEditableProperty = DependencyProperty.Register(
			"IsEditable",
			typeof(bool),
			typeof(PartEditBoxBase<T>),
			new PropertyMetadata(true, OnIsEditablePropertyValueChanged)
		);

		/// <summary>
		/// Identifies the <see cref="IsNullAllowed"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsNullAllowedProperty = DependencyProperty.Register(
			"IsNullAllowed",
			typeof(bool),
			typeof(PartEditBoxBase<T>),
			new PropertyMetadata(false, OnIsNullAllowedPropertyValueChanged)
		);

		/// <summary>
		/// Identifies the <see cref="IsReadOnly"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsReadOnlyProperty = DependencyProperty.Register(
			"IsReadOnly",
			typeof(bool),
			typeof(PartEditBoxBase<T>),
			new PropertyMetadata(false, OnIsReadOnlyPropertyValueChanged)
		);

		/// <summary>
		/// Identifies the <see cref="PlaceholderText"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty PlaceholderTextProperty = DependencyProperty.Register(
			"PlaceholderText",
			typeof(string),
			typeof(PartEditBoxBase<T>),
			new PropertyMetadata(null)
		);

		/// <summary>
		/// Identifies the <see cref="PopupBackground"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty PopupBackgroundProperty = DependencyProperty.Register(
			"PopupBackground",
			typeof(Brush),
			typeof(PartEditBoxBase<T>),
			new PropertyMetadata(null)
		);

		/// <summary>
		/// Identifies the <see cref="PopupBorderBrush"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty PopupBorderBrushProperty = DependencyProperty.Register(
			"PopupBorderBrush",
			typeof(Brush),
			typeof(PartEditBoxBase<T>),
			new PropertyMetadata(null)
		);

		/// <summary>
		/// Identifies the <see cref="PopupPickerStyle"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty PopupPickerStyleProperty = DependencyProperty.Register(
			"PopupPickerStyle",
			typeof(Style),
			typeof(PartEditBoxBase<T>),
			new PropertyMetadata(null)
		);

		/// <summary>
		/// Identifies the <see cref="Value"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
			"Value",
			typeof(object),
			typeof(PartEditBoxBase<T>),
			new PropertyMetadata(default(T), OnValuePropertyValueChanged)
		);

		private const string StatePressed = "Pressed";
		private const string GroupCommonStates = "CommonStates";
		private const string StateDisabled = "Disabled";
		private const string StateFocused = "Focused";
		private const string StateFocusedNonEditable = "FocusedNonEditable";
		private const string StateFocusedPopup = "FocusedPopup";
		private const string StateNormal = "Normal";
		private const string StatePointerOver = "PointerOver";

		private const string ClearButtonPartName = "PART_ClearButton";
		private const string HeaderContentPresenterPartName = "PART_HeaderContentPresenter";
		private const string PopupPartName = "PART_Popup";
		private const string PopupButtonPartName = "PART_PopupButton";
		private const string TextBoxPartName = "PART_TextBox";

		private static AssemblyLicenseType? licenseType;
		private ContentDialog dialog;
		private bool isPressed;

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
		
		/// <summary>
		/// Converts the specified value to its string representation.
		/// </summary>
		/// <param name="valueToConvert">The value to convert.</param>
		/// <returns>The converted string.</returns>
		protected abstract string ConvertToString(T valueToConvert);

		/// <summary>
		/// Creates an <see cref="IncrementalChangeRequest"/> instance of the proper type.
		/// </summary>
		/// <param name="kind">The <see cref="IncrementalChangeRequestKind"/> value.</param>
		/// <returns>An <see cref="IncrementalChangeRequest"/> instance of the proper type.</returns>
		protected abstract IncrementalChangeRequest<T> CreateIncrementalChangeRequest(IncrementalChangeRequestKind kind);

		/// <summary>
		/// Generates parts to represent the editor for this instance.
		/// </summary>
		/// <returns>A list of generated <see cref="IPart"/> values.</returns>
		protected abstract IList<IPart> GenerateParts();

		/// <summary>
		/// Determines whether the specified value is valid.
		/// </summary>
		/// <param name="value">The value to validate.</param>
		/// <returns>
		/// <c>true</c> if the specified value is valid; otherwise, <c>false</c>.
		/// </returns>
		protected abstract bool IsValidValue(T value);

		/// <summary>
		/// Raises the ValueChanged event.
		/// </summary>
		protected abstract void RaiseValueChangedEvent();

		/// <summary>
		/// Resets the value of this instance.
		/// </summary>
		protected abstract void ResetValue();

		/// <summary>
		/// Converts the specified <see cref="String"/> to its actual value representation.
		/// </summary>
		/// <param name="textToConvert">The text to convert.</param>
		/// <param name="value">When this method returns, contains the converted value if the conversion succeeded.</param>
		/// <returns>
		/// <c>true</c> if the conversion succeeded; otherwise, <c>false</c>.
		/// </returns>
		protected abstract bool TryConvertFromString(string textToConvert, out T value);

		private void OnPointerCaptureLost(object sender, InputPointerEventArgs e) {
			if ((isPointerOver) || (isPressed)) {
				isPointerOver = false;
				isPressed = false;
				UpdateVisualState(true);
			}
		}

		private void OnPointerMoved(object sender, InputPointerEventArgs e) {
			// Hover is recomputed from the pointer position, so a captured pointer dragged outside
			// the bounds clears the hover state; a press then falls back from Pressed.
			isPointerOver = new Rect(0, 0, this.ActualWidth, this.ActualHeight).Contains(e.GetPosition(this));
			UpdateVisualState(true);
		}

		private void OnPointerReleased(object sender, InputPointerButtonEventArgs e) {
			isPressed = false;
			UpdateVisualState(true);

			// Release pointer captures
			this.adapter.ReleasePointerCaptures();
		}

		private void OnTapped(object sender, InputTappedEventArgs e) {
			// Focus is set before opening so the FocusedPopup state and the return of focus work
			// from a tap anywhere on the control.
			if ((!this.HasPopup) || (this.IsEditable) || ((this.IsReadOnly) && (!this.HasPopupButtonWhenReadOnly)))
				return;

			this.Focus(FocusState.Programmatic);
			this.OpenPopup();
		}

		/// <summary>
		/// The dialog is created once and reused; a subclass that returns null from CreateDialog
		/// disables the dialog path.
		/// </summary>
		internal bool OpenDialog() {
			if (dialog == null) {
				dialog = CreateDialog();
				if (dialog == null)
					return false;
			}

			dialog.Title = PlaceholderText?.ToUpperInvariant();
			// The return value reports only that ShowAsync returned an operation, not that the
			// user confirmed anything.
			return dialog.ShowAsync() != null;
		}

		protected virtual ContentDialog CreateDialog() {
			return null;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PartEditBoxBase{T}"/> class.
		/// </summary>
		protected PartEditBoxBase() {
			// The license is checked once per closed generic type, because a static field in a
			// generic class is separate for each T.
			if (licenseType == null)
				licenseType = QuaneniaLicenseValidator.ValidateLicense(QuaneniaSoftware.Products.Editors.AssemblyInfo.Instance, this.GetType());

			this.AttachToInputAdapter();
		}

		/// <summary>
		/// Gets the currently active <see cref="IPart"/>.
		/// </summary>
		/// <returns>
		/// The currently active <see cref="IPart"/> if available; otherwise, <c>null</c>.
		/// </returns>
		private IPart ActivePart {
			get { return PartHelper.GetPart(this.Parts, this.ActivePartIndex); }
		}

		/// <summary>
		/// Attaches the editor to the input adapter.
		/// </summary>
		private void AttachToInputAdapter() {
			this.adapter = new InputAdapter(this);
			this.adapter.PointerEntered += this.OnPointerEntered;
			this.adapter.PointerExited += this.OnPointerExited;
			this.adapter.PointerPressed += this.OnPointerPressed;
			this.adapter.PointerWheelChanged += this.OnPointerWheelChanged;
			this.adapter.PointerCaptureLost += this.OnPointerCaptureLost;
			this.adapter.Tapped += this.OnTapped;
			this.adapter.PointerMoved += this.OnPointerMoved;
			this.adapter.PointerReleased += this.OnPointerReleased;
			this.adapter.AttachedEventKinds = InputAdapterEventKinds.All;
		}

		/// <summary>
		/// Gets the clear button.
		/// </summary>
		/// <value>The clear button.</value>
		private Button ClearButton {
			get { return this.clearButton; }
			set {
				// Handlers are moved from the old template part to the new one, so reapplying the
				// template never leaves duplicate or stale subscriptions.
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
		/// Closes the <see cref="Popup"/> if it is opened.
		/// </summary>
		private void ClosePopup() {
			if ((popup != null) && (popup.IsOpen))
				popup.IsOpen = false;
		}

		private string CurrentText {
			get {
				if (this.textBox == null)
					return String.Empty;
				else
					return this.textBox.Text;
			}
			set {
				if (this.textBox != null)
					this.textBox.Text = value;
			}
		}

		/// <summary>
		/// Resets the value if <c>null</c> values are not allowed and the value is <c>null</c>.
		/// </summary>
		private void EnsureNonNullValueInitializedIfAppropriate() {
			// Subclasses decide what a reset produces; this is the only place that replaces a
			// disallowed null.
			if ((!this.IsNullAllowed) && (this.Value == null))
				this.ResetValue();
		}

		/// <summary>
		/// Gets or sets whether the popup is open.
		/// </summary>
		/// <value><c>true</c> if the popup is open; otherwise, <c>false</c>.</value>
		internal bool IsPopupOpen {
			get { return this.isPopupOpen; }
			set {
				if (this.isPopupOpen == value)
					return;

				// Only the private field changes through the Opened and Closed handlers; a popup
				// without a template part opens a dialog, and the field stays false.
				if (this.isPopupOpen)
					this.ClosePopup();
				else
					this.OpenPopup();
			}
		}

		/// <summary>
		/// Gets or sets the header content presenter.
		/// </summary>
		/// <value>The header content presenter.</value>
		private ContentPresenter HeaderContentPresenter {
			get { return this.headerContentPresenter; }
			set { this.headerContentPresenter = value; }
		}

		/// <summary>
		/// Gets whether the Tab key is currently down.
		/// </summary>
		/// <value><c>true</c> if the Tab key is down; otherwise, <c>false</c>.</value>
		private static bool IsTabKeyDown {
			get {
				CoreWindow coreWindow = CoreWindow.GetForCurrentThread();
				// Keys are queried from the current thread's CoreWindow; when no window exists,
				// Tab is treated as up.
				return (coreWindow != null) && (coreWindow.GetKeyState(VirtualKey.Tab).HasFlag(CoreVirtualKeyStates.Down));
			}
		}

		/// <summary>
		/// Gets the modifier keys that are currently down.
		/// </summary>
		/// <value>The modifier keys that are currently down.</value>
		private static VirtualKeyModifiers ModifierKeys {
			get {
				// Only Shift, Control and Menu are collected, so comparisons with None or Menu
				// ignore other modifiers such as the Windows key.
				VirtualKeyModifiers modifiers = VirtualKeyModifiers.None;
				CoreWindow coreWindow = CoreWindow.GetForCurrentThread();
				if (coreWindow != null) {
					if (coreWindow.GetKeyState(VirtualKey.Shift).HasFlag(CoreVirtualKeyStates.Down))
						modifiers |= VirtualKeyModifiers.Shift;
					if (coreWindow.GetKeyState(VirtualKey.Control).HasFlag(CoreVirtualKeyStates.Down))
						modifiers |= VirtualKeyModifiers.Control;
					if (coreWindow.GetKeyState(VirtualKey.Menu).HasFlag(CoreVirtualKeyStates.Down))
						modifiers |= VirtualKeyModifiers.Menu;
				}
				return modifiers;
			}
		}

		private void OnClearButtonTapped(object sender, TappedRoutedEventArgs e) {
			this.ResetValue();
			e.Handled = true;
		}

		/// <summary>
		/// Gets or sets the zero-based index of the <see cref="IPart"/> that contains the caret.
		/// </summary>
		/// <value>The zero-based index of the <see cref="IPart"/> that contains the caret.</value>
		public int ActivePartIndex {
			get { return (int)this.GetValue(ActivePartIndexProperty); }
			private set { this.SetValue(ActivePartIndexProperty, value); }
		}

		/// <summary>
		/// If <c>true</c>, can display a 'X' button to clear the current value.
		/// </summary>
		/// <value><c>true</c> if clear button support is enabled; otherwise, <c>false</c>.</value>
		/// <remarks>The default value is <c>true</c>.</remarks>
		public bool HasClearButton {
			get { return (bool)this.GetValue(HasClearButtonProperty); }
			set { this.SetValue(HasClearButtonProperty, value); }
		}

		/// <summary>
		/// If <c>true</c>, keeps <see cref="PartEditBoxBase{T}.HasPopup"/> and <see cref="PartEditBoxBase{T}.PopupButton"/> visible even when <see cref="PartEditBoxBase{T}.IsReadOnly"/>.
		/// </summary>
		/// <value><c>true</c> if popup button visibility is independent from the value of <see cref="PartEditBoxBase{T}.IsReadOnly"/>; otherwise, <c>false</c>.</value>
		/// <remarks>The default value is <c>false</c>.</remarks>
		protected virtual bool HasPopupButtonWhenReadOnly {
			get { return false; }
		}

		/// <summary>
		/// If <c>true</c>, allows a click to invoke a pop-up editor which ensures easy editing.
		/// </summary>
		/// <value>
		/// <c>true</c> if the editor supports opening a pop-up for an editor; otherwise, <c>false</c>.
		/// </value>
		/// <remarks>The default value is <c>true</c>.</remarks>
		public bool HasPopup {
			get { return (bool)this.GetValue(HasPopupProperty); }
			set { this.SetValue(HasPopupProperty, value); }
		}

		/// <summary>
		/// Gets or sets the content of the header.
		/// </summary>
		/// <value>The content of the header.</value>
		public object Header {
			get { return this.GetValue(HeaderProperty); }
			set { this.SetValue(HeaderProperty, value); }
		}

		/// <summary>
		/// Gets or sets the <see cref="DataTemplate"/> for rendering the header.
		/// </summary>
		/// <value>The header <see cref="DataTemplate"/> for rendering the header.</value>
		public DataTemplate HeaderTemplate {
			get { return (DataTemplate)this.GetValue(HeaderTemplateProperty); }
			set { this.SetValue(HeaderTemplateProperty, value); }
		}

		/// <summary>
		/// Gets or sets the value determining what hint the system uses to display keyboards.
		/// </summary>
		/// <value>
		/// The <see cref="InputScopeNameValue"/> that determines what hint the system uses to display keyboards.
		/// </value>
		public InputScopeNameValue InputScopeNameValue {
			get { return (InputScopeNameValue)this.GetValue(InputScopeNameValueProperty); }
			set { this.SetValue(InputScopeNameValueProperty, value); }
		}

		/// <summary>
		/// Gets the intermediate value as the user is actively editing.
		/// </summary>
		/// <value>The intermediate value as the user is actively editing.</value>
		public T IntermediateValue {
			get { return (T)this.GetValue(IntermediateValueProperty); }
			private set { this.SetValue(IntermediateValueProperty, value); }
		}

		/// <summary>
		/// Invalidates the existing <see cref="IPart"/> instances so they can be regenerated.
		/// </summary>
		protected void InvalidateParts() {
			this.parts = null;
			this.partUpdateText = null;
		}

		/// <summary>
		/// If <c>true</c>, arrow keys can be used to navigate between <see cref="IPart"/> instances within the editor's text box.
		/// </summary>
		/// <value>
		/// <c>true</c> if arrow keys can be used to navigate between <see cref="IPart"/> instances; otherwise, <c>false</c>.
		/// </value>
		/// <remarks>The default value is <c>true</c>.</remarks>
		public bool IsArrowKeyPartNavigationEnabled {
			get { return (bool)this.GetValue(IsArrowKeyPartNavigationEnabledProperty); }
			set { this.SetValue(IsArrowKeyPartNavigationEnabledProperty, value); }
		}

		/// <summary>
		/// If <c>true</c>, the value can be edited.
		/// </summary>
		/// <value>If <c>true</c>, the value can be edited.</value>
		/// <remarks>The default value is <c>true</c>.</remarks>
		public bool IsEditable {
			get { return (bool)this.GetValue(IsEditableProperty); }
			set { this.SetValue(IsEditableProperty, value); }
		}

		/// <summary>
		/// If <c>true</c>, a <c>null</c> or empty value is allowed.
		/// </summary>
		/// <value>If <c>true</c>, <c>null</c> or empty values are allowed.</value>
		/// <remarks>The default value is <c>false</c>.</remarks>
		public bool IsNullAllowed {
			get { return (bool)this.GetValue(IsNullAllowedProperty); }
			set { this.SetValue(IsNullAllowedProperty, value); }
		}

		/// <summary>
		/// If <c>true</c>, the value cannot be edited.
		/// </summary>
		/// <value>If <c>true</c>, the value cannot be edited.</value>
		/// <remarks>The default value is <c>false</c>.</remarks>
		public bool IsReadOnly {
			get { return (bool)this.GetValue(IsReadOnlyProperty); }
			set { this.SetValue(IsReadOnlyProperty, value); }
		}

		/// <summary>
		/// Called when the template's tree is generated.
		/// </summary>
		protected override void OnApplyTemplate() {
			base.OnApplyTemplate();

			this.ClearButton = this.GetTemplateChild(PartEditBoxBase<T>.ClearButtonPartName) as Button;
			this.HeaderContentPresenter = this.GetTemplateChild(PartEditBoxBase<T>.HeaderContentPresenterPartName) as ContentPresenter;
			this.Popup = this.GetTemplateChild(PartEditBoxBase<T>.PopupPartName) as Popup;
			this.PopupButton = this.GetTemplateChild(PartEditBoxBase<T>.PopupButtonPartName) as Button;
			this.TextBox = this.GetTemplateChild(PartEditBoxBase<T>.TextBoxPartName) as EmbeddedTextBox;

			// The order matters: a disallowed null is replaced first, the button visibility
			// reflects the new template parts, and the text is filled from the settled Value
			// before the visual state is applied without transitions.
			this.EnsureNonNullValueInitializedIfAppropriate();
			this.UpdateHeaderContentPresenterVisibility();
			this.UpdateClearButtonVisibility();
			this.UpdatePopupButtonVisibility();
			this.UpdateIntermediateValueAndTextFromValue();
			this.UpdateVisualState(false);
		}

		/// <summary>
		/// Called when the control gets the focus.
		/// </summary>
		/// <param name="e">A <see cref="RoutedEventArgs"/> that contains the event data.</param>
		protected override void OnGotFocus(RoutedEventArgs e) {
			base.OnGotFocus(e);
			this.isFocused = true;
			this.UpdateClearButtonVisibility();
			this.UpdateVisualState(true);
		}

		/// <summary>
		/// Called when the <see cref="PartEditBoxBase{T}.IntermediateValue"/> property changes.
		/// </summary>
		/// <param name="oldValue">The old value of the property.</param>
		/// <param name="newValue">The new value of the property.</param>
		protected virtual void OnIntermediateValueChanged(T oldValue, T newValue) { }

		/// <summary>
		/// Called when the <see cref="PartEditBoxBase{T}.IsNullAllowed"/> property changes.
		/// </summary>
		/// <param name="oldValue">The old value of the property.</param>
		/// <param name="newValue">The new value of the property.</param>
		protected virtual void OnIsNullAllowedChanged(bool oldValue, bool newValue) { }

		/// <summary>
		/// Called when another key is pressed.
		/// </summary>
		/// <param name="e">An <see cref="KeyRoutedEventArgs"/> that contains event data.</param>
		protected override void OnKeyDown(KeyRoutedEventArgs e) {
			base.OnKeyDown(e);

			// This path serves only non-editable editors, where the control itself, not the text
			// box, holds focus; editable editors get their keys through the text box preview
			// handler.
			if ((e != null) && (!e.Handled) && (!this.IsEditable))
				switch (e.Key) {
					case VirtualKey.Down:
					case VirtualKey.Up:
					case VirtualKey.PageDown:
					case VirtualKey.PageUp:
						if ((e.Key == VirtualKey.Down) && (ModifierKeys == VirtualKeyModifiers.Menu) && (popupButton != null) && (popupButton.Visibility == Visibility.Visible)) {
							e.Handled = true;
							OpenPopup();
							return;
						}
						// Spinning without a text box is allowed only with a single part, since
						// there is no caret to choose among parts.
						if ((!this.IsReadOnly) && (this.Parts != null) && (this.Parts.Count == 1) && (this.ActivePart.IsEditable)) {
							e.Handled = true;
							this.ProcessIncrementalChange(e.Key);
						}
						break;
				}
		}

		/// <summary>
		/// Called when the control loses the focus.
		/// </summary>
		/// <param name="e">A <see cref="RoutedEventArgs"/> that contains the event data.</param>
		protected override void OnLostFocus(RoutedEventArgs e) {
			base.OnLostFocus(e);
			this.isFocused = false;
			this.UpdateClearButtonVisibility();
			this.UpdateVisualState(true);
		}

		/// <summary>
		/// Called when the <see cref="PartEditBoxBase{T}.Value"/> property changes.
		/// </summary>
		/// <param name="oldValue">The old value of the property.</param>
		/// <param name="newValue">The new value of the property.</param>
		protected virtual void OnValueChanged(T oldValue, T newValue) { }

		/// <summary>
		/// Gets the <see cref="IPart"/> instances within the editor's text box.
		/// </summary>
		/// <value>The <see cref="IPart"/> instances within the editor's text box.</value>
		public IList<IPart> Parts {
			get {
				if (this.parts == null) {
					// Parts are generated lazily and cached until InvalidateParts; a null list or
					// a null entry is a subclass contract violation and throws.
					this.parts = this.GenerateParts();
					if (this.parts == null)
						throw new InvalidOperationException("GenerateParts must return a valid list of parts.");
					foreach (IPart part in this.parts)
						if (part == null)
							throw new InvalidOperationException("GenerateParts must return a valid list of non-null parts.");
					this.UpdateParts();
				}
				return this.parts;
			}
		}

		/// <summary>
		/// Gets or sets the placeholder text.
		/// </summary>
		/// <value>The placeholder text.</value>
		public string PlaceholderText {
			get { return (string)this.GetValue(PlaceholderTextProperty); }
			set { this.SetValue(PlaceholderTextProperty, value); }
		}

		/// <summary>
		/// Gets or sets the popup background.
		/// </summary>
		/// <value>The popup background.</value>
		public Brush PopupBackground {
			get { return (Brush)this.GetValue(PopupBackgroundProperty); }
			set { this.SetValue(PopupBackgroundProperty, value); }
		}

		/// <summary>
		/// Gets or sets the popup border brush.
		/// </summary>
		/// <value>The popup border brush.</value>
		public Brush PopupBorderBrush {
			get { return (Brush)this.GetValue(PopupBorderBrushProperty); }
			set { this.SetValue(PopupBorderBrushProperty, value); }
		}

		/// <summary>
		/// Gets or sets the pop-up picker style.
		/// </summary>
		/// <value>The pop-up picker style.</value>
		public Style PopupPickerStyle {
			get { return (Style)this.GetValue(PopupPickerStyleProperty); }
			set { this.SetValue(PopupPickerStyleProperty, value); }
		}

		/// <summary>
		/// Gets or sets the actual value.
		/// </summary>
		/// <value>The actual value.</value>
		public T Value {
			get { return (T)this.GetValue(ValueProperty); }
			set { this.SetValue(ValueProperty, value); }
		}

		/// <summary>
		/// Called when the <see cref="HasClearButton"/> property value changes.
		/// </summary>
		/// <param name="sender">The <see cref="DependencyObject"/> on which the property has changed value.</param>
		/// <param name="e">Event data that is issued by any event that tracks changes to the effective value of this property.</param>
		private static void OnHasClearButtonPropertyValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			PartEditBoxBase<T> source = (PartEditBoxBase<T>)sender;

			source.UpdateClearButtonVisibility();
		}

		/// <summary>
		/// Called when the <see cref="HasPopup"/> property value changes.
		/// </summary>
		/// <param name="sender">The <see cref="DependencyObject"/> on which the property has changed value.</param>
		/// <param name="e">Event data that is issued by any event that tracks changes to the effective value of this property.</param>
		private static void OnHasPopupPropertyValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			PartEditBoxBase<T> source = (PartEditBoxBase<T>)sender;

			source.UpdatePopupButtonVisibility();
		}

		/// <summary>
		/// Called when the <see cref="Header"/> property value changes.
		/// </summary>
		/// <param name="sender">The <see cref="DependencyObject"/> on which the property has changed value.</param>
		/// <param name="e">Event data that is issued by any event that tracks changes to the effective value of this property.</param>
		private static void OnHeaderPropertyValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			PartEditBoxBase<T> source = (PartEditBoxBase<T>)sender;

			source.UpdateHeaderContentPresenterVisibility();
		}

		/// <summary>
		/// Called when the <see cref="HeaderTemplate"/> property value changes.
		/// </summary>
		/// <param name="sender">The <see cref="DependencyObject"/> on which the property has changed value.</param>
		/// <param name="e">Event data that is issued by any event that tracks changes to the effective value of this property.</param>
		private static void OnHeaderTemplatePropertyValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			PartEditBoxBase<T> source = (PartEditBoxBase<T>)sender;

			source.UpdateHeaderContentPresenterVisibility();
		}

		/// <summary>
		/// Called when the <see cref="IntermediateValue"/> property value changes.
		/// </summary>
		/// <param name="sender">The <see cref="DependencyObject"/> on which the property has changed value.</param>
		/// <param name="e">Event data that is issued by any event that tracks changes to the effective value of this property.</param>
		private static void OnIntermediateValuePropertyValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			PartEditBoxBase<T> source = (PartEditBoxBase<T>)sender;

			source.OnIntermediateValueChanged((T)e.OldValue, (T)e.NewValue);
		}

		/// <summary>
		/// Called when the <see cref="IsEditable"/> property value changes.
		/// </summary>
		/// <param name="sender">The <see cref="DependencyObject"/> on which the property has changed value.</param>
		/// <param name="e">Event data that is issued by any event that tracks changes to the effective value of this property.</param>
		private static void OnIsEditablePropertyValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			PartEditBoxBase<T> source = (PartEditBoxBase<T>)sender;

			// A non-editable editor has no focusable text box, so the control itself becomes a tab
			// stop to stay reachable by keyboard; an editable one leaves tab focus to the text
			// box.
			source.IsTabStop = !source.IsEditable;
		}

		/// <summary>
		/// Called when the <see cref="IsNullAllowed"/> property value changes.
		/// </summary>
		/// <param name="sender">The <see cref="DependencyObject"/> on which the property has changed value.</param>
		/// <param name="e">Event data that is issued by any event that tracks changes to the effective value of this property.</param>
		private static void OnIsNullAllowedPropertyValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			PartEditBoxBase<T> source = (PartEditBoxBase<T>)sender;

			source.UpdateClearButtonVisibility();
			source.OnIsNullAllowedChanged((bool)e.OldValue, (bool)e.NewValue);

			// Turning off null support while Value is null resets Value at once, so the control
			// never keeps a null it no longer allows.
			source.EnsureNonNullValueInitializedIfAppropriate();
		}

		/// <summary>
		/// Called when the <see cref="IsReadOnly"/> property value changes.
		/// </summary>
		/// <param name="sender">The <see cref="DependencyObject"/> on which the property has changed value.</param>
		/// <param name="e">Event data that is issued by any event that tracks changes to the effective value of this property.</param>
		private static void OnIsReadOnlyPropertyValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			PartEditBoxBase<T> source = (PartEditBoxBase<T>)sender;

			source.UpdateClearButtonVisibility();
			source.UpdatePopupButtonVisibility();
		}

		private void OnPointerEntered(object sender, InputPointerEventArgs e) {
			isPointerOver = true;
			UpdateVisualState(true);
		}

		private void OnPointerExited(object sender, InputPointerEventArgs e) {
			isPointerOver = false;
			UpdateVisualState(true);
		}

		private void OnPointerPressed(object sender, InputPointerButtonEventArgs e) {
			// Pointer capture and the Pressed state apply only to editors with a popup, since
			// pressing exists to open it.
			if (!HasPopup)
				return;

			if (e != null)
				this.adapter.CapturePointer(e);
			isPressed = true;
			UpdateVisualState(true);
		}

		private void OnPointerWheelChanged(object sender, InputPointerWheelEventArgs e) {
			// The wheel spins either when the embedded text box has focus in an editable editor,
			// or when a focused non-editable editor has a single editable part. Scrolling down
			// maps to the Down key.
			if ((!this.IsReadOnly) && (this.IsEditable && this.TextBox != null && FocusManager.GetFocusedElement() == this.TextBox || !this.IsEditable && this.isFocused && this.Parts != null && this.Parts.Count == 1 && this.ActivePart.IsEditable)) {
				e.Handled = true;
				this.ProcessIncrementalChange((e.Delta < 0) ? VirtualKey.Down : VirtualKey.Up);
			}
		}

		private void OnPopupClosed(object sender, object e) {
			this.isPopupOpen = false;
			this.UpdateClearButtonVisibility();
			this.UpdateVisualState(true);
		}

		private void OnPopupButtonTapped(object sender, TappedRoutedEventArgs e) {
			this.Focus(FocusState.Programmatic);
			this.OpenPopup();
			e.Handled = true;
		}

		private void OnPopupOpened(object sender, object e) {
			if (popup != null) {
				// Window bounds are moved to the origin so that they share coordinates with
				// editorBounds, which come from TransformToVisual(null).
				Rect windowBounds = Window.Current.Bounds;
				windowBounds.X = 0;
				windowBounds.Y = 0;
				// The editor's position in window coordinates; popup offsets are relative to the
				// editor.
				Rect editorBounds = new Rect(this.TransformToVisual(null).TransformPoint(new Point()), new Size(this.ActualWidth, this.ActualHeight));

				const double offsetMargin = 3;
				double offsetX = 0d;
				double offsetY = editorBounds.Height + offsetMargin;

				// Attempt to define the popup position before measured
				FrameworkElement popupChild = popup.Child as FrameworkElement;
				if (popupChild != null) {
					// The child is measured against the whole window so its desired size is known
					// before the first layout and the popup can be placed without a visible jump.
					popupChild.Measure(new Size(windowBounds.Width, windowBounds.Height));

					// Horizontal correction
					if (editorBounds.Left + offsetX + popupChild.DesiredSize.Width >= windowBounds.Right)
						offsetX = windowBounds.Right - popupChild.DesiredSize.Width - editorBounds.Left;
					if (editorBounds.Left + offsetX < windowBounds.Left)
						offsetX = windowBounds.Left - editorBounds.Left;

					// Vertical correction
					double bottomMargin = windowBounds.Bottom - (editorBounds.Top + offsetY + popupChild.DesiredSize.Height);
					if (bottomMargin < 0) {
						// When there is no room below, the popup flips above the editor if that
						// side has more space; otherwise it is pulled up just enough to fit. For
						// example, with a 300-high popup, a 40-high editor at top 500 and a window
						// height of 800, the bottom margin is 800 - (500 + 43 + 300) = -43 and the
						// top margin is 500 - 3 - 300 = 197, so it flips to offsetY -303.
						double topMargin = editorBounds.Top - offsetMargin - popupChild.DesiredSize.Height - windowBounds.Top;
						if (topMargin > bottomMargin)
							offsetY = -popupChild.DesiredSize.Height - offsetMargin; // Top
						else
							offsetY += bottomMargin; // Bottom
					}
					// The final clamp keeps the popup top inside the window even when neither side
					// has enough room.
					if (editorBounds.Top + offsetY < windowBounds.Top)
						offsetY = windowBounds.Top - editorBounds.Top;
				}

				// Set position
				popup.HorizontalOffset = offsetX;
				popup.VerticalOffset = offsetY;
			}

			// Popup state is tracked from the Opened and Closed events, not the IsOpen request, so
			// it also stays correct when the popup closes by light dismiss.
			this.isPopupOpen = true;
			this.UpdateClearButtonVisibility();
			this.UpdateVisualState(true);
		}

		private void OnTextBoxGotFocus(object sender, RoutedEventArgs e) {
			// The text at focus time is remembered so the commit on losing focus happens only if
			// the user actually changed it.
			this.originalText = this.CurrentText;
			this.ProcessSelectOnFocus();
		}

		private void OnTextBoxLostFocus(object sender, RoutedEventArgs e) {
			// The value is committed only when the text differs from what it was at focus. If
			// parsing or validation fails, the text reverts to the committed Value.
			if (this.CurrentText != this.originalText)
				if (!this.UpdateValueFromText())
					this.UpdateIntermediateValueAndTextFromValue();
		}

		private void OnTextBoxPreviewKeyDown(object sender, KeyRoutedEventArgs e) {
			if ((e != null) && (!e.Handled))
				switch (e.Key) {
					case VirtualKey.PageDown:
					case VirtualKey.PageUp:
					case VirtualKey.Down:
					case VirtualKey.Up:
						// Alt+Down opens the popup only when the popup button is visible, matching
						// what the user can see; this check comes before the plain Down spin.
						if ((e.Key == VirtualKey.Down) && (ModifierKeys == VirtualKeyModifiers.Menu) && (popupButton != null) && (popupButton.Visibility == Visibility.Visible)) {
							e.Handled = true;
							OpenPopup();
							return;
						}
						// In read-only mode arrow keys are left unhandled, so the text box keeps
						// its default caret behaviour.
						if (!this.IsReadOnly) {
							e.Handled = true;
							this.ProcessIncrementalChange(e.Key);
						}
						break;
					case VirtualKey.Enter:
						if (!this.IsReadOnly) {
							// Enter is marked handled only if Commit reports success; Commit is
							// defined outside this file.
							e.Handled = this.Commit();
						}
						break;
					case VirtualKey.Escape:
						if (!this.IsReadOnly) {
							// Escape discards typing by reverting to the committed Value, and
							// counts as handled only if the text actually changed.
							e.Handled = this.UpdateIntermediateValueAndTextFromValue();
						}
						break;
					case VirtualKey.Left:
						e.Handled = this.ProcessKeyLeft();
						break;
					case VirtualKey.Right:
						e.Handled = this.ProcessKeyRight();
						break;
				}
		}

		private void OnTextBoxSelectionChanged(object sender, RoutedEventArgs e) {
			this.UpdateParts();

			// The intermediate value is reparsed only when the caret moves into a different part,
			// so a finished part is parsed on leaving it. This is skipped while the text is being
			// set programmatically.
			if (this.UpdateActivePartIndex()) {
				if (!this.isUpdatingText)
					this.UpdateIntermediateValueFromText();
			}
		}

		private void OnTextBoxTextChanged(object sender, TextChangedEventArgs e) {
			this.UpdateParts();
		}

		/// <summary>
		/// Called when the <see cref="Value"/> property value changes.
		/// </summary>
		/// <param name="sender">The <see cref="DependencyObject"/> on which the property has changed value.</param>
		/// <param name="e">Event data that is issued by any event that tracks changes to the effective value of this property.</param>
		private static void OnValuePropertyValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			PartEditBoxBase<T> source = (PartEditBoxBase<T>)sender;

			// Only external Value changes rewrite the text. Internal commits through SetValue skip
			// this step, so the text is not reformatted twice.
			if (!source.isUpdatingValue)
				source.UpdateIntermediateValueAndTextFromValue();
			source.OnValueChanged((T)e.OldValue, (T)e.NewValue);
			source.RaiseValueChangedEvent();
		}

		/// <summary>
		/// Opens the <see cref="Popup"/> if available.
		/// </summary>
		private void OpenPopup() {
			// The template popup takes priority; the dialog is used only when the template has no
			// popup part.
			if (this.popup != null)
				this.popup.IsOpen = true;
			else
				this.OpenDialog();
		}

		/// <summary>
		/// Gets or sets the popup.
		/// </summary>
		/// <value>The popup.</value>
		private Popup Popup {
			get { return this.popup; }
			set {
				// The same swap as for the buttons: the old popup is detached before the new one
				// is attached, so only one popup reports Opened or Closed.
				if (popup == value)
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
		/// <value>The popup button.</value>
		private Button PopupButton {
			get { return this.popupButton; }
			set {
				if (this.popupButton == value)
					return;

				if (this.popupButton != null) {
					this.popupButton.Tapped -= this.OnPopupButtonTapped;
				}

				this.popupButton = value;

				if (this.popupButton != null) {
					this.popupButton.Tapped += this.OnPopupButtonTapped;
				}
			}
		}

		/// <summary>
		/// Processes an incremental change.
		/// </summary>
		/// <param name="key">The <see cref="VirtualKey"/> that was pressed.</param>
		/// <returns>
		/// <c>true</c> if the event was handled; otherwise, <c>false</c>.
		/// </returns>
		private bool ProcessIncrementalChange(VirtualKey key) {
			ISpinnablePart<T> oldPart = this.ActivePart as ISpinnablePart<T>;
			if (oldPart != null) {
				// The typed text is parsed first so the spin starts from what the user sees. If
				// parsing fails, the previous intermediate value is kept.
				this.UpdateIntermediateValueFromText();

				IncrementalChangeRequest<T> request = null;
				switch (key) {
					case VirtualKey.Down:
						request = this.CreateIncrementalChangeRequest(IncrementalChangeRequestKind.Decrease);
						break;
					case VirtualKey.PageDown:
						request = this.CreateIncrementalChangeRequest(IncrementalChangeRequestKind.MultipleDecrease);
						break;
					case VirtualKey.PageUp:
						request = this.CreateIncrementalChangeRequest(IncrementalChangeRequestKind.MultipleIncrease);
						break;
					case VirtualKey.Up:
						request = this.CreateIncrementalChangeRequest(IncrementalChangeRequestKind.Increase);
						break;
				}

				if (request != null) {
					// A Select request is accepted without asking the part; any other kind takes
					// effect only when the part reports that it applied the change.
					if ((request.Kind == IncrementalChangeRequestKind.Select) || (oldPart.ApplyIncrementalChange(request))) {

						// Update intermediate value and text
						if (this.TextBox != null) {
							// Restore ActivePartIndex (temporarily changes when its text is modified)
							int index = this.ActivePartIndex;

							// Update intermediate value and text
							if (this.IsEditable)
								this.UpdateIntermediateValueAndText(request.Value);
							else
								this.Value = request.Value;

							// Parts must be re-split against the new text before the old index is
							// mapped back to offsets; otherwise the selection would use stale
							// offsets from the previous text.
							this.UpdateParts();

							// Re-select at the old part index
							IPart newPart = PartHelper.GetPart(this.Parts, index);
							if (newPart != null)
								this.TextBox.Select(newPart.StartOffset, newPart.Length);
						}
					}
				}
			}

			// Always reports false; callers mark the event handled themselves before calling.
			return false;
		}

		/// <summary>
		/// Handles processing for when the left key is pressed.
		/// </summary>
		/// <returns>
		/// <c>true</c> if the event was handled; otherwise, <c>false</c>.
		/// </returns>
		private bool ProcessKeyLeft() {
			if (!this.IsArrowKeyPartNavigationEnabled)
				return false;

			// Ensure that no modifier keys are pressed
			if (ModifierKeys != (VirtualKeyModifiers.None))
				return false;

			IPart activePart = this.ActivePart;
			if ((activePart != null) && (this.TextBox != null)) {
				// If the selection is at the start of the part or at the end of the text
				int selectionStart = this.TextBox.SelectionStart;
				int selectionLength = this.TextBox.SelectionLength;
				int textLength = this.TextBox.Text.Length;
				// Navigation applies only when the caret is at the part start or the text end, or
				// when exactly the active part is selected; anywhere else the key falls through to
				// normal caret movement inside the part.
				if (((selectionLength == 0) && ((selectionStart == activePart.StartOffset) || (selectionStart == textLength))) || ((selectionLength == activePart.Length) && (selectionStart == activePart.StartOffset))) {
					// At the end of the text the active part is the last one, so the search starts
					// there (offset 0) instead of one earlier. For example, with parts "12", "/",
					// "31" and the caret at text length 5, the search begins at the last part and
					// selects "31".
					int selectPartIndex = this.ActivePartIndex - (selectionStart == textLength ? 0 : 1);
					return this.SelectPreviousEditablePart(selectPartIndex);
				}
			}

			return false;
		}

		/// <summary>
		/// Handles processing for when the right key is pressed.
		/// </summary>
		/// <returns>
		/// <c>true</c> if the event was handled; otherwise, <c>false</c>.
		/// </returns>
		private bool ProcessKeyRight() {
			if (!this.IsArrowKeyPartNavigationEnabled)
				return false;

			// Ensure that no modifier keys are pressed
			if (ModifierKeys != (VirtualKeyModifiers.None))
				return false;

			IPart activePart = this.ActivePart;
			if ((activePart != null) && (this.TextBox != null)) {
				// If the selection is at the very beginning of the text or at
				// the end of the part
				int selectionStart = this.TextBox.SelectionStart;
				int selectionLength = this.TextBox.SelectionLength;
				// Mirrors the left-key rule. The caret must sit at the text start or the part end,
				// or the whole active part must be selected, before the key leaves the part.
				if (((selectionLength == 0) && ((selectionStart == 0) || (selectionStart == activePart.StartOffset + activePart.Length))) || ((selectionLength == activePart.Length) && (selectionStart == activePart.StartOffset))) {
					// A caret at offset 0 with no selection sits inside the first part, so the
					// search starts at the active part itself; otherwise it starts one past it,
					// skipping the current part.
					int selectPartIndex = this.ActivePartIndex + ((selectionStart == 0) && (selectionLength == 0) ? 0 : 1);
					return this.SelectNextEditablePart(selectPartIndex);
				}
			}

			return false;
		}

		/// <summary>
		/// Processes select-on-focus functionality.
		/// </summary>
		private void ProcessSelectOnFocus() {
			// Only a Tab-driven focus selects a part, so a tap or a programmatic focus keeps the
			// caret where the user put it; an existing selection is never replaced.
			if (this.TextBox != null && this.TextBox.SelectionLength == 0 && IsTabKeyDown)
				this.SelectNextEditablePart(this.ActivePartIndex);
		}

		/// <summary>
		/// Selects the next editable part.
		/// </summary>
		/// <param name="startPartIndex">The part index to start searching at.</param>
		/// <returns>
		/// <c>true</c> if a part was found to which to move the selection; otherwise, <c>false</c>.
		/// </returns>
		private bool SelectNextEditablePart(int startPartIndex) {

			// Locate the next editable part
			int count = this.Parts.Count;
			for (int index = startPartIndex; index < count; index++) {
				IPart editPart = PartHelper.GetPart(this.Parts, index);
				// Zero-length parts are skipped because selecting them would leave nothing
				// highlighted to type over.
				if ((editPart != null) && (editPart.IsEditable) && (editPart.Length > 0)) {
					this.TextBox.Select(editPart.StartOffset, editPart.Length);
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Selects the previous editable part.
		/// </summary>
		/// <param name="startPartIndex">The part index to start searching at.</param>
		/// <returns>
		/// <c>true</c> if a part was found to which to move the selection; otherwise, <c>false</c>.
		/// </returns>
		private bool SelectPreviousEditablePart(int startPartIndex) {

			// Locate the previous editable part
			for (int index = startPartIndex; index >= 0; index--) {
				IPart editPart = PartHelper.GetPart(this.Parts, index);
				if ((editPart != null) && (editPart.IsEditable) && (editPart.Length > 0)) {
					this.TextBox.Select(editPart.StartOffset, editPart.Length);
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Sets the current text.
		/// </summary>
		/// <param name="text">The text.</param>
		/// <param name="restoreSelection">Whether to restore the selection</param>
		private void SetCurrentText(string text, bool restoreSelection) {
			text = text ?? String.Empty;
			// Selection-change events raised by the text assignment check this flag, so setting
			// text programmatically does not reparse it into IntermediateValue.
			this.isUpdatingText = true;
			try {
				restoreSelection &= (this.TextBox != null);
				// The old selection is clamped to the new text length, so a shorter text never
				// gets an out-of-range Select. For example, with old start 8 and length 4 on a
				// 6-character text, the start becomes 6 and the length becomes 0.
				int selectionStart = restoreSelection ? Math.Min(this.TextBox.SelectionStart, text.Length) : 0;
				int selectionLength = restoreSelection ? Math.Min(this.TextBox.SelectionLength, text.Length - selectionStart) : 0;

				this.CurrentText = text;

				if (restoreSelection)
					this.TextBox.Select(selectionStart, selectionLength);
			}
			finally {
				this.isUpdatingText = false;
			}
		}

		/// <summary>
		/// Sets the value and handles internal messaging.
		/// </summary>
		/// <param name="value">The value.</param>
		private void SetValue(T value) {
			// This flag stops the Value callback from rewriting the text while UpdateValueFromText
			// is in progress; that method refreshes the text itself right afterwards.
			this.isUpdatingValue = true;
			try {
				this.Value = value;
			}
			finally {
				this.isUpdatingValue = false;
			}
		}

		/// <summary>
		/// Gets the text box.
		/// </summary>
		/// <value>The text box.</value>
		internal EmbeddedTextBox TextBox {
			get { return this.textBox; }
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
		/// Updates the value of the <see cref="ActivePartIndex"/> property.
		/// </summary>
		/// <returns>
		/// <c>true</c> if the active part changed; otherwise, <c>false</c>.
		/// </returns>
		private bool UpdateActivePartIndex() {
			int index = this.ActivePartIndex;
			int selectionStart = (this.textBox != null ? this.textBox.SelectionStart : 0);
			// The active part is taken from the caret start alone, so a selection spanning parts
			// counts as the part where it begins.
			this.ActivePartIndex = PartHelper.FindPartByOffset(this.Parts, selectionStart);
			bool result = (this.ActivePartIndex != index);
			return result;
		}
		private void UpdateClearButtonVisibility() {
			if (this.clearButton != null) {
				// Clearing means going to the reset value, so the button is shown only when nulls
				// are allowed and the value can be edited. Focus and popup state are not
				// consulted.
				bool enable = (this.HasClearButton) && (this.IsNullAllowed);
				bool show = (enable) && (!this.IsReadOnly) && (this.IsEditable);

				this.clearButton.Visibility = (show ? Visibility.Visible : Visibility.Collapsed);
			}
		}

		private void UpdateHeaderContentPresenterVisibility() {
			if (this.headerContentPresenter != null) {
				bool show = (this.HeaderTemplate != null);
				if ((!show) && (this.Header != null)) {
					string str = this.Header as string;
					// An empty string header hides the presenter, but any other non-null content,
					// including non-string objects, shows it; a HeaderTemplate alone is also
					// enough.
					if ((str == null) || (!String.IsNullOrEmpty(str)))
						show = true;
				}

				this.headerContentPresenter.Visibility = (show ? Visibility.Visible : Visibility.Collapsed);
			}
		}

		/// <summary>
		/// Updates the <see cref="IntermediateValue"/> and the text in the editor based on the specified value.
		/// </summary>
		/// <param name="value">The value to which to set the <see cref="IntermediateValue"/>.</param>
		/// <returns>
		/// <c>true</c> if the text was changed; otherwise, <c>false</c>.
		/// </returns>
		private bool UpdateIntermediateValueAndText(T value) {
			this.IntermediateValue = value;
			string newText = this.ConvertToString(value);
			if (this.CurrentText != newText) {
				this.SetCurrentText(newText, true);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Updates the <see cref="IntermediateValue"/> and the text in the editor based on the actual <see cref="Value"/>.
		/// </summary>
		/// <returns>
		/// <c>true</c> if the text was changed; otherwise, <c>false</c>.
		/// </returns>
		internal bool UpdateIntermediateValueAndTextFromValue() {
			this.IntermediateValue = this.Value;
			// originalText is also reset here, so after an external Value change the next focus
			// loss compares against the freshly formatted text.
			this.originalText = this.ConvertToString(this.Value);
			if (this.CurrentText != this.originalText) {
				this.SetCurrentText(this.originalText, true);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Updates the <see cref="IntermediateValue"/> based on the text in the editor.
		/// </summary>
		/// <returns>
		/// <c>true</c> if the <see cref="IntermediateValue"/> was changed; otherwise, <c>false</c>.
		/// </returns>
		private bool UpdateIntermediateValueFromText() {
			// Parse the text
			string currentText = this.CurrentText.Trim();
			T value;
			if (!this.TryConvertFromString(currentText, out value))
				return false;

			this.IntermediateValue = value;
			return true;
		}

		/// <summary>
		/// Updates the <see cref="Parts"/> list.
		/// </summary>
		private void UpdateParts() {
			// Re-splitting is skipped while the text is unchanged. InvalidateParts clears
			// partUpdateText so the next call splits again.
			if (this.CurrentText == this.partUpdateText)
				return;

			this.partUpdateText = this.CurrentText;
			PartHelper.UpdateParts(this.Parts, this.partUpdateText);
		}

		private void UpdatePopupButtonVisibility() {
			if (this.popupButton != null)
				this.popupButton.Visibility = ((((this.HasPopup) && (this.Popup != null))) && ((!this.IsReadOnly || this.HasPopupButtonWhenReadOnly))) ? Visibility.Visible : Visibility.Collapsed;
		}

		/// <summary>
		/// Updates the value based on the text in the editor.
		/// </summary>
		/// <returns>
		/// <c>true</c> if the value was changed; otherwise, <c>false</c>.
		/// </returns>
		internal bool UpdateValueFromText() {
			// Parse the text
			string currentText = this.CurrentText.Trim();
			T value;
			if (!this.TryConvertFromString(currentText, out value))
				return false;

			// Validate the value
			if (!this.IsValidValue(value))
				return false;

			// Update the value
			this.SetValue(value);
			this.UpdateIntermediateValueAndTextFromValue();

			return true;
		}

		/// <summary>
		/// Updates the visual state.
		/// </summary>
		/// <param name="useTransitions">If <c>true</c>, transitions are used.</param>
		private void UpdateVisualState(bool useTransitions) {

			// Determine state
			if (!this.IsEnabled) {
				VisualStateManager.GoToState(this, StateDisabled, useTransitions);
			}
			else if (isPopupOpen) {
				VisualStateManager.GoToState(this, StateFocusedPopup, useTransitions);
			}
			else if (isFocused) {
				VisualStateManager.GoToState(this, this.IsEditable ? StateFocused : StateFocusedNonEditable, useTransitions);
			}
			else if (isPointerOver) {
				if (isPressed) {
					VisualStateManager.GoToState(this, StatePressed, useTransitions);
				}
				else {
					VisualStateManager.GoToState(this, StatePointerOver, useTransitions);
				}
			}
			else {
				VisualStateManager.GoToState(this, StateNormal, useTransitions);
			}
		}
	}
}
