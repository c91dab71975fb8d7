using Windows.UI.Xaml.Controls;

namespace QuaneniaSoftware.UI.Xaml.Controls {

	/// <summary>
	/// Represents a <see cref="ListBox"/> whose items are laid out in a row and scroll horizontally.
	/// </summary>
	/// <remarks>
	/// The default style in <c>Themes/Generic.xaml</c> gives it a horizontal items panel and a horizontally scrolling template.
	/// </remarks>
	public class HorizontalListBox : ListBox {

		/// <summary>
		/// Initializes a new instance of the <see cref="HorizontalListBox"/> class.
		/// </summary>
		public HorizontalListBox() {
			this.DefaultStyleKey = typeof(HorizontalListBox);
		}

	}

}
