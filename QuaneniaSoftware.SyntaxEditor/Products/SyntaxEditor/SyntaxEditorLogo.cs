namespace QuaneniaSoftware.Products.SyntaxEditor {
	using Windows.UI.Xaml.Controls;

	/// <summary>
	/// Provides the license branding for SyntaxEditor.
	/// </summary>
	public class SyntaxEditorLogo : Control {

		/// <summary>
		/// Initializes a new instance of the <see cref="SyntaxEditorLogo" /> class.
		/// </summary>
		public SyntaxEditorLogo() {
			// The default template is looked up by this type, so the style must target
			// SyntaxEditorLogo.
			DefaultStyleKey = typeof(SyntaxEditorLogo);
		}
	}
}
