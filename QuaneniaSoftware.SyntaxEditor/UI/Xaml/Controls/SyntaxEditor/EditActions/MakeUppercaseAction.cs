using System;
using System.Globalization;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions
{
	/// <summary>
	/// Represents the action to make the selected text, or the character after the caret, uppercase.
	/// </summary>
	public class MakeUppercaseAction : EditActionBase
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
		/// <param name="view">The <see cref="IEditorView"/> to be changed.</param>
		public override void Execute(IEditorView view)
		{
			if (view == null)
				throw new ArgumentNullException("view");

			ChangeCasing(view, true);
		}

		/// <summary>
		/// Makes the selected text, or the character after the caret, uppercase or lowercase.
		/// </summary>
		/// <param name="view">The <see cref="IEditorView"/> to be changed.</param>
		/// <param name="uppercase">Whether the text is made uppercase; otherwise it is made lowercase.</param>
		internal static void ChangeCasing(IEditorView view, bool uppercase)
		{
			TextPositionRange positionRange = view.Selection.PositionRange;
			SelectionModes mode = view.Selection.Mode;

			// With no selection, the character after the caret is changed and the caret moves past it
			bool didContainText = (view.Selection.Length != 0);
			if (!didContainText)
			{
				if ((view.Selection.EndOffset == view.CurrentSnapshot.Length) || (view.IsVirtualCharacter(view.Selection.EndPosition)))
					return;

				view.Selection.SelectRange(new TextRange(view.Selection.EndOffset, view.Selection.EndOffset + 1));
			}

			try
			{
				view.SyntaxEditor.SuspendEditorViewSelectionEvents();

				string text = (uppercase ? view.SelectedText.ToUpper(CultureInfo.CurrentCulture) : view.SelectedText.ToLower(CultureInfo.CurrentCulture));
				if ((view.ReplaceSelectedText(TextChangeTypes.ToggleCase, text, new EditorViewTextChangeOptions(view) { CheckReadOnly = true, VirtualCharacterFill = false, SelectInsertedText = didContainText })) && (didContainText))
					view.Selection.SelectRange(positionRange, mode);
			}
			finally
			{
				view.SyntaxEditor.ResumeEditorViewSelectionEvents();
			}
		}
	}
}
