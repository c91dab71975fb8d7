using System;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions
{
	/// <summary>
	/// Represents the action to pause the macro recording in progress, or to resume it when paused.
	/// </summary>
	public class PauseResumeMacroRecordingAction : EditActionBase
	{
		/// <summary>
		/// Returns a value indicating whether a recording is in progress, running or paused.
		/// </summary>
		/// <param name="view">The <see cref="IEditorView"/> to be checked.</param>
		/// <returns><c>true</c> if a recording is in progress; otherwise, <c>false</c>.</returns>
		public override bool CanExecute(IEditorView view)
		{
			if (view == null)
				throw new ArgumentNullException("view");

			return view.SyntaxEditor.MacroRecording.IsRecording;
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
		/// <param name="view">The <see cref="IEditorView"/> whose editor records.</param>
		public override void Execute(IEditorView view)
		{
			if (view == null)
				throw new ArgumentNullException("view");

			IMacroRecording macroRecording = view.SyntaxEditor.MacroRecording;
			if (macroRecording.State == MacroRecordingState.Paused)
				macroRecording.Resume();
			else
				macroRecording.Pause();
		}
	}
}
