/*
 * Returns a style's Setter entries, building the list once per style and reusing it on later
 * calls; a null style gets a new empty list, which is not cached.
 */
using System.Collections.Generic;
using System.Linq;
using Windows.UI.Xaml;

namespace QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives {
	internal class StyleSettersCache : IStyleSettersCache {
		readonly Dictionary<Style, IEnumerable<Setter>> cachedSetters = new Dictionary<Style, IEnumerable<Setter>>();

		public IEnumerable<Setter> GetStyleSetters(Style style) {
			if (style == null) {
				return new List<Setter>();
			}
			else {
				if (!cachedSetters.ContainsKey(style)) {
					// Only Setter items are kept, and the stored list is not rebuilt if the
					// style's setters change later.
					cachedSetters[style] = style.Setters.OfType<Setter>().ToList();
				}
				return cachedSetters[style];
			}
		}
	}
}
