namespace QuaneniaSoftware.Text.Implementation {

	/// <summary>
	/// Represents a character reader over the text of a snapshot.
	/// </summary>
	internal class TextSnapshotBufferReader : StringTextBufferReader {

		private TextSnapshot snapshot;

		/// <summary>
		/// Initializes a new instance of the <see cref="TextSnapshotBufferReader"/> class.
		/// </summary>
		/// <param name="snapshot">The snapshot to read.</param>
		public TextSnapshotBufferReader(TextSnapshot snapshot) : base(snapshot.Text) {
			this.snapshot = snapshot;
		}

		/// <summary>
		/// Gets the line and character position of the offset.
		/// </summary>
		public override TextPosition Position {
			get { return this.snapshot.OffsetToPosition(this.Offset); }
		}

		/// <summary>
		/// Gets the snapshot the reader reads.
		/// </summary>
		public TextSnapshot Snapshot {
			get { return this.snapshot; }
		}
	}
}
