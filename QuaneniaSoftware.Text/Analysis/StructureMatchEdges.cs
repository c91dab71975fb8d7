namespace QuaneniaSoftware.Text.Analysis {

	/// <summary>
	/// Specifies the edges of a matched structure element at which a caret counts as being on the element.
	/// </summary>
	public enum StructureMatchEdges {

		/// <summary>
		/// Neither edge.
		/// </summary>
		None,

		/// <summary>
		/// The start edge.
		/// </summary>
		Left,

		/// <summary>
		/// The end edge.
		/// </summary>
		Right,

		/// <summary>
		/// Both edges.
		/// </summary>
		Both,
	}
}
