using System;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions {

	/// <summary>
	/// An action that scrolls the SyntaxEditor view left one character.
	/// </summary>
	public class ScrollLeftAction : Implementation.EditActionBase {

		//* PUBLIC METHODS *******************************************************
		
		/// <summary>
		/// Executes the edit action.
		/// </summary>
		/// <param name="view">An IEditorView.</param>
		public override void Execute(IEditorView view) {
			if (view == null) throw new ArgumentNullException("view");

			view.FirstVisibleX -= (int)Math.Round(view.SyntaxEditor.CharacterWidth);
		}
	}
}
