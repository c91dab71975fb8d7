using QuaneniaSoftware.Text;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor {

	/// <summary>
	/// Provides the text changes a view makes to its document through its selection.
	/// </summary>
	public interface IEditorViewTextChangeActions {

		/// <summary>
		/// Deletes the selected text.
		/// </summary>
		/// <param name="type">The type of the text change.</param>
		/// <param name="options">The options of the text change.</param>
		/// <returns><c>true</c> if the change was applied; otherwise, <c>false</c>.</returns>
		bool DeleteSelectedText(ITextChangeType type, ITextChangeOptions options);

		/// <summary>
		/// Inserts text before and after the selection, keeping the selection between them.
		/// </summary>
		/// <param name="prefix">The text inserted before the selection, or <c>null</c> for none.</param>
		/// <param name="suffix">The text inserted after the selection, or <c>null</c> for none.</param>
		/// <returns><c>true</c> if the change was applied; otherwise, <c>false</c>.</returns>
		bool InsertSurroundingText(string prefix, string suffix);

		/// <summary>
		/// Replaces the selected text.
		/// </summary>
		/// <param name="type">The type of the text change.</param>
		/// <param name="text">The text that replaces the selection.</param>
		/// <returns><c>true</c> if the change was applied; otherwise, <c>false</c>.</returns>
		bool ReplaceSelectedText(ITextChangeType type, string text);

		/// <summary>
		/// Replaces the selected text.
		/// </summary>
		/// <param name="type">The type of the text change.</param>
		/// <param name="text">The text that replaces the selection.</param>
		/// <param name="options">The options of the text change.</param>
		/// <returns><c>true</c> if the change was applied; otherwise, <c>false</c>.</returns>
		bool ReplaceSelectedText(ITextChangeType type, string text, ITextChangeOptions options);

	}

}
