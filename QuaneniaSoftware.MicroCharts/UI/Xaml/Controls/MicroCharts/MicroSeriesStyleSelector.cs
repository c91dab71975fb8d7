using QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives;
using Windows.UI.Xaml;

namespace QuaneniaSoftware.UI.Xaml.Controls.MicroCharts {

	/// <summary>
	/// Selects the styles of the parts of a micro chart series; this base class keeps each default style.
	/// </summary>
	/// <remarks>
	/// A chart passes each part's own style as the default style, and draws the part with the returned style.
	/// </remarks>
	public class MicroSeriesStyleSelector {

		/// <summary>
		/// Selects the <see cref="Style"/> to use for the fill of a high value's area, such as the highest bar.
		/// </summary>
		/// <param name="series">The <see cref="MicroSeriesBase"/> to which the values belong.</param>
		/// <param name="defaultStyle">The default <see cref="Style"/>.</param>
		/// <returns>The <see cref="Style"/> to use; this implementation returns <paramref name="defaultStyle"/>.</returns>
		public virtual Style SelectAreaHighStyle(MicroSeriesBase series, Style defaultStyle) {
			return defaultStyle;
		}

		/// <summary>
		/// Selects the <see cref="Style"/> to use for the fill of a low value's area, such as the lowest bar.
		/// </summary>
		/// <param name="series">The <see cref="MicroSeriesBase"/> to which the values belong.</param>
		/// <param name="defaultStyle">The default <see cref="Style"/>.</param>
		/// <returns>The <see cref="Style"/> to use; this implementation returns <paramref name="defaultStyle"/>.</returns>
		public virtual Style SelectAreaLowStyle(MicroSeriesBase series, Style defaultStyle) {
			return defaultStyle;
		}

		/// <summary>
		/// Selects the <see cref="Style"/> to use for the fill of the area below the baseline.
		/// </summary>
		/// <param name="series">The <see cref="MicroSeriesBase"/> to which the values belong.</param>
		/// <param name="defaultStyle">The default <see cref="Style"/>.</param>
		/// <returns>The <see cref="Style"/> to use; this implementation returns <paramref name="defaultStyle"/>.</returns>
		public virtual Style SelectAreaNegativeStyle(MicroSeriesBase series, Style defaultStyle) {
			return defaultStyle;
		}

		/// <summary>
		/// Selects the <see cref="Style"/> to use for the fill of the values' area, such as an area or a bar.
		/// </summary>
		/// <param name="series">The <see cref="MicroSeriesBase"/> to which the values belong.</param>
		/// <param name="defaultStyle">The default <see cref="Style"/>.</param>
		/// <returns>The <see cref="Style"/> to use; this implementation returns <paramref name="defaultStyle"/>.</returns>
		public virtual Style SelectAreaStyle(MicroSeriesBase series, Style defaultStyle) {
			return defaultStyle;
		}

		/// <summary>
		/// Selects the <see cref="Style"/> to use for the legend marker.
		/// </summary>
		/// <param name="series">The <see cref="MicroXYSeriesBase"/> to which the values belong.</param>
		/// <param name="defaultStyle">The default <see cref="Style"/>.</param>
		/// <returns>The <see cref="Style"/> to use; this implementation returns <paramref name="defaultStyle"/>.</returns>
		public virtual Style SelectLegendMarkerStyle(MicroXYSeriesBase series, Style defaultStyle) {
			return defaultStyle;
		}

		/// <summary>
		/// Selects the <see cref="Style"/> to use for the line below the baseline.
		/// </summary>
		/// <param name="series">The <see cref="MicroSeriesBase"/> to which the values belong.</param>
		/// <param name="defaultStyle">The default <see cref="Style"/>.</param>
		/// <returns>The <see cref="Style"/> to use; this implementation returns <paramref name="defaultStyle"/>.</returns>
		public virtual Style SelectLineNegativeStyle(MicroSeriesBase series, Style defaultStyle) {
			return defaultStyle;
		}

		/// <summary>
		/// Selects the <see cref="Style"/> to use for the values' line.
		/// </summary>
		/// <param name="series">The <see cref="MicroSeriesBase"/> to which the values belong.</param>
		/// <param name="defaultStyle">The default <see cref="Style"/>.</param>
		/// <returns>The <see cref="Style"/> to use; this implementation returns <paramref name="defaultStyle"/>.</returns>
		public virtual Style SelectLineStyle(MicroSeriesBase series, Style defaultStyle) {
			return defaultStyle;
		}

		/// <summary>
		/// Selects the <see cref="Style"/> to use for the first value's marker.
		/// </summary>
		/// <param name="series">The <see cref="MicroSeriesBase"/> to which the values belong.</param>
		/// <param name="defaultStyle">The default <see cref="Style"/>.</param>
		/// <returns>The <see cref="Style"/> to use; this implementation returns <paramref name="defaultStyle"/>.</returns>
		public virtual Style SelectMarkerFirstStyle(MicroSeriesBase series, Style defaultStyle) {
			return defaultStyle;
		}

		/// <summary>
		/// Selects the <see cref="Style"/> to use for the highest value's marker.
		/// </summary>
		/// <param name="series">The <see cref="MicroSeriesBase"/> to which the values belong.</param>
		/// <param name="defaultStyle">The default <see cref="Style"/>.</param>
		/// <returns>The <see cref="Style"/> to use; this implementation returns <paramref name="defaultStyle"/>.</returns>
		public virtual Style SelectMarkerHighStyle(MicroSeriesBase series, Style defaultStyle) {
			return defaultStyle;
		}

		/// <summary>
		/// Selects the <see cref="Style"/> to use for the last value's marker.
		/// </summary>
		/// <param name="series">The <see cref="MicroSeriesBase"/> to which the values belong.</param>
		/// <param name="defaultStyle">The default <see cref="Style"/>.</param>
		/// <returns>The <see cref="Style"/> to use; this implementation returns <paramref name="defaultStyle"/>.</returns>
		public virtual Style SelectMarkerLastStyle(MicroSeriesBase series, Style defaultStyle) {
			return defaultStyle;
		}

		/// <summary>
		/// Selects the <see cref="Style"/> to use for the lowest value's marker.
		/// </summary>
		/// <param name="series">The <see cref="MicroSeriesBase"/> to which the values belong.</param>
		/// <param name="defaultStyle">The default <see cref="Style"/>.</param>
		/// <returns>The <see cref="Style"/> to use; this implementation returns <paramref name="defaultStyle"/>.</returns>
		public virtual Style SelectMarkerLowStyle(MicroSeriesBase series, Style defaultStyle) {
			return defaultStyle;
		}

		/// <summary>
		/// Selects the <see cref="Style"/> to use for the markers of values below the baseline.
		/// </summary>
		/// <param name="series">The <see cref="MicroSeriesBase"/> to which the values belong.</param>
		/// <param name="defaultStyle">The default <see cref="Style"/>.</param>
		/// <returns>The <see cref="Style"/> to use; this implementation returns <paramref name="defaultStyle"/>.</returns>
		public virtual Style SelectMarkerNegativeStyle(MicroSeriesBase series, Style defaultStyle) {
			return defaultStyle;
		}

		/// <summary>
		/// Selects the <see cref="Style"/> to use for all values' markers.
		/// </summary>
		/// <param name="series">The <see cref="MicroSeriesBase"/> to which the values belong.</param>
		/// <param name="defaultStyle">The default <see cref="Style"/>.</param>
		/// <returns>The <see cref="Style"/> to use; this implementation returns <paramref name="defaultStyle"/>.</returns>
		public virtual Style SelectMarkerStyle(MicroSeriesBase series, Style defaultStyle) {
			return defaultStyle;
		}

	}

}
