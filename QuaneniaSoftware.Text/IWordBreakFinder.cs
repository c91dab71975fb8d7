namespace QuaneniaSoftware.Text {

	/// <summary>
	/// Provides the base requirements for an object that finds word boundaries in text.
	/// </summary>
	public interface IWordBreakFinder {

		/// <summary>
		/// Returns the offset of the start of the word that follows the specified offset.
		/// </summary>
		/// <param name="snapshotOffset">The <see cref="TextSnapshotOffset"/> at which to start.</param>
		/// <returns>The offset of the start of the next word.</returns>
		int FindNextWordStart(TextSnapshotOffset snapshotOffset);

		/// <summary>
		/// Returns the offset of the start of the word that precedes the specified offset.
		/// </summary>
		/// <param name="snapshotOffset">The <see cref="TextSnapshotOffset"/> at which to start.</param>
		/// <returns>The offset of the start of the previous word.</returns>
		int FindPreviousWordStart(TextSnapshotOffset snapshotOffset);

	}

}
