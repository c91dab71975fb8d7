namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt {

	/// <summary>
	/// Provides the requirements for a declaration of a code snippet: a field whose text the user fills in.
	/// </summary>
	public interface ICodeSnippetDeclaration {

		/// <summary>
		/// Gets the text the field holds when the snippet is inserted.
		/// </summary>
		/// <value>The default text.</value>
		string DefaultText { get; }

		/// <summary>
		/// Gets the function invoked to produce the text of the field.
		/// </summary>
		/// <value>The function invocation.</value>
		string FunctionInvocation { get; }

		/// <summary>
		/// Gets the identifier by which the code text refers to the field.
		/// </summary>
		/// <value>The identifier.</value>
		string Id { get; }

		/// <summary>
		/// Gets whether the user may edit the field.
		/// </summary>
		/// <value><c>true</c> if the field is editable; otherwise, <c>false</c>.</value>
		bool IsEditable { get; }

		/// <summary>
		/// Gets the tip shown for the field.
		/// </summary>
		/// <value>The tool tip.</value>
		string ToolTip { get; }

	}

}
