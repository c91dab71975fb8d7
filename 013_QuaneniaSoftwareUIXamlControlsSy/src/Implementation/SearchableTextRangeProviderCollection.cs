using System;
using System.Collections.Generic;
using QuaneniaSoftware.Text;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation {

	/// <summary>
	/// Represents a collection of <see cref="ITextRangeProvider"/> objects that can be binary searched.
	/// </summary>
	/// <typeparam name="T">The type of text range provider.</typeparam>
	internal class SearchableTextRangeProviderCollection<T> : List<T> where T : class, ITextRangeProvider {

		/// <summary>
		/// Searches for a range the contains the specified value.
		/// </summary>
		/// <param name="value">The value to search for.</param>
		/// <returns>The zero-based index of the provider that satisfies the condition, if its found; otherwise, a negative number that is the bitwise complement of the index of the next element that is larger than value or, if there is no larger element, the bitwise complement of the Count.</returns>
		public Int32 BinarySearch(Int32 value) {
			// Binary search requires the list to be sorted by offset with ranges that don't
			// overlap. An empty list skips the loop and returns ~0, which is -1.
			Int32 min = 0, max = this.Count - 1;

			while (min <= max) {
				Int32 middle = (min + max) / 2;
				T middleRun = this[middle];
				TextRange middleRunTextRange = middleRun.TextRange;

				if (middleRunTextRange.Contains(value)) return middle;

				// A range that ends after value lies at or past it, so the search continues to the
				// left.
				if (middleRun.TextRange.EndOffset > value)
					max = middle - 1;
				else
					min = middle + 1;
			}

			// With ranges 0-5 and 10-15 and value 7, the loop ends with max 0. End 5 is not past
			// 7, so the result is ~1, which is -2.
			if (max >= 0) {
				T maxRun = this[max];
				TextRange maxRunTextRange = maxRun.TextRange;
				if (maxRunTextRange.EndOffset > value) return ~max;
				return ~(max + 1);
			}

			return ~0;
		}
	}
}
