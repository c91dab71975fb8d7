/*
 * Static helpers for Windows Runtime XAML that append closed or open path figures, run a callback
 * now or queue it on an element's dispatcher, query focus, ancestry, screen bounds and transforms,
 * and return fixed input metrics. Several members do nothing, or hand back their input or an empty
 * result. The only shared state is a design-mode flag, read once, which makes the dispatcher
 * helpers run callbacks inline. No call order is needed between members.
 */
using Windows.ApplicationModel;
using Windows.Foundation;
using Windows.Storage;
using Windows.System;
using Windows.UI;
using Windows.UI.Core;
using Windows.UI.Notifications;
using Windows.UI.Text;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Automation.Peers;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Markup;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Shapes;
using QuaneniaSoftware.UI.Xaml.Media;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace QuaneniaSoftware.Compatibility {
	public static class CompatibilityHelper {
		public const double MaxElementWidth = 10000d;

		/// <summary>
		/// Does nothing with the geometry, so a call has no effect.
		/// </summary>
		[SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "geometry")]
		public static void Freeze(this Geometry geometry) {
			// NOOP
		}

		/// <summary>
		/// Only the Rect value is read, so later changes to rectGeometry do not reach the figure;
		/// e.g. Rect(10,20,30,40) gives corners (10,20), (40,20), (40,60), (10,60) in that order.
		/// </summary>
		public static void AddGeometry(this PathGeometry pathGeometry, RectangleGeometry rectGeometry) {
			PathFigure pathFigure = new PathFigure();
			Rect rect = rectGeometry.Rect;
			pathFigure.StartPoint = new Point(rect.Left, rect.Top);
			pathFigure.Segments.Add(new LineSegment() { Point = new Point(rect.Right, rect.Top) });
			pathFigure.Segments.Add(new LineSegment() { Point = new Point(rect.Right, rect.Bottom) });
			pathFigure.Segments.Add(new LineSegment() { Point = new Point(rect.Left, rect.Bottom) });
			// Closing the figure draws the fourth edge back to StartPoint, so three segments are
			// enough.
			pathFigure.IsClosed = true;
			pathGeometry.Figures.Add(pathFigure);
		}

		/// <summary>
		/// Each call adds its own open, single-segment figure, so successive lines are not joined.
		/// </summary>
		public static void AddLineGeometry(this PathGeometry pathGeometry, double x1, double y1, double x2, double y2) {
			PathFigure pathFigure = new PathFigure();
			pathFigure.StartPoint = new Point(x1, y1);
			pathFigure.Segments.Add(new LineSegment() { Point = new Point(x2, y2) });
			pathGeometry.Figures.Add(pathFigure);
		}

		/// <summary>
		/// Same corner order as AddGeometry, built from origin plus size; e.g. x=0, y=0, width=5,
		/// height=2 gives (5,0), (5,2), (0,2); negative sizes are not normalized and just run the
		/// figure the other way.
		/// </summary>
		public static void AddRectangleGeometry(this PathGeometry pathGeometry, double x, double y, double width, double height) {
			PathFigure pathFigure = new PathFigure();
			pathFigure.StartPoint = new Point(x, y);
			pathFigure.Segments.Add(new LineSegment() { Point = new Point(x + width, y) });
			pathFigure.Segments.Add(new LineSegment() { Point = new Point(x + width, y + height) });
			pathFigure.Segments.Add(new LineSegment() { Point = new Point(x, y + height) });
			pathFigure.IsClosed = true;
			pathGeometry.Figures.Add(pathFigure);
		}

		/// <summary>
		/// Queues at Normal priority even when already on the dispatcher's thread and does not wait
		/// for the callback; only design mode runs it inline.
		/// </summary>
		public static void BeginInvoke<T>(DependencyObject obj, Action<T> codeToInvoke, T arg) {
			if (obj == null)
				throw new ArgumentNullException("obj");
			if (codeToInvoke == null)
				throw new ArgumentNullException("codeToInvoke");

			if (isDesignMode) {
				codeToInvoke(arg);
				return;
			}

			// The closure captures arg so the parameterless DispatchedHandler can pass it on.
			DispatchedHandler handler = delegate() {
				codeToInvoke(arg);
			};
			obj.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, handler);
		}

		public static void BringIntoView(FrameworkElement frameworkElement) {
			if (frameworkElement != null) {
				// Layout is flushed first so ActualWidth, ActualHeight and the transform reflect
				// pending changes.
				frameworkElement.UpdateLayout();
				var parentScrollViewer = frameworkElement.GetAncestor<ScrollViewer>();
				if (parentScrollViewer != null) {
					var frameworkElementTransform = frameworkElement.TransformToVisual(parentScrollViewer);
					var frameworkElementRect = new Rect(0, 0, frameworkElement.ActualWidth, frameworkElement.ActualHeight);
					// Bounds in the scroll viewer's coordinates: a negative Left or Top means the
					// element starts before the viewport.
					var frameworkElementBoundingRect = frameworkElementTransform.TransformBounds(frameworkElementRect);
					// An axis is scrolled only if the element is not fully inside it; e.g.
					// HorizontalOffset 100 and Left -30 gives 70, aligning the element's left edge
					// with the viewport, and the result is clamped at 0.
					double? newHorizontalOffset = (frameworkElementBoundingRect.Left >= 0) && (frameworkElementBoundingRect.Right <= parentScrollViewer.ViewportWidth) ? null : Math.Max(0, parentScrollViewer.HorizontalOffset + frameworkElementBoundingRect.Left);
					double? newVerticalOffset = (frameworkElementBoundingRect.Top >= 0) && (frameworkElementBoundingRect.Bottom <= parentScrollViewer.ViewportHeight) ? null : Math.Max(0, parentScrollViewer.VerticalOffset + frameworkElementBoundingRect.Top);
					// A null offset leaves that axis unchanged in ChangeView; the call is skipped
					// when both axes already fit.
					if ((newHorizontalOffset != null) || (newVerticalOffset != null))
						parentScrollViewer.ChangeView(newHorizontalOffset, newVerticalOffset, null);
				}
			}
		}

		/// <summary>
		/// Unlike BeginInvoke, runs the callback synchronously when the caller already has access
		/// to the dispatcher's thread.
		/// </summary>
		public static void CheckAccessAndBeginInvoke<T>(DependencyObject obj, Action<T> codeToInvoke, T arg) {
			if (obj == null)
				throw new ArgumentNullException("obj");
			if (codeToInvoke == null)
				throw new ArgumentNullException("codeToInvoke");

			if (isDesignMode || obj.Dispatcher.HasThreadAccess) {
				codeToInvoke(arg);
				return;
			}

			DispatchedHandler handler = delegate() {
				codeToInvoke(arg);
			};
			obj.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, handler);
		}

		/// <summary>
		/// Being async void, the caller cannot await the queued callback, and even the argument
		/// exceptions are raised through the synchronization context rather than thrown to the
		/// caller.
		/// </summary>
		public static async void CheckAccessAndInvoke<T>(DependencyObject obj, Action<T> codeToInvoke, T arg) {
			if (obj == null)
				throw new ArgumentNullException("obj");
			if (codeToInvoke == null)
				throw new ArgumentNullException("codeToInvoke");

			if (isDesignMode || obj.Dispatcher.HasThreadAccess) {
				codeToInvoke(arg);
				return;
			}

			DispatchedHandler handler = delegate() {
				codeToInvoke(arg);
			};
			await obj.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, handler);
		}

		public static Binding CreateBinding(object source, string propertyName, BindingMode mode, IValueConverter converter) {
			Binding binding = new Binding();
			binding.Path = new PropertyPath(propertyName);
			binding.Source = source;
			binding.Mode = mode;
			binding.Converter = converter;
			return binding;
		}

		/// <summary>
		/// A null color yields a null brush rather than a brush of some default color.
		/// </summary>
		public static SolidColorBrush CreateSolidColorBrush(Color? color) {
			if (color == null)
				return null;

			SolidColorBrush result = new SolidColorBrush(color.Value);
			return result;
		}

		/// <summary>
		/// Keeps the input order; an empty array or no matches gives an empty array, not null.
		/// </summary>
		public static T[] FindAll<T>(T[] array, Predicate<T> match) {
			if (array == null)
				throw new ArgumentNullException("array");
			if (match == null)
				throw new ArgumentNullException("match");

			var result = new List<T>();
			for (int i = 0; i < array.Length; i++) {
				if (match(array[i]))
					result.Add(array[i]);
			}
			return result.ToArray();
		}

		/// <summary>
		/// Read once at type initialization; when true, the dispatcher helpers run callbacks inline
		/// instead of queuing them.
		/// </summary>
		private static bool isDesignMode = DesignMode.DesignModeEnabled;

		public static bool Focus(this Control control) {
			// Calls the instance Focus(FocusState) overload, not this extension; false for a null
			// control or a refused focus request.
			return ((control != null) && control.Focus(FocusState.Programmatic));
		}

		/// <summary>
		/// Always empty, so callers enumerating assemblies see none.
		/// </summary>
		public static Assembly[] GetAppDomainAssemblies() {
			// NOOP
			return new Assembly[] { };
		}

		public static Rect GetElementScreenRect(this UIElement element) {
			if (element == null)
				throw new ArgumentNullException("element");

			// A null target maps into the window's root coordinates.
			var transform = element.TransformToVisual(null);
			var origin = transform.TransformPoint(new Point());
			var frameworkElement = element as FrameworkElement;
			// FrameworkElements use their arranged ActualWidth and ActualHeight; other UIElements
			// fall back to DesiredSize.
			return ((frameworkElement != null) ? new Rect(origin, new Size(frameworkElement.ActualWidth, frameworkElement.ActualHeight)) : new Rect(origin, new Size(element.DesiredSize.Width, element.DesiredSize.Height)));
		}

		public static Array GetEnumValues(Type enumType) {
			return Enum.GetValues(enumType);
		}

		public static object GetFocusedElement() {
			return FocusManager.GetFocusedElement();
		}

		/// <summary>
		/// Returns the same instance unchanged.
		/// </summary>
		public static Geometry GetOutlinedPathGeometry(this Geometry geometry) {
			// NOOP
			return geometry;
		}

		public static Type GetType(string fullTypeName) {
			// Passing false makes an unknown name return null instead of throwing.
			return Type.GetType(fullTypeName, false);
		}

		public static Rect IntersectRect(Rect rect1, Rect rect2) {
			// Edges that merely touch count as intersecting, which gives a zero width or height;
			// e.g. (0,0,10,10) and (5,5,10,10) give (5,5,5,5).
			if (!rect1.IntersectsWith(rect2))
				return Rect.Empty;

			double left = Math.Max(rect1.Left, rect2.Left);
			double top = Math.Max(rect1.Top, rect2.Top);
			return new Rect(
				left,
				top,
				Math.Max(Math.Min(rect1.Right, rect2.Right) - left, 0),
				Math.Max(Math.Min(rect1.Bottom, rect2.Bottom) - top, 0)
			);
		}

		/// <summary>
		/// The walk starts at possibleDescendant itself, so an element counts as its own ancestor.
		/// </summary>
		public static bool IsAncestorOf(this UIElement source, DependencyObject possibleDescendant) {
			if (source == null)
				throw new ArgumentNullException("source");
			if (possibleDescendant == null)
				throw new ArgumentNullException("possibleDescendant");

			while (possibleDescendant != null) {
				if (possibleDescendant == source)
					return true;
				else
					possibleDescendant = VisualTreeHelper.GetParent(possibleDescendant) as UIElement;
			}
			return false;
		}

		public static bool IsKeyboardFocused(UIElement element) {
			if (element == null)
				throw new ArgumentNullException("element");

			// A reference comparison, so focus on a child of element gives false.
			return FocusManager.GetFocusedElement() == element;
		}

		public static bool IsKeyboardFocusWithin(UIElement element) {
			if (element == null)
				throw new ArgumentNullException("element");

			// Unlike IsAncestorOf, climbs from the focused element through any DependencyObject
			// parent; no focused element gives false.
			var currentElement = FocusManager.GetFocusedElement() as DependencyObject;
			while (currentElement != null) {
				if (currentElement == element)
					return true;
				currentElement = VisualTreeHelper.GetParent(currentElement);
			}
			return false;
		}

		public static bool IsLowSurrogate(char ch) {
			return Char.IsLowSurrogate(ch);
		}

		public static double MinimumHorizontalDragDistance {
			get { return 0x04; }
		}

		public static double MinimumVerticalDragDistance {
			get { return 0x04; }
		}

		public static VirtualKeyModifiers ModifierKeys {
			get {
				var result = VirtualKeyModifiers.None;
				// A thread without a CoreWindow reports no modifiers.
				var coreWindow = CoreWindow.GetForCurrentThread();
				if (coreWindow != null) {
					// HasFlag tests only the Down bit, so a locked toggle state without the key
					// held does not count.
					if (coreWindow.GetKeyState(VirtualKey.Shift).HasFlag(CoreVirtualKeyStates.Down))
						result |= VirtualKeyModifiers.Shift;
					if (coreWindow.GetKeyState(VirtualKey.Control).HasFlag(CoreVirtualKeyStates.Down))
						result |= VirtualKeyModifiers.Control;
					// VirtualKey.Menu is the Alt key.
					if (coreWindow.GetKeyState(VirtualKey.Menu).HasFlag(CoreVirtualKeyStates.Down))
						result |= VirtualKeyModifiers.Menu;
				}
				return result;
			}
		}

		public static int MouseDoubleClickTime {
			get { return 0x1f4; }
		}

		public static int MouseHoverTime {
			get { return 0x190; }
		}

		public static int MouseWheelDeltaForOneLine {
			get { return 0x78; }
		}

		/// <summary>
		/// The result is the parsed Path element, not a Geometry, and is null when the parsed root
		/// is not a Path.
		/// </summary>
		public static Path ParsePathGeometry(string data) {
			string xaml = "<Path xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\" Data=\"{0}\"/>";
			return XamlReader.Load(String.Format(CultureInfo.InvariantCulture, xaml, data)) as Path;
		}

		public static void SetCursor(FrameworkElement element, CoreCursor cursor) {
			if (element != null) {
				if (cursor != null)
					element.SetCursor(cursor);
				else
					element.ClearValue(FrameworkElementExtensions.CursorProperty);
			}
		}

		public static GeneralTransform TransformToAncestor(UIElement source, UIElement ancestor) {
			try {
				return source.TransformToVisual(ancestor);
			} catch (ArgumentException) {
				return new TransformGroup();
			}
		}

		/// <summary>
		/// Same identity fallback as TransformToAncestor; neither checks the tree relationship the
		/// name implies.
		/// </summary>
		public static GeneralTransform TransformToDescendant(UIElement source, UIElement descendant) {
			try {
				return source.TransformToVisual(descendant);
			} catch (ArgumentException) {
				return new TransformGroup();
			}
		}

		public static int WheelScrollLines {
			get { return 2; }
		}
	}
}
