using Windows.UI.Xaml.Input;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor {

	/// <summary>
	/// Provides a language service that is told of pointer input in a view.
	/// </summary>
	public interface IEditorViewMouseInputEventSink {

		/// <summary>
		/// Notifies the service that a pointer was pressed.
		/// </summary>
		/// <param name="view">The view.</param>
		/// <param name="e">The event data.</param>
		void NotifyMouseDown(IEditorView view, PointerRoutedEventArgs e);

		/// <summary>
		/// Notifies the service that a pointer entered the view.
		/// </summary>
		/// <param name="view">The view.</param>
		/// <param name="e">The event data.</param>
		void NotifyMouseEnter(IEditorView view, PointerRoutedEventArgs e);

		/// <summary>
		/// Notifies the service that a pointer rests over the view.
		/// </summary>
		/// <param name="view">The view.</param>
		/// <param name="e">The event data.</param>
		void NotifyMouseHover(IEditorView view, PointerRoutedEventArgs e);

		/// <summary>
		/// Notifies the service that a pointer left the view.
		/// </summary>
		/// <param name="view">The view.</param>
		/// <param name="e">The event data.</param>
		void NotifyMouseLeave(IEditorView view, PointerRoutedEventArgs e);

		/// <summary>
		/// Notifies the service that a pointer moved.
		/// </summary>
		/// <param name="view">The view.</param>
		/// <param name="e">The event data.</param>
		void NotifyMouseMove(IEditorView view, PointerRoutedEventArgs e);

		/// <summary>
		/// Notifies the service that a pointer was released.
		/// </summary>
		/// <param name="view">The view.</param>
		/// <param name="e">The event data.</param>
		void NotifyMouseUp(IEditorView view, PointerRoutedEventArgs e);

		/// <summary>
		/// Notifies the service that the pointer wheel turned.
		/// </summary>
		/// <param name="view">The view.</param>
		/// <param name="e">The event data.</param>
		void NotifyMouseWheel(IEditorView view, PointerRoutedEventArgs e);

	}

}
