namespace QuaneniaSoftware.Text {

	using System;
	using System.Globalization;
	using QuaneniaSoftware.Text.Implementation;

	/// <summary>
	/// Represents a range of offsets within a specific <see cref="ITextSnapshot"/>.
	/// </summary>
	public struct TextSnapshotRange : IEquatable<TextSnapshotRange> {

		private ITextSnapshot snapshot;
		private TextRange textRange;

		/// <summary>
		/// Gets a <see cref="TextSnapshotRange"/> that indicates a deleted range, with no snapshot.
		/// </summary>
		public static readonly TextSnapshotRange Deleted = new TextSnapshotRange(null, TextRange.Deleted);

		#region Constructors

		/// <summary>
		/// Initializes a new zero-length instance of the <see cref="TextSnapshotRange"/> struct.
		/// </summary>
		/// <param name="snapshotOffset">The snapshot offset at which the range starts and ends.</param>
		public TextSnapshotRange(TextSnapshotOffset snapshotOffset) : this(snapshotOffset.Snapshot, new TextRange(snapshotOffset.Offset)) {}

		/// <summary>
		/// Initializes a new zero-length instance of the <see cref="TextSnapshotRange"/> struct.
		/// </summary>
		/// <param name="snapshot">The snapshot.</param>
		/// <param name="offset">The offset at which the range starts and ends.</param>
		public TextSnapshotRange(ITextSnapshot snapshot, int offset) : this(snapshot, new TextRange(offset)) {}

		/// <summary>
		/// Initializes a new instance of the <see cref="TextSnapshotRange"/> struct.
		/// </summary>
		/// <param name="snapshot">The snapshot.</param>
		/// <param name="textRange">The range within the snapshot.</param>
		public TextSnapshotRange(ITextSnapshot snapshot, TextRange textRange) {
			this.snapshot = snapshot;
			this.textRange = textRange;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="TextSnapshotRange"/> struct.
		/// </summary>
		/// <param name="snapshot">The snapshot.</param>
		/// <param name="startOffset">The start offset.</param>
		/// <param name="endOffset">The end offset.</param>
		public TextSnapshotRange(ITextSnapshot snapshot, int startOffset, int endOffset) : this(snapshot, new TextRange(startOffset, endOffset)) {}

		#endregion

		#region Operators

		/// <summary>
		/// Returns the offset range of a snapshot range.
		/// </summary>
		public static implicit operator TextRange(TextSnapshotRange snapshotRange) {
			return snapshotRange.textRange;
		}

		/// <summary>
		/// Returns whether two snapshot ranges are equal.
		/// </summary>
		public static bool operator ==(TextSnapshotRange left, TextSnapshotRange right) {
			return left.Equals(right);
		}

		/// <summary>
		/// Returns whether two snapshot ranges are not equal.
		/// </summary>
		public static bool operator !=(TextSnapshotRange left, TextSnapshotRange right) {
			return !left.Equals(right);
		}

		#endregion

		#region Public Procedures

		/// <summary>
		/// Gets the absolute length of the range.
		/// </summary>
		public int AbsoluteLength {
			get { return this.textRange.AbsoluteLength; }
		}

		/// <summary>
		/// Returns whether the range contains the offset.
		/// </summary>
		/// <param name="offset">The offset.</param>
		/// <returns><c>true</c> if the offset is in the range; otherwise, <c>false</c>.</returns>
		public bool Contains(int offset) {
			return this.textRange.Contains(offset);
		}

		/// <summary>
		/// Returns whether the range contains the snapshot offset, after translating it to this range's snapshot.
		/// </summary>
		/// <param name="snapshotOffset">The snapshot offset.</param>
		/// <returns><c>true</c> if the offset is in the range; otherwise, <c>false</c>.</returns>
		public bool Contains(TextSnapshotOffset snapshotOffset) {
			if (this.IsDeleted || snapshotOffset.IsDeleted)
				return false;
			return this.textRange.Contains(snapshotOffset.TranslateTo(this.snapshot).Offset);
		}

		/// <summary>
		/// Returns whether the range fully contains another range, after translating it to this range's snapshot.
		/// </summary>
		/// <param name="snapshotRange">The other range.</param>
		/// <returns><c>true</c> if the other range is contained; otherwise, <c>false</c>.</returns>
		public bool Contains(TextSnapshotRange snapshotRange) {
			if (this.IsDeleted || snapshotRange.IsDeleted)
				return false;
			TextRange other = snapshotRange.TranslateTo(this.snapshot).textRange;
			return (other.FirstOffset >= this.textRange.FirstOffset) && (other.LastOffset <= this.textRange.LastOffset);
		}

		/// <summary>
		/// Gets the end offset.
		/// </summary>
		public int EndOffset {
			get { return this.textRange.EndOffset; }
		}

		/// <summary>
		/// Gets the line and character position of the end offset.
		/// </summary>
		public TextPosition EndPosition {
			get { return this.IsDeleted ? TextPosition.Empty : this.snapshot.OffsetToPosition(this.textRange.EndOffset); }
		}

		/// <summary>
		/// Returns whether the specified object equals this snapshot range.
		/// </summary>
		public override bool Equals(object obj) {
			return (obj is TextSnapshotRange) && this.Equals((TextSnapshotRange)obj);
		}

		/// <summary>
		/// Returns whether the specified snapshot range equals this snapshot range.
		/// </summary>
		public bool Equals(TextSnapshotRange other) {
			return (this.snapshot == other.snapshot) && (this.textRange == other.textRange);
		}

		/// <summary>
		/// Returns the hash code.
		/// </summary>
		public override int GetHashCode() {
			return ((this.snapshot != null ? this.snapshot.GetHashCode() : 0) * 397) ^ this.textRange.GetHashCode();
		}

		/// <summary>
		/// Returns whether the range intersects another range, after translating it to this range's snapshot.
		/// </summary>
		/// <param name="snapshotRange">The other range.</param>
		/// <returns><c>true</c> if the ranges intersect; otherwise, <c>false</c>.</returns>
		public bool IntersectsWith(TextSnapshotRange snapshotRange) {
			if (this.IsDeleted || snapshotRange.IsDeleted)
				return false;
			return this.textRange.IntersectsWith(snapshotRange.TranslateTo(this.snapshot).textRange);
		}

		/// <summary>
		/// Returns whether the offset is in the range or at either of its ends.
		/// </summary>
		/// <param name="offset">The offset.</param>
		/// <returns><c>true</c> if the offset touches the range; otherwise, <c>false</c>.</returns>
		public bool IntersectsWith(int offset) {
			return this.textRange.IntersectsWith(offset);
		}

		/// <summary>
		/// Gets whether the snapshot range is <see cref="Deleted"/>.
		/// </summary>
		public bool IsDeleted {
			get { return (this.snapshot == null) || this.textRange.IsDeleted; }
		}

		/// <summary>
		/// Gets whether the range is zero-length.
		/// </summary>
		public bool IsZeroLength {
			get { return this.textRange.IsZeroLength; }
		}

		/// <summary>
		/// Gets the length, which is negative when the range is not normalized.
		/// </summary>
		public int Length {
			get { return this.textRange.Length; }
		}

		/// <summary>
		/// Returns whether the range overlaps another range by at least one character, after translating it to this range's snapshot.
		/// </summary>
		/// <param name="snapshotRange">The other range.</param>
		/// <returns><c>true</c> if the ranges overlap; otherwise, <c>false</c>.</returns>
		public bool OverlapsWith(TextSnapshotRange snapshotRange) {
			if (this.IsDeleted || snapshotRange.IsDeleted)
				return false;
			return this.textRange.OverlapsWith(snapshotRange.TranslateTo(this.snapshot).textRange);
		}

		/// <summary>
		/// Gets the snapshot.
		/// </summary>
		public ITextSnapshot Snapshot {
			get { return this.snapshot; }
		}

		/// <summary>
		/// Gets the line that contains the start offset.
		/// </summary>
		public ITextSnapshotLine StartLine {
			get { return this.IsDeleted ? null : this.snapshot.Lines[this.snapshot.OffsetToPosition(this.textRange.StartOffset).Line]; }
		}

		/// <summary>
		/// Gets the start offset.
		/// </summary>
		public int StartOffset {
			get { return this.textRange.StartOffset; }
		}

		/// <summary>
		/// Gets the line and character position of the start offset.
		/// </summary>
		public TextPosition StartPosition {
			get { return this.IsDeleted ? TextPosition.Empty : this.snapshot.OffsetToPosition(this.textRange.StartOffset); }
		}

		/// <summary>
		/// Gets the text in the range.
		/// </summary>
		public string Text {
			get { return this.IsDeleted ? null : this.snapshot.GetSubstring(this.textRange); }
		}

		/// <summary>
		/// Gets the offset range.
		/// </summary>
		public TextRange TextRange {
			get { return this.textRange; }
		}

		/// <summary>
		/// Returns a string describing the snapshot range.
		/// </summary>
		public override string ToString() {
			return String.Format(CultureInfo.InvariantCulture, "{0}@{1}", this.textRange, (this.snapshot != null ? this.snapshot.Version.Number.ToString(CultureInfo.InvariantCulture) : "-"));
		}

		/// <summary>
		/// Returns a version range that tracks this range through later and earlier snapshots with the default tracking modes.
		/// </summary>
		/// <returns>The version range.</returns>
		public ITextVersionRange ToVersionRange() {
			return this.ToVersionRange(TextRangeTrackingModes.Default);
		}

		/// <summary>
		/// Returns a version range that tracks this range through later and earlier snapshots.
		/// </summary>
		/// <param name="trackingModes">How the range's edges move.</param>
		/// <returns>The version range.</returns>
		public ITextVersionRange ToVersionRange(TextRangeTrackingModes trackingModes) {
			if (this.IsDeleted)
				return null;
			return new TextVersionRange(this, trackingModes);
		}

		/// <summary>
		/// Translates the range to another snapshot of the same document with the default tracking modes.
		/// </summary>
		/// <param name="snapshot">The target snapshot.</param>
		/// <returns>The range in the target snapshot.</returns>
		public TextSnapshotRange TranslateTo(ITextSnapshot snapshot) {
			return this.TranslateTo(snapshot, TextRangeTrackingModes.Default);
		}

		/// <summary>
		/// Translates the range to another snapshot of the same document.
		/// </summary>
		/// <param name="snapshot">The target snapshot.</param>
		/// <param name="trackingModes">How the range's edges move.</param>
		/// <returns>The range in the target snapshot.</returns>
		/// <exception cref="ArgumentException">The snapshots belong to different documents.</exception>
		public TextSnapshotRange TranslateTo(ITextSnapshot snapshot, TextRangeTrackingModes trackingModes) {
			if (snapshot == null)
				throw new ArgumentNullException("snapshot");
			if (this.IsDeleted)
				return Deleted;
			return new TextSnapshotRange(snapshot, TextSnapshotTranslator.TranslateRange(this.snapshot, this.textRange, snapshot, trackingModes));
		}

		#endregion
	}
}
