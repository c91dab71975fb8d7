namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt {

	/// <summary>
	/// Specifies the kind of code a code snippet contains, which tells where it may be inserted.
	/// </summary>
	public enum CodeSnippetKind {

		/// <summary>
		/// The code may be inserted anywhere.
		/// </summary>
		Any,

		/// <summary>
		/// The code is a whole file.
		/// </summary>
		File,

		/// <summary>
		/// The code belongs in the body of a member.
		/// </summary>
		MemberBody,

		/// <summary>
		/// The code declares a member.
		/// </summary>
		MemberDeclaration,

		/// <summary>
		/// The code declares a type.
		/// </summary>
		TypeDeclaration,

	}

}
