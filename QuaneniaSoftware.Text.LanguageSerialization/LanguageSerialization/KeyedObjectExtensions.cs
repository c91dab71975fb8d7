namespace QuaneniaSoftware.Text.LanguageSerialization {

	using System;
	using System.Collections.Generic;
	using QuaneniaSoftware.Text.Utility;

	/// <summary>
	/// Provides extension methods for lists of keyed objects of a language project.
	/// </summary>
	public static class KeyedObjectExtensions {

		/// <summary>
		/// Returns whether an item of the list has a key.
		/// </summary>
		/// <typeparam name="T">The type of the items.</typeparam>
		/// <param name="items">The items.</param>
		/// <param name="key">The key, compared ordinally.</param>
		/// <returns><c>true</c> if an item has the key.</returns>
		public static bool ContainsKeyedObject<T>(this IEnumerable<T> items, string key) where T : IKeyedObject {
			if (items == null)
				throw new ArgumentNullException("items");

			foreach (T item in items) {
				if ((item != null) && String.Equals(item.Key, key, StringComparison.Ordinal))
					return true;
			}
			return false;
		}

	}

}
