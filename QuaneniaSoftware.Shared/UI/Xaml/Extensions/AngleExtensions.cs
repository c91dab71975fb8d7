namespace QuaneniaSoftware.UI.Xaml.Extensions {

	/// <summary>
	/// Provides extension methods for angles.
	/// </summary>
	public static class AngleExtensions {

		/// <summary>
		/// Returns the angle, in degrees, brought into the range 0 (inclusive) to 360 (exclusive).
		/// </summary>
		/// <param name="angle">The angle, in degrees.</param>
		/// <returns>The equivalent angle from 0 up to, but not including, 360; for example -90 gives 270.</returns>
		public static double GetNormalizedDegreeAngle(this double angle) {
			double result = angle % 360d;
			if (result < 0)
				result += 360d;
			return result;
		}

	}

}
