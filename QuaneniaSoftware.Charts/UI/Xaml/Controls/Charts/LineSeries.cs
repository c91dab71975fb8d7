using QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts {

	/// <summary>
	/// Represents a series drawn as a line through its data points.
	/// </summary>
	public class LineSeries : LineSeriesBase {

		/// <summary>
		/// Initializes a new instance of the <see cref="LineSeries"/> class.
		/// </summary>
		public LineSeries() {
			this.DefaultStyleKey = typeof(LineSeries);
		}
	}
}
