using System;
using System.Collections.Generic;
using System.Linq;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives;

namespace QuaneniaSoftware.UI.Xaml.Controls.Editors {

	/// <summary>
	/// Represents a list box of the values of an enumeration type; in a flags enumeration several values may be selected and are combined.
	/// </summary>
	public class EnumListBox : ListBox {

		/// <summary>
		/// Identifies the <see cref="EnumSortComparer"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty EnumSortComparerProperty = DependencyProperty.Register("EnumSortComparer", typeof(IComparer<Enum>), typeof(EnumListBox), new PropertyMetadata(null, OnItemsPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="EnumType"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty EnumTypeProperty = DependencyProperty.Register("EnumType", typeof(Type), typeof(EnumListBox), new PropertyMetadata(null, OnItemsPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="EnumValue"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty EnumValueProperty = DependencyProperty.Register("EnumValue", typeof(object), typeof(EnumListBox), new PropertyMetadata(null, OnEnumValuePropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="IsFlagsEnum"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsFlagsEnumProperty = DependencyProperty.Register("IsFlagsEnum", typeof(bool), typeof(EnumListBox), new PropertyMetadata(false));

		/// <summary>
		/// Identifies the <see cref="UseDisplayAttributes"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty UseDisplayAttributesProperty = DependencyProperty.Register("UseDisplayAttributes", typeof(bool), typeof(EnumListBox), new PropertyMetadata(true, OnItemsPropertyValueChanged));

		private bool isUpdatingSelection;

		/// <summary>
		/// Occurs when <see cref="EnumValue"/> has changed.
		/// </summary>
		public event EventHandler EnumValueChanged;

		/// <summary>
		/// Initializes a new instance of the <c>EnumListBox</c> class.
		/// </summary>
		public EnumListBox() {
			this.DefaultStyleKey = typeof(EnumListBox);
			this.SelectionChanged += this.OnSelectionChanged;
		}

		private static void OnEnumValuePropertyValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			var listBox = (EnumListBox)sender;
			if ((listBox.EnumType == null) && (listBox.EnumValue != null))
				listBox.UpdateItems();
			else
				listBox.UpdateSelection();

			EventHandler handler = listBox.EnumValueChanged;
			if (handler != null)
				handler(listBox, EventArgs.Empty);
		}

		private static void OnItemsPropertyValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			((EnumListBox)sender).UpdateItems();
		}

		/// <summary>
		/// Returns whether an enumeration value is a single flag (one bit).
		/// </summary>
		internal static bool IsSingleFlag(Enum value) {
			long bits = Convert.ToInt64(value);
			return (bits != 0) && ((bits & (bits - 1)) == 0);
		}

		/// <summary>
		/// Returns the combined value of the selected items.
		/// </summary>
		private object GetSelectedValue(Type enumType) {
			var selected = this.SelectedItems.OfType<EnumListBoxItem>().Select(i => i.Value).ToList();
			if (!this.IsFlagsEnum)
				return selected.FirstOrDefault();
			long bits = selected.Aggregate(0L, (current, value) => current | Convert.ToInt64(value));
			return Enum.ToObject(enumType, bits);
		}

		private void OnSelectionChanged(object sender, SelectionChangedEventArgs e) {
			if (this.isUpdatingSelection)
				return;
			Type enumType = EnumHelper.CoerceEnumType(this.EnumType, this.EnumValue);
			if (enumType != null)
				this.EnumValue = this.GetSelectedValue(enumType);
		}

		/// <summary>
		/// Fills the list with one item per value of the enumeration type, in sorted order.
		/// </summary>
		private void UpdateItems() {
			Type enumType = EnumHelper.CoerceEnumType(this.EnumType, this.EnumValue);
			this.IsFlagsEnum = EnumHelper.IsFlagEnum(enumType);

			this.isUpdatingSelection = true;
			try {
				this.SelectionMode = (this.IsFlagsEnum ? SelectionMode.Multiple : SelectionMode.Single);
				this.Items.Clear();
				bool isPreviousSingleFlag = true;
				foreach (var value in EnumEditBox.GetSortedValues(enumType, this.EnumSortComparer)) {
					var item = new EnumListBoxItem() {
						Content = EnumHelper.ConvertToString(value, this.UseDisplayAttributes),
						Value = value
					};
					bool isSingleFlag = IsSingleFlag(value);
					item.IsGroupStart = (this.IsFlagsEnum) && (isSingleFlag) && (!isPreviousSingleFlag);
					isPreviousSingleFlag = isSingleFlag;
					this.Items.Add(item);
				}
			}
			finally {
				this.isUpdatingSelection = false;
			}
			this.UpdateSelection();
		}

		/// <summary>
		/// Selects the items that make up <see cref="EnumValue"/>, marking those partly included.
		/// </summary>
		private void UpdateSelection() {
			this.isUpdatingSelection = true;
			try {
				object enumValue = this.EnumValue;
				long bits = (enumValue != null ? Convert.ToInt64(enumValue) : 0);
				foreach (var item in this.Items.OfType<EnumListBoxItem>()) {
					bool isSelected;
					if (this.IsFlagsEnum) {
						long itemBits = Convert.ToInt64(item.Value);
						isSelected = (enumValue != null) && (itemBits == 0 ? bits == 0 : (bits & itemBits) == itemBits);
						item.IsPartiallySelected = (!isSelected) && ((bits & itemBits) != 0);
					}
					else
						isSelected = item.Value.Equals(enumValue);
					item.IsSelected = isSelected;
				}
			}
			finally {
				this.isUpdatingSelection = false;
			}
		}

		/// <summary>
		/// Gets or sets the comparer that sorts the values.
		/// </summary>
		/// <value>The comparer, or <c>null</c> for declaration order. The default is <c>null</c>.</value>
		public IComparer<Enum> EnumSortComparer {
			get { return (IComparer<Enum>)this.GetValue(EnumListBox.EnumSortComparerProperty); }
			set { this.SetValue(EnumListBox.EnumSortComparerProperty, value); }
		}

		/// <summary>
		/// Gets or sets the enumeration type listed.
		/// </summary>
		/// <value>The enumeration type, or <c>null</c> to use the type of <see cref="EnumValue"/>.</value>
		public Type EnumType {
			get { return (Type)this.GetValue(EnumListBox.EnumTypeProperty); }
			set { this.SetValue(EnumListBox.EnumTypeProperty, value); }
		}

		/// <summary>
		/// Gets or sets the selected value; in a flags enumeration, the combination of the selected values.
		/// </summary>
		public object EnumValue {
			get { return this.GetValue(EnumListBox.EnumValueProperty); }
			set { this.SetValue(EnumListBox.EnumValueProperty, value); }
		}

		/// <summary>
		/// Gets whether the enumeration type is a flags enumeration, whose values may be combined.
		/// </summary>
		public bool IsFlagsEnum {
			get { return (bool)this.GetValue(EnumListBox.IsFlagsEnumProperty); }
			private set { this.SetValue(EnumListBox.IsFlagsEnumProperty, value); }
		}

		/// <summary>
		/// Gets or sets whether the names of values come from their <c>DisplayAttribute</c>.
		/// </summary>
		/// <value><c>true</c> if display names are used; otherwise, <c>false</c>. The default is <c>true</c>.</value>
		public bool UseDisplayAttributes {
			get { return (bool)this.GetValue(EnumListBox.UseDisplayAttributesProperty); }
			set { this.SetValue(EnumListBox.UseDisplayAttributesProperty, value); }
		}
	}
}
