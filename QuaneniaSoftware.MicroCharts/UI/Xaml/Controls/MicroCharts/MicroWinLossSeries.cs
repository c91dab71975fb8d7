using QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives;

namespace QuaneniaSoftware.UI.Xaml.Controls.MicroCharts {

	/// <summary>
	/// Represents a series that shows only whether each value is above (a win), on or below (a loss) the baseline,
	/// as bars of equal length.
	/// </summary>
	public class MicroWinLossSeries : MicroBarSeriesBase {

		/// <summary>
		/// Initializes a new instance of the <see cref="MicroWinLossSeries"/> class.
		/// </summary>
		public MicroWinLossSeries() {
			this.DefaultStyleKey = typeof(MicroWinLossSeries);
		}

		/// <summary>
		/// Gets whether the values are replaced by their sign against the baseline; they are.
		/// </summary>
		internal override bool RequiresNormalizedValues {
			get { return true; }
		}

	}

}
