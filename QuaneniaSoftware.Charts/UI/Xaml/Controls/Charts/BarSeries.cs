using QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts {

	/// <summary>
	/// Represents a series drawn as bars.
	/// </summary>
	public class BarSeries : BarSeriesBase {

		/// <summary>
		/// Initializes a new instance of the <see cref="BarSeries"/> class.
		/// </summary>
		public BarSeries() {
			this.DefaultStyleKey = typeof(BarSeries);
		}
	}
}
