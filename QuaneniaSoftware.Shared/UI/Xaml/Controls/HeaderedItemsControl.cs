using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace QuaneniaSoftware.UI.Xaml.Controls {

	/// <summary>
	/// Represents an <see cref="ItemsControl"/> that has a header.
	/// </summary>
	public class HeaderedItemsControl : ItemsControl {

		#region Dependency Property Definitions

		/// <summary>
		/// Identifies the <see cref="Header"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty HeaderProperty = DependencyProperty.Register(nameof(Header), typeof(object), typeof(HeaderedItemsControl), new PropertyMetadata(null));

		/// <summary>
		/// Identifies the <see cref="HeaderTemplate"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty HeaderTemplateProperty = DependencyProperty.Register(nameof(HeaderTemplate), typeof(DataTemplate), typeof(HeaderedItemsControl), new PropertyMetadata(null));

		/// <summary>
		/// Identifies the <see cref="HeaderTemplateSelector"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty HeaderTemplateSelectorProperty = DependencyProperty.Register(nameof(HeaderTemplateSelector), typeof(DataTemplateSelector), typeof(HeaderedItemsControl), new PropertyMetadata(null));

		#endregion

		/// <summary>
		/// Gets or sets the content of the header.
		/// </summary>
		public object Header {
			get { return this.GetValue(HeaderProperty); }
			set { this.SetValue(HeaderProperty, value); }
		}

		/// <summary>
		/// Gets or sets the <see cref="DataTemplate"/> that displays the header.
		/// </summary>
		public DataTemplate HeaderTemplate {
			get { return (DataTemplate)this.GetValue(HeaderTemplateProperty); }
			set { this.SetValue(HeaderTemplateProperty, value); }
		}

		/// <summary>
		/// Gets or sets the <see cref="DataTemplateSelector"/> that chooses the template that displays the header.
		/// </summary>
		public DataTemplateSelector HeaderTemplateSelector {
			get { return (DataTemplateSelector)this.GetValue(HeaderTemplateSelectorProperty); }
			set { this.SetValue(HeaderTemplateSelectorProperty, value); }
		}

	}

}
