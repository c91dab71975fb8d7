using System;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Outlining;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions {

	/// <summary>
	/// An action that switches the document's outlining mode to manual mode.
	/// </summary>
	public class StopOutliningAction : Implementation.EditActionBase {

		//* PUBLIC PROPERTIES ****************************************************

		//************************************************************* CanExecute
		/// <summary>
		/// Returns whether the action can be executed.
		/// </summary>
		/// <param name="view">An IEditorView.</param>
		/// <returns>true if the edit action can be executed; otherwise, false.</returns>
		public override bool CanExecute(IEditorView view) {
			if (view == null) throw new ArgumentNullException("view");

			// Return if no manager exists or document is empty
			IEditorDocument document = view.SyntaxEditor.Document;
			if ((document == null) || (document.OutliningManager == null)) return false;
			if ((document.OutliningManager.ActiveMode == OutliningMode.Manual) && (document.OutliningManager.RootNode.Count == 0)) return false;
			
			// Allow processing if not in a mode that prevents outlining
			switch (document.OutliningMode) {
				case OutliningMode.None:
				case OutliningMode.Automatic:
					return false;
				default:
					return true;
			}
		}
		
		/// <summary>
		/// Executes the edit action.
		/// </summary>
		/// <param name="view">An IEditorView.</param>
		public override void Execute(IEditorView view) {
			if (view == null) throw new ArgumentNullException("view");
			
			IOutliningManager outliningManager = view.SyntaxEditor.Document.OutliningManager;
			if (outliningManager != null) {
				if (outliningManager.ActiveMode != OutliningMode.Manual) outliningManager.ActiveMode = OutliningMode.Manual;
				else outliningManager.RemoveAllManualNodes();
				view.Scroller.ScrollToCaret();
			}
		}
	}
}
