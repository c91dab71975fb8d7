using System;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions {

	/// <summary>
	/// An action that moves the selection to the end of the document.
	/// </summary>
	public class MoveToDocumentEndAction : Implementation.EditActionBase {

		//* PUBLIC METHODS *******************************************************
		
		/// <summary>
		/// Executes the edit action.
		/// </summary>
		/// <param name="view">An IEditorView.</param>
		public override void Execute(IEditorView view) {
			if (view == null) throw new ArgumentNullException("view");

			view.Selection.StartOffset = view.CurrentSnapshot.Length;
		}
	}
}
