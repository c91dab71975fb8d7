namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.IntelliPrompt {

	/// <summary>
	/// Represents a provider of content that depends on a parameter index.
	/// </summary>
	public interface IParameterizedContentProvider : IContentProvider {

		/// <summary>
		/// Gets or sets the index of the current parameter.
		/// </summary>
		/// <value>The index of the current parameter, or <see langword="null"/>.</value>
		int? ParameterIndex { get; set; }

	}

}
