namespace QuaneniaSoftware.Text.Analysis {

	/// <summary>
	/// Provides a language service that finds the structure elements matching the one at an offset, such as the
	/// brace matching a brace.
	/// </summary>
	public interface IStructureMatcher {

		/// <summary>
		/// Finds the elements matching the one at the specified offset.
		/// </summary>
		/// <param name="snapshotOffset">The offset.</param>
		/// <returns>The result of the match, or <c>null</c> if there is no element at the offset.</returns>
		IStructureMatchResultSet Match(TextSnapshotOffset snapshotOffset);

		/// <summary>
		/// Finds the elements matching the one at the specified offset.
		/// </summary>
		/// <param name="snapshotOffset">The offset.</param>
		/// <param name="options">The options, or <c>null</c>.</param>
		/// <returns>The result of the match, or <c>null</c> if there is no element at the offset.</returns>
		IStructureMatchResultSet Match(TextSnapshotOffset snapshotOffset, IStructureMatchOptions options);
	}
}
