using System;
using QuaneniaSoftware.Text;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions {

	/// <summary>
	/// An action that collapses all nodes recursively that are not in the semantic model.
	/// </summary>
	public class CollapseToDefinitionsAction : Implementation.EditActionBase {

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
			if ((document == null) || (document.OutliningManager == null) || (document.OutliningManager.ActiveMode == Outlining.OutliningMode.None)) return false;
			return ((document.Language != null) && (document.Language.GetOutliner() != null));
		}
		
		//* PUBLIC METHODS *******************************************************
		
		//********************************************************** Execute
		/// <summary>
		/// Executes the edit action.
		/// </summary>
		/// <param name="view">An IEditorView.</param>
		public override void Execute(IEditorView view) {
			if (view == null) throw new ArgumentNullException("view");
			
			Outlining.IOutliningManager outliningManager = view.SyntaxEditor.Document.OutliningManager;
			if (outliningManager != null) {
				// Switch to automatic mode
				if (outliningManager.ActiveMode != Outlining.OutliningMode.Automatic) outliningManager.ActiveMode = Outlining.OutliningMode.Automatic;
				
				// Collapse to definitions
				outliningManager.CollapseToDefinitions();
			}
		}
	}
}
