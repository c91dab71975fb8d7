namespace QuaneniaSoftware.Text.Searching.Implementation {

	using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor;

	/// <summary>
	/// Represents the options of a search in an editor, which add the part of the document that is searched.
	/// </summary>
	public class EditorSearchOptions : SearchOptions, IEditorSearchOptions {

		/// <summary>
		/// Returns whether the object is editor search options that find and replace the same way in the same scope.
		/// </summary>
		/// <param name="obj">The object to compare with.</param>
		/// <returns><c>true</c> if the options are equal; otherwise, <c>false</c>.</returns>
		public override bool Equals(object obj) {
			EditorSearchOptions other = obj as EditorSearchOptions;
			return (other != null) && (base.Equals(obj)) && (this.Scope == other.Scope);
		}

		/// <summary>
		/// Returns a hash code for the options.
		/// </summary>
		/// <returns>A hash code.</returns>
		public override int GetHashCode() {
			return base.GetHashCode() ^ ((int)this.Scope << 4);
		}

		/// <summary>
		/// Gets or sets the part of the document that is searched.
		/// </summary>
		/// <value>The <see cref="EditorSearchScope"/>; <see cref="EditorSearchScope.Document"/> by default.</value>
		public EditorSearchScope Scope { get; set; }
	}
}
