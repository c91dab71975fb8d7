using QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives;

namespace QuaneniaSoftware.UI.Xaml.Controls.MicroCharts {

	/// <summary>
	/// Represents a series drawn as a line through its points.
	/// </summary>
	public class MicroLineSeries : MicroLineSeriesBase {

		/// <summary>
		/// Initializes a new instance of the <see cref="MicroLineSeries"/> class.
		/// </summary>
		public MicroLineSeries() {
			this.DefaultStyleKey = typeof(MicroLineSeries);
		}

	}

}
