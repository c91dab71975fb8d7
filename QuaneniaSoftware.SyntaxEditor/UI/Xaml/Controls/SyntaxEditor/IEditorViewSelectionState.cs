namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor {

	/// <summary>
	/// Holds a selection captured by <see cref="IEditorViewSelection.CaptureState()"/>, tracked through later text changes.
	/// </summary>
	public interface IEditorViewSelectionState {

		/// <summary>
		/// Restores the captured selection to its view.
		/// </summary>
		void Restore();

	}

}
