namespace QuaneniaSoftware.Text {

	using System;
	using System.Globalization;
	using QuaneniaSoftware.Text.Implementation;

	/// <summary>
	/// Represents an offset within a specific <see cref="ITextSnapshot"/>.
	/// </summary>
	public struct TextSnapshotOffset : IEquatable<TextSnapshotOffset> {

		private int offset;
		private ITextSnapshot snapshot;

		/// <summary>
		/// Gets a <see cref="TextSnapshotOffset"/> that indicates a deleted offset, with no snapshot.
		/// </summary>
		public static readonly TextSnapshotOffset Deleted = new TextSnapshotOffset(null, -1);

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="TextSnapshotOffset"/> struct.
		/// </summary>
		/// <param name="snapshot">The snapshot.</param>
		/// <param name="offset">The offset within the snapshot.</param>
		public TextSnapshotOffset(ITextSnapshot snapshot, int offset) {
			this.snapshot = snapshot;
			this.offset = offset;
		}

		#endregion

		#region Operators

		/// <summary>
		/// Returns the offset.
		/// </summary>
		public static explicit operator int(TextSnapshotOffset snapshotOffset) {
			return snapshotOffset.offset;
		}

		#endregion

		#region Public Procedures

		/// <summary>
		/// Returns whether the specified object equals this snapshot offset.
		/// </summary>
		public override bool Equals(object obj) {
			return (obj is TextSnapshotOffset) && this.Equals((TextSnapshotOffset)obj);
		}

		/// <summary>
		/// Returns whether the specified snapshot offset equals this snapshot offset.
		/// </summary>
		public bool Equals(TextSnapshotOffset other) {
			return (this.snapshot == other.snapshot) && (this.offset == other.offset);
		}

		/// <summary>
		/// Returns the hash code.
		/// </summary>
		public override int GetHashCode() {
			return ((this.snapshot != null ? this.snapshot.GetHashCode() : 0) * 397) ^ this.offset;
		}

		/// <summary>
		/// Gets whether the snapshot offset is <see cref="Deleted"/>.
		/// </summary>
		public bool IsDeleted {
			get { return (this.snapshot == null) || (this.offset < 0); }
		}

		/// <summary>
		/// Gets the line that contains the offset.
		/// </summary>
		public ITextSnapshotLine Line {
			get { return this.IsDeleted ? null : this.snapshot.Lines[this.snapshot.OffsetToPosition(this.offset).Line]; }
		}

		/// <summary>
		/// Gets the offset.
		/// </summary>
		public int Offset {
			get { return this.offset; }
		}

		/// <summary>
		/// Gets the line and character position of the offset.
		/// </summary>
		public TextPosition Position {
			get { return this.IsDeleted ? TextPosition.Empty : this.snapshot.OffsetToPosition(this.offset); }
		}

		/// <summary>
		/// Gets the snapshot.
		/// </summary>
		public ITextSnapshot Snapshot {
			get { return this.snapshot; }
		}

		/// <summary>
		/// Returns a string describing the snapshot offset.
		/// </summary>
		public override string ToString() {
			return String.Format(CultureInfo.InvariantCulture, "{0}@{1}", this.offset, (this.snapshot != null ? this.snapshot.Version.Number.ToString(CultureInfo.InvariantCulture) : "-"));
		}

		/// <summary>
		/// Translates the offset to another snapshot of the same document; text inserted at the offset moves it forward.
		/// </summary>
		/// <param name="snapshot">The target snapshot.</param>
		/// <returns>The offset in the target snapshot.</returns>
		public TextSnapshotOffset TranslateTo(ITextSnapshot snapshot) {
			return this.TranslateTo(snapshot, TextOffsetTrackingMode.Positive);
		}

		/// <summary>
		/// Translates the offset to another snapshot of the same document.
		/// </summary>
		/// <param name="snapshot">The target snapshot.</param>
		/// <param name="trackingMode">How the offset moves when text is inserted exactly at it.</param>
		/// <returns>The offset in the target snapshot.</returns>
		/// <exception cref="ArgumentException">The snapshots belong to different documents.</exception>
		public TextSnapshotOffset TranslateTo(ITextSnapshot snapshot, TextOffsetTrackingMode trackingMode) {
			if (snapshot == null)
				throw new ArgumentNullException("snapshot");
			if (this.IsDeleted)
				return Deleted;
			return new TextSnapshotOffset(snapshot, TextSnapshotTranslator.TranslateOffset(this.snapshot, this.offset, snapshot, trackingMode));
		}

		#endregion
	}
}
