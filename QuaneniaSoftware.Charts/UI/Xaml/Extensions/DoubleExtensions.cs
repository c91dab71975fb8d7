using System;

namespace QuaneniaSoftware.UI.Xaml.Extensions {
	/// <summary>
	/// Provides extensions to the Double structure.
	/// </summary>
	internal static class DoubleExtensions {

		/// <summary>
		/// The relative tolerance within which two doubles count as equal.
		/// </summary>
		private const double Epsilon = 1E-10;

		/// <summary>
		/// Converts an angle in degrees to the equivalent angle from 0 (inclusive) to 360 (exclusive).
		/// </summary>
		/// <param name="angle">The angle, in degrees.</param>
		/// <returns>The equivalent angle; for example -90 gives 270 and 450 gives 90.</returns>
		public static double ConvertAngleInDegreesToRangeBetween0And360(this double angle) {
			return angle.GetNormalizedDegreeAngle();
		}

		/// <summary>
		/// Gets whether two doubles are equal within a small tolerance relative to their size, so that
		/// floating point rounding does not make equal values compare as different.
		/// </summary>
		/// <param name="value">The first value.</param>
		/// <param name="other">The second value.</param>
		/// <returns><c>true</c> if the values are effectively equal; otherwise <c>false</c>.</returns>
		public static bool IsEffectivelyEqual(this double value, double other) {
			if (value == other)
				return true;

			var scale = Math.Max(1D, Math.Max(Math.Abs(value), Math.Abs(other)));
			return Math.Abs(value - other) <= Epsilon * scale;
		}

		/// <summary>
		/// Gets whether an angle in degrees lays text flat along the horizontal, that is 0 or 180 degrees.
		/// </summary>
		/// <param name="angle">The angle, in degrees.</param>
		/// <returns><c>true</c> if the angle is horizontally flat; otherwise <c>false</c>.</returns>
		public static bool IsAngleInDegreesHorizontallyFlat(this double angle) {
			var normalizedAngle = angle.ConvertAngleInDegreesToRangeBetween0And360();
			return (normalizedAngle == 0D) || (normalizedAngle == 180D);
		}

		/// <summary>
		/// Gets whether an angle in degrees stands text upright along the vertical, that is 90 or 270 degrees.
		/// </summary>
		/// <param name="angle">The angle, in degrees.</param>
		/// <returns><c>true</c> if the angle is vertically flat; otherwise <c>false</c>.</returns>
		public static bool IsAngleInDegreesVerticallyFlat(this double angle) {
			var normalizedAngle = angle.ConvertAngleInDegreesToRangeBetween0And360();
			return (normalizedAngle == 90D) || (normalizedAngle == 270D);
		}

	}
}
