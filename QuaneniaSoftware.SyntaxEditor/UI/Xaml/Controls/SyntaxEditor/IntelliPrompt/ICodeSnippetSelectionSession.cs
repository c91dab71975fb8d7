using QuaneniaSoftware.Text.Utility;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt {

	/// <summary>
	/// Provides the requirements for a session in which the user chooses a code snippet from folders.
	/// </summary>
	public interface ICodeSnippetSelectionSession : IIntelliPromptSession, IServiceLocator {

		/// <summary>
		/// Gets the label shown before the chosen folders.
		/// </summary>
		string Label { get; }

		/// <summary>
		/// Opens the session in a view.
		/// </summary>
		/// <param name="view">The <see cref="IEditorView"/> to open in.</param>
		void Open(IEditorView view);

		/// <summary>
		/// Gets the folder the choice starts from.
		/// </summary>
		ICodeSnippetFolder RootFolder { get; }

		/// <summary>
		/// Gets the types of snippet offered.
		/// </summary>
		CodeSnippetTypes SnippetTypes { get; }

	}

}
