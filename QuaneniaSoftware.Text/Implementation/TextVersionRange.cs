namespace QuaneniaSoftware.Text.Implementation {

	/// <summary>
	/// Represents a range that can be translated to any snapshot of its document.
	/// </summary>
	internal class TextVersionRange : ITextVersionRange {

		private TextSnapshotRange snapshotRange;
		private TextRangeTrackingModes trackingModes;

		/// <summary>
		/// Initializes a new instance of the <see cref="TextVersionRange"/> class.
		/// </summary>
		/// <param name="snapshotRange">The range in the snapshot it was taken from.</param>
		/// <param name="trackingModes">How the range's edges move.</param>
		public TextVersionRange(TextSnapshotRange snapshotRange, TextRangeTrackingModes trackingModes) {
			this.snapshotRange = snapshotRange;
			this.trackingModes = trackingModes;
		}

		/// <summary>
		/// Gets the document that owns the range.
		/// </summary>
		public ITextDocument Document {
			get { return this.snapshotRange.Snapshot.Document; }
		}

		/// <summary>
		/// Returns a string describing the range.
		/// </summary>
		public override string ToString() {
			return this.snapshotRange.ToString();
		}

		/// <summary>
		/// Translates the range to the specified snapshot of the same document.
		/// </summary>
		/// <param name="snapshot">The target snapshot.</param>
		/// <returns>The range in the target snapshot.</returns>
		public TextSnapshotRange Translate(ITextSnapshot snapshot) {
			return this.snapshotRange.TranslateTo(snapshot, this.trackingModes);
		}
	}
}
