namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Highlighting {

	/// <summary>
	/// Provides a highlighting style registry to use in place of the default one, for example on a classification tag.
	/// </summary>
	public interface IHighlightingStyleRegistryProvider {

		/// <summary>
		/// Gets the highlighting style registry to use in place of the default one.
		/// </summary>
		/// <value>The <see cref="IHighlightingStyleRegistry"/>, or <c>null</c> for the default one.</value>
		IHighlightingStyleRegistry HighlightingStyleRegistry { get; }

	}

}
