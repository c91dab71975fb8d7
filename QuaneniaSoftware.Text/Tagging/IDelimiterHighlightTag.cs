namespace QuaneniaSoftware.Text.Tagging {

	using QuaneniaSoftware.Text.Analysis;

	/// <summary>
	/// Provides a tag that highlights a delimiter that matches the delimiter at the caret.
	/// </summary>
	public interface IDelimiterHighlightTag : ITag {

		/// <summary>
		/// Gets the edges of the delimiter at which a caret still counts as being on it.
		/// </summary>
		/// <value>The <see cref="StructureMatchEdges"/> of the delimiter.</value>
		StructureMatchEdges MatchEdges { get; }
	}
}
