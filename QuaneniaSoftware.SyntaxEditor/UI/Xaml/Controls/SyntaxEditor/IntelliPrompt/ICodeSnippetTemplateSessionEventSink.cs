namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt {

	/// <summary>
	/// Represents an object that is notified of events that occur in an <see cref="ICodeSnippetTemplateSession"/>.
	/// </summary>
	public interface ICodeSnippetTemplateSessionEventSink {

		/// <summary>
		/// Notifies that a declaration was activated.
		/// </summary>
		/// <param name="session">The session.</param>
		void NotifyDeclarationActivated(ICodeSnippetTemplateSession session);

		/// <summary>
		/// Notifies that a declaration was deactivated.
		/// </summary>
		/// <param name="session">The session.</param>
		void NotifyDeclarationDeactivated(ICodeSnippetTemplateSession session);

		/// <summary>
		/// Notifies that the text of a declaration changed.
		/// </summary>
		/// <param name="session">The session.</param>
		void NotifyDeclarationTextChanged(ICodeSnippetTemplateSession session);

		/// <summary>
		/// Notifies that the session was closed.
		/// </summary>
		/// <param name="session">The session.</param>
		void NotifySessionClosed(ICodeSnippetTemplateSession session);

		/// <summary>
		/// Notifies that the session was opened.
		/// </summary>
		/// <param name="session">The session.</param>
		void NotifySessionOpened(ICodeSnippetTemplateSession session);

	}

}
