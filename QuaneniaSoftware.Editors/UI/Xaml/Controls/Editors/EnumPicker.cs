using System;
using System.Collections.Generic;
using Windows.UI.Xaml;
using QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives;
using QuaneniaSoftware.UI.Xaml.Media;

namespace QuaneniaSoftware.UI.Xaml.Controls.Editors {

	/// <summary>
	/// Represents a picker that selects an enumeration value from the <see cref="EnumListBox"/> of its template.
	/// </summary>
	/// <remarks>
	/// Choosing a value of an enumeration that is not a flags enumeration closes the popup the picker sits in.
	/// </remarks>
	[TemplatePart(Name = EnumPicker.ListBoxPartName, Type = typeof(EnumListBox))]
	public class EnumPicker : PickerBase {

		/// <summary>
		/// Identifies the <see cref="EnumSortComparer"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty EnumSortComparerProperty = DependencyProperty.Register("EnumSortComparer", typeof(IComparer<Enum>), typeof(EnumPicker), new PropertyMetadata(null, OnListPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="EnumType"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty EnumTypeProperty = DependencyProperty.Register("EnumType", typeof(Type), typeof(EnumPicker), new PropertyMetadata(null, OnListPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="UseDisplayAttributes"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty UseDisplayAttributesProperty = DependencyProperty.Register("UseDisplayAttributes", typeof(bool), typeof(EnumPicker), new PropertyMetadata(true, OnListPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="Value"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(object), typeof(EnumPicker), new PropertyMetadata(null, OnValuePropertyValueChanged));

		private const string ListBoxPartName = "PART_ListBox";

		private EnumListBox listBox;

		/// <summary>
		/// Occurs when the value has changed.
		/// </summary>
		public event EventHandler ValueChanged;

		/// <summary>
		/// Initializes a new instance of the <c>EnumPicker</c> class.
		/// </summary>
		public EnumPicker() {
			this.DefaultStyleKey = typeof(EnumPicker);
		}

		private static void OnListPropertyValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			((EnumPicker)sender).UpdateListBox();
		}

		private static void OnValuePropertyValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			var picker = (EnumPicker)sender;
			if (picker.listBox != null)
				picker.listBox.EnumValue = picker.Value;

			EventHandler handler = picker.ValueChanged;
			if (handler != null)
				handler(picker, EventArgs.Empty);
		}

		/// <summary>
		/// Applies the template and joins its list box.
		/// </summary>
		protected override void OnApplyTemplate() {
			base.OnApplyTemplate();
			if (this.listBox != null)
				this.listBox.EnumValueChanged -= this.OnListBoxEnumValueChanged;
			this.listBox = this.GetTemplateChild(ListBoxPartName) as EnumListBox;
			if (this.listBox != null) {
				this.UpdateListBox();
				this.listBox.EnumValueChanged += this.OnListBoxEnumValueChanged;
			}
		}

		private void OnListBoxEnumValueChanged(object sender, EventArgs e) {
			if (object.Equals(this.Value, this.listBox.EnumValue))
				return;
			this.Value = this.listBox.EnumValue;

			// A single choice is complete, so the popup closes; flags are chosen one by one, so it stays open.
			if (!this.listBox.IsFlagsEnum) {
				var popup = VisualTreeHelperExtended.GetAncestorPopup(this);
				if (popup != null)
					popup.IsOpen = false;
			}
		}

		/// <summary>
		/// Passes the list settings and the value to the list box.
		/// </summary>
		private void UpdateListBox() {
			if (this.listBox == null)
				return;
			this.listBox.EnumType = this.EnumType;
			this.listBox.EnumSortComparer = this.EnumSortComparer;
			this.listBox.UseDisplayAttributes = this.UseDisplayAttributes;
			this.listBox.EnumValue = this.Value;
		}

		/// <summary>
		/// Gets or sets the comparer that sorts the values.
		/// </summary>
		public IComparer<Enum> EnumSortComparer {
			get { return (IComparer<Enum>)this.GetValue(EnumPicker.EnumSortComparerProperty); }
			set { this.SetValue(EnumPicker.EnumSortComparerProperty, value); }
		}

		/// <summary>
		/// Gets or sets the enumeration type, or <c>null</c> to use the type of the value.
		/// </summary>
		public Type EnumType {
			get { return (Type)this.GetValue(EnumPicker.EnumTypeProperty); }
			set { this.SetValue(EnumPicker.EnumTypeProperty, value); }
		}

		/// <summary>
		/// Gets or sets whether the names of values come from their <c>DisplayAttribute</c>.
		/// </summary>
		public bool UseDisplayAttributes {
			get { return (bool)this.GetValue(EnumPicker.UseDisplayAttributesProperty); }
			set { this.SetValue(EnumPicker.UseDisplayAttributesProperty, value); }
		}

		/// <summary>
		/// Gets or sets the value.
		/// </summary>
		public object Value {
			get { return this.GetValue(EnumPicker.ValueProperty); }
			set { this.SetValue(EnumPicker.ValueProperty, value); }
		}
	}
}
