using System;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.EditActions;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor {

	/// <summary>
	/// Provides the requirements for an object that records the edit actions performed in an editor as a macro.
	/// </summary>
	public interface IMacroRecording {

		/// <summary>
		/// Cancels the current recording, discarding the actions recorded so far.
		/// </summary>
		void Cancel();

		/// <summary>
		/// Gets whether a recording is paused.
		/// </summary>
		/// <value><c>true</c> if a recording is paused; otherwise, <c>false</c>.</value>
		bool IsPaused { get; }

		/// <summary>
		/// Gets whether a recording is in progress, running or paused.
		/// </summary>
		/// <value><c>true</c> if a recording is in progress; otherwise, <c>false</c>.</value>
		bool IsRecording { get; }

		/// <summary>
		/// Gets the macro that was last recorded and stopped.
		/// </summary>
		/// <value>The <see cref="MacroAction"/> last recorded, if any; otherwise, <see langword="null"/>.</value>
		MacroAction LastMacroAction { get; }

		/// <summary>
		/// Pauses the current recording.
		/// </summary>
		void Pause();

		/// <summary>
		/// Resumes a paused recording.
		/// </summary>
		void Resume();

		/// <summary>
		/// Starts a new recording.
		/// </summary>
		void Start();

		/// <summary>
		/// Gets the state of the recording.
		/// </summary>
		/// <value>A <see cref="MacroRecordingState"/> value.</value>
		MacroRecordingState State { get; }

		/// <summary>
		/// Stops the current recording and keeps the recorded actions as <see cref="LastMacroAction"/>.
		/// </summary>
		/// <returns>The recorded <see cref="MacroAction"/>, or <see langword="null"/> if no recording was in progress.</returns>
		MacroAction Stop();

	}

}
