namespace QuaneniaSoftware.Text {

	/// <summary>
	/// Provides a range that can be translated to any snapshot of its document.
	/// </summary>
	public interface ITextVersionRange {

		/// <summary>
		/// Gets the document that owns the range.
		/// </summary>
		/// <value>The document that owns the range.</value>
		ITextDocument Document { get; }

		/// <summary>
		/// Translates the range to the specified snapshot of the same document.
		/// </summary>
		/// <param name="snapshot">The target snapshot.</param>
		/// <returns>The range in the target snapshot.</returns>
		TextSnapshotRange Translate(ITextSnapshot snapshot);
	}
}
