using System;
using Windows.Foundation;

namespace QuaneniaSoftware.UI.Xaml.Extensions {
	/// <summary>
	/// Provides extensions to the Size class.
	/// </summary>
	internal static class SizeExtensions {

		/// <summary>
		/// Gets a Size with non-infinte dimensions.
		/// </summary>
		/// <param name="size">The original Size.</param>
		/// <returns>A Size with non-infinte dimensions.</returns>
		public static Size GetNonInfiniteSize(this Size size) {
			// Infinite or NaN dimensions become 0, for example (Infinity, 20) becomes (0, 20).
			// Finite values pass through unchanged.
			var width = size.Width;
			if (Double.IsInfinity(width) || Double.IsNaN(width))
				width = 0.0D;
			var height = size.Height;
			if (Double.IsInfinity(height) || Double.IsNaN(height))
				height = 0.0D;
			return new Size(width, height);
		}
	}
}
