using System;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions
{
	/// <summary>
	/// Represents the action to move the selected text, or the line of the caret when nothing is selected, to the clipboard.
	/// </summary>
	public class CutToClipboardAction : EditActionBase
	{
		/// <summary>
		/// Returns a value indicating if the action can occur when the specified <see cref="IEditorView"/> has focus.
		/// </summary>
		/// <param name="view">The <see cref="IEditorView"/> to be checked.</param>
		/// <returns><c>true</c> if the action can occur; otherwise, <c>false</c>.</returns>
		public override bool CanExecute(IEditorView view)
		{
			if (view == null)
				throw new ArgumentNullException("view");

			return !view.SyntaxEditor.Document.IsReadOnly;
		}

		/// <summary>
		/// Places text on the clipboard and deletes it from the document.
		/// </summary>
		/// <param name="view">The <see cref="IEditorView"/> whose text is cut.</param>
		/// <param name="fullLine">Whether the whole line of the caret is cut, whatever is selected.</param>
		internal static void CutToClipboard(IEditorView view, bool fullLine)
		{
			bool wasZeroLength = view.Selection.IsZeroLength;
			TextRange textRange = CopyToClipboardAction.CopyToClipboard(view, CutCopyDragAction.Cut, fullLine);
			if (textRange.IsDeleted)
				return;

			if ((fullLine) || (wasZeroLength))
			{
				ITextChange textChange = view.CurrentSnapshot.CreateTextChange(TextChangeTypes.Delete, new EditorViewTextChangeOptions(view) { CheckReadOnly = true });
				textChange.DeleteText(textRange);
				textChange.Apply();
			}
			else
				view.DeleteSelectedText(TextChangeTypes.Delete, new EditorViewTextChangeOptions(view) { CheckReadOnly = true });
		}

		/// <summary>
		/// Executes the action for the specified <see cref="IEditorView"/>.
		/// </summary>
		/// <param name="view">The <see cref="IEditorView"/> whose text is cut.</param>
		public override void Execute(IEditorView view)
		{
			if (view == null)
				throw new ArgumentNullException("view");

			CutToClipboard(view, false);
		}
	}
}
