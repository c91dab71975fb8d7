namespace QuaneniaSoftware.Text.Analysis {

	/// <summary>
	/// Provides one element of a structure match, such as one of a pair of matching braces.
	/// </summary>
	public interface IStructureMatchResult {

		/// <summary>
		/// Gets whether the element is the one at the offset where the match started.
		/// </summary>
		/// <value><c>true</c> if the element is the source of the match; otherwise, <c>false</c>.</value>
		bool IsSource { get; }

		/// <summary>
		/// Gets the edges of the element at which a caret counts as being on it.
		/// </summary>
		/// <value>The <see cref="StructureMatchEdges"/> of the element.</value>
		StructureMatchEdges MatchEdges { get; }

		/// <summary>
		/// Gets the offset, in the snapshot of <see cref="SnapshotRange"/>, to which the caret moves when navigating to the element.
		/// </summary>
		/// <value>The navigation offset, or <c>null</c> when the match was not a navigation request.</value>
		int? NavigationSnapshotOffset { get; }

		/// <summary>
		/// Gets the range of the element.
		/// </summary>
		/// <value>The <see cref="TextSnapshotRange"/> of the element.</value>
		TextSnapshotRange SnapshotRange { get; }
	}
}
