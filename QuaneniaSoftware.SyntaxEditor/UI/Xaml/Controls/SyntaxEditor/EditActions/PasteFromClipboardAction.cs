using System;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation;
using Windows.ApplicationModel.DataTransfer;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions
{
	/// <summary>
	/// Represents the action to insert the text on the clipboard in place of the selection.
	/// </summary>
	public class PasteFromClipboardAction : EditActionBase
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
		/// <param name="view">The <see cref="IEditorView"/> to paste into.</param>
		public override async void Execute(IEditorView view)
		{
			if (view == null)
				throw new ArgumentNullException("view");

			// The store is null when the platform offers no clipboard
			DataPackageDataStore dataStore = ClipboardAccessor.GetDataStore() as DataPackageDataStore;
			if (dataStore == null)
				return;

			view.SyntaxEditor.RaisePasteDragDropEvent(new PasteDragDropEventArgs(dataStore));

			DataPackageView dataPackageView = dataStore.DataPackage.GetView();
			if (!dataPackageView.Contains(StandardDataFormats.Text))
				return;
			string text = await dataPackageView.GetTextAsync();

			// A full line is inserted above the caret's line, as it was cut or copied
			object data;
			ClipboardDataObject dataObject = (dataPackageView.Properties.TryGetValue(CopyToClipboardAction.ClipboardDataObjectPropertyName, out data) ? ClipboardDataObject.Deserialize(data) : null);
			if ((dataObject != null) && (dataObject.IsFullLine) && (view.Selection.IsZeroLength))
			{
				ITextSnapshot snapshot = view.CurrentSnapshot;
				int lineStartOffset = snapshot.Lines[snapshot.Lines.IndexOf(view.Selection.EndOffset)].StartOffset;
				ITextChange textChange = snapshot.CreateTextChange(TextChangeTypes.TextReplacement, new EditorViewTextChangeOptions(view) { CheckReadOnly = true });
				textChange.InsertText(lineStartOffset, text);
				textChange.Apply();
				return;
			}

			view.ReplaceSelectedText(TextChangeTypes.TextReplacement, text, new EditorViewTextChangeOptions(view) { CheckReadOnly = true, VirtualCharacterFill = true });
		}
	}
}
