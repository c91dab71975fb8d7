namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor {

	/// <summary>
	/// Specifies the state of a macro recording.
	/// </summary>
	public enum MacroRecordingState {

		/// <summary>
		/// No macro is being recorded.
		/// </summary>
		Stopped,

		/// <summary>
		/// A macro is being recorded.
		/// </summary>
		Recording,

		/// <summary>
		/// A macro recording is paused; edit actions are not recorded until it resumes.
		/// </summary>
		Paused,

	}

}
