using QuaneniaSoftware.Text.Utility;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt {

	/// <summary>
	/// Represents a provider that can open completion sessions.
	/// </summary>
	public interface ICompletionProvider : IOrderable, IKeyedObject {

		/// <summary>
		/// Requests that a completion session be opened for the specified view.
		/// </summary>
		/// <param name="view">The <see cref="IEditorView"/>.</param>
		/// <param name="canCommitWithoutPopup">Whether the session may commit without displaying a popup.</param>
		/// <returns>
		/// <see langword="true"/> if a session was opened; otherwise, <see langword="false"/>.
		/// </returns>
		bool RequestSession(IEditorView view, bool canCommitWithoutPopup);

	}

}
