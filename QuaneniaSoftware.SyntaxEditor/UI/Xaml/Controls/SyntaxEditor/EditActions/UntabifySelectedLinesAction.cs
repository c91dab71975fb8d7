using QuaneniaSoftware.Text;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation;
using System;
using System.Diagnostics.CodeAnalysis;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions
{
	/// <summary>
	/// Represents the action to convert the tabs in the selected lines into spaces.
	/// </summary>
	[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId="Untabify")]
	public class UntabifySelectedLinesAction : EditActionBase
	{
		/// <summary>
		/// Returns a value indicating if the action can occur when the specified <see cref="IEditorView"/>
		/// has focus.
		/// </summary>
		/// <param name="view">The <see cref="IEditorView"/> to be checked.</param>
		/// <returns>
		/// <c>true</c> if the action can occur; otherwise, <c>false</c>.
		/// </returns>
		public override bool CanExecute(IEditorView view)
		{
			if (view == null)
				throw new ArgumentNullException("view");

			return !view.SyntaxEditor.Document.IsReadOnly;
		}

		/// <summary>
		/// Executes the action for the specified <see cref="IEditorView"/>.
		/// </summary>
		/// <param name="view">The <see cref="IEditorView"/> to be checked.</param>
		public override void Execute(IEditorView view)
		{
			if (view == null)
				throw new ArgumentNullException("view");

			// Determine the selection boundaries
			ITextSnapshot snapshot = view.CurrentSnapshot;
			int beforeTextLines = snapshot.Lines.IndexOf(view.Selection.FirstOffset);
			int afterTextLines = snapshot.Lines.IndexOf(view.Selection.LastOffset);
			// The range is widened to whole lines, so any tabs in partly selected lines are
			// converted as well.
			TextRange textRange = new TextRange(snapshot.Lines[beforeTextLines].StartOffset, snapshot.Lines[afterTextLines].EndOffset);

			// Convert tabs to spaces
			try
			{
				// Temporarily suspend selection events since the actions may cause the selection to be in flux
				view.SyntaxEditor.SuspendEditorViewSelectionEvents();

				// Capture the selection state
				IEditorViewSelectionState state = view.Selection.CaptureState();

				// Convert the tabs to spaces
				if (ConvertTabsToSpacesAction.ConvertTabsToSpaces(view.CurrentSnapshot, new TextRange[] { textRange }, new EditorViewTextChangeOptions(view) { CheckReadOnly = true }, view.SyntaxEditor.Document.TabSize, true))
				{
					// Restore the selection
					state.Restore();
				}
			}
			finally
			{
				// Resume selection events now that the actions are completed
				view.SyntaxEditor.ResumeEditorViewSelectionEvents();
			}
		}
	}
}
