using QuaneniaSoftware.Text.Utility;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt {

	/// <summary>
	/// Represents an IntelliPrompt session that edits the template of a code snippet.
	/// </summary>
	public interface ICodeSnippetTemplateSession : IIntelliPromptSession, IServiceLocator {

		/// <summary>
		/// Gets the declaration that is currently active.
		/// </summary>
		/// <value>The <see cref="ICodeSnippetDeclaration"/> that is currently active.</value>
		ICodeSnippetDeclaration ActiveDeclaration { get; }

		/// <summary>
		/// Gets the code snippet that is being edited.
		/// </summary>
		/// <value>The <see cref="ICodeSnippet"/> that is being edited.</value>
		ICodeSnippet CodeSnippet { get; }

		/// <summary>
		/// Gets a value indicating whether auto-indent is enabled.
		/// </summary>
		/// <value>
		/// <see langword="true"/> if auto-indent is enabled; otherwise, <see langword="false"/>.
		/// </value>
		bool IsAutoIndentEnabled { get; }

		/// <summary>
		/// Opens the session for the specified view.
		/// </summary>
		/// <param name="view">The <see cref="IEditorView"/> in which to open the session.</param>
		void Open(IEditorView view);

	}

}
