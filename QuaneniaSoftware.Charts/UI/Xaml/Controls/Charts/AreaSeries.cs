using QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives;
using Windows.UI.Xaml;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts {

	/// <summary>
	/// Represents a series drawn as a filled area between its data points and the baseline, or
	/// the series below it when stacked, with an optional line along the top.
	/// </summary>
	public class AreaSeries : LineSeriesBase {

		/// <summary>
		/// Identifies the <see cref="AreaStyle"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty AreaStyleProperty = DependencyProperty.Register("AreaStyle", typeof(Style), typeof(AreaSeries), new PropertyMetadata(null, OnPropertyChanged));

		/// <summary>
		/// Identifies the <see cref="LineVisibility"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty LineVisibilityProperty = DependencyProperty.Register("LineVisibility", typeof(LineSeriesVisibility), typeof(AreaSeries), new PropertyMetadata(LineSeriesVisibility.All, OnPropertyChanged));

		/// <summary>
		/// Initializes a new instance of the <see cref="AreaSeries"/> class.
		/// </summary>
		public AreaSeries() {
			this.DefaultStyleKey = typeof(AreaSeries);
		}

		internal override bool HasArea {
			get { return true; }
		}

		internal override LineSeriesVisibility PlottedLineVisibility {
			get { return this.LineVisibility; }
		}

		/// <summary>
		/// Gets or sets the style of the area.
		/// </summary>
		public Style AreaStyle {
			get { return (Style)this.GetValue(AreaStyleProperty); }
			set { this.SetValue(AreaStyleProperty, value); }
		}

		/// <summary>
		/// Gets or sets which parts of the line along the top of the area are drawn: on or above the
		/// baseline, below it, both or none.
		/// </summary>
		public LineSeriesVisibility LineVisibility {
			get { return (LineSeriesVisibility)this.GetValue(LineVisibilityProperty); }
			set { this.SetValue(LineVisibilityProperty, value); }
		}
	}
}
