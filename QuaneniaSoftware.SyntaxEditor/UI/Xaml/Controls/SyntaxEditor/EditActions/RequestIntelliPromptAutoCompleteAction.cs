using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt;
using System;
using System.Collections.Generic;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions
{
	/// <summary>
	/// Requests a new IntelliPrompt auto-complete session.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId="Intelli")]
	public class RequestIntelliPromptAutoCompleteAction : Implementation.EditActionBase
	{

		/// <summary>
		/// Returns a value indicating whether the view accepts edit commands.
		/// </summary>
		/// <param name="view">A view over a document.</param>
		/// <returns>
		/// <see langword="true"/> if the document can accept the edit command; otherwise, <see langword="false"/>.
		/// </returns>
		public override bool CanExecute(IEditorView view)
		{
			if (view == null) throw new ArgumentNullException("view");
			// Enabled only for an editable document that has a language and at least one
			// completion provider.
			if (!view.SyntaxEditor.Document.IsReadOnly)
			{
				Text.ISyntaxLanguage language = view.SyntaxEditor.Document.Language;
				if (language != null)
				{
					IList<ICompletionProvider> providers = view.SyntaxEditor.GetServices<ICompletionProvider>(false);
					// A null provider list and an empty one both disable the command.
					return ((providers != null) && (providers.Count > 0));
				}
			}
			return false;
		}

		/// <summary>
		/// Executes the edit action for the relevant view.
		/// </summary>
		/// <param name="view">The view that is being edited.</param>
		/// <exception cref="ArgumentNullException"><paramref name="view"/> is <see langword="null"/>.</exception>
		public override void Execute(IEditorView view)
		{
			// Check for null
			if (view == null) throw new ArgumentNullException("view");

			// Execute does not recheck read-only state or the provider count. Without a language
			// it does nothing, not even activating the view.
			Text.ISyntaxLanguage language = view.SyntaxEditor.Document.Language;
			if (language != null)
			{
				// Activate the view
				view.Activate();

				// Loop through all providers once looking for one that can display a session and forcing the session to appear
				IList<ICompletionProvider> providers = view.SyntaxEditor.GetServices<ICompletionProvider>(true);
				// Providers are tried in list order, and the first whose RequestSession returns
				// true ends the loop.
				foreach (ICompletionProvider provider in providers)
				{
					// The true argument is the only difference from the completion session action,
					// which passes false.
					if (provider.RequestSession(view, true))
						break;
				}
			}
		}
	}
}
