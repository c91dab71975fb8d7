using System;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt {

	/// <summary>
	/// Specifies the ways a code snippet may be inserted.
	/// </summary>
	[Flags]
	public enum CodeSnippetTypes {

		/// <summary>
		/// No type is specified.
		/// </summary>
		None = 0x0,

		/// <summary>
		/// The snippet is inserted at the caret.
		/// </summary>
		Expansion = 0x1,

		/// <summary>
		/// The snippet is used during a refactoring.
		/// </summary>
		Refactoring = 0x2,

		/// <summary>
		/// The snippet surrounds the selected text.
		/// </summary>
		SurroundsWith = 0x4,

	}

}
