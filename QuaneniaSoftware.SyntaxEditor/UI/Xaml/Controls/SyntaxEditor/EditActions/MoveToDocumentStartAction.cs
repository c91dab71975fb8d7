using System;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions {

	/// <summary>
	/// An action that moves the selection to the start of the document.
	/// </summary>
	public class MoveToDocumentStartAction : Implementation.EditActionBase {

		//* PUBLIC METHODS *******************************************************
		
		/// <summary>
		/// Executes the edit action.
		/// </summary>
		/// <param name="view">An IEditorView.</param>
		public override void Execute(IEditorView view) {
			if (view == null) throw new ArgumentNullException("view");

			view.Selection.StartOffset = 0;
		}
	}
}
