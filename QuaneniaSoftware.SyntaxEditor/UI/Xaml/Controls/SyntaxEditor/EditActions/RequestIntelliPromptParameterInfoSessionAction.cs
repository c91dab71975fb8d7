using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt;
using System;
using System.Collections.Generic;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions
{
	/// <summary>
	/// Requests a new IntelliPrompt parameter information session.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId="Intelli")]
	public class RequestIntelliPromptParameterInfoSessionAction : Implementation.EditActionBase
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
			// No read-only check here, so parameter info stays available on a read-only document
			// as long as a language is set.
			Text.ISyntaxLanguage language = view.SyntaxEditor.Document.Language;
			if (language != null)
			{
				IList<IParameterInfoProvider> providers = view.SyntaxEditor.GetServices<IParameterInfoProvider>(false);
				// A null provider list and an empty one both disable the command.
				return ((providers != null) && (providers.Count > 0));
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

			// Without a language, Execute does nothing, not even activating the view.
			Text.ISyntaxLanguage language = view.SyntaxEditor.Document.Language;
			if (language != null)
			{
				// Activate the view
				view.Activate();

				// Loop through all providers once looking for one that can display a session and forcing the session to appear
				IList<IParameterInfoProvider> providers = view.SyntaxEditor.GetServices<IParameterInfoProvider>(true);
				// Providers are tried in list order, and the first whose RequestSession returns
				// true ends the loop.
				foreach (IParameterInfoProvider provider in providers)
				{
					if (provider.RequestSession(view))
						break;
				}
			}
		}
	}
}
