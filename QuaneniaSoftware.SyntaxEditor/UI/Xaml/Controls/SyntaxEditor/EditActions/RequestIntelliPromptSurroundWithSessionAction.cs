using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt;
using System;
using System.Collections.Generic;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions
{
	/// <summary>
	/// Requests a new IntelliPrompt surround with session.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId="Intelli")]
	public class RequestIntelliPromptSurroundWithSessionAction : Implementation.EditActionBase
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
			// Enabled only for an editable document that has a language and at least one code
			// snippet provider.
			if (!view.SyntaxEditor.Document.IsReadOnly)
			{
				Text.ISyntaxLanguage language = view.SyntaxEditor.Document.Language;
				if (language != null)
				{
					IList<ICodeSnippetProvider> providers = view.SyntaxEditor.GetServices<ICodeSnippetProvider>(false);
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

				// Loop through all snippet providers once looking for one that can display a surrounds-with session
				IList<ICodeSnippetProvider> providers = view.SyntaxEditor.GetServices<ICodeSnippetProvider>(true);
				// Snippet providers are tried in list order, and the first that opens a
				// SurroundsWith session ends the loop.
				foreach (ICodeSnippetProvider provider in providers)
				{
					if (provider.RequestSelectionSession(view, CodeSnippetTypes.SurroundsWith))
						break;
				}
			}
		}
	}
}
