namespace QuaneniaSoftware.Text.Utility {

	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Sorts objects by comparers and by the <see cref="Ordering"/> placements of <see cref="IOrderable"/> objects.
	/// </summary>
	public static class OrderableHelper {

		/// <summary>
		/// Sorts items. The comparers are applied first, in the order given, with a stable sort; then
		/// every item that is <see cref="IOrderable"/> is moved before or after the <see cref="IKeyedObject"/>
		/// items its orderings name, keeping the comparer order wherever the orderings allow it.
		/// Orderings that name no item, or that form a cycle, are ignored.
		/// </summary>
		/// <typeparam name="T">The type of the items.</typeparam>
		/// <param name="items">The items to sort.</param>
		/// <param name="comparers">The comparers, first one first.</param>
		/// <returns>A new array of the sorted items.</returns>
		public static T[] Sort<T>(IEnumerable<T> items, params Comparison<T>[] comparers) {
			if (items == null)
				throw new ArgumentNullException("items");

			// Stable sort by the comparers
			List<T> list = new List<T>(items);
			if ((comparers != null) && (comparers.Length > 0)) {
				int[] positions = new int[list.Count];
				for (int index = 0; index < positions.Length; index++)
					positions[index] = index;
				T[] source = list.ToArray();
				Array.Sort(positions, (left, right) => {
					foreach (Comparison<T> comparer in comparers) {
						int result = comparer(source[left], source[right]);
						if (result != 0)
							return result;
					}
					return left.CompareTo(right);
				});
				for (int index = 0; index < positions.Length; index++)
					list[index] = source[positions[index]];
			}

			// Build the ordering constraints: an edge from A to B means A must come before B
			int count = list.Count;
			Dictionary<string, List<int>> indexesByKey = new Dictionary<string, List<int>>();
			for (int index = 0; index < count; index++) {
				IKeyedObject keyedObject = list[index] as IKeyedObject;
				if ((keyedObject != null) && (keyedObject.Key != null)) {
					List<int> indexes;
					if (!indexesByKey.TryGetValue(keyedObject.Key, out indexes)) {
						indexes = new List<int>();
						indexesByKey.Add(keyedObject.Key, indexes);
					}
					indexes.Add(index);
				}
			}
			List<int>[] successors = new List<int>[count];
			int[] predecessorCounts = new int[count];
			for (int index = 0; index < count; index++)
				successors[index] = new List<int>();
			bool hasConstraints = false;
			for (int index = 0; index < count; index++) {
				IOrderable orderable = list[index] as IOrderable;
				if ((orderable == null) || (orderable.Orderings == null))
					continue;
				foreach (Ordering ordering in orderable.Orderings) {
					List<int> others;
					if ((ordering == null) || (ordering.Key == null) || (!indexesByKey.TryGetValue(ordering.Key, out others)))
						continue;
					foreach (int other in others) {
						if (other == index)
							continue;
						int before = (ordering.Placement == OrderPlacement.Before ? index : other);
						int after = (ordering.Placement == OrderPlacement.Before ? other : index);
						if (!successors[before].Contains(after)) {
							successors[before].Add(after);
							predecessorCounts[after]++;
							hasConstraints = true;
						}
					}
				}
			}
			if (!hasConstraints)
				return list.ToArray();

			// Topological sort that always takes the earliest ready item; items left in a cycle keep their order
			T[] result = new T[count];
			bool[] done = new bool[count];
			for (int resultIndex = 0; resultIndex < count; resultIndex++) {
				int next = -1;
				for (int index = 0; index < count; index++) {
					if ((!done[index]) && (predecessorCounts[index] == 0)) {
						next = index;
						break;
					}
				}
				if (next == -1) {
					// A cycle: take the earliest remaining item
					for (int index = 0; index < count; index++) {
						if (!done[index]) {
							next = index;
							break;
						}
					}
				}
				done[next] = true;
				result[resultIndex] = list[next];
				foreach (int successor in successors[next])
					predecessorCounts[successor]--;
			}
			return result;
		}
	}
}
