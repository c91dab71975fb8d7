using QuaneniaSoftware.Text;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation;
using System;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions
{
	/// <summary>
	/// Represents the action to toggle insert/overwrite mode.
	/// </summary>
	public class ToggleOverwriteModeAction : EditActionBase
	{
		/// <summary>
		/// Executes the action for the specified <see cref="IEditorView"/>.
		/// </summary>
		/// <param name="view">The <see cref="IEditorView"/> to be checked.</param>
		public override void Execute(IEditorView view)
		{
			if (view == null)
				throw new ArgumentNullException("view");

			// The overwrite setting on the editor is inverted. No document text changes.
			view.SyntaxEditor.IsOverwriteModeActive = !view.SyntaxEditor.IsOverwriteModeActive;
		}
	}
}
