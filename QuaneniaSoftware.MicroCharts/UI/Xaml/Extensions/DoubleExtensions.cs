using System;

namespace QuaneniaSoftware.UI.Xaml.Extensions {
	internal static class DoubleExtensions {
		/// <summary>
		/// Two values count as equal when they differ by no more than rounding would cause: a
		/// ten-billionth of the larger magnitude, or of 1 for values below 1. So 0.1 + 0.2 equals
		/// 0.3, while 1 and 1.000001 differ.
		/// </summary>
		public static bool IsEffectivelyEqual(this double value, double other) {
			if (value == other)
				return true;
			double tolerance = 1e-10 * Math.Max(1.0, Math.Max(Math.Abs(value), Math.Abs(other)));
			return Math.Abs(value - other) <= tolerance;
		}
	}
}
