using System;
using QuaneniaSoftware.Text;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions {

	/// <summary>
	/// An action that expands the current selection through different code blocks.
	/// </summary>
	public class CodeBlockSelectionExpandAction : Implementation.EditActionBase {

		//* PUBLIC PROPERTIES ****************************************************

		//************************************************************* CanExecute
		/// <summary>
		/// Returns whether the action can be executed.
		/// </summary>
		/// <param name="view">An IEditorView.</param>
		/// <returns>true if the edit action can be executed; otherwise, false.</returns>
		public override bool CanExecute(IEditorView view) {
			if (view == null) throw new ArgumentNullException("view");

			IEditorDocument document = view.SyntaxEditor.Document;
			if ((document == null) || (document.IsReadOnly)) return false;
			return ((document.Language != null) && (document.Language.GetCodeBlockFinder() != null));
		}
		
		//* PUBLIC METHODS *******************************************************
		
		//********************************************************** Execute
		/// <summary>
		/// Executes the edit action.
		/// </summary>
		/// <param name="view">An IEditorView.</param>
		public override void Execute(IEditorView view) {
			if (view == null) throw new ArgumentNullException("view");
			
			view.Selection.CodeBlockExpand();
		}
	}
}
