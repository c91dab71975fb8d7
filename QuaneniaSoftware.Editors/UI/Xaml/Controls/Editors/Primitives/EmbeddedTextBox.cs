namespace QuaneniaSoftware.UI.Xaml.Controls.Editors.Primitives {
	using Windows.UI.Xaml.Controls;

	/// <summary>
	/// Represents the text box that is embedded in the template of a part-based edit box and holds its text.
	/// </summary>
	public class EmbeddedTextBox : TextBox {
	}
}
