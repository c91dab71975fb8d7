namespace QuaneniaSoftware.Products.MicroCharts {
	using Windows.UI.Xaml.Controls;

	/// <summary>
	/// Provides the license branding for the micro charts.
	/// </summary>
	public class MicroChartsLogo : Control {

		/// <summary>
		/// Initializes a new instance of the <see cref="MicroChartsLogo" /> class.
		/// </summary>
		public MicroChartsLogo() {
			// The default template is looked up by this type, so the style must target
			// MicroChartsLogo.
			DefaultStyleKey = typeof(MicroChartsLogo);
		}
	}
}
