using System.Collections.Generic;
using System.Linq;
using QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Markup;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts.Palettes
{
    /// <summary>
    /// Provides a base implementation for selecting styles using a <see cref="Palette"/>.
    /// </summary>
    /// <typeparam name="T">The type of <see cref="PaletteData"/> to support.</typeparam>
    [ContentProperty(Name = "Palette")]
    public class PaletteStyleSelectorBase<T> where T : PaletteData, new()
    {
        /// <summary>
        /// Sentinel for a stroke thickness that has not been set. double.MinValue cannot be a real
        /// thickness.
        /// </summary>
        protected const double UnsetStrokeThickness = double.MinValue;

		/// <summary>
		/// Represents an unset color value.
		/// </summary>
        protected static readonly Windows.UI.Color UnsetColor = Media.UIColor.FromWebColor("#00000000").ToColor();

        /// <summary>
        /// Null only before the first Palette assignment. The setter rejects null, and both derived
        /// constructors assign a palette.
        /// </summary>
        Palette palette;
		/// <summary>
		/// One entry per palette colour, built lazily on the first lookup and cleared whenever the
		/// palette or a setting changes. An empty list means not yet built.
		/// </summary>
		private readonly List<T> cachedPaletteData = new List<T>();
        internal IStyleSettersCache StyleSettersCache = new StyleSettersCache();

        internal PaletteStyleSelectorBase()
        {
        }

        /// <summary>
        /// An empty or missing palette falls back to a single blue colour, so the cache is never
        /// empty after it is built and index lookups always have an entry.
        /// </summary>
        private static IEnumerable<Windows.UI.Color> GetColorsOrDefault(Palette targetPalette)
		{
			Windows.UI.Color[] colors = null;
			if (targetPalette != null)
				colors = targetPalette.Colors.ToArray();
			if (colors == null || colors.Length == 0)
				colors = new Windows.UI.Color[] { Windows.UI.Colors.Blue };
			return colors;
		}

		private static IEnumerable<T> GetPaletteDataFromColors(IEnumerable<Windows.UI.Color> colors)
		{
			return colors.Select(color =>
			{
				T paletteData = new T();
				paletteData.Color = Media.UIColor.FromColor(color);
				return paletteData;
			});
		}

		/// <summary>
		/// Maps an item index to a cache index. By default this wraps: with 4 colours, item 5 uses
		/// entry 1. Negative indexes are treated as 0.
		/// </summary>
		private int GetPaletteIndex(int index, int count)
		{
			// Quit early if no palette data is available
			if (this.palette == null || this.cachedPaletteData.Count == 0)
				return 0;

			// Ensure the index is not negative
			index = System.Math.Max(0, index);

			// Calculate the modulus of the index by the palette data count
			int indexModulus = index % this.cachedPaletteData.Count;

			// Check if we need to do an optimized distribution
			if ((this.palette.ColorSelectionHint == ColorSelectionHint.UniformDistribution) && 
				(count < this.palette.BaseColors.Count))
			{
				// Compute the ratio of the current index to the item count 
				double ratio = index / (double)System.Math.Max(1, count - 1);

				// Use the computed ratio to compute a uniform distribution across the base colors
				indexModulus = (int)(ratio * System.Math.Max(1, this.palette.BaseColors.Count - 1));
			}

			// Return the palette index
			return indexModulus;
		}

		/// <summary>
		/// Rebuilds only when the cache is empty, so repeated lookups stay cheap until the next
		/// invalidation.
		/// </summary>
		private void InitializePaletteData()
		{
			// Quit early if already initialized
			if (this.cachedPaletteData.Count > 0)
				return;

			// Get the colors from the palette
			var colors = GetColorsOrDefault(this.palette);

			// Convert the colors into palette data
			var paletteData = GetPaletteDataFromColors(colors);

			// Add the palette data to the cache
			this.cachedPaletteData.AddRange(paletteData);
		}

		/// <summary>
		/// Any change raised by the palette clears the cache, so the next lookup rebuilds from the
		/// current colours.
		/// </summary>
		private void OnPaletteChanged(object sender, System.EventArgs e)
		{
			// Invalidate the palette data
			this.InvalidatePaletteData();
		}

		/// <summary>
		/// Returns the palette data at the specified index.
		/// </summary>
		/// <param name="index">The index of the item.</param>
        /// <param name="count">The total number of items.</param>
		/// <returns>The palette data at the specified index.</returns>
		protected T GetPaletteData(int index, int count)
		{
			// Initialize the palette data
			this.InitializePaletteData();
			
			// Get the palette index
			var paletteIndex = this.GetPaletteIndex(index, count);

			// Return the palette data
            return this.cachedPaletteData[paletteIndex];
		}

		/// <summary>
		/// Returns the setters defined by an existing default style.
		/// </summary>
		/// <param name="defaultStyle">The default style with potential constant setters.</param>
		/// <returns>The setters defined by the default style.</returns>
        protected IEnumerable<Setter> GetSettersFromStyle(Style defaultStyle)
		{
			// Check if a default style is defined
            IEnumerable<Setter> styleSetters = null;
            // A style whose setters cannot be read returns null instead of throwing, so callers
            // must handle a null result.
            try
            {
                if (defaultStyle != null)
                    styleSetters = this.StyleSettersCache.GetStyleSetters(defaultStyle);
            }
            catch (System.Runtime.InteropServices.COMException)
            {
                // The "Element is no longer available" is common in style selectors before the values have been custom set
            }

		    return styleSetters;
		}

		/// <summary>
		/// Invalidates the palette data and forces it to be regenerated when requested.
		/// </summary>
        protected void InvalidatePaletteData()
		{
			// Only the cache list is cleared; brushes already handed out in styles stay as they
			// were.
			this.cachedPaletteData.Clear();
        }

        /// <summary>
        /// Gets or sets the palette to use for color selection.
        /// </summary>
        public Palette Palette
        {
            get { return this.palette; }
            set
            {
                // Validate the value
                if (value == null)
                    throw new System.ArgumentNullException(nameof(value));

                // Check if the value didn't change
                if (this.palette == value)
                    return;

                // Update the event handlers
                if (this.palette != null)
                    this.palette.Changed -= this.OnPaletteChanged;
                // The Changed handler is moved from the old palette to the new one, so edits to a
                // replaced palette no longer clear this cache.
                this.palette = value;
                if (this.palette != null)
                    this.palette.Changed += this.OnPaletteChanged;

                // Clear the cached palette data
                this.InvalidatePaletteData();
			}
		}
    }
}
