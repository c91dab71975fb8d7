namespace QuaneniaSoftware.Text.Tagging {

	using QuaneniaSoftware.Text.Analysis;

	/// <summary>
	/// Represents a tag that highlights a delimiter that matches the delimiter at the caret.
	/// </summary>
	public class DelimiterHighlightTag : IDelimiterHighlightTag {

		/// <summary>
		/// Initializes a new instance of the <see cref="DelimiterHighlightTag"/> class.
		/// </summary>
		/// <param name="matchEdges">The edges of the delimiter at which a caret still counts as being on it.</param>
		public DelimiterHighlightTag(StructureMatchEdges matchEdges) {
			this.MatchEdges = matchEdges;
		}

		/// <summary>
		/// Gets the edges of the delimiter at which a caret still counts as being on it.
		/// </summary>
		/// <value>The <see cref="StructureMatchEdges"/> of the delimiter.</value>
		public StructureMatchEdges MatchEdges { get; private set; }
	}
}
