using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor;

namespace QuaneniaSoftware.Text.Languages.Xml {
	/// <summary>
	/// Provides the requirements for an object that automatically completes XML end tags.
	/// </summary>
	public interface IXmlEndTagAutoCompleter {

		/// <summary>
		/// Performs end tag auto-completion in the specified view.
		/// </summary>
		/// <param name="view">The <c>IEditorView</c> in which to auto-complete.</param>
		void AutoComplete(IEditorView view);

	}

}
