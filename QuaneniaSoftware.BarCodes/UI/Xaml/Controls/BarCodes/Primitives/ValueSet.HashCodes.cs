using System.Diagnostics.CodeAnalysis;

namespace QuaneniaSoftware.UI.Xaml.Controls.BarCodes.Primitives {
	/// <summary>
	/// Represents methods that operate on logical sets of values.
	/// </summary>
	internal static class ValueSet {

		/// <summary>
		/// Combines two hash codes into a new hash code.
		/// </summary>
		/// <param name="code1">The first hash code.</param>
		/// <param name="code2">The second hash code.</param>
		/// <returns>A new hash code.</returns>
		public static int CombineHashCodes(int code1, int code2) {
			// The unchecked block makes overflow wrap around instead of throwing, even in builds
			// that check arithmetic.
			unchecked {
				// Shifting by 5 and adding code1 multiplies it by 33. The result depends on
				// argument order, so swapping the inputs usually gives a different hash.
				return ((code1 << 5) + code1) ^ code2;
			}
		}

		/// <summary>
		/// Combines three hash codes into a new hash code.
		/// </summary>
		/// <param name="code1">The first hash code.</param>
		/// <param name="code2">The second hash code.</param>
		/// <param name="code3">The third hash code.</param>
		/// <returns>A new hash code.</returns>
		public static int CombineHashCodes(int code1, int code2, int code3) {
			// The three codes are folded from left to right, so argument order matters here as
			// well.
			return ValueSet.CombineHashCodes(ValueSet.CombineHashCodes(code1, code2), code3);
		}
	}
}
