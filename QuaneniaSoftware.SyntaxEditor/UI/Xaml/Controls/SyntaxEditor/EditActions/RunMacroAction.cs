using System;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions
{
	/// <summary>
	/// Represents the action to play back the macro last recorded in the editor.
	/// </summary>
	public class RunMacroAction : EditActionBase
	{
		/// <summary>
		/// Returns a value indicating whether a macro was recorded and no recording is in progress.
		/// </summary>
		/// <param name="view">The <see cref="IEditorView"/> to be checked.</param>
		/// <returns><c>true</c> if the macro can be played back; otherwise, <c>false</c>.</returns>
		public override bool CanExecute(IEditorView view)
		{
			if (view == null)
				throw new ArgumentNullException("view");

			IMacroRecording macroRecording = view.SyntaxEditor.MacroRecording;
			return (macroRecording.LastMacroAction != null) && (!macroRecording.IsRecording);
		}

		/// <summary>
		/// Gets whether the action may be recorded in a macro, which it may not.
		/// </summary>
		public override bool CanRecordInMacro
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Executes the action for the specified <see cref="IEditorView"/>.
		/// </summary>
		/// <param name="view">The <see cref="IEditorView"/> to play the macro in.</param>
		public override void Execute(IEditorView view)
		{
			if (view == null)
				throw new ArgumentNullException("view");

			MacroAction macroAction = view.SyntaxEditor.MacroRecording.LastMacroAction;
			if (macroAction != null)
				macroAction.Execute(view);
		}
	}
}
