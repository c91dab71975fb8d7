namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Adornments {

	/// <summary>
	/// Provides the adornment manager of a view, a language service an editor asks when a view is created.
	/// </summary>
	public interface IAdornmentManagerProvider {

		/// <summary>
		/// Returns the adornment manager of a view.
		/// </summary>
		/// <param name="view">The view.</param>
		/// <returns>The <see cref="IAdornmentManager"/>, or <c>null</c> when the provider does not serve the view.</returns>
		IAdornmentManager GetAdornmentManager(ITextView view);

	}

}
