using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Primitives {

	/// <summary>
	/// Represents a control that shows the content an <see cref="IContentProvider"/> creates.
	/// </summary>
	public class ContentProviderPresenter : ContentControl {

		/// <summary>
		/// Identifies the <see cref="ContentProvider"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ContentProviderProperty = DependencyProperty.Register("ContentProvider", typeof(IContentProvider), typeof(ContentProviderPresenter), new PropertyMetadata(null, OnContentProviderPropertyValueChanged));

		/// <summary>
		/// Initializes a new instance of the <see cref="ContentProviderPresenter"/> class.
		/// </summary>
		public ContentProviderPresenter() {
			this.DefaultStyleKey = typeof(ContentProviderPresenter);
		}

		/// <summary>
		/// Gets or sets the <see cref="IContentProvider"/> whose content is shown.
		/// </summary>
		/// <value>The content provider, or <c>null</c> for no content.</value>
		public IContentProvider ContentProvider {
			get { return (IContentProvider)this.GetValue(ContentProviderProperty); }
			set { this.SetValue(ContentProviderProperty, value); }
		}

		/// <summary>
		/// Creates the content of a new provider.
		/// </summary>
		private static void OnContentProviderPropertyValueChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e) {
			ContentProviderPresenter presenter = (ContentProviderPresenter)obj;
			IContentProvider contentProvider = e.NewValue as IContentProvider;
			presenter.Content = (contentProvider != null ? contentProvider.GetContent() : null);
		}

	}

}
