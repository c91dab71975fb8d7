using System.Linq;
using QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes
{
    /// <summary>
    /// Provides the ability to style pie slices based on colors from a <see cref="Palette"/>.
    /// </summary>
    public class PieSlicePaletteStyleSelector : PaletteStyleSelectorBase<PaletteData>, IPieSliceStyleSelector
	{
        private const double MaxLightenAmount = 0.7d;

        /// <summary>
        /// Initializes a new instance of the <see cref="PieSlicePaletteStyleSelector"/> class.
        /// </summary>
        public PieSlicePaletteStyleSelector()
            : this(null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PieSlicePaletteStyleSelector"/> class.
        /// </summary>
        /// <param name="palette">The <see cref="Palette"/> associated with the instance.</param>
        public PieSlicePaletteStyleSelector(Palette palette)
        {
            // A palette is always set, so palette lookups start from a non-null palette.
            this.Palette = palette ?? new Palette();
        }

        /// <summary>
        /// Lightens the parent colour more for later slices, from 1/(n+1) up to n/(n+1) of the 0.7
        /// maximum. With 3 slices the amounts are 0.175, 0.35 and 0.525, so no child ever reaches
        /// the full 0.7 or matches another child.
        /// </summary>
        private static Color GetLightenedParentColor(int pieSliceIndex, int pieSliceCount, Color parentFill)
        {
            var lightenedParentColor = Media.UIColor.FromColor(parentFill);
            double amount = (pieSliceIndex + 1d) / (pieSliceCount + 1d);
            lightenedParentColor.Lighten(MaxLightenAmount * amount);
            return lightenedParentColor.ToColor();
        }

        /// <summary>
        /// Specifies the Style to apply to a pie slice within a child pie series.
        /// </summary>
        /// <param name="pieSliceIndex">The index of the pie slice.</param>
        /// <param name="pieSliceCount">The total number of pie slices.</param>
        /// <param name="parentFill">The fill color of the parent.</param>
        /// <param name="defaultStyle">The default <see cref="Style"/>.</param>
        /// <returns>A custom <see cref="Style"/>.</returns>
        public Style SelectChildPieSliceStyle(int pieSliceIndex, int pieSliceCount, Color parentFill, Style defaultStyle)
        {
            // Child slices do not use the palette at all. Their colour comes only from the parent
            // fill and the slice's position.
            var result = new Style(typeof(PieSlice));

            // Obtain the lightened parent fill color
            var lightenedParentColor = GetLightenedParentColor(pieSliceIndex, pieSliceCount, parentFill);

			// Add a brush setter
			var backgroundBrush = new SolidColorBrush(lightenedParentColor);
			// Only the background is set here, and the default style's setters are not copied in.
			result.Setters.Add(new Setter(Control.BackgroundProperty, backgroundBrush));

			// Return the result
			return result;
		}

		/// <summary>
		/// Specifies the Style to apply to a pie slice.
		/// </summary>
		/// <param name="pieSliceIndex">The index of the pie slice.</param>
        /// <param name="pieSliceCount">The total number of pie slices.</param>
		/// <param name="defaultStyle">The default <see cref="Style"/>.</param>
		/// <returns>A custom <see cref="Style"/>.</returns>
		public Style SelectPieSliceStyle(int pieSliceIndex, int pieSliceCount, Style defaultStyle)
		{
			// Initialize a new style
			var result = new Style(typeof(PieSlice));
            
            // Get the palette data
            var paletteData = this.GetPaletteData(pieSliceIndex, pieSliceCount);

            // Initialize brushes
            var backgroundBrush = new SolidColorBrush(paletteData.Color.ToColor());

			// Add the brush setters
			result.Setters.Add(new Setter(Control.BackgroundProperty, backgroundBrush));

			// Return the result
			return result;
        }
    }
}
