using System;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions
{
	/// <summary>
	/// Cancels the current macro recording session if one is in progress.
	/// </summary>
	public class CancelMacroRecordingAction : Implementation.EditActionBase
	{

		/// <summary>
		/// Returns a value indicating whether the view accepts edit commands.
		/// </summary>
		/// <param name="view">A view over a document.</param>
		/// <returns>
		/// <see langword="true"/> if the document can accept the edit command; otherwise, <see langword="false"/>.
		/// </returns>
		public override bool CanExecute(IEditorView view)
		{
			if (view == null) throw new ArgumentNullException("view");
			// Available only while recording is running or paused; every other state disables the
			// command.
			switch (view.SyntaxEditor.MacroRecording.State)
			{
				case MacroRecordingState.Recording:
				case MacroRecordingState.Paused:
					return true;
			}
			return false;
		}

		/// <summary>
		/// Gets a value indicating whether the action can be recorded in a macro.
		/// </summary>
		/// <returns>
		/// <see langword="true" /> if the command can be recorded in a macro; otherwise, <see langword="false" />.
		/// This action always returns <see langword="false" />.
		/// </returns>
		public override bool CanRecordInMacro
		{
			get
			{
				// The cancel command is never added to a macro, so it cannot end up in the
				// recording it cancels.
				return false;
			}
		}

		/// <summary>
		/// Executes the edit action for the relevant view.
		/// </summary>
		/// <param name="view">The view that is being edited.</param>
		/// <exception cref="ArgumentNullException"><paramref name="view"/> is <see langword="null"/>.</exception>
		public override void Execute(IEditorView view)
		{
			if (view == null) throw new ArgumentNullException("view");
			// Execute does not recheck the recording state; CanExecute is what gates it.
			view.SyntaxEditor.MacroRecording.Cancel();
		}
	}
}
