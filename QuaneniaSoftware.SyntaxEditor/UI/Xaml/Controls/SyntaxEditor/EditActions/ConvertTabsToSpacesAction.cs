using System;
using System.Collections.Generic;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions
{
	/// <summary>
	/// Represents the action to convert the tabs in the selection into the spaces that fill the same columns.
	/// </summary>
	public class ConvertTabsToSpacesAction : EditActionBase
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
		/// Converts the tabs in text ranges into the spaces that fill the same columns.
		/// </summary>
		/// <param name="snapshot">The <see cref="ITextSnapshot"/> to change.</param>
		/// <param name="textRanges">The text ranges to convert.</param>
		/// <param name="options">The options of the text change.</param>
		/// <param name="tabSize">The number of columns between tab stops.</param>
		/// <param name="leadingWhitespaceOnly">Whether only the whitespace at the start of each line is converted.</param>
		/// <returns><c>true</c> if the text was changed; otherwise, <c>false</c>.</returns>
		public static bool ConvertTabsToSpaces(ITextSnapshot snapshot, IEnumerable<TextRange> textRanges, ITextChangeOptions options, int tabSize, bool leadingWhitespaceOnly)
		{
			return ConvertSpacesToTabsAction.ConvertWhitespace(snapshot, textRanges, options, tabSize, leadingWhitespaceOnly, false);
		}

		/// <summary>
		/// Executes the action for the specified <see cref="IEditorView"/>.
		/// </summary>
		/// <param name="view">The <see cref="IEditorView"/> to be changed.</param>
		public override void Execute(IEditorView view)
		{
			if (view == null)
				throw new ArgumentNullException("view");

			try
			{
				view.SyntaxEditor.SuspendEditorViewSelectionEvents();
				IEditorViewSelectionState state = view.Selection.CaptureState();
				if (ConvertTabsToSpaces(view.CurrentSnapshot, view.Selection.GetTextRanges(), new EditorViewTextChangeOptions(view) { CheckReadOnly = true }, view.SyntaxEditor.Document.TabSize, false))
					state.Restore();
			}
			finally
			{
				view.SyntaxEditor.ResumeEditorViewSelectionEvents();
			}
		}
	}
}
