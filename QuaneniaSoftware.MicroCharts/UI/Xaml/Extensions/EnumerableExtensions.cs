/*
 * Gives any sequence a zero-based index search that stops at the first match, with an
 * equality-based variant built on it.
 */
using System;
using System.Collections.Generic;

namespace QuaneniaSoftware.UI.Xaml.Extensions {
	internal static class EnumerableExtensions {
		public static int FindIndex<T>(this IEnumerable<T> enumerable, Predicate<T> predicate) {
			if (enumerable == null) throw new ArgumentNullException("enumerable");
			if (predicate == null) throw new ArgumentNullException("predicate");

			var i = 0;
			foreach (var item in enumerable) {
				if (predicate(item))
					return i;
				i++;
			}
			// Reached on an empty sequence or when nothing matches.
			return -1;
		}

		public static int IndexOf<T>(this IEnumerable<T> enumerable, T item) {
			return enumerable.FindIndex(i => EqualityComparer<T>.Default.Equals(item, i));
		}
	}
}
