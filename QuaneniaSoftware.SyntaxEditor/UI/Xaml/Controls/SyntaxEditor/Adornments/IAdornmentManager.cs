namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor.Adornments {

	/// <summary>
	/// Provides a manager that places adornments for a view.
	/// </summary>
	public interface IAdornmentManager {
	}

}
