using Windows.UI.Xaml.Controls;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives
{
	/// <summary>
	/// An control containing a list of <see cref="LegendItem"/> objects.
	/// </summary>
	public class Legend
		: ItemsControl
	{
		/// <summary>
		/// Initializes a new <see cref="Legend"/> instance.
		/// </summary>
		public Legend()
		{
			// The platform looks up the default template keyed by Legend instead of the one for
			// ItemsControl.
			this.DefaultStyleKey = typeof(Legend);
		}
	}
}
