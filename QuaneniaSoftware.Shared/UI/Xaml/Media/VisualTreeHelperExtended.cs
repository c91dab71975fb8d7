using System;
using System.Collections.Generic;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Media;

namespace QuaneniaSoftware.UI.Xaml.Media {

	/// <summary>
	/// Provides methods that search the visual tree.
	/// </summary>
	public static class VisualTreeHelperExtended {

		/// <summary>
		/// Returns the nearest visual ancestor of the specified type.
		/// </summary>
		/// <typeparam name="T">The type of ancestor to find.</typeparam>
		/// <param name="obj">The object whose ancestors are searched; the object itself is not examined.</param>
		/// <returns>The nearest ancestor of type <typeparamref name="T"/>; or <see langword="null"/> if there is none.</returns>
		public static T GetAncestor<T>(this DependencyObject obj) where T : class {
			if (obj == null)
				return null;

			var current = VisualTreeHelper.GetParent(obj);
			while (current != null) {
				var result = current as T;
				if (result != null)
					return result;
				current = VisualTreeHelper.GetParent(current);
			}
			return null;
		}

		/// <summary>
		/// Returns the <see cref="Popup"/> that hosts the specified object.
		/// </summary>
		/// <param name="obj">The object whose ancestors are searched.</param>
		/// <returns>The hosting <see cref="Popup"/>; or <see langword="null"/> if the object is not in a popup.</returns>
		/// <remarks>
		/// A popup's child has no visual parent that leads to the popup, so where the visual tree ends the
		/// search goes on through the logical parent.
		/// </remarks>
		public static Popup GetAncestorPopup(DependencyObject obj) {
			var current = obj;
			while (current != null) {
				var parent = VisualTreeHelper.GetParent(current);
				if (parent == null) {
					var frameworkElement = current as FrameworkElement;
					if (frameworkElement != null)
						parent = frameworkElement.Parent;
				}

				var popup = parent as Popup;
				if (popup != null)
					return popup;
				current = parent;
			}
			return null;
		}

		/// <summary>
		/// Returns a visual descendant of the specified type, searching breadth first so that shallower descendants come first.
		/// </summary>
		/// <typeparam name="T">The type of descendant to find.</typeparam>
		/// <param name="obj">The object whose descendants are searched; the object itself is not examined.</param>
		/// <param name="index">The zero-based index of the match to return, in search order.</param>
		/// <returns>The matching descendant; or <see langword="null"/> if there are not enough matches.</returns>
		public static T GetDescendant<T>(DependencyObject obj, int index) where T : class {
			if (obj == null)
				return null;

			var queue = new Queue<DependencyObject>();
			queue.Enqueue(obj);
			while (queue.Count > 0) {
				var current = queue.Dequeue();
				int childCount = VisualTreeHelper.GetChildrenCount(current);
				for (int childIndex = 0; childIndex < childCount; childIndex++) {
					var child = VisualTreeHelper.GetChild(current, childIndex);
					var result = child as T;
					if (result != null) {
						if (index == 0)
							return result;
						index--;
					}
					queue.Enqueue(child);
				}
			}
			return null;
		}

	}

}
