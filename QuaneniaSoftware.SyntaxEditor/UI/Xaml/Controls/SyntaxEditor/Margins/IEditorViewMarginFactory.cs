namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Margins {

	/// <summary>
	/// Represents a class that creates <see cref="IEditorViewMargin"/> instances for editor views.
	/// </summary>
	public interface IEditorViewMarginFactory {

		/// <summary>
		/// Creates the margins required for a specific editor view.
		/// </summary>
		/// <param name="view">The <see cref="IEditorView"/>.</param>
		/// <returns>A <see cref="IEditorViewMarginCollection"/>.</returns>
		IEditorViewMarginCollection CreateMargins(IEditorView view);

	}

}
