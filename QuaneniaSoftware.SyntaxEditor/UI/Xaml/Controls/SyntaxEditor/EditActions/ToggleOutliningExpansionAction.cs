using System;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Outlining;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions {

	/// <summary>
	/// An action that expands or collapses the outlining node at the current cursor position.
	/// </summary>
	public class ToggleOutliningExpansionAction : Implementation.EditActionBase {

		//* PUBLIC PROPERTIES ****************************************************

		//************************************************************* CanExecute
		/// <summary>
		/// Returns whether the action can be executed.
		/// </summary>
		/// <param name="view">An IEditorView.</param>
		/// <returns>true if the edit action can be executed; otherwise, false.</returns>
		public override bool CanExecute(IEditorView view) {
			if (view == null) throw new ArgumentNullException("view");

			// Allow processing if a manager exists and we are in a mode that allows outlining
			IEditorDocument document = view.SyntaxEditor.Document;
			return ((document != null) && (document.OutliningManager != null) && (document.OutliningManager.ActiveMode != OutliningMode.None));
		}
		
		//* PUBLIC METHODS *******************************************************
		
		/// <summary>
		/// Executes the edit action.
		/// </summary>
		/// <param name="view">An IEditorView.</param>
		public override void Execute(IEditorView view) {
			if (view == null) throw new ArgumentNullException("view");
			
			IOutliningManager outliningManager = view.SyntaxEditor.Document.OutliningManager;
			if (outliningManager != null) {
				outliningManager.ToggleOutliningExpansion(new QuaneniaSoftware.Text.TextSnapshotOffset(view.CurrentSnapshot, view.Selection.EndOffset));
				view.Scroller.ScrollToCaret();
			}
		}
	}
}
