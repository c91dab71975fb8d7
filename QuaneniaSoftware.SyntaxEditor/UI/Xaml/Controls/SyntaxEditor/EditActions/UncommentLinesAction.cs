using QuaneniaSoftware.Text;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation;
using System;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions
{
	/// <summary>
	/// Represents the action to remove comments from the currently selected line(s).
	/// </summary>
	public class UncommentLinesAction : EditActionBase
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

			ICodeDocument document = view.SyntaxEditor.Document;
			// The action is available only when the document's language provides a line commenter.
			return ((document != null) && (!document.IsReadOnly) && (document.Language != null) && (document.Language.GetLineCommenter() != null));
		}

		/// <summary>
		/// Executes the action for the specified <see cref="IEditorView"/>.
		/// </summary>
		/// <param name="view">The <see cref="IEditorView"/> to be checked.</param>
		public override void Execute(IEditorView view)
		{
			if (view == null)
				throw new ArgumentNullException("view");

			ICodeDocument document = view.SyntaxEditor.Document;
			if ((document != null) && (document.Language != null))
			{
				ILineCommenter commenter = document.Language.GetLineCommenter();
				if (commenter != null)
				{
					// Prepare to make the change
					try
					{
						// Temporarily suspend selection events since the actions may cause the selection to be in flux
						view.SyntaxEditor.SuspendEditorViewSelectionEvents();

						// Capture the selection state
						IEditorViewSelectionState state = view.Selection.CaptureState(TextRangeTrackingModes.None);

						// Make the change
						commenter.Uncomment(new TextSnapshotRange(view.CurrentSnapshot, view.Selection.TextRange), new EditorViewTextChangeOptions(view) { CheckReadOnly = true });

						// Restore the selection
						state.Restore();
					}
					finally
					{
						// Resume selection events now that the actions are completed
						view.SyntaxEditor.ResumeEditorViewSelectionEvents();
					}
				}
			}
		}
	}
}
