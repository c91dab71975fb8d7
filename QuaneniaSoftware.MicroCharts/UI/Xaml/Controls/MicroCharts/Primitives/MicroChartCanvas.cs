using System.Diagnostics.CodeAnalysis;
using System.Linq;
using QuaneniaSoftware.Compatibility;
using QuaneniaSoftware.UI.Xaml.Media;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace QuaneniaSoftware.UI.Xaml.Controls.MicroCharts.Primitives {
	/// <summary>
	/// Defines an area within which you can explicitly position child elements by coordinates according to the 
	/// parent MicroChart's scale.
	/// </summary>
	public class MicroChartCanvas : Panel {
		#region Static Members

		/// <summary>
		/// Gets an <see cref="Rect"/> used for arranging the specified element.
		/// </summary>
		private static Rect GetArrangeRect(UIElement element, Size size) {
			if (element == null)
				throw new System.ArgumentNullException("element");

			// Elements that are not a FrameworkElement have no alignment of their own, so they are
			// centered on the point given by X and Y.
			var horizontalAlignment = HorizontalAlignment.Center;
			var verticalAlignment = VerticalAlignment.Center;

			var elementIsMarker = (element is MicroChartMarker);
			var fe = element as FrameworkElement;
			if (fe != null) {
				// Obtain alignments
				horizontalAlignment = fe.HorizontalAlignment;
				verticalAlignment = fe.VerticalAlignment;
			}

			// Calculate horizontal offset
			var x = GetX(element);
			var width = element.DesiredSize.Width;
			switch (horizontalAlignment) {
				case HorizontalAlignment.Right:
					// Right alignment puts the element's right edge on X, so the element lies to
					// the left of the point. For example, X = 50 and width = 10 place it from 40
					// to 50.
					x -= width;
					break;

				case HorizontalAlignment.Center:
					// Center alignment splits the width around X. For example, X = 50 and width =
					// 10 place it from 45 to 55.
					x -= width / 2;

					// Nudge marker half pixel if odd width so that it renders sharply
					if ((elementIsMarker) && (width % 2 != 0)) {
						// An odd width such as 7 gives x = 50 - 3.5 = 46.5. Adding 0.5 moves the
						// left edge to the whole pixel 47. Only markers are nudged.
						x += 0.5;
					}
					break;

				case HorizontalAlignment.Stretch:
					// Stretch keeps the left edge at X and widens the element to the panel's right
					// edge. An X beyond the panel width gives a width of zero.
					width = System.Math.Max(0, size.Width - x);
					break;
			}

			// Calculate vertical offset
			var y = GetY(element);
			var height = element.DesiredSize.Height;
			switch (verticalAlignment) {
				case VerticalAlignment.Bottom:
					// Bottom alignment puts the element's bottom edge on Y, so the element lies
					// above the point.
					y -= height;
					break;

				case VerticalAlignment.Center:
					y -= height / 2;

					// Nudge marker half pixel if odd height so that it renders sharply
					if ((elementIsMarker) && (height % 2 != 0)) {
						// This is the vertical match of the horizontal half-pixel nudge. An odd
						// marker height lands its top edge on a whole pixel.
						y += 0.5;
					}
					break;

				case VerticalAlignment.Stretch:
					// Stretch keeps the top edge at Y and extends the element to the panel's
					// bottom edge.
					height = System.Math.Max(0, size.Height - y);
					break;
			}

			// Return arrange rect
			return new Rect(x, y, width, height);
		}

		/// <summary>
		/// Occurs when the value of <see cref="MicroChartCanvas.XProperty"/> or <see cref="MicroChartCanvas.YProperty"/> changes.
		/// </summary>
		private static void OnPositionPropertyValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			// Any element carrying the attached X or Y triggers this. Only an element inside a
			// MicroChartCanvas causes a new layout pass.
			var element = d as UIElement;
			if (element != null) {
				// The nearest ancestor canvas is remeasured. Remeasuring also leads to a new
				// arrange, so GetArrangeRect runs again with the new position.
				var microChartCanvas = VisualTreeHelperExtended.GetAncestor<MicroChartCanvas>(element);
				if (microChartCanvas != null)
					microChartCanvas.InvalidateMeasure();
			}
		}

		#endregion

		#region Fields

		/// <summary>
		/// Identifies the <see cref="P:XProperty"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty XProperty = DependencyPropertyEx.RegisterAttached("X", typeof(double), typeof(MicroChartCanvas), new FrameworkPropertyMetadata(0.0, OnPositionPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="P:YProperty"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty YProperty = DependencyPropertyEx.RegisterAttached("Y", typeof(double), typeof(MicroChartCanvas), new FrameworkPropertyMetadata(0.0, OnPositionPropertyValueChanged));

		/// <summary>
		/// Identifies the <see cref="P:ZIndexProperty"/> dependency property.
		/// </summary>
		public static readonly DependencyProperty ZIndexProperty = Canvas.ZIndexProperty;

		#endregion

		#region Methods

		/// <summary>
		/// When implemented in a derived class, returns class-specific arrangement by the parent element.
		/// </summary>
		/// <param name="finalSize">The final area within the parent that this object should use to arrange itself and its children.</param>
		/// <returns>
		/// The actual size that is used after the element is arranged in layout.
		/// </returns>
		protected override Size ArrangeOverride(Size finalSize) {
			// Arrange all child elements
			foreach (var child in this.Children.Where(c => c != null)) {
				// Arrange child
				child.Arrange(GetArrangeRect(child, finalSize));
			}

			// Return final size
			return finalSize;
		}

		/// <summary>
		/// Gets the value of the <see cref="P:XProperty"/> attached property. 
		/// </summary>
		/// <param name="element">The element for which to read X.</param>
		/// <returns>
		/// The value of the <see cref="P:XProperty"/> attached property. 
		/// </returns>
		[SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
		public static double GetX(UIElement element) {
			if (element == null)
				throw new System.ArgumentNullException("element");

			return (double)element.GetValue(XProperty);
		}

		/// <summary>
		/// Sets the value of the <see cref="P:XProperty"/> attached property to a specified element. 
		/// </summary>
		/// <param name="element">The element to which the attached property is written.</param>
		/// <param name="value">The x-coordinate position value.</param>
		[SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
		public static void SetX(UIElement element, double value) {
			if (element == null)
				throw new System.ArgumentNullException("element");

			element.SetValue(XProperty, value);
		}

		/// <summary>
		/// Gets the value of the <see cref="P:YProperty"/> attached property.
		/// </summary>
		/// <param name="element">The element for which to read Y.</param>
		/// <returns>
		/// The value of the <see cref="P:YProperty"/> attached property.
		/// </returns>
		[SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
		public static double GetY(UIElement element) {
			if (element == null)
				throw new System.ArgumentNullException("element");

			return (double)element.GetValue(YProperty);
		}

		/// <summary>
		/// Sets the value of the <see cref="P:YProperty"/> attached property to a specified element. 
		/// </summary>
		/// <param name="element">The element to which the attached property is written.</param>
		/// <param name="value">The y-coordinate position value.</param>
		[SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
		public static void SetY(UIElement element, double value) {
			if (element == null)
				throw new System.ArgumentNullException("element");

			element.SetValue(YProperty, value);
		}

		/// <summary>
		/// Gets the z-index of the specified element, which determines the rendering order for elements that overlap each other.
		/// </summary>
		/// <param name="element">The element from which the <see cref="P:Canvas.ZIndex"/> attached property is read.</param>
		/// <returns>
		/// The z-index of the specified element.
		/// </returns>
		public static int GetZIndex(UIElement element) {
			// ZIndexProperty is the same property as Canvas.ZIndexProperty, so these calls just
			// forward to Canvas.
			return Canvas.GetZIndex(element);
		}

		/// <summary>
		/// Sets the z-index of the specified element, which determines the rendering order for elements that overlap each other.
		/// </summary>
		/// <param name="element">The element to which the <see cref="P:Canvas.ZIndex"/> attached property is written.</param>
		/// <param name="value">The z-index of the element.</param>
		public static void SetZIndex(UIElement element, int value) {
			Canvas.SetZIndex(element, value);
		}

		/// <summary>
		/// When implemented in a derived class, returns class-specific layout information by the parent element, based on estimated child size.
		/// </summary>
		/// <param name="availableSize">The available size that the parent element can give to the child. A child can request a larger space than what is available; the provided size might be accommodated if scrolling or a different size selection is enabled on the parent.</param>
		/// <returns>
		/// The size that the element determines it needs during layout, based on its calculations of child object allotted sizes.
		/// </returns>
		protected override Size MeasureOverride(Size availableSize) {
			// Measure all child elements
			var noSize = new Size(double.PositiveInfinity, double.PositiveInfinity);
			foreach (var child in this.Children.Where(c => c != null)) {
				// Children are measured with no size limit so that DesiredSize reports their
				// natural size. GetArrangeRect then uses that size to offset each child from its X
				// and Y point.
				child.Measure(noSize);
			}

			// Return final size
			return base.MeasureOverride(availableSize);
		}

		#endregion
	}
}
