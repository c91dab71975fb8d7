using System;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor {
	/// <summary>
	/// Represents the event data for an event that is raised when committing to a <see cref="IEditorView"/> cut, copy, or drag operation.
	/// </summary>
	public class CutCopyDragEventArgs {

		/// <summary>
		/// Initializes a new instance of the <see cref="CutCopyDragEventArgs"/> class.
		/// </summary>
		/// <param name="action">A <see cref="CutCopyDragAction"/> indicating the action the data represents.</param>
		/// <param name="dataStore">An <see cref="IDataStore"/> that contains the data to be cut, copied, or dragged.</param>
		public CutCopyDragEventArgs(CutCopyDragAction action, IDataStore dataStore) {
			// No null check is done. The data store is passed through exactly as given.
			this.Action = action;
			this.DataStore = dataStore;
		}

		/// <summary>
		/// Gets a <see cref="CutCopyDragAction"/> indicating the action the data represents.
		/// </summary>
		/// <value>
		/// A <see cref="CutCopyDragAction"/> indicating the action the data represents.
		/// </value>
		public CutCopyDragAction Action { get; private set; }

		/// <summary>
		/// Gets an <see cref="IDataStore"/> that contains the data to be cut, copied, or dragged.
		/// </summary>
		/// <value>
		/// An <see cref="IDataStore"/> that contains the data to be cut, copied, or dragged.
		/// </value>
		public IDataStore DataStore { get; private set; }
	}
}
