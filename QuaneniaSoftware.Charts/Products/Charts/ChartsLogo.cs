namespace QuaneniaSoftware.Products.Charts {
	using Windows.UI.Xaml.Controls;

	/// <summary>
	/// Provides the license branding for the charts.
	/// </summary>
	public class ChartsLogo : Control {

		/// <summary>
		/// Initializes a new instance of the <see cref="ChartsLogo" /> class.
		/// </summary>
		public ChartsLogo() {
			// The default template is looked up by this type, so the style must target ChartsLogo.
			this.DefaultStyleKey = typeof(ChartsLogo);
		}
	}
}
