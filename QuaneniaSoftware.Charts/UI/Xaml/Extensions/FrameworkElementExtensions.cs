using System;
using Windows.Foundation;
using Windows.UI.Xaml;

namespace QuaneniaSoftware.UI.Xaml.Extensions {
	/// <summary>
	/// Provides extensions to the framework element.
	/// </summary>
	internal static class FrameworkElementExtensions {

		/// <summary>
		/// Clears the explicit Height and Width so a measure reports the content's natural size,
		/// then writes the saved values back even if the action throws.
		/// </summary>
		private static void ClearSizeWhile(FrameworkElement element, Action action) {
			var height = 0.0D;
			var width = 0.0D;

			if (element != null) {
				height = element.Height;
				width = element.Width;
				element.ClearValue(FrameworkElement.HeightProperty);
				element.ClearValue(FrameworkElement.WidthProperty);
			}

			try {
				action();
			} finally {
				// Restores the values read before clearing, so an element whose Height or Width
				// was unset (NaN) gets NaN written back as a local value.
				element.Height = height;
				element.Width = width;
			}
		}

		/// <summary>
		/// Gets the desired size for the specified element, regardless of the element's actual <b>Height</b> and <b>Width</b> values.
		/// </summary>
		/// <param name="element">The element.</param>
		/// <returns>The desired size.</returns>
		public static Size GetDesiredSize(this FrameworkElement element) {
			Size measuredSize = new Size();

			ClearSizeWhile(element, () => {
				// Measuring against infinite space lets the element report its full unconstrained
				// size.
				element.Measure(new Size(Double.PositiveInfinity, Double.PositiveInfinity));
				measuredSize = element.DesiredSize;
			});

			return measuredSize;
		}

		/// <summary>
		/// Gets the desired size for the specified element without altering it's original size.
		/// </summary>
		/// <param name="element">The element.</param>
		/// <returns>The desired size.</returns>
		public static Size GetMeasuredSize(this FrameworkElement element) {
			// Measures with Height and Width left in place, so explicit values still bound the
			// result.
			element.Measure(new Size(Double.PositiveInfinity, Double.PositiveInfinity));
			return element.DesiredSize;
		}

	}
}
