using System;
using System.Collections.Generic;
using Windows.Foundation;
using Windows.UI.Xaml;
using QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives;
using System.Globalization;

namespace QuaneniaSoftware.UI.Xaml.Controls.Editors {
	using CornerRadiusHelper = QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.CornerRadiusHelper;

	/// <summary>
	/// Provides a text box for editing values of type <see cref="CornerRadius"/>.
	/// </summary>
	public class CornerRadiusEditBox : PartEditBoxBase<CornerRadius?> {

		/// <summary>
		/// Identifies the <see cref="Format"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty FormatProperty = DependencyProperty.Register(
			"Format",
			typeof(string),
			typeof(CornerRadiusEditBox),
			new PropertyMetadata("G", OnFormatPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="LargeChange"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty LargeChangeProperty = DependencyProperty.Register(
			"LargeChange",
			typeof(CornerRadius),
			typeof(CornerRadiusEditBox),
			new PropertyMetadata(CornerRadiusHelper.DefaultLargeChangeCornerRadius));

		/// <summary>
		/// Identifies the <see cref="Maximum"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty MaximumProperty = DependencyProperty.Register(
			"Maximum",
			typeof(CornerRadius),
			typeof(CornerRadiusEditBox),
			new PropertyMetadata(CornerRadiusHelper.DefaultMaxCornerRadius, OnMaximumPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="Minimum"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty MinimumProperty = DependencyProperty.Register(
			"Minimum",
			typeof(CornerRadius),
			typeof(CornerRadiusEditBox),
			new PropertyMetadata(CornerRadiusHelper.DefaultMinCornerRadius, OnMinimumPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="ResolvedFormat"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ResolvedFormatProperty = DependencyProperty.Register(
			"ResolvedFormat",
			typeof(string),
			typeof(CornerRadiusEditBox),
			new PropertyMetadata(DoubleHelper.GetResolvedFormat("G", CultureInfo.CurrentCulture)));

		/// <summary>
		/// Identifies the <see cref="SmallChange"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty SmallChangeProperty = DependencyProperty.Register(
			"SmallChange",
			typeof(CornerRadius),
			typeof(CornerRadiusEditBox),
			new PropertyMetadata(CornerRadiusHelper.DefaultSmallChangeCornerRadius));

		#region Events

		/// <summary>
		/// Occurs when the value has changed.
		/// </summary>
		public event EventHandler ValueChanged;
		#endregion

		/// <summary>
		/// Initializes a new instance of the <c>CornerRadiusEditBox</c> class.
		/// </summary>
		public CornerRadiusEditBox() {
			// Makes the control look up the default style keyed to this type.
			this.DefaultStyleKey = typeof(CornerRadiusEditBox);
		}

		private static void OnFormatPropertyValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			CornerRadiusEditBox editBox = (CornerRadiusEditBox)sender;
			// ResolvedFormat must be set before InvalidateParts and the text refresh, since
			// GenerateParts and ConvertToString both read it rather than Format.
			editBox.ResolvedFormat = DoubleHelper.GetResolvedFormat(e.NewValue as string, CultureInfo.CurrentCulture);
			editBox.InvalidateParts();
			editBox.UpdateIntermediateValueAndTextFromValue();
		}

		private static void OnMaximumPropertyValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			CornerRadiusEditBox editBox = (CornerRadiusEditBox)sender;
			// A null value stays null when the limits change; only a non-null value is pulled back
			// inside Minimum..Maximum.
			if (editBox.Value != null) {
				// The clamp uses both current limits, so moving one limit can change a value that
				// sat inside the old range.
				CornerRadius valueRange = CornerRadiusHelper.Range(editBox.Value.Value, editBox.Minimum, editBox.Maximum);
				// Assigns only when clamping changed the value, which avoids setting an unchanged
				// value.
				if ((editBox.Value == null) || (editBox.Value.GetValueOrDefault() != valueRange))
					editBox.Value = valueRange;
			}
		}

		/// <summary>
		/// Same clamping as the Maximum handler, so either limit changing keeps a non-null value in
		/// range.
		/// </summary>
		private static void OnMinimumPropertyValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			CornerRadiusEditBox editBox = (CornerRadiusEditBox)sender;
			if (editBox.Value != null) {
				CornerRadius valueRange = CornerRadiusHelper.Range(editBox.Value.Value, editBox.Minimum, editBox.Maximum);
				if ((editBox.Value == null) || (editBox.Value.GetValueOrDefault() != valueRange))
					editBox.Value = valueRange;
			}
		}

		/// <summary>
		/// Converts the specified <see cref="CornerRadius"/> value to a <see cref="String"/>.
		/// </summary>
		/// <param name="valueToConvert">The value to convert.</param>
		/// <returns>
		/// A <see cref="String"/> that represents the specified <see cref="CornerRadius"/> value.
		/// </returns>
		protected override string ConvertToString(CornerRadius? valueToConvert) {
			// A null result from the helper becomes an empty string, so the displayed text is
			// never null.
			return CornerRadiusHelper.ConvertToString(valueToConvert, ResolvedFormat) ?? string.Empty;
		}

		/// <summary>
		/// Creates the <see cref="IncrementalChangeRequest{T}"/> instance to use for incremental changes.
		/// </summary>
		/// <param name="kind">The incremental change direction.</param>
		/// <returns>The new <see cref="IncrementalChangeRequest{T}"/> instance.</returns>
		protected override IncrementalChangeRequest<CornerRadius?> CreateIncrementalChangeRequest(IncrementalChangeRequestKind kind) {
			IncrementalChangeRequest<CornerRadius?> request = new IncrementalChangeRequest<CornerRadius?>();

			// Determine the appropriate direction kind
			request.Kind = (IntermediateValue != null ? kind : IncrementalChangeRequestKind.ChangeAll);

			// Setup relevant properties
			request.LargeChange = LargeChange;
			request.Maximum = Maximum;
			request.Minimum = Minimum;
			request.SmallChange = SmallChange;
			// With no intermediate value, the request starts from the default value clamped into
			// Minimum..Maximum, and Kind is set to ChangeAll, so an empty box receives a starting
			// value instead of a step.
			request.Value = IntermediateValue ?? CornerRadiusHelper.Range(CornerRadiusHelper.DefaultCornerRadius, Minimum, Maximum);

			// Return the object
			return request;
		}

		/// <summary>
		/// Gets or sets the format.
		/// </summary>
		/// <remarks>
		/// By default, this property returns "G", which is the general format.
		/// </remarks>
		public string Format {
			get { return (string)this.GetValue(CornerRadiusEditBox.FormatProperty); }
			set { this.SetValue(CornerRadiusEditBox.FormatProperty, value); }
		}

		/// <summary>
		/// Gets a collection of parts based on the properties of the edit box.
		/// </summary>
		/// <returns>
		/// The collection of parts.
		/// </returns>
		protected override IList<IPart> GenerateParts() {
			// Parts depend on ResolvedFormat and the current culture, which is why a Format change
			// invalidates them.
			return CornerRadiusHelper.GenerateParts(this.ResolvedFormat, CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// Determines if the specified value is valid.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <returns>
		/// <c>true</c> if the specified value is valid; otherwise <c>false</c>.
		/// </returns>
		protected override bool IsValidValue(CornerRadius? value) {
			if (value != null) {
				// A value counts as valid only if clamping leaves it unchanged, that is, it
				// already lies within Minimum..Maximum.
				CornerRadius valueRange = CornerRadiusHelper.Range(value.Value, Minimum, Maximum);
				return ((value != null) && (valueRange == value));
			}

			// A null value is valid only when IsNullAllowed is true.
			return IsNullAllowed;
		}

		/// <summary>
		/// Gets the large change.
		/// </summary>
		/// <remarks>
		/// The large change is used when incrementing or decrementing the value via an operation such as using the Page Up key.
		/// </remarks>
		public CornerRadius LargeChange {
			get { return (CornerRadius)this.GetValue(CornerRadiusEditBox.LargeChangeProperty); }
			set { this.SetValue(CornerRadiusEditBox.LargeChangeProperty, value); }
		}

		/// <summary>
		/// Gets the maximum value.
		/// </summary>
		public CornerRadius Maximum {
			get { return (CornerRadius)this.GetValue(CornerRadiusEditBox.MaximumProperty); }
			set { this.SetValue(CornerRadiusEditBox.MaximumProperty, value); }
		}

		/// <summary>
		/// Gets the minimum value.
		/// </summary>
		public CornerRadius Minimum {
			get { return (CornerRadius)this.GetValue(CornerRadiusEditBox.MinimumProperty); }
			set { this.SetValue(CornerRadiusEditBox.MinimumProperty, value); }
		}

		/// <summary>
		/// Raises the <see cref="ValueChanged"/> event.
		/// </summary>
		protected override void RaiseValueChangedEvent() {
			// The handler is copied to a local so that a listener removed between the check and
			// the call cannot cause a null invocation.
			EventHandler handler = this.ValueChanged;
			if (handler != null) {
				handler(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Resets the value.
		/// </summary>
		protected override void ResetValue() {
			this.UpdateIntermediateValueAndTextFromValue();
			// Without null support the reset value is the default value clamped to the current
			// range, so it always passes IsValidValue.
			if (this.IsNullAllowed) this.Value = null;
			else this.Value = CornerRadiusHelper.Range(CornerRadiusHelper.DefaultCornerRadius, this.Minimum, this.Maximum);
		}

		/// <summary>
		/// Gets the resolved format.
		/// </summary>
		public string ResolvedFormat {
			get { return (string)this.GetValue(CornerRadiusEditBox.ResolvedFormatProperty); }
			// Only the Format change handler sets this, keeping it in step with Format.
			private set { this.SetValue(CornerRadiusEditBox.ResolvedFormatProperty, value); }
		}

		/// <summary>
		/// Gets the small change.
		/// </summary>
		/// <remarks>
		/// The small change is used when incrementing or decrementing the value via an operation such as using the Up Arrow key.
		/// </remarks>
		public CornerRadius SmallChange {
			get { return (CornerRadius)this.GetValue(CornerRadiusEditBox.SmallChangeProperty); }
			set { this.SetValue(CornerRadiusEditBox.SmallChangeProperty, value); }
		}

		/// <summary>
		/// Attempts to convert the specified string to a value.
		/// </summary>
		/// <param name="textToConvert">The text to convert.</param>
		/// <param name="value">The <see cref="CornerRadius"/> value resulting from the conversion.</param>
		/// <returns>
		/// <c>true</c> if the text conversion succeeds; otherwise, <c>false</c>.
		/// </returns>
		protected override bool TryConvertFromString(string textToConvert, out CornerRadius? value) {
			// Succeeds only when the helper parses the text and the result is non-null or nulls
			// are allowed; text that parses to null is rejected when IsNullAllowed is false.
			return ((CornerRadiusHelper.TryConvertFromString(textToConvert, this.ResolvedFormat, out value)) && ((value != null) || (this.IsNullAllowed)));
		}
	}
}
