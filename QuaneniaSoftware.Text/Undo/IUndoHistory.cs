namespace QuaneniaSoftware.Text.Undo {

	/// <summary>
	/// Provides the undo and redo history that a document keeps of its text changes.
	/// </summary>
	public interface IUndoHistory {

		/// <summary>
		/// Gets whether there is a text change to redo.
		/// </summary>
		/// <value><c>true</c> if a change can be redone; otherwise, <c>false</c>.</value>
		bool CanRedo { get; }

		/// <summary>
		/// Gets whether there is a text change to undo.
		/// </summary>
		/// <value><c>true</c> if a change can be undone; otherwise, <c>false</c>.</value>
		bool CanUndo { get; }

		/// <summary>
		/// Removes every text change from the history.
		/// </summary>
		void Clear();

		/// <summary>
		/// Returns whether the lines in a range of the current snapshot were changed before or after
		/// the last save, or not at all.
		/// </summary>
		/// <param name="startLineIndex">The index of the first line.</param>
		/// <param name="endLineIndex">The index of the last line.</param>
		/// <returns>The save point change type of the lines.</returns>
		SavePointChangeType GetChangeTypeForLineRange(int startLineIndex, int endLineIndex);

		/// <summary>
		/// Redoes the last undone text change.
		/// </summary>
		/// <returns><c>true</c> if a change was redone; otherwise, <c>false</c>.</returns>
		bool Redo();

		/// <summary>
		/// Gets the stack of undone text changes that can be redone.
		/// </summary>
		/// <value>The redo stack.</value>
		IUndoableTextChangeStack RedoStack { get; }

		/// <summary>
		/// Undoes the last text change.
		/// </summary>
		/// <returns><c>true</c> if a change was undone; otherwise, <c>false</c>.</returns>
		bool Undo();

		/// <summary>
		/// Gets the stack of applied text changes that can be undone.
		/// </summary>
		/// <value>The undo stack.</value>
		IUndoableTextChangeStack UndoStack { get; }
	}
}
