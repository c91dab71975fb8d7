using Windows.Foundation;
using Windows.UI.Xaml.Media;

namespace QuaneniaSoftware.Compatibility {

	/// <summary>
	/// Provides the desktop XAML form of transforming a point with a <see cref="GeneralTransform"/>.
	/// </summary>
	public static class GeneralTransformExtensions {

		/// <summary>
		/// Transforms the specified point.
		/// </summary>
		/// <param name="transform">The transform.</param>
		/// <param name="point">The point to transform.</param>
		/// <returns>The transformed point.</returns>
		public static Point Transform(this GeneralTransform transform, Point point) {
			return transform.TransformPoint(point);
		}

	}

}
