using System.Collections.Generic;
using System.Linq;
using Windows.UI.Xaml;

namespace QuaneniaSoftware.UI.Xaml.Extensions {
	/// <summary>
	/// Provides extensions to the Style class.
	/// </summary>
	internal static class StyleExtensions {

		/// <summary>
		/// Gets a setter that sets the specified property.
		/// </summary>
		/// <param name="style">The style.</param>
		/// <param name="property">The property.</param>
		/// <returns>The setter</returns>
		public static Setter GetSetter(this Style style, DependencyProperty property) {
			// First try the style directly

			// Do not call this with the List<Setter>.Find method, because it is defined such that it is safe to call as long as it is called only in the collection's internal thread
			//    However, it's hard to guarantee because the serializer provides this collection to the style object in an unknown thread

			return style.Setters.Cast<Setter>().GetSetter(style, property);
		}

		/// <summary>
		/// Gets a setter from the specified collection that sets the specified property.
		/// </summary>
		/// <param name="setters">The setters collection.</param>
		/// <param name="style">The style owning the collection.</param>
		/// <param name="property">The property.</param>
		/// <returns>The setter</returns>
		public static Setter GetSetter(this IEnumerable<Setter> setters, Style style, DependencyProperty property) {
			// First try the setters directly
			var result = setters.FirstOrDefault((setter) => setter.Property == property);

			// Try the parent style
			if ((result == null) && (style.BasedOn != null)) {
				// Recurses up the BasedOn chain, so a setter in the derived style takes precedence
				// over one in a base style.
				result = GetSetter(style.BasedOn.Setters.Cast<Setter>(), style.BasedOn, property);
			}

			return result;
		}

		/// <summary>
		/// Gets whether the style has a setter for the specified property.
		/// </summary>
		/// <param name="setters">The setters collection.</param>
		/// <param name="style">The style owning the collection.</param>
		/// <param name="property">The property.</param>
		/// <returns><c>true</c> if the style contains a setter for the property; otherwise <c>false</c>.</returns>
		public static bool HasSetter(this IEnumerable<Setter> setters, Style style, DependencyProperty property) {
			// A null style is not guarded, so a non-null setters collection with a null style
			// throws when BasedOn is read.
			if (setters == null)
				return false;

			return (GetSetter(setters, style, property) != null);
		}
	}
}
