namespace QuaneniaSoftware.Text.Analysis.Implementation {

	/// <summary>
	/// Represents one element of a structure match.
	/// </summary>
	public class StructureMatchResult : IStructureMatchResult {

		/// <summary>
		/// Initializes a new instance of the <see cref="StructureMatchResult"/> class.
		/// </summary>
		/// <param name="snapshotRange">The range of the element.</param>
		public StructureMatchResult(TextSnapshotRange snapshotRange) {
			this.SnapshotRange = snapshotRange;
			this.MatchEdges = StructureMatchEdges.Both;
		}

		/// <summary>
		/// Gets or sets whether the element is the one at the offset where the match started.
		/// </summary>
		/// <value><c>true</c> if the element is the source of the match; otherwise, <c>false</c>.</value>
		public bool IsSource { get; set; }

		/// <summary>
		/// Gets or sets the edges of the element at which a caret counts as being on it.
		/// </summary>
		/// <value>The <see cref="StructureMatchEdges"/> of the element; <see cref="StructureMatchEdges.Both"/> by default.</value>
		public StructureMatchEdges MatchEdges { get; set; }

		/// <summary>
		/// Gets or sets the offset, in the snapshot of <see cref="SnapshotRange"/>, to which the caret moves when navigating to the element.
		/// </summary>
		/// <value>The navigation offset, or <c>null</c>.</value>
		public int? NavigationSnapshotOffset { get; set; }

		/// <summary>
		/// Gets the range of the element.
		/// </summary>
		/// <value>The <see cref="TextSnapshotRange"/> of the element.</value>
		public TextSnapshotRange SnapshotRange { get; private set; }
	}
}
