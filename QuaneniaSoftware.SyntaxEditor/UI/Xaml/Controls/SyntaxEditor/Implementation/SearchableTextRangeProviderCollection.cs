using QuaneniaSoftware.Text;
using System;
using System.Collections.Generic;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation {

	/// <summary>
	/// Represents a searchable collection of <see cref="ITextRangeProvider"/> instances.
	/// </summary>
	/// <typeparam name="T">The type of object within the collection.</typeparam>
	internal class SearchableTextRangeProviderCollection<T> : List<T> where T : class, ITextRangeProvider {
		/// <summary>
		/// Searches within the sorted collection for the item that, has the specified
		/// <see cref="TextRange"/> which contains the specified value.  If the item is
		/// not found, then the bitwise complement of <c>lastIndex</c> is returned. The
		/// comparison immediately preceding/after the found index will be
		/// a greater or lesser than the value.
		/// </summary>
		/// <param name="value">The value to search for.</param>
		/// <returns>
		/// The index of the found item.  If the item is not found, then the bitwise
		/// complement of <c>lastIndex</c> is returned. The comparison immediately
		/// preceding/after the found index will be a greater or lesser than the value.
		/// </returns>
		public int BinarySearch(int value) {

			// Items must be sorted by offset with non-overlapping ranges. If they are not, halving
			// can pass over the range that contains the value.
			int lo = 0;
			int hi = base.Count - 1;

			// Search
			while (lo <= hi) {
				int i = (lo + hi) / 2;

				if (base[i].TextRange.Contains(value)) return i;

				// A range ending after the value lies at or beyond it, so the match can only be in
				// the lower half.
				if (base[i].TextRange.EndOffset > value) hi = i - 1;
				else lo = i + 1;
			}

			// Not found
			if (hi >= 0) {
				// Returns the complement of the insertion index. It is hi when that range still
				// ends past the value, otherwise the slot after it.
				if (base[hi].TextRange.EndOffset > value) return ~hi;
				return ~(hi + 1);
			}
			// An empty list, or a value before every range, yields ~0, which is -1.
			return ~0;
		}
	}
}
