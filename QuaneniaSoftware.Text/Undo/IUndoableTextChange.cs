namespace QuaneniaSoftware.Text.Undo {

	/// <summary>
	/// Provides an applied text change that an undo history can undo and redo.
	/// </summary>
	public interface IUndoableTextChange : ITextChange {
	}
}
