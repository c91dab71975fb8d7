using System;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions
{
	/// <summary>
	/// Represents the action to start recording a macro, or to stop the recording in progress and keep the macro.
	/// </summary>
	public class ToggleMacroRecordingAction : EditActionBase
	{
		/// <summary>
		/// Gets whether the action may be recorded in a macro, which it may not, so it cannot end up in the recording it starts or stops.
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
			if (macroRecording.State == MacroRecordingState.Stopped)
				macroRecording.Start();
			else
				macroRecording.Stop();
		}
	}
}
