using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Windows.UI.Xaml;
using QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives;

namespace QuaneniaSoftware.UI.Xaml.Controls.Editors {

	/// <summary>
	/// Provides a text box for editing enumeration values; the value steps through the values of <see cref="EnumType"/> in sorted order.
	/// </summary>
	public class EnumEditBox : PartEditBoxBase<object> {

		/// <summary>
		/// Identifies the <see cref="EnumSortComparer"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty EnumSortComparerProperty = DependencyProperty.Register(
			"EnumSortComparer",
			typeof(IComparer<Enum>),
			typeof(EnumEditBox),
			new PropertyMetadata(null));

		/// <summary>
		/// Identifies the <see cref="EnumType"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty EnumTypeProperty = DependencyProperty.Register(
			"EnumType",
			typeof(Type),
			typeof(EnumEditBox),
			new PropertyMetadata(null, OnEnumTypePropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="UseDisplayAttributes"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty UseDisplayAttributesProperty = DependencyProperty.Register(
			"UseDisplayAttributes",
			typeof(bool),
			typeof(EnumEditBox),
			new PropertyMetadata(true, OnUseDisplayAttributesPropertyValueChanged));

		#region Events

		/// <summary>
		/// Occurs when the value has changed.
		/// </summary>
		public event EventHandler ValueChanged;
		#endregion

		/// <summary>
		/// Initializes a new instance of the <c>EnumEditBox</c> class.
		/// </summary>
		public EnumEditBox() {
			this.DefaultStyleKey = typeof(EnumEditBox);
		}

		private static void OnEnumTypePropertyValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			EnumEditBox editBox = (EnumEditBox)sender;
			// A value of another type is replaced with the new type's default value.
			if ((editBox.Value != null) && (editBox.EnumType != null) && (editBox.Value.GetType() != editBox.EnumType))
				editBox.ResetValue();
			else
				editBox.UpdateIntermediateValueAndTextFromValue();
		}

		private static void OnUseDisplayAttributesPropertyValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			((EnumEditBox)sender).UpdateIntermediateValueAndTextFromValue();
		}

		/// <summary>
		/// Returns the values of an enumeration type, sorted by a comparer or, without one, in declaration order.
		/// </summary>
		/// <param name="enumType">The enumeration type.</param>
		/// <param name="comparer">The optional comparer.</param>
		/// <returns>The sorted values; empty when <paramref name="enumType"/> is not an enumeration type.</returns>
		internal static IList<Enum> GetSortedValues(Type enumType, IComparer<Enum> comparer) {
			if ((enumType == null) || (!enumType.GetTypeInfo().IsEnum))
				return new Enum[0];
			var values = Enum.GetValues(enumType).Cast<Enum>().Distinct().ToList();
			if (comparer != null)
				values.Sort(comparer);
			return values;
		}

		/// <summary>
		/// Returns the values before and after a value in sorted order, the limits an incremental change steps to.
		/// </summary>
		/// <param name="values">The sorted values.</param>
		/// <param name="value">The current value.</param>
		/// <param name="previous">The value before, or <c>null</c> at the first value.</param>
		/// <param name="next">The value after, or <c>null</c> at the last value.</param>
		internal static void GetAdjacentValues(IList<Enum> values, object value, out object previous, out object next) {
			int index = -1;
			for (int i = 0; i < values.Count; i++) {
				if (values[i].Equals(value)) {
					index = i;
					break;
				}
			}
			// A value not among the values (such as a flag combination) steps to the first or last value.
			previous = (index > 0 ? values[index - 1] : (index < 0 && values.Count > 0 ? values[0] : null));
			next = (index >= 0 ? (index < values.Count - 1 ? values[index + 1] : null) : (values.Count > 0 ? values[values.Count - 1] : null));
		}

		/// <summary>
		/// Converts the specified enumeration value to a <see cref="String"/>.
		/// </summary>
		/// <param name="valueToConvert">The value to convert.</param>
		/// <returns>
		/// A <see cref="String"/> that represents the specified value.
		/// </returns>
		protected override string ConvertToString(object valueToConvert) {
			return EnumHelper.ConvertToString(valueToConvert, this.UseDisplayAttributes) ?? string.Empty;
		}

		/// <summary>
		/// Creates the <see cref="IncrementalChangeRequest{T}"/> instance to use for incremental changes.
		/// </summary>
		/// <param name="kind">The incremental change direction.</param>
		/// <returns>The new <see cref="IncrementalChangeRequest{T}"/> instance.</returns>
		protected override IncrementalChangeRequest<object> CreateIncrementalChangeRequest(IncrementalChangeRequestKind kind) {
			IncrementalChangeRequest<object> request = new IncrementalChangeRequest<object>();
			Type enumType = EnumHelper.CoerceEnumType(this.EnumType, this.IntermediateValue);

			// With no intermediate value, an empty box receives the type's default value instead of a step.
			request.Kind = (this.IntermediateValue != null ? kind : IncrementalChangeRequestKind.ChangeAll);
			request.Value = this.IntermediateValue ?? EnumHelper.GetDefaultValue(enumType);

			// The enumeration part steps a decrease to Minimum and an increase to Maximum, so these are the adjacent values.
			object previous, next;
			GetAdjacentValues(GetSortedValues(enumType, this.EnumSortComparer), request.Value, out previous, out next);
			request.Minimum = previous;
			request.Maximum = next;
			return request;
		}

		/// <summary>
		/// Gets or sets the comparer that sorts the values of <see cref="EnumType"/>.
		/// </summary>
		/// <value>The comparer, or <c>null</c> for declaration order. The default is <c>null</c>.</value>
		public IComparer<Enum> EnumSortComparer {
			get { return (IComparer<Enum>)this.GetValue(EnumEditBox.EnumSortComparerProperty); }
			set { this.SetValue(EnumEditBox.EnumSortComparerProperty, value); }
		}

		/// <summary>
		/// Gets or sets the enumeration type edited.
		/// </summary>
		/// <value>The enumeration type, or <c>null</c> to use the type of the value.</value>
		public Type EnumType {
			get { return (Type)this.GetValue(EnumEditBox.EnumTypeProperty); }
			set { this.SetValue(EnumEditBox.EnumTypeProperty, value); }
		}

		/// <summary>
		/// Gets a collection of parts based on the properties of the edit box.
		/// </summary>
		/// <returns>
		/// The collection of parts.
		/// </returns>
		protected override IList<IPart> GenerateParts() {
			return EnumHelper.GenerateParts();
		}

		/// <summary>
		/// Determines if the specified value is valid.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <returns>
		/// <c>true</c> if the specified value is valid; otherwise <c>false</c>.
		/// </returns>
		protected override bool IsValidValue(object value) {
			if (value != null)
				return EnumHelper.IsValidValue(EnumHelper.CoerceEnumType(this.EnumType, value), value);

			// A null value is valid only when IsNullAllowed is true.
			return this.IsNullAllowed;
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
			else this.Value = EnumHelper.GetDefaultValue(this.EnumType);
		}

		/// <summary>
		/// Attempts to convert the specified string to a value.
		/// </summary>
		/// <param name="textToConvert">The text to convert.</param>
		/// <param name="value">The enumeration value resulting from the conversion.</param>
		/// <returns>
		/// <c>true</c> if the text conversion succeeds; otherwise, <c>false</c>.
		/// </returns>
		protected override bool TryConvertFromString(string textToConvert, out object value) {
			Type enumType = EnumHelper.CoerceEnumType(this.EnumType, this.Value);
			return ((EnumHelper.TryConvertFromString(enumType, textToConvert, this.UseDisplayAttributes, out value)) && ((value != null) || (this.IsNullAllowed)));
		}

		/// <summary>
		/// Gets or sets whether the names of values come from their <c>DisplayAttribute</c>.
		/// </summary>
		/// <value><c>true</c> if display names are used; otherwise, <c>false</c>. The default is <c>true</c>.</value>
		public bool UseDisplayAttributes {
			get { return (bool)this.GetValue(EnumEditBox.UseDisplayAttributesProperty); }
			set { this.SetValue(EnumEditBox.UseDisplayAttributesProperty, value); }
		}
	}
}
