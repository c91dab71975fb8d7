using System;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions
{
	/// <summary>
	/// Represents the action to undo the last text change of the document.
	/// </summary>
	public class UndoAction : EditActionBase
	{
		/// <summary>
		/// Returns a value indicating if the action can occur when the specified <see cref="IEditorView"/> has focus.
		/// </summary>
		/// <param name="view">The <see cref="IEditorView"/> to be checked.</param>
		/// <returns><c>true</c> if the document is editable and has a change to undo; otherwise, <c>false</c>.</returns>
		public override bool CanExecute(IEditorView view)
		{
			if (view == null)
				throw new ArgumentNullException("view");

			return (!view.SyntaxEditor.Document.IsReadOnly) && (view.SyntaxEditor.Document.UndoHistory.CanUndo);
		}

		/// <summary>
		/// Gets whether the action may be recorded in a macro, which it may not: replaying it would depend on the history at that time.
		/// </summary>
		public override bool CanRecordInMacro
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Executes the action for the specified <see cref="IEditorView"/>.
		/// </summary>
		/// <param name="view">The <see cref="IEditorView"/> to be changed.</param>
		public override void Execute(IEditorView view)
		{
			if (view == null)
				throw new ArgumentNullException("view");

			view.SyntaxEditor.Document.UndoHistory.Undo();
		}
	}
}
