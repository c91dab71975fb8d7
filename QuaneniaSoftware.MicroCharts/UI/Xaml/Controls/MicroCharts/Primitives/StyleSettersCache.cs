/*
 * Caches a list of each Style instance's Setter entries, dropping other setter kinds, so repeated
 * lookups reuse one list; a null style gets a new empty list that is never cached.
 */
using System.Collections.Generic;
using System.Linq;
using Windows.UI.Xaml;
using QuaneniaSoftware.UI.Xaml.Extensions;

namespace QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives {
	internal class StyleSettersCache : IStyleSettersCache {
		private readonly Dictionary<Style, IEnumerable<Setter>> cachedSetters = new Dictionary<Style, IEnumerable<Setter>>();

		public IEnumerable<Setter> GetStyleSetters(Style style) {
			if (style == null) {
				return new List<Setter>();
			}

			if (!this.cachedSetters.ContainsKey(style)) {
				cachedSetters[style] = style.Setters.OfType<Setter>().ToList();
			}
			return cachedSetters[style];
		}
	}
}
