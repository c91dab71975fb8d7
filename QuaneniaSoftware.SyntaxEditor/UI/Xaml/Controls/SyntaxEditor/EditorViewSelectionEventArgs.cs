using System;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor {

	/// <summary>
	/// Provides data for the event raised after the selection of a view changed.
	/// </summary>
	public class EditorViewSelectionEventArgs : EventArgs {

		/// <summary>
		/// Initializes a new instance of the <c>EditorViewSelectionEventArgs</c> class.
		/// </summary>
		/// <param name="view">The view whose selection changed.</param>
		public EditorViewSelectionEventArgs(IEditorView view) {
			this.View = view;
		}

		/// <summary>
		/// Initializes a new instance of the <c>EditorViewSelectionEventArgs</c> class with the data of another instance,
		/// as the editor raises a view's event again as its own.
		/// </summary>
		/// <param name="e">The event data to copy.</param>
		public EditorViewSelectionEventArgs(EditorViewSelectionEventArgs e) : this((e != null) ? e.View : null) {}

		/// <summary>
		/// Gets the view whose selection changed.
		/// </summary>
		public IEditorView View { get; private set; }

	}

}
