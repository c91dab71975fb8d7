namespace QuaneniaSoftware.Text.Analysis {

	/// <summary>
	/// Provides a language service that finds the code block (a statement, a member, a type, …) containing a range,
	/// with which a selection can be expanded block by block.
	/// </summary>
	public interface ICodeBlockFinder {

		/// <summary>
		/// Returns the range of the smallest code block that contains the specified range and is larger than it.
		/// </summary>
		/// <param name="snapshotRange">The range.</param>
		/// <returns>The range of the code block, or <see cref="TextSnapshotRange.Deleted"/> if there is none.</returns>
		TextSnapshotRange FindContaining(TextSnapshotRange snapshotRange);
	}
}
