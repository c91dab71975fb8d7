using QuaneniaSoftware.Text.Searching;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor {

	/// <summary>
	/// Provides the options of a search in an editor view, which add the part of the document that is searched.
	/// </summary>
	public interface IEditorSearchOptions : ISearchOptions {

		/// <summary>
		/// Gets or sets the part of the document that is searched.
		/// </summary>
		EditorSearchScope Scope { get; set; }
	}
}
