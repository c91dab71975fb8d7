using QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives;

namespace QuaneniaSoftware.UI.Xaml.Controls.MicroCharts {

	/// <summary>
	/// Represents a series drawn as a marker at each point.
	/// </summary>
	public class MicroScatterSeries : MicroXYSeriesBase {

		/// <summary>
		/// Initializes a new instance of the <see cref="MicroScatterSeries"/> class.
		/// </summary>
		public MicroScatterSeries() {
			this.DefaultStyleKey = typeof(MicroScatterSeries);
		}

		/// <summary>
		/// Plots a marker at each point.
		/// </summary>
		/// <param name="plotter">The <see cref="MicroXYChartPlotter"/> whose axes place the points.</param>
		internal override void Plot(MicroXYChartPlotter plotter) {
			var markerPlotter = new MicroXYSeriesMarkerPlotter(this, plotter, MicroChartMarkerVisibility.All);
			var baselineValue = plotter.YAxis.Baseline;
			foreach (var dataPoint in this.DataPoints) {
				var point = plotter.GetDataPointPosition(this, dataPoint);
				markerPlotter.AddMarker(dataPoint, point.X, point.Y, baselineValue, false);
			}
		}

		/// <summary>
		/// Gets which points of the series show a marker: all of them.
		/// </summary>
		internal override MicroChartMarkerVisibility PlottedMarkerVisibility {
			get { return MicroChartMarkerVisibility.All; }
		}

	}

}
