using System.Linq;
using Windows.Foundation;

namespace QuaneniaSoftware.UI.Xaml.Extensions {
	/// <summary>
	/// Provides extensions to the <b>Rect</b> class.
	/// </summary>
	internal static class RectExtensions {

		/// <summary>
		/// Gets the location of the bottom left corner of the rectangle.
		/// </summary>
		/// <param name="rect">The rectangle.</param>
		public static Point BottomLeft(this Rect rect) {
			return new Point(rect.X, rect.Y + rect.Height);
		}

		/// <summary>
		/// Gets the location of the bottom right corner of the rectangle.
		/// </summary>
		/// <param name="rect">The rectangle.</param>
		public static Point BottomRight(this Rect rect) {
			return new Point(rect.X + rect.Width, rect.Y + rect.Height);
		}

		/// <summary>
		/// Gets the Size from the specified Rect object.
		/// </summary>
		/// <param name="rect">The Rect object.</param>
		/// <returns>The associated Size.</returns>
		public static Size GetSize(this Rect rect) {
			return new Size(rect.Width, rect.Height);
		}

		/// <summary>
		/// Gets whether the Rect has a non-zero Width or Height.
		/// </summary>
		/// <param name="rect">The Rect object.</param>
		/// <returns><c>true</c> if the Width or Height is greater than zero, false otherwise.</returns>
		public static bool HasSize(this Rect rect) {
			// A rect that is zero in only one dimension still has a size, for example 0 by 10.
			return (rect.Width > 0.0D || rect.Height > 0.0D);
		}

		/// <summary>
		/// Determines if two geometries are colliding.
		/// </summary>
		/// <param name="rect">The rectangle.</param>
		/// <param name="targetRect">The rectangle to test.</param>
		/// <returns><c>true</c> if the objects are colliding; otherwise <c>false</c>.</returns>
		public static bool IsCollidingWith(this Rect rect, Rect targetRect) {
			// Only the corners of rect are tested against targetRect, so a target lying entirely
			// inside rect, or two rectangles crossing without any corner inside the other, are not
			// detected. The test is not symmetric in its arguments.
			return TopLeft(rect).IsColliding(targetRect) || TopRight(rect).IsColliding(targetRect) || 
				BottomLeft(rect).IsColliding(targetRect) || BottomRight(rect).IsColliding(targetRect);
		}
		
		/// <summary>
		/// Gets the location of the top left corner of the rectangle.
		/// </summary>
		/// <param name="rect">The rectangle.</param>
		public static Point TopLeft(this Rect rect) {
			return new Point(rect.X, rect.Y);
		}

		/// <summary>
		/// Gets the location of the top right corner of the rectangle.
		/// </summary>
		/// <param name="rect">The rectangle.</param>
		public static Point TopRight(this Rect rect) {
			return new Point(rect.X + rect.Width, rect.Y);
		}

	}
}
