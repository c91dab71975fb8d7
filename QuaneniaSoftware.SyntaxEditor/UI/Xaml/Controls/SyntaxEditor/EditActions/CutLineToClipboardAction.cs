using System;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions
{
	/// <summary>
	/// Represents the action to move the line of the caret to the clipboard.
	/// </summary>
	public class CutLineToClipboardAction : EditActionBase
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
		/// Executes the action for the specified <see cref="IEditorView"/>.
		/// </summary>
		/// <param name="view">The <see cref="IEditorView"/> whose line is cut.</param>
		public override void Execute(IEditorView view)
		{
			if (view == null)
				throw new ArgumentNullException("view");

			CutToClipboardAction.CutToClipboard(view, true);
		}
	}
}
