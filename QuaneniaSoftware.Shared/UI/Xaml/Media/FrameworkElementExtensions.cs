using System;
using Windows.UI.Core;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Input;

namespace QuaneniaSoftware.UI.Xaml.Media {

	/// <summary>
	/// Provides the attached mouse cursor of a <see cref="FrameworkElement"/>.
	/// </summary>
	/// <remarks>
	/// While the pointer is over an element that has a cursor, the window shows that cursor; when the
	/// pointer leaves, the window's previous cursor comes back.
	/// </remarks>
	public static class FrameworkElementExtensions {

		/// <summary>
		/// Identifies the Cursor attached dependency property.
		/// </summary>
		public static readonly DependencyProperty CursorProperty = DependencyProperty.RegisterAttached("Cursor", typeof(CoreCursor), typeof(FrameworkElementExtensions), new PropertyMetadata(null, OnCursorPropertyValueChanged));

		private static readonly PointerEventHandler pointerEnteredHandler = OnPointerEntered;
		private static readonly PointerEventHandler pointerExitedHandler = OnPointerExited;
		private static CoreCursor previousCursor;

		/// <summary>
		/// Gets the cursor shown while the pointer is over the specified element.
		/// </summary>
		/// <param name="element">The element.</param>
		/// <returns>The cursor; or <see langword="null"/> if the element sets none.</returns>
		private static CoreCursor GetCursor(FrameworkElement element) {
			if (element == null)
				throw new ArgumentNullException("element");
			return (CoreCursor)element.GetValue(CursorProperty);
		}

		/// <summary>
		/// Occurs when the <see cref="CursorProperty"/> value is changed.
		/// </summary>
		private static void OnCursorPropertyValueChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e) {
			var element = obj as UIElement;
			if (element == null)
				return;

			if ((e.OldValue == null) && (e.NewValue != null)) {
				element.AddHandler(UIElement.PointerEnteredEvent, pointerEnteredHandler, true);
				element.AddHandler(UIElement.PointerExitedEvent, pointerExitedHandler, true);
			}
			else if ((e.OldValue != null) && (e.NewValue == null)) {
				element.RemoveHandler(UIElement.PointerEnteredEvent, pointerEnteredHandler);
				element.RemoveHandler(UIElement.PointerExitedEvent, pointerExitedHandler);
			}
		}

		/// <summary>
		/// Shows the element's cursor, keeping the window's cursor to restore.
		/// </summary>
		private static void OnPointerEntered(object sender, PointerRoutedEventArgs e) {
			var element = sender as FrameworkElement;
			var window = CoreWindow.GetForCurrentThread();
			if ((element == null) || (window == null))
				return;

			var cursor = GetCursor(element);
			if (cursor != null) {
				previousCursor = window.PointerCursor;
				window.PointerCursor = cursor;
			}
		}

		/// <summary>
		/// Restores the window's cursor.
		/// </summary>
		private static void OnPointerExited(object sender, PointerRoutedEventArgs e) {
			var window = CoreWindow.GetForCurrentThread();
			if ((window != null) && (previousCursor != null)) {
				window.PointerCursor = previousCursor;
				previousCursor = null;
			}
		}

		/// <summary>
		/// Sets the cursor shown while the pointer is over the specified element.
		/// </summary>
		/// <param name="element">The element.</param>
		/// <param name="cursor">The cursor; or <see langword="null"/> for none.</param>
		public static void SetCursor(this FrameworkElement element, CoreCursor cursor) {
			if (element == null)
				throw new ArgumentNullException("element");
			element.SetValue(CursorProperty, cursor);
		}

	}

}
