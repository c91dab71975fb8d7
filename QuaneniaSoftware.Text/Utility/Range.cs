namespace QuaneniaSoftware.Text.Utility {

	using System;

	/// <summary>
	/// Represents a range of integers from a minimum to a maximum, such as the character indexes that a block
	/// selection covers on one line.
	/// </summary>
	public struct Range : IEquatable<Range> {

		private int max;
		private int min;

		/// <summary>
		/// Initializes a new instance of the <see cref="Range"/> struct.
		/// </summary>
		/// <param name="min">The minimum value.</param>
		/// <param name="max">The maximum value.</param>
		public Range(int min, int max) {
			this.min = min;
			this.max = max;
		}

		/// <summary>
		/// Returns whether the range contains the value, both ends included.
		/// </summary>
		/// <param name="value">The value to examine.</param>
		/// <returns><c>true</c> if the value lies in the range; otherwise, <c>false</c>.</returns>
		public bool Contains(int value) {
			return (value >= Math.Min(this.min, this.max)) && (value <= Math.Max(this.min, this.max));
		}

		/// <summary>
		/// Returns whether the object is a range with the same ends.
		/// </summary>
		public override bool Equals(object obj) {
			return (obj is Range) && this.Equals((Range)obj);
		}

		/// <summary>
		/// Returns whether the other range has the same ends.
		/// </summary>
		public bool Equals(Range other) {
			return (this.min == other.min) && (this.max == other.max);
		}

		/// <summary>
		/// Returns a hash code for the range.
		/// </summary>
		public override int GetHashCode() {
			return this.min ^ (this.max << 16);
		}

		/// <summary>
		/// Gets the length of the range, <see cref="Max"/> minus <see cref="Min"/>.
		/// </summary>
		public int Length {
			get { return this.max - this.min; }
		}

		/// <summary>
		/// Gets the maximum value.
		/// </summary>
		public int Max {
			get { return this.max; }
		}

		/// <summary>
		/// Gets the minimum value.
		/// </summary>
		public int Min {
			get { return this.min; }
		}

		/// <summary>
		/// Swaps the ends if the minimum is greater than the maximum.
		/// </summary>
		public void Normalize() {
			if (this.min > this.max) {
				int value = this.min;
				this.min = this.max;
				this.max = value;
			}
		}

		/// <summary>
		/// Returns a string that shows the range.
		/// </summary>
		public override string ToString() {
			return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}-{1}", this.min, this.max);
		}
	}
}
