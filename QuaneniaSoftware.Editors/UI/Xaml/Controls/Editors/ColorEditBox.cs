using System;
using System.Collections.Generic;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Media;
using QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives;

namespace QuaneniaSoftware.UI.Xaml.Controls.Editors {
	using ColorHelper = QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.ColorHelper;

	/// <summary>
	/// Provides a text box for editing values of type <see cref="Color"/> as web colors (<c>#RRGGBB</c>, or <c>#AARRGGBB</c> when alpha is enabled).
	/// </summary>
	public class ColorEditBox : PartEditBoxBase<Color?> {

		/// <summary>
		/// Identifies the <see cref="IsAlphaEnabled"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsAlphaEnabledProperty = DependencyProperty.Register(
			"IsAlphaEnabled",
			typeof(bool),
			typeof(ColorEditBox),
			new PropertyMetadata(true, OnIsAlphaEnabledPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="SwatchBrush"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty SwatchBrushProperty = DependencyProperty.Register(
			"SwatchBrush",
			typeof(Brush),
			typeof(ColorEditBox),
			new PropertyMetadata(null));

		#region Events

		/// <summary>
		/// Occurs when the value has changed.
		/// </summary>
		public event EventHandler ValueChanged;
		#endregion

		/// <summary>
		/// Initializes a new instance of the <c>ColorEditBox</c> class.
		/// </summary>
		public ColorEditBox() {
			this.DefaultStyleKey = typeof(ColorEditBox);
		}

		private static void OnIsAlphaEnabledPropertyValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			ColorEditBox editBox = (ColorEditBox)sender;
			// Without alpha the value is made opaque, as typed text would be.
			if ((!editBox.IsAlphaEnabled) && (editBox.Value != null) && (editBox.Value.Value.A != 255)) {
				Color color = editBox.Value.Value;
				color.A = 255;
				editBox.Value = color;
			}
			editBox.InvalidateParts();
			editBox.UpdateIntermediateValueAndTextFromValue();
		}

		/// <summary>
		/// Converts the specified <see cref="Color"/> value to a <see cref="String"/>.
		/// </summary>
		/// <param name="valueToConvert">The value to convert.</param>
		/// <returns>
		/// A <see cref="String"/> that represents the specified <see cref="Color"/> value.
		/// </returns>
		protected override string ConvertToString(Color? valueToConvert) {
			return ColorHelper.ConvertToString(valueToConvert, this.IsAlphaEnabled) ?? string.Empty;
		}

		/// <summary>
		/// Creates the <see cref="IncrementalChangeRequest{T}"/> instance to use for incremental changes.
		/// </summary>
		/// <param name="kind">The incremental change direction.</param>
		/// <returns>The new <see cref="IncrementalChangeRequest{T}"/> instance.</returns>
		protected override IncrementalChangeRequest<Color?> CreateIncrementalChangeRequest(IncrementalChangeRequestKind kind) {
			IncrementalChangeRequest<Color?> request = new IncrementalChangeRequest<Color?>();

			// With no intermediate value, an empty box receives the default color instead of a step.
			request.Kind = (this.IntermediateValue != null ? kind : IncrementalChangeRequestKind.ChangeAll);
			request.Value = this.IntermediateValue ?? ColorHelper.DefaultColor;
			return request;
		}

		/// <summary>
		/// Gets a collection of parts based on the properties of the edit box.
		/// </summary>
		/// <returns>
		/// The collection of parts.
		/// </returns>
		protected override IList<IPart> GenerateParts() {
			return ColorHelper.GenerateParts(this.IsAlphaEnabled);
		}

		/// <summary>
		/// Gets or sets whether the alpha channel is edited.
		/// </summary>
		/// <value>
		/// <c>true</c> if the alpha channel is edited; <c>false</c> if colors are opaque. The default is <c>true</c>.
		/// </value>
		public bool IsAlphaEnabled {
			get { return (bool)this.GetValue(ColorEditBox.IsAlphaEnabledProperty); }
			set { this.SetValue(ColorEditBox.IsAlphaEnabledProperty, value); }
		}

		/// <summary>
		/// Determines if the specified value is valid.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <returns>
		/// <c>true</c> if the specified value is valid; otherwise <c>false</c>.
		/// </returns>
		protected override bool IsValidValue(Color? value) {
			if (value != null)
				return (this.IsAlphaEnabled) || (value.Value.A == 255);

			// A null value is valid only when IsNullAllowed is true.
			return this.IsNullAllowed;
		}

		/// <summary>
		/// Updates the swatch to the intermediate value.
		/// </summary>
		/// <param name="oldValue">The old value.</param>
		/// <param name="newValue">The new value.</param>
		protected override void OnIntermediateValueChanged(Color? oldValue, Color? newValue) {
			base.OnIntermediateValueChanged(oldValue, newValue);
			this.SwatchBrush = (newValue != null ? new SolidColorBrush(newValue.Value) : null);
		}

		/// <summary>
		/// Raises the <see cref="ValueChanged"/> event.
		/// </summary>
		protected override void RaiseValueChangedEvent() {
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
			if (this.IsNullAllowed) this.Value = null;
			else this.Value = ColorHelper.DefaultColor;
		}

		/// <summary>
		/// Gets the brush that shows the color being edited, for the template's swatch.
		/// </summary>
		public Brush SwatchBrush {
			get { return (Brush)this.GetValue(ColorEditBox.SwatchBrushProperty); }
			private set { this.SetValue(ColorEditBox.SwatchBrushProperty, value); }
		}

		/// <summary>
		/// Attempts to convert the specified string to a value.
		/// </summary>
		/// <param name="textToConvert">The text to convert.</param>
		/// <param name="value">The <see cref="Color"/> value resulting from the conversion.</param>
		/// <returns>
		/// <c>true</c> if the text conversion succeeds; otherwise, <c>false</c>.
		/// </returns>
		protected override bool TryConvertFromString(string textToConvert, out Color? value) {
			return ((ColorHelper.TryConvertFromString(textToConvert, this.IsAlphaEnabled, out value)) && ((value != null) || (this.IsNullAllowed)));
		}
	}
}
