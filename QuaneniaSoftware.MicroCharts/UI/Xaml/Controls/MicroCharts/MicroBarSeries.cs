using QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives;

namespace QuaneniaSoftware.UI.Xaml.Controls.MicroCharts {

	/// <summary>
	/// Represents a series drawn as a bar from the baseline to each value.
	/// </summary>
	public class MicroBarSeries : MicroBarSeriesBase {

		/// <summary>
		/// Initializes a new instance of the <see cref="MicroBarSeries"/> class.
		/// </summary>
		public MicroBarSeries() {
			this.DefaultStyleKey = typeof(MicroBarSeries);
		}

	}

}
