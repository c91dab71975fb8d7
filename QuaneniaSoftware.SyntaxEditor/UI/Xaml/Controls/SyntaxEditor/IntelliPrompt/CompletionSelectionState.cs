namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt {

	/// <summary>
	/// Specifies how fully a completion item is selected.
	/// </summary>
	public enum CompletionSelectionState {

		/// <summary>
		/// The item is only suggested; it is not committed by a commit character.
		/// </summary>
		Partial,

		/// <summary>
		/// The item is fully selected and is committed by a commit character.
		/// </summary>
		Full,

	}

}
