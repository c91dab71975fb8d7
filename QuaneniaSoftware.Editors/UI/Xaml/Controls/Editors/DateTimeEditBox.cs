using System;
using System.Collections.Generic;
using System.Globalization;
using Windows.UI.Xaml;
using QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives;

namespace QuaneniaSoftware.UI.Xaml.Controls.Editors {

	/// <summary>
	/// Provides a text box for editing values of type <see cref="DateTime"/>, one part (year, month, day, hour, ...) per field of the format.
	/// </summary>
	public class DateTimeEditBox : PartEditBoxBase<DateTime?> {

		/// <summary>
		/// Identifies the <see cref="Format"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty FormatProperty = DependencyProperty.Register(
			"Format",
			typeof(string),
			typeof(DateTimeEditBox),
			new PropertyMetadata(DateTimeHelper.DefaultFormat, OnFormatPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="Maximum"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty MaximumProperty = DependencyProperty.Register(
			"Maximum",
			typeof(DateTime),
			typeof(DateTimeEditBox),
			new PropertyMetadata(DateTimeHelper.DefaultMaxDateTime, OnRangePropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="Minimum"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty MinimumProperty = DependencyProperty.Register(
			"Minimum",
			typeof(DateTime),
			typeof(DateTimeEditBox),
			new PropertyMetadata(DateTimeHelper.DefaultMinDateTime, OnRangePropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="ResolvedFormat"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ResolvedFormatProperty = DependencyProperty.Register(
			"ResolvedFormat",
			typeof(string),
			typeof(DateTimeEditBox),
			new PropertyMetadata(DateTimeHelper.GetResolvedFormat(DateTimeHelper.DefaultFormat, CultureInfo.CurrentCulture)));

		#region Events

		/// <summary>
		/// Occurs when the value has changed.
		/// </summary>
		public event EventHandler ValueChanged;
		#endregion

		/// <summary>
		/// Initializes a new instance of the <c>DateTimeEditBox</c> class.
		/// </summary>
		public DateTimeEditBox() {
			this.DefaultStyleKey = typeof(DateTimeEditBox);
		}

		private static void OnFormatPropertyValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			DateTimeEditBox editBox = (DateTimeEditBox)sender;
			// ResolvedFormat is set first, since GenerateParts and ConvertToString read it.
			editBox.ResolvedFormat = DateTimeHelper.GetResolvedFormat(e.NewValue as string, CultureInfo.CurrentCulture);
			editBox.InvalidateParts();
			editBox.UpdateIntermediateValueAndTextFromValue();
		}

		private static void OnRangePropertyValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			DateTimeEditBox editBox = (DateTimeEditBox)sender;
			// A non-null value is pulled back inside Minimum..Maximum; a null value stays null.
			if (editBox.Value != null) {
				DateTime valueRange = DateTimeHelper.Range(editBox.Value.Value, editBox.Minimum, editBox.Maximum);
				if (editBox.Value.Value != valueRange)
					editBox.Value = valueRange;
			}
		}

		/// <summary>
		/// Returns the value to start from when the edit box has no value: now, within the range.
		/// </summary>
		/// <returns>The starting value.</returns>
		internal virtual DateTime GetDefaultValue() {
			return DateTimeHelper.Range(DateTime.Now, this.Minimum, this.Maximum);
		}

		/// <summary>
		/// Converts the specified <see cref="DateTime"/> value to a <see cref="String"/>.
		/// </summary>
		/// <param name="valueToConvert">The value to convert.</param>
		/// <returns>
		/// A <see cref="String"/> that represents the specified <see cref="DateTime"/> value.
		/// </returns>
		protected override string ConvertToString(DateTime? valueToConvert) {
			if (valueToConvert == null)
				return string.Empty;
			return valueToConvert.Value.ToString(this.ResolvedFormat, CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// Creates the <see cref="IncrementalChangeRequest{T}"/> instance to use for incremental changes.
		/// </summary>
		/// <param name="kind">The incremental change direction.</param>
		/// <returns>The new <see cref="IncrementalChangeRequest{T}"/> instance.</returns>
		protected override IncrementalChangeRequest<DateTime?> CreateIncrementalChangeRequest(IncrementalChangeRequestKind kind) {
			IncrementalChangeRequest<DateTime?> request = new IncrementalChangeRequest<DateTime?>();

			// With no intermediate value, an empty box receives a starting value instead of a step.
			request.Kind = (this.IntermediateValue != null ? kind : IncrementalChangeRequestKind.ChangeAll);
			request.Maximum = this.Maximum;
			request.Minimum = this.Minimum;
			request.Value = this.IntermediateValue ?? this.GetDefaultValue();
			return request;
		}

		/// <summary>
		/// Gets or sets the format.
		/// </summary>
		/// <remarks>
		/// By default, this property returns "g", the general short date and short time format.
		/// </remarks>
		public string Format {
			get { return (string)this.GetValue(DateTimeEditBox.FormatProperty); }
			set { this.SetValue(DateTimeEditBox.FormatProperty, value); }
		}

		/// <summary>
		/// Gets a collection of parts based on the properties of the edit box.
		/// </summary>
		/// <returns>
		/// The collection of parts.
		/// </returns>
		protected override IList<IPart> GenerateParts() {
			return DateTimeHelper.GenerateParts(this.ResolvedFormat, CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// Determines if the specified value is valid.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <returns>
		/// <c>true</c> if the specified value is valid; otherwise <c>false</c>.
		/// </returns>
		protected override bool IsValidValue(DateTime? value) {
			if (value != null)
				return DateTimeHelper.IsDateInRange(value.Value, this.Minimum, this.Maximum);

			// A null value is valid only when IsNullAllowed is true.
			return this.IsNullAllowed;
		}

		/// <summary>
		/// Gets or sets the maximum value.
		/// </summary>
		public DateTime Maximum {
			get { return (DateTime)this.GetValue(DateTimeEditBox.MaximumProperty); }
			set { this.SetValue(DateTimeEditBox.MaximumProperty, value); }
		}

		/// <summary>
		/// Gets or sets the minimum value.
		/// </summary>
		public DateTime Minimum {
			get { return (DateTime)this.GetValue(DateTimeEditBox.MinimumProperty); }
			set { this.SetValue(DateTimeEditBox.MinimumProperty, value); }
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
			else this.Value = this.GetDefaultValue();
		}

		/// <summary>
		/// Gets the resolved format: the custom format that a standard format alias stands for in the current culture.
		/// </summary>
		public string ResolvedFormat {
			get { return (string)this.GetValue(DateTimeEditBox.ResolvedFormatProperty); }
			// Only the Format change handler sets this, keeping it in step with Format.
			private set { this.SetValue(DateTimeEditBox.ResolvedFormatProperty, value); }
		}

		/// <summary>
		/// Attempts to convert the specified string to a value.
		/// </summary>
		/// <param name="textToConvert">The text to convert.</param>
		/// <param name="value">The <see cref="DateTime"/> value resulting from the conversion.</param>
		/// <returns>
		/// <c>true</c> if the text conversion succeeds; otherwise, <c>false</c>.
		/// </returns>
		protected override bool TryConvertFromString(string textToConvert, out DateTime? value) {
			if (!TryConvertFromString(textToConvert, this.ResolvedFormat, out value))
				return false;
			if (value != null)
				value = this.CoerceConvertedValue(value.Value);
			return ((value != null) || (this.IsNullAllowed));
		}

		/// <summary>
		/// Adjusts a value read from text before it is taken; by default the value is taken as read.
		/// </summary>
		/// <param name="value">The value read from text.</param>
		/// <returns>The value to take.</returns>
		internal virtual DateTime CoerceConvertedValue(DateTime value) {
			return value;
		}

		/// <summary>
		/// Reads a date and time from text, first in the format, then in any form the current culture reads.
		/// </summary>
		/// <param name="text">The text; empty text reads as <c>null</c>.</param>
		/// <param name="format">The custom format.</param>
		/// <param name="value">The value read, or <c>null</c>.</param>
		/// <returns><c>true</c> if the text was read; otherwise, <c>false</c>.</returns>
		internal static bool TryConvertFromString(string text, string format, out DateTime? value) {
			value = null;
			if (string.IsNullOrWhiteSpace(text))
				return true;

			DateTime parsedValue;
			if ((DateTime.TryParseExact(text.Trim(), format, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out parsedValue)) ||
				(DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out parsedValue))) {
				value = parsedValue;
				return true;
			}
			return false;
		}
	}
}
