using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace QuaneniaSoftware.Products.BarCodes
{
	/// <summary>
	/// Represents a logo control for the bar codes product.
	/// </summary>
	public class BarCodesLogo : Control
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="BarCodesLogo"/> class.
		/// </summary>
		public BarCodesLogo()
		{
			// The style key ties this control to the default template keyed by its own type, so
			// the logo's look comes from that template.
			this.DefaultStyleKey = typeof(BarCodesLogo);
		}
	}
}
