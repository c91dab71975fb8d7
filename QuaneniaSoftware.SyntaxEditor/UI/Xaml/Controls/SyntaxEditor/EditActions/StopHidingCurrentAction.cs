using System;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Outlining;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions {

	/// <summary>
	/// An action that stops hiding the outlining node at the current cursor position.
	/// </summary>
	public class StopHidingCurrentAction : Implementation.EditActionBase {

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
			if ((document == null) || (document.OutliningManager == null)) return false;
			return (document.OutliningManager.ActiveMode == OutliningMode.Manual);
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
				outliningManager.RemoveManualNode(new TextSnapshotOffset(view.CurrentSnapshot, view.Selection.EndOffset));
				view.Scroller.ScrollToCaret();
			}
		}
	}
}
