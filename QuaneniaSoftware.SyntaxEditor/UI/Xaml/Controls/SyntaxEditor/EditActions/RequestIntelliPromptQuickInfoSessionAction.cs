using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt;
using System;
using System.Collections.Generic;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions
{
	/// <summary>
	/// Requests a new IntelliPrompt quick info session.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId="Intelli")]
	public class RequestIntelliPromptQuickInfoSessionAction : Implementation.EditActionBase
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
			// No read-only check here, so quick info stays available on a read-only document as
			// long as a language is set.
			Text.ISyntaxLanguage language = view.SyntaxEditor.Document.Language;
			if (language != null)
			{
				IList<IQuickInfoProvider> providers = view.SyntaxEditor.GetServices<IQuickInfoProvider>(false);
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
				IList<IQuickInfoProvider> providers = view.SyntaxEditor.GetServices<IQuickInfoProvider>(true);
				foreach (IQuickInfoProvider provider in providers)
				{
					// An explicit TargetOffset wins; otherwise the selection's end offset is used.
					object context = provider.GetContext(view, this.TargetOffset ?? view.Selection.EndOffset);
					// A provider that returns no context for that offset is skipped without
					// requesting a session. The first provider that opens one ends the loop.
					if ((context != null) && (provider.RequestSession(view, context, false)))
						break;
				}
			}
		}

		/// <summary>
		/// Gets or sets the offset within the relevant <see cref="IEditorView"/> at which the command will execute.
		/// </summary>
		/// <value>The offset within the relevant <see cref="IEditorView"/> at which the command will execute.</value>
		public int? TargetOffset
		{
			// Null means "use the caret". Set it to show quick info at another offset.
			get;
			set;
		}
	}
}
