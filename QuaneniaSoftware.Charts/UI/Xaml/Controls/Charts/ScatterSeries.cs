using QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives;
using Windows.UI.Xaml;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts {

	/// <summary>
	/// Represents a series drawn as a marker at each data point, with no line.
	/// </summary>
	public class ScatterSeries : LineSeriesBase {

		/// <summary>
		/// Initializes a new instance of the <see cref="ScatterSeries"/> class.
		/// </summary>
		public ScatterSeries() {
			this.DefaultStyleKey = typeof(ScatterSeries);
		}

		internal override bool HasLine {
			get { return false; }
		}

		/// <summary>
		/// Every point shows a marker, since the markers are the series.
		/// </summary>
		internal override ChartMarkerVisibility PlottedMarkerVisibility {
			get { return ChartMarkerVisibility.All; }
		}
	}
}
