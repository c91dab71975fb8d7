using System;
using QuaneniaSoftware.Text.Searching;

namespace QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor {

	/// <summary>
	/// Provides data for the event raised after a view searched its document.
	/// </summary>
	public class EditorViewSearchEventArgs : EventArgs {

		/// <summary>
		/// Initializes a new instance of the <c>EditorViewSearchEventArgs</c> class.
		/// </summary>
		/// <param name="view">The view that searched.</param>
		/// <param name="resultSet">The results of the search.</param>
		public EditorViewSearchEventArgs(IEditorView view, ISearchResultSet resultSet) {
			this.View = view;
			this.ResultSet = resultSet;
		}

		/// <summary>
		/// Gets the results of the search.
		/// </summary>
		public ISearchResultSet ResultSet { get; private set; }

		/// <summary>
		/// Gets the view that searched.
		/// </summary>
		public IEditorView View { get; private set; }

	}

}
