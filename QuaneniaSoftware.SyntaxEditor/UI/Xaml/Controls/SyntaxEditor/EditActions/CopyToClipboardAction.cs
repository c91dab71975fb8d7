using System;
using System.Collections.Generic;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Exporters.Implementation;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions
{
	/// <summary>
	/// Represents the action to copy the selected text, or the line of the caret when nothing is selected, to the clipboard.
	/// </summary>
	public class CopyToClipboardAction : EditActionBase
	{
		/// <summary>
		/// The name of the data package property that tells the editor how the copied text was selected.
		/// </summary>
		internal const string ClipboardDataObjectPropertyName = "QuaneniaSoftware.SyntaxEditor.ClipboardDataObject";

		/// <summary>
		/// Places the selected text, or the line of the caret, on the clipboard after raising the <see cref="SyntaxEditor.CutCopyDrag"/> event.
		/// </summary>
		/// <param name="view">The <see cref="IEditorView"/> whose text is copied.</param>
		/// <param name="action">The <see cref="CutCopyDragAction"/> that is copying.</param>
		/// <param name="fullLine">Whether the whole line of the caret is copied, whatever is selected.</param>
		/// <returns>The range of text that was placed on the clipboard, or a deleted range if nothing was.</returns>
		internal static TextRange CopyToClipboard(IEditorView view, CutCopyDragAction action, bool fullLine)
		{
			ITextSnapshot snapshot = view.CurrentSnapshot;
			bool isBlock = (view.Selection.Mode == SelectionModes.Block);
			TextRange textRange;
			string text;
			if ((fullLine) || (view.Selection.IsZeroLength))
			{
				// The whole line, with its line terminator when another line follows
				int lineIndex = snapshot.Lines.IndexOf(view.Selection.EndOffset);
				ITextSnapshotLine line = snapshot.Lines[lineIndex];
				int endOffset = (lineIndex + 1 < snapshot.Lines.Count ? snapshot.Lines[lineIndex + 1].StartOffset : line.EndOffset);
				textRange = new TextRange(line.StartOffset, endOffset);
				text = snapshot.GetSubstring(textRange);
				fullLine = true;
				isBlock = false;
			}
			else
			{
				textRange = view.Selection.TextRange.NormalizedTextRange;
				text = view.SelectedText;
			}

			DataPackageDataStore dataStore = ClipboardAccessor.CreateDataStore() as DataPackageDataStore;
			if (dataStore == null)
				return TextRange.Deleted;
			dataStore.DataPackage.SetText(text ?? String.Empty);
			dataStore.DataPackage.Properties[ClipboardDataObjectPropertyName] = new ClipboardDataObject(fullLine, isBlock).Serialize();

			// The highlighted forms, when the editor allows them
			IList<TextRange> exportRanges = (isBlock ? view.Selection.GetTextRanges() : new TextRange[] { textRange });
			if (view.SyntaxEditor.CanCutCopyDragWithHtml)
				dataStore.DataPackage.SetHtmlFormat(new HtmlClipboardTextExporter() { HighlightingStyleRegistry = view.SyntaxEditor.HighlightingStyleRegistry }.Export(snapshot, exportRanges));
			if (view.SyntaxEditor.CanCutCopyDragWithRtf)
				dataStore.DataPackage.SetRtf(new RtfTextExporter() { HighlightingStyleRegistry = view.SyntaxEditor.HighlightingStyleRegistry }.Export(snapshot, exportRanges));

			view.SyntaxEditor.RaiseCutCopyDragEvent(new CutCopyDragEventArgs(action, dataStore));
			if (!ClipboardAccessor.SetDataStore(dataStore))
				return TextRange.Deleted;
			return textRange;
		}

		/// <summary>
		/// Gets whether the action may be recorded in a macro, which it may not, since it does not change the document.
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
		/// <param name="view">The <see cref="IEditorView"/> whose text is copied.</param>
		public override void Execute(IEditorView view)
		{
			if (view == null)
				throw new ArgumentNullException("view");

			CopyToClipboard(view, CutCopyDragAction.Copy, false);
		}
	}
}
