namespace QuaneniaSoftware.Products.Editors {
	using Windows.UI.Xaml.Controls;

	/// <summary>
	/// Provides the license branding for the editors.
	/// </summary>
	public class EditorsLogo : Control {

		/// <summary>
		/// Initializes a new instance of the <see cref="EditorsLogo" /> class.
		/// </summary>
		public EditorsLogo() {
			this.DefaultStyleKey = typeof(EditorsLogo);
		}
	}
}
