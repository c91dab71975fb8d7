/*
 * Per-series style hooks, one for each visual element; each method receives the series and a
 * default Style.
 */
using Windows.UI.Xaml;
using QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts {

	public interface ISeriesStyleSelector {
		Style SelectAreaStyle(SeriesBase series, Style defaultStyle);
		Style SelectBarStyle(SeriesBase series, Style defaultStyle);
		/// <summary>
		/// Unlike the other four methods, this one takes an XYSeriesBase rather than a SeriesBase.
		/// </summary>
		Style SelectLegendMarkerStyle(XYSeriesBase series, Style defaultStyle);
		Style SelectLineStyle(SeriesBase series, Style defaultStyle);
		Style SelectMarkerStyle(SeriesBase series, Style defaultStyle);
	}
}
