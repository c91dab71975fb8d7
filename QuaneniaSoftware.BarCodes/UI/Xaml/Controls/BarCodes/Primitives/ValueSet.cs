using System;
using System.Collections.Generic;

namespace QuaneniaSoftware.UI.Xaml.Controls.BarCodes.Primitives {

	/// <summary>
	/// Implements a pair of generically typed values.
	/// </summary>
	/// <typeparam name="T1">The type of the first value.</typeparam>
	/// <typeparam name="T2">The type of the second value.</typeparam>
	internal class ValueSet<T1, T2> : IComparable {
		/// <summary>
		/// Both items are fixed at construction. Comparison and equality always consider Item1
		/// first, then Item2.
		/// </summary>
		private readonly T1 item1;
		private readonly T2 item2;

		/// <summary>
		/// Initializes a new instance of the <see cref="ValueSet&lt;T1, T2&gt;"/> class.
		/// </summary>
		public ValueSet(T1 item1, T2 item2) {
			this.item1 = item1;
			this.item2 = item2;
		}

		/// <summary>
		/// Compares to.
		/// </summary>
		/// <param name="obj">The obj.</param>
		/// <returns>A signed number indicating the relative values of this instance and the <paramref name="obj" /> parameter.  Less than zero if the comparison is less than, zero if it is equal to, and greater than zero if it is greater than.</returns>
		public int CompareTo(object obj) {
			// A null argument sorts this instance after it, matching the usual comparer
			// convention.
			if (obj == null)
				return 1;

			var otherValueSet = obj as ValueSet<T1, T2>;
			if (otherValueSet == null)
				throw new ArgumentException("obj is not the same type as this instance");

			// Items are boxed and compared through Comparer<object>.Default. It uses the items'
			// IComparable implementations, puts null first, and throws ArgumentException when the
			// items cannot be compared.
			var comparer = Comparer<object>.Default;

			// Compare the Item1 values
			var result = 0;
			result = comparer.Compare(this.Item1, otherValueSet.Item1);
			if (result != 0)
				return result;

			// Compare the Item2 values
			return comparer.Compare(this.Item2, otherValueSet.Item2);
		}

		/// <summary>
		/// Determines whether the specified value is equal to the current instance.
		/// </summary>
		/// <returns><c>true</c> if the objects are equal; otherwise, <c>false</c>.</returns>
		/// <param name="obj">The value to compare to the current instance.</param>
		public override bool Equals(object obj) {
			if (obj == null)
				return false;

			var otherValueSet = obj as ValueSet<T1, T2>;
			if (otherValueSet == null)
				return false;

			// Items are compared with their own Equals, short-circuiting on the first mismatch.
			if (this.Item1.Equals(otherValueSet.Item1)) {
				return this.Item2.Equals(otherValueSet.Item2);
			}

			return false;
		}

		/// <summary>
		/// Gets the hash code for this instance.
		/// </summary>
		/// <returns>A hash code for the current <see cref="T:QuaneniaSoftware.UI.Xaml.Controls.BarCodes.Primitives.ValueSet`2" />.</returns>
		public override int GetHashCode() {
			// Every item feeds the hash, so sets that are equal under Equals hash alike.
			return ValueSet.CombineHashCodes(this.Item1.GetHashCode(), this.Item2.GetHashCode());
		}

		/// <summary>
		/// Gets the first item.
		/// </summary>
		/// <value>The first item.</value>
		public T1 Item1 {
			get { return item1; }
		}

		/// <summary>
		/// Gets the second item.
		/// </summary>
		/// <value>The second item.</value>
		public T2 Item2 {
			get { return item2; }
		}
	}

	/// <summary>
	/// Implements a group of generically typed values.
	/// </summary>
	/// <typeparam name="T1">The type of the first value.</typeparam>
	/// <typeparam name="T2">The type of the second value.</typeparam>
	/// <typeparam name="T3">The type of the third value.</typeparam>
	internal class ValueSet<T1, T2, T3> : IComparable {
		/// <summary>
		/// The three items are fixed at construction. Ordering is Item1, then Item2, then Item3.
		/// </summary>
		private readonly T1 item1;
		private readonly T2 item2;
		private readonly T3 item3;

		/// <summary>
		/// Initializes a new instance of the <see cref="ValueSet&lt;T1, T2, T3&gt;"/> class.
		/// </summary>
		public ValueSet(T1 item1, T2 item2, T3 item3) {
			this.item1 = item1;
			this.item2 = item2;
			this.item3 = item3;
		}

		/// <summary>
		/// Compares to.
		/// </summary>
		/// <param name="obj">The obj.</param>
		/// <returns>A signed number indicating the relative values of this instance and the <paramref name="obj" /> parameter.  Less than zero if the comparison is less than, zero if it is equal to, and greater than zero if it is greater than.</returns>
		public int CompareTo(object obj) {
			if (obj == null)
				return 1;

			var otherValueSet = obj as ValueSet<T1, T2, T3>;
			if (otherValueSet == null)
				throw new ArgumentException("obj is not the same type as this instance");

			// Same comparer rules as the two-item set: null items sort first, and items that
			// cannot be compared throw ArgumentException.
			var comparer = Comparer<object>.Default;

			// Compare the Item1 values
			var result = 0;
			result = comparer.Compare(this.Item1, otherValueSet.Item1);
			if (result != 0)
				return result;

			// Compare the Item2 values
			result = comparer.Compare(this.Item2, otherValueSet.Item2);
			if (result != 0)
				return result;

			// Compare the Item3 values
			return comparer.Compare(this.Item3, otherValueSet.Item3);
		}

		/// <summary>
		/// Determines whether the specified value is equal to the current instance.
		/// </summary>
		/// <returns><c>true</c> if the objects are equal; otherwise, <c>false</c>.</returns>
		/// <param name="obj">The value to compare to the current instance.</param>
		public override bool Equals(object obj) {
			if (obj == null)
				return false;

			var otherValueSet = obj as ValueSet<T1, T2, T3>;
			if (otherValueSet == null)
				return false;

			// All three items must match. The check stops at the first one that differs.
			if (this.Item1.Equals(otherValueSet.Item1)) {
				if (this.Item2.Equals(otherValueSet.Item2)) {
					return this.Item3.Equals(otherValueSet.Item3);
				}
			}

			return false;
		}

		/// <summary>
		/// Gets the hash code for this instance.
		/// </summary>
		/// <returns>A hash code for the current <see cref="T:QuaneniaSoftware.UI.Xaml.Controls.BarCodes.Primitives.ValueSet`3" />.</returns>
		public override int GetHashCode() {
			// All three hashes are combined, keeping the hash consistent with Equals.
			return ValueSet.CombineHashCodes(this.Item1.GetHashCode(), this.Item2.GetHashCode(), this.Item3.GetHashCode());
		}

		/// <summary>
		/// Gets the first item.
		/// </summary>
		/// <value>The first item.</value>
		public T1 Item1 {
			get { return item1; }
		}

		/// <summary>
		/// Gets the second item.
		/// </summary>
		/// <value>The second item.</value>
		public T2 Item2 {
			get { return item2; }
		}

		/// <summary>
		/// Gets the third item.
		/// </summary>
		/// <value>The third item.</value>
		public T3 Item3 {
			get { return item3; }
		}
	}

}
