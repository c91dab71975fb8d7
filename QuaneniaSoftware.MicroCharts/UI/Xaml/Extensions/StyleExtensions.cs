/*
 * Finds the Setter for a dependency property in a style's setters, falling back recursively
 * through the BasedOn chain so the nearest style's setter wins.
 */
using System.Collections.Generic;
using System.Linq;
using Windows.UI.Xaml;

namespace QuaneniaSoftware.UI.Xaml.Extensions {
	internal static class StyleExtensions {
		public static Setter GetSetter(this IEnumerable<Setter> setters, Style style, DependencyProperty property) {
			var setter = setters.FirstOrDefault(setter1 => setter1.Property == property);
			if (setter == null && style.BasedOn != null)
				setter = style.BasedOn.Setters.Cast<Setter>().GetSetter(style.BasedOn, property);
			return setter;
		}

		public static bool HasSetter(this IEnumerable<Setter> setters, Style style, DependencyProperty property) {
			// A null list gives false before any lookup.
			if (setters == null)
				return false;
			return setters.GetSetter(style, property) != null;
		}
	}
}
