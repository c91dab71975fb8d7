namespace QuaneniaSoftware.Text.Languages.DotNet {
	/// <summary>
	/// Represents the built-in documentation comment auto completion functionality.
	/// </summary>
	public interface IDocumentationCommentAutoCompleter {

		/// <summary>
		/// Gets a value indicating whether documentation comment end tag auto completion is enabled.
		/// </summary>
		bool IsEndTagCompletionEnabled { get; }

		/// <summary>
		/// Gets a value indicating whether auto new line generation for a documentation comment is enabled.
		/// </summary>
		bool IsNewLineGenerationEnabled { get; }

		/// <summary>
		/// Gets a value indicating whether stub generation for a documentation comment is enabled.
		/// </summary>
		bool IsStubGenerationEnabled { get; }

	}

}
