using Windows.Foundation;

namespace QuaneniaSoftware.Compatibility {

	/// <summary>
	/// Provides the desktop XAML members of <see cref="Rect"/> that this platform lacks.
	/// </summary>
	public static class RectExtensions {

		/// <summary>
		/// Returns whether the rectangle intersects the specified rectangle; rectangles that only touch count as intersecting.
		/// </summary>
		/// <param name="rect">The rectangle.</param>
		/// <param name="other">The other rectangle.</param>
		/// <returns><see langword="true"/> if the rectangles intersect; otherwise, <see langword="false"/>, which is also the result when either is empty.</returns>
		public static bool IntersectsWith(this Rect rect, Rect other) {
			if (rect.IsEmpty || other.IsEmpty)
				return false;
			return (other.Left <= rect.Right) && (other.Right >= rect.Left) && (other.Top <= rect.Bottom) && (other.Bottom >= rect.Top);
		}

	}

}
