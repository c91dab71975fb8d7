// Stand-in for the maker's WPF tree helper (QuaneniaSoftware.Windows.Media.VisualTreeHelperExtended), which no registry serves.
using System;
using System.Windows;
using System.Windows.Media;

namespace QuaneniaSoftware.Windows.Media {
	/// <summary>
	/// Finds elements up the visual (or logical) tree.
	/// </summary>
	public static class VisualTreeHelperExtended {

		/// <summary>
		/// Gets the element itself, or its nearest ancestor, that is of a type (or implements an interface).
		/// </summary>
		/// <param name="element">The element to start from.</param>
		/// <param name="type">The type sought.</param>
		/// <returns>The element found, or <c>null</c>.</returns>
		public static DependencyObject GetCurrentOrAncestor(DependencyObject element, Type type) {
			for (DependencyObject current = element; current != null; current = GetParent(current)) {
				if (type.IsInstanceOfType(current)) return current;
			}
			return null;
		}

		private static DependencyObject GetParent(DependencyObject element) {
			DependencyObject parent = ((element is Visual) || (element is System.Windows.Media.Media3D.Visual3D)) ? VisualTreeHelper.GetParent(element) : null;
			return parent ?? LogicalTreeHelper.GetParent(element);
		}

	}
}
