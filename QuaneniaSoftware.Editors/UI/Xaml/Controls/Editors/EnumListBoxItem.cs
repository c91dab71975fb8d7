using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace QuaneniaSoftware.UI.Xaml.Controls.Editors {

	/// <summary>
	/// Represents one value of an <see cref="EnumListBox"/>.
	/// </summary>
	public class EnumListBoxItem : ListBoxItem {

		/// <summary>
		/// Identifies the <see cref="IsGroupStart"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsGroupStartProperty = DependencyProperty.Register("IsGroupStart", typeof(bool), typeof(EnumListBoxItem), new PropertyMetadata(false));

		/// <summary>
		/// Identifies the <see cref="IsPartiallySelected"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty IsPartiallySelectedProperty = DependencyProperty.Register("IsPartiallySelected", typeof(bool), typeof(EnumListBoxItem), new PropertyMetadata(false));

		/// <summary>
		/// Initializes a new instance of the <c>EnumListBoxItem</c> class.
		/// </summary>
		public EnumListBoxItem() {
			this.DefaultStyleKey = typeof(EnumListBoxItem);
		}

		/// <summary>
		/// Gets whether the item starts a group: in a flags enumeration, the first single flag after the combined values.
		/// </summary>
		public bool IsGroupStart {
			get { return (bool)this.GetValue(EnumListBoxItem.IsGroupStartProperty); }
			internal set { this.SetValue(EnumListBoxItem.IsGroupStartProperty, value); }
		}

		/// <summary>
		/// Gets whether some, but not all, of the flags of the item's value are in the list box's value.
		/// </summary>
		public bool IsPartiallySelected {
			get { return (bool)this.GetValue(EnumListBoxItem.IsPartiallySelectedProperty); }
			internal set { this.SetValue(EnumListBoxItem.IsPartiallySelectedProperty, value); }
		}

		/// <summary>
		/// Gets or sets the enumeration value the item stands for.
		/// </summary>
		internal Enum Value { get; set; }
	}
}
