using Windows.UI.Xaml;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts {

	/// <summary>
	/// Represents one entry of a chart legend: a marker style and a label.
	/// </summary>
	public class LegendKey : ObservableObjectBase {

		private string label;
		private Style legendMarkerStyle;

		/// <summary>
		/// Gets or sets the label text.
		/// </summary>
		/// <value>The label text.</value>
		public string Label {
			get { return this.label; }
			set {
				if (this.label != value) {
					this.label = value;
					this.NotifyPropertyChanged("Label");
				}
			}
		}

		/// <summary>
		/// Gets or sets the <see cref="Style"/> of the <see cref="ChartMarker"/> drawn beside the label.
		/// </summary>
		/// <value>The marker style.</value>
		public Style LegendMarkerStyle {
			get { return this.legendMarkerStyle; }
			set {
				if (this.legendMarkerStyle != value) {
					this.legendMarkerStyle = value;
					this.NotifyPropertyChanged("LegendMarkerStyle");
				}
			}
		}
	}
}
