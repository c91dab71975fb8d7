using System;
using System.Collections.Generic;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Implementation {

	/// <summary>
	/// Records the edit actions performed in an editor as a macro, which can be played back.
	/// </summary>
	internal class MacroRecording : IMacroRecording {

		private List<IEditAction> actions;
		private MacroAction lastMacroAction;
		private MacroRecordingState state;

		/// <summary>
		/// Occurs after the <see cref="State"/> property has changed.
		/// </summary>
		public event EventHandler StateChanged;

		/// <summary>
		/// Cancels the current recording, discarding the actions recorded so far.
		/// </summary>
		public void Cancel() {
			if (this.state == MacroRecordingState.Stopped)
				return;

			this.actions = null;
			this.SetState(MacroRecordingState.Stopped);
		}

		/// <summary>
		/// Gets whether a recording is paused.
		/// </summary>
		public bool IsPaused {
			get {
				return (this.state == MacroRecordingState.Paused);
			}
		}

		/// <summary>
		/// Gets whether a recording is in progress, running or paused.
		/// </summary>
		public bool IsRecording {
			get {
				return (this.state != MacroRecordingState.Stopped);
			}
		}

		/// <summary>
		/// Gets the macro that was last recorded and stopped.
		/// </summary>
		public MacroAction LastMacroAction {
			get {
				return this.lastMacroAction;
			}
		}

		/// <summary>
		/// Pauses the current recording.
		/// </summary>
		public void Pause() {
			if (this.state == MacroRecordingState.Recording)
				this.SetState(MacroRecordingState.Paused);
		}

		/// <summary>
		/// Records an edit action that was performed, if a recording is running and the action may be recorded.
		/// </summary>
		/// <param name="action">The <see cref="IEditAction"/> that was performed.</param>
		public void Record(IEditAction action) {
			if ((action != null) && (this.state == MacroRecordingState.Recording) && (action.CanRecordInMacro))
				this.actions.Add(action);
		}

		/// <summary>
		/// Resumes a paused recording.
		/// </summary>
		public void Resume() {
			if (this.state == MacroRecordingState.Paused)
				this.SetState(MacroRecordingState.Recording);
		}

		/// <summary>
		/// Sets the state and raises <see cref="StateChanged"/> when it changes.
		/// </summary>
		/// <param name="newState">The new state.</param>
		private void SetState(MacroRecordingState newState) {
			if (this.state == newState)
				return;

			this.state = newState;

			var handler = this.StateChanged;
			if (handler != null)
				handler(this, EventArgs.Empty);
		}

		/// <summary>
		/// Starts a new recording, discarding any recording in progress.
		/// </summary>
		public void Start() {
			this.actions = new List<IEditAction>();
			this.SetState(MacroRecordingState.Recording);
		}

		/// <summary>
		/// Gets the state of the recording.
		/// </summary>
		public MacroRecordingState State {
			get {
				return this.state;
			}
		}

		/// <summary>
		/// Stops the current recording and keeps the recorded actions as <see cref="LastMacroAction"/>.
		/// </summary>
		/// <returns>The recorded <see cref="MacroAction"/>, or <see langword="null"/> if no recording was in progress.</returns>
		public MacroAction Stop() {
			if (this.state == MacroRecordingState.Stopped)
				return null;

			this.lastMacroAction = new MacroAction(this.actions);
			this.actions = null;
			this.SetState(MacroRecordingState.Stopped);
			return this.lastMacroAction;
		}

	}

}
