using System;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Outlining;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions {

	/// <summary>
	/// An action that starts the automatic outlining service.
	/// </summary>
	public class StartAutomaticOutliningAction : Implementation.EditActionBase {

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
			if ((document == null) || (document.OutliningManager == null) || (document.OutliningManager.ActiveMode == OutliningMode.Automatic)) return false;

			switch (document.OutliningMode) {
				case OutliningMode.None:
				case OutliningMode.Manual:
					return false;
				case OutliningMode.Automatic:
				default:
					return ((document.Language != null) && (document.Language.GetOutliner() != null));
			}
		}

		//* PUBLIC METHODS *******************************************************
		
		//********************************************************** Execute
		/// <summary>
		/// Executes the edit action.
		/// </summary>
		/// <param name="view">An IEditorView.</param>
		public override void Execute(IEditorView view) {
			if (view == null) throw new ArgumentNullException("view");
			
			IOutliningManager outliningManager = view.SyntaxEditor.Document.OutliningManager;
			if (outliningManager != null) outliningManager.ActiveMode = OutliningMode.Automatic;
		}
	}
}
