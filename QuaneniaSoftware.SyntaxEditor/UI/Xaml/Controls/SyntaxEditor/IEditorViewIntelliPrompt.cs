namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor {

	/// <summary>
	/// Provides the IntelliPrompt requests of a view.
	/// </summary>
	public interface IEditorViewIntelliPrompt {

		/// <summary>
		/// Requests a completion session from the language's completion provider.
		/// </summary>
		void RequestCompletionSession();

	}

}
