using QuaneniaSoftware.UI.Xaml.Media;
using Windows.UI.Xaml.Markup;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes {

	/// <summary>
	/// Represents a color from a palette.
	/// </summary>
	public class PaletteData {
        /// <summary>
        /// Gets or sets the color value.
        /// </summary>
        public UIColor Color { get; set; }
    }
}
