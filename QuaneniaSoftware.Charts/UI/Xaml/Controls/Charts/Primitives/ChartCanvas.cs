namespace QuaneniaSoftware.UI.Xaml.Controls.Charts.Primitives {

	using System;
	using System.Linq;
	using QuaneniaSoftware.Compatibility;
	using QuaneniaSoftware.UI.Xaml.Media;
	using Windows.Foundation;
	using Windows.UI.Xaml;
	using Windows.UI.Xaml.Controls;
	using Windows.UI.Xaml.Media;

	/// <summary>Represents a custom Canvas-like panel.</summary>
	public class ChartCanvas : Panel {

		/// <summary>Identifies the X attached dependency property.</summary>
		public static readonly DependencyProperty XProperty = DependencyPropertyEx.RegisterAttached("X", typeof(double), typeof(ChartCanvas), new FrameworkPropertyMetadata(0d, new PropertyChangedCallback(OnPositionPropertyValueChanged)));

		/// <summary>Identifies the Y attached dependency property.</summary>
		public static readonly DependencyProperty YProperty = DependencyPropertyEx.RegisterAttached("Y", typeof(double), typeof(ChartCanvas), new FrameworkPropertyMetadata(0d, new PropertyChangedCallback(OnPositionPropertyValueChanged)));

		/// <summary>Identifies the ZIndex attached dependency property.</summary>
		public static readonly DependencyProperty ZIndexProperty = Canvas.ZIndexProperty;

		/// <summary>Provides arranging for the provided element.</summary>
		private static Rect GetArrangeRect(UIElement element, Size size) {
			// Throw if the element is invalid
			if (element == null)
				throw new ArgumentNullException("element");

			// Elements that are not FrameworkElements are centred on their point.
			var horizontalAlignment = HorizontalAlignment.Center;
			var verticalAlignment = VerticalAlignment.Center;
            var isMarker = element is ChartMarker;

			var frameworkElement = element as FrameworkElement;
			if (frameworkElement != null) {
				horizontalAlignment = frameworkElement.HorizontalAlignment;
				verticalAlignment = frameworkElement.VerticalAlignment;
			}

			// X and Y default to 0, so an element without them is aligned around the panel's
			// origin.
			var x = GetX(element);
			var width = element.DesiredSize.Width;
			switch (horizontalAlignment) {
				// X is the right edge for Right, the left edge for Left, and the centre for
				// Center.
				case HorizontalAlignment.Right:
					x -= width;
					break;

				case HorizontalAlignment.Center:
					x -= width / 2;
                    // An odd-width marker centred on a whole X would land on a half pixel. Adding
                    // 0.5 snaps it: X = 100 and width 7 give 97 rather than 96.5.
                    if (isMarker && (width % 2) != 0)
                        x += 0.5;
					break;

				case HorizontalAlignment.Stretch:
					// Stretch fills the space from X to the panel's right edge; an X beyond it
					// gives a width of zero.
					width = Math.Max(0, size.Width - x);
					break;
			}

			var y = GetY(element);
			var height = element.DesiredSize.Height;
			switch (verticalAlignment) {
				// Y is the bottom edge for Bottom and the top edge for Top.
				case VerticalAlignment.Bottom:
					y -= height;
					break;

				case VerticalAlignment.Center:
					y -= height / 2;
                    // This applies the same half-pixel shift as for X, to odd-height markers.
                    if (isMarker && (height % 2) != 0)
                        y += 0.5;
					break;

				case VerticalAlignment.Stretch:
					height = Math.Max(0, size.Height - y);
					break;
			}

			return new Rect(x, y, width, height);
		}

		/// <summary>Occurs when the X or Y attached property value is changed.</summary>
		private static void OnPositionPropertyValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			var element = d as UIElement;
			if (element != null) {
				// Invalidating measure on the ChartCanvas ancestor re-runs layout, so the element
				// moves to its new point. An element with no such ancestor is left alone.
				var canvas = VisualTreeHelperExtended.GetAncestor<ChartCanvas>(element);
				if (canvas != null)
					canvas.InvalidateMeasure();
			}
		}

		/// <summary>When provided in a derived class, arranges and sizes content elements and returns the actual size required.</summary>
		protected override Size ArrangeOverride(Size finalSize) {
			// Each child is placed using the DesiredSize set in MeasureOverride.
			foreach (var element in Children.Where(c => c != null))
				element.Arrange(GetArrangeRect(element, finalSize));

			// The panel takes all the space offered, wherever its children sit.
			return finalSize;
		}

		/// <summary>Gets the X-coordinate of the DependencyObject that is not directly involved in layout.</summary>
		public static double GetX(DependencyObject element) {
			if (element == null)
				throw new ArgumentNullException("element");
			return (double)element.GetValue(XProperty);
		}
		
		/// <summary>Sets the X-coordinate value of the DependencyObject that is not directly involved in layout.</summary>
		public static void SetX(DependencyObject element, double value) {
			if (element == null)
				throw new ArgumentNullException("element");
			element.SetValue(XProperty, value);
		}
		
		/// <summary>Gets the Y-coordinate of the DependencyObject that is not directly involved in layout.</summary>
		public static double GetY(DependencyObject element) {
			if (element == null)
				throw new ArgumentNullException("element");
			return (double)element.GetValue(YProperty);
		}
		
		/// <summary>Sets the Y-coordinate of the DependencyObject that is not directly involved in layout.</summary>
		public static void SetY(DependencyObject element, double value) {
			if (element == null)
				throw new ArgumentNullException("element");
			element.SetValue(YProperty, value);
		}
		
		/// <summary>Gets the drawing order of the UIElement that is not directly involved in layout.</summary>
		public static int GetZIndex(UIElement element) {
			// ZIndexProperty is Canvas.ZIndexProperty, so these accessors share the value that
			// Canvas uses.
			return Canvas.GetZIndex(element);
		}
		
		/// <summary>When implemented in a derived class, measures the size required to arrange content.</summary>
		protected override Size MeasureOverride(Size availableSize) {
			// Create a size that simulates infinity
			var infinity = new Size(double.PositiveInfinity, double.PositiveInfinity);

			// Resize all available children
			foreach (var element in Children.Where(c => c != null))
				element.Measure(infinity);

			// Children measured without limits report their natural size. The panel's own desired
			// size comes from the base call, not from its children.
			return base.MeasureOverride(availableSize);
		}

		/// <summary>Sets the drawing order of the UIElement that is not directly involved in layout.</summary>
		public static void SetZIndex(UIElement element, int value) {
			Canvas.SetZIndex(element, value);
		}
	}
}
