using Windows.UI.Xaml;
using Windows.UI.Xaml.Media;

namespace QuaneniaSoftware.UI.Xaml.Extensions {

	/// <summary>
	/// Provides extension methods for finding resources from an element, in the manner of the desktop framework.
	/// </summary>
	public static class UIElementExtensions {

		/// <summary>
		/// Returns the resource with a key from the element, its ancestors, or the application, whichever defines it first.
		/// </summary>
		/// <param name="element">The element to start from.</param>
		/// <param name="key">The resource key.</param>
		/// <returns>The resource, or <see langword="null"/> if none is found.</returns>
		public static object TryFindResource(this FrameworkElement element, object key) {
			DependencyObject current = element;
			while (current != null) {
				FrameworkElement frameworkElement = current as FrameworkElement;
				if ((frameworkElement != null) && (frameworkElement.Resources != null) && (frameworkElement.Resources.ContainsKey(key)))
					return frameworkElement.Resources[key];
				current = VisualTreeHelper.GetParent(current) ?? (frameworkElement != null ? frameworkElement.Parent : null);
			}

			if ((Application.Current != null) && (Application.Current.Resources != null) && (Application.Current.Resources.ContainsKey(key)))
				return Application.Current.Resources[key];
			return null;
		}

	}

}
