using System;
using System.Collections.Generic;
using System.Globalization;
#if !SILVERLIGHT
#endif
#if SILVERLIGHT
using System.Windows;             
#else
using Windows.UI.Xaml;
using Windows.Foundation;
using QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives;
using QuaneniaSoftware.UI.Xaml.Input;
using Windows.UI.Xaml.Input;
#endif

namespace QuaneniaSoftware.UI.Xaml.Controls.Editors {
	using SizeHelper = QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives.SizeHelper;

	/// <summary>
	/// Implements an <see cref="EditBoxBase{T}"/> to edit <see cref="Size"/> values.
	/// </summary>
	public class SizeEditBox : PartEditBoxBase<Size?> {

		/// <summary>
		/// Identifies the Format dependency property.
		/// </summary>
		public static readonly DependencyProperty FormatProperty = DependencyProperty.Register("Format", typeof(string), typeof(SizeEditBox), new PropertyMetadata("G", OnFormatPropertyValueChanged));

		/// <summary>
		/// Identifies the LargeChange dependency property.
		/// </summary>
		public static readonly DependencyProperty LargeChangeProperty = DependencyProperty.Register("LargeChange", typeof(Size), typeof(SizeEditBox), new PropertyMetadata(SizeHelper.DefaultLargeChangeSize));

        /// <summary>
        /// Identifies the Minimum dependency property.
        /// </summary>
        public static readonly DependencyProperty MinimumProperty = DependencyProperty.Register("Minimum", typeof(Size), typeof(SizeEditBox), new PropertyMetadata(SizeHelper.DefaultMinSize, OnMinimumPropertyValueChanged));

		/// <summary>
		/// Identifies the Maximum dependency property.
		/// </summary>
		public static readonly DependencyProperty MaximumProperty = DependencyProperty.Register("Maximum", typeof(Size), typeof(SizeEditBox), new PropertyMetadata(SizeHelper.DefaultMaxSize, OnMaximumPropertyValueChanged));

		/// <summary>
		/// Identifies the ResolvedFormat dependency property.
		/// </summary>
		public static readonly DependencyProperty ResolvedFormatProperty = DependencyProperty.Register("ResolvedFormat", typeof(string), typeof(SizeEditBox), new PropertyMetadata(DoubleHelper.GetResolvedFormat("G", CultureInfo.CurrentCulture)));

		/// <summary>
		/// Identifies the SmallChange dependency property.
		/// </summary>
		public static readonly DependencyProperty SmallChangeProperty = DependencyProperty.Register("SmallChange", typeof(Size), typeof(SizeEditBox), new PropertyMetadata(SizeHelper.DefaultSmallChangeSize));

		/// <summary>
		/// Occurs when the <see cref="Value"/> changes.
		/// </summary>
		public event EventHandler ValueChanged;

		/// <summary>
		/// Initializes a new instance of the <see cref="SizeEditBox"/> class.
		/// </summary>
		public SizeEditBox() {
			this.DefaultStyleKey = typeof(SizeEditBox);
		}

		/// <summary>
		/// Called when the format property has been changed.
		/// </summary>
		private static void OnFormatPropertyValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			SizeEditBox control = (SizeEditBox)sender;
			control.ResolvedFormat = DoubleHelper.GetResolvedFormat(e.NewValue as string, CultureInfo.CurrentCulture);
			control.InvalidateParts();
			control.UpdateIntermediateValueAndTextFromValue();
		}

		/// <summary>
		/// Called when the maximum property has been changed.
		/// </summary>
		private static void OnMaximumPropertyValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			var control = (SizeEditBox)sender;
			if (control.Value.HasValue) {
				var sizeValue = SizeHelper.Range(control.Value.Value, control.Minimum, control.Maximum);
				if ((control.Value == null) || (control.Value.Value != sizeValue))
					control.Value = sizeValue;
			}
		}

		/// <summary>
		/// Called when the minimum property has been changed.
		/// </summary>
		private static void OnMinimumPropertyValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			var control = (SizeEditBox)sender;
			if (control.Value.HasValue) {
				var sizeValue = SizeHelper.Range(control.Value.Value, control.Minimum, control.Maximum);
				if ((control.Value == null) || (control.Value.Value != sizeValue))
					control.Value = sizeValue;
			}
		}

		/// <summary>
		/// Converts the specified value to a <see cref="String"/> using UI settings.
		/// </summary>
		/// <param name="valueToConvert">The value to convert.</param>
		/// <returns>A <see cref="String"/>.</returns>
		protected override string ConvertToString(Size? valueToConvert) {
			return SizeHelper.ConvertToString(valueToConvert, this.ResolvedFormat) ?? String.Empty;
		}

		/// <summary>
		/// Creates and returns an <see cref="IncrementalChangeRequest{T}"/>.
		/// </summary>
		/// <param name="kind">The <see cref="IncrementalChangeRequestKind"/> for the request.</param>
		/// <returns>An <see cref="IncrementalChangeRequest{T}"/>.</returns>
		protected override IncrementalChangeRequest<Size?> CreateIncrementalChangeRequest(IncrementalChangeRequestKind kind) {
			return new IncrementalChangeRequest<Size?> {
				Kind = (this.IntermediateValue != null) ? kind : IncrementalChangeRequestKind.ChangeAll,
				LargeChange = this.LargeChange,
				Maximum = this.Maximum,
				Minimum = this.Minimum,
				SmallChange = this.SmallChange,
				Value = this.IntermediateValue ?? SizeHelper.Range(SizeHelper.DefaultSize, this.Minimum, this.Maximum)
			};
		}

		/// <summary>
		/// Gets or sets how the <see cref="SizeEditBox"/> should format the values.
		/// </summary>
		public string Format {
			get { return (string)this.GetValue(FormatProperty); }
			set { this.SetValue(FormatProperty, value); }
		}

		/// <summary>
		/// Generates and returns the parts this control requires.
		/// </summary>
		/// <returns>An ordered list of parts.</returns>
		/// <remarks>When overridden in a derived class, the ordering of the parts is significant to the value text.</remarks>
		protected override IList<IPart> GenerateParts() {
			return SizeHelper.GenerateParts(this.ResolvedFormat, CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// Determines whether the specified value is valid.
		/// </summary>
		/// <param name="value">The value to evalute.</param>
		/// <returns>
		/// <c>true</c> if the <paramref name="value"/> is valid; otherwise, <c>false</c>.
		/// </returns>
		protected override bool IsValidValue(Size? value) {
			if (value != null) {
				var rangedValue = SizeHelper.Range((Size)value, this.Minimum, this.Maximum);
				return ((Size?)rangedValue == value);
			}
			else
				return this.IsNullAllowed;
		}

		/// <summary>
		/// Gets or sets the value to change incrementally when Page Up or Page Down is pressed.
		/// </summary>
		public Size LargeChange {
			get { return (Size)this.GetValue(LargeChangeProperty); }
			set { this.SetValue(LargeChangeProperty, value); }
		}

		/// <summary>
		/// Gets or sets the maximum allowable value.
		/// </summary>
		/// <value>The maximum allowable value.</value>
		public Size Maximum {
			get { return (Size)this.GetValue(MaximumProperty); }
			set { this.SetValue(MaximumProperty, value); }
		}

		/// <summary>
		/// Gets or sets the minimum allowable value.
		/// </summary>
		/// <value>The minimum allowable value.</value>
		public Size Minimum {
			get { return (Size)this.GetValue(MinimumProperty); }
			set { this.SetValue(MinimumProperty, value); }
		}
		
		/// <summary>
		/// Raises the <see cref="ValueChanged"/> event.
		/// </summary>
		protected override void RaiseValueChangedEvent() {
			var eh = this.ValueChanged;
			if (eh != null)
				eh(this, EventArgs.Empty);
		}

		/// <summary>
		/// Resets the value to a default unset state.
		/// </summary>
		protected override void ResetValue() {
			this.UpdateIntermediateValueAndTextFromValue();
			if (this.IsNullAllowed)
				this.Value = null;
			else
				this.Value = SizeHelper.Range(SizeHelper.DefaultSize, this.Minimum, this.Maximum);
		}

		/// <summary>
		/// Gets or sets the resolved format of the control.
		/// </summary>
		/// <value>The format.</value>
		public string ResolvedFormat {
			get { return (string)this.GetValue(ResolvedFormatProperty); }
			private set { this.SetValue(ResolvedFormatProperty, value); }
		}

		/// <summary>
		/// Gets or sets the value to change incrementally when the up or down arrow is pressed.
		/// </summary>
		public Size SmallChange {
			get { return (Size)this.GetValue(SmallChangeProperty); }
			set { this.SetValue(SmallChangeProperty, value); }
		}

		/// <summary>
		/// Converts the specified string to a nullable <see cref="Size"/> value.
		/// </summary>
		/// <param name="textToConvert">The value to convert.</param>
		/// <param name="value">When the method returns, contains the converted value.</param>
		/// <returns>
		/// <b>true</b> if the value was successfully converted; otherwise, <b>false</b>.
		/// </returns>
		protected override bool TryConvertFromString(string textToConvert, out Size? value) {
			return SizeHelper.TryConvertFromString(textToConvert, this.ResolvedFormat, out value) && ((value != null) || this.IsNullAllowed);
		}

	}
}
