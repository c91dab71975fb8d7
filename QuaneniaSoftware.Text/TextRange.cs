namespace QuaneniaSoftware.Text {

	using System;
	using System.Globalization;

	/// <summary>
	/// Represents a range of offsets in a text buffer. The start offset may be after the end offset,
	/// in which case the range is not normalized.
	/// </summary>
	public struct TextRange : IEquatable<TextRange> {

		private int endOffset;
		private int startOffset;

		/// <summary>
		/// Gets a <see cref="TextRange"/> that indicates a deleted range.
		/// </summary>
		public static readonly TextRange Deleted = new TextRange(-1, -1);

		#region Constructors

		/// <summary>
		/// Initializes a new zero-length instance of the <see cref="TextRange"/> struct.
		/// </summary>
		/// <param name="offset">The offset at which the range starts and ends.</param>
		public TextRange(int offset) : this(offset, offset) {}

		/// <summary>
		/// Initializes a new instance of the <see cref="TextRange"/> struct.
		/// </summary>
		/// <param name="startOffset">The start offset.</param>
		/// <param name="endOffset">The end offset.</param>
		public TextRange(int startOffset, int endOffset) {
			this.startOffset = startOffset;
			this.endOffset = endOffset;
		}

		#endregion

		#region Operators

		/// <summary>
		/// Returns whether two ranges are equal.
		/// </summary>
		public static bool operator ==(TextRange left, TextRange right) {
			return left.Equals(right);
		}

		/// <summary>
		/// Returns whether two ranges are not equal.
		/// </summary>
		public static bool operator !=(TextRange left, TextRange right) {
			return !left.Equals(right);
		}

		#endregion

		#region Public Procedures

		/// <summary>
		/// Gets the absolute length of the range.
		/// </summary>
		public int AbsoluteLength {
			get { return Math.Abs(this.endOffset - this.startOffset); }
		}

		/// <summary>
		/// Returns whether the normalized range contains the offset. An offset at the end offset is
		/// contained only when the range is zero-length.
		/// </summary>
		/// <param name="offset">The offset to examine.</param>
		/// <returns><c>true</c> if the offset is in the range; otherwise, <c>false</c>.</returns>
		public bool Contains(int offset) {
			int first = this.FirstOffset;
			int last = this.LastOffset;
			return (offset >= first) && ((offset < last) || ((offset == first) && (first == last)));
		}

		/// <summary>
		/// Returns whether the normalized range fully contains another range.
		/// </summary>
		/// <param name="textRange">The range to examine.</param>
		/// <returns><c>true</c> if the range is contained; otherwise, <c>false</c>.</returns>
		public bool Contains(TextRange textRange) {
			return (textRange.FirstOffset >= this.FirstOffset) && (textRange.LastOffset <= this.LastOffset);
		}

		/// <summary>
		/// Gets the end offset.
		/// </summary>
		public int EndOffset {
			get { return this.endOffset; }
		}

		/// <summary>
		/// Returns whether the specified object equals this range.
		/// </summary>
		public override bool Equals(object obj) {
			return (obj is TextRange) && this.Equals((TextRange)obj);
		}

		/// <summary>
		/// Returns whether the specified range equals this range.
		/// </summary>
		public bool Equals(TextRange other) {
			return (this.startOffset == other.startOffset) && (this.endOffset == other.endOffset);
		}

		/// <summary>
		/// Gets the lesser of the start and end offsets.
		/// </summary>
		public int FirstOffset {
			get { return Math.Min(this.startOffset, this.endOffset); }
		}

		/// <summary>
		/// Creates a range from a start offset and a length.
		/// </summary>
		/// <param name="startOffset">The start offset.</param>
		/// <param name="length">The length.</param>
		/// <returns>The range.</returns>
		public static TextRange FromSpan(int startOffset, int length) {
			return new TextRange(startOffset, startOffset + length);
		}

		/// <summary>
		/// Returns the hash code.
		/// </summary>
		public override int GetHashCode() {
			return (this.startOffset * 397) ^ this.endOffset;
		}

		/// <summary>
		/// Returns the normalized intersection of two ranges, or <see cref="Deleted"/> when they do not touch.
		/// </summary>
		/// <param name="first">The first range.</param>
		/// <param name="second">The second range.</param>
		/// <returns>The intersection.</returns>
		public static TextRange Intersect(TextRange first, TextRange second) {
			int start = Math.Max(first.FirstOffset, second.FirstOffset);
			int end = Math.Min(first.LastOffset, second.LastOffset);
			if (start > end)
				return Deleted;
			return new TextRange(start, end);
		}

		/// <summary>
		/// Returns whether this range intersects another range; ranges that only touch at an edge intersect.
		/// </summary>
		/// <param name="textRange">The other range.</param>
		/// <returns><c>true</c> if the ranges intersect; otherwise, <c>false</c>.</returns>
		public bool IntersectsWith(TextRange textRange) {
			return (textRange.FirstOffset <= this.LastOffset) && (textRange.LastOffset >= this.FirstOffset);
		}

		/// <summary>
		/// Returns whether the offset is in the normalized range or at either of its ends.
		/// </summary>
		/// <param name="offset">The offset.</param>
		/// <returns><c>true</c> if the offset touches the range; otherwise, <c>false</c>.</returns>
		public bool IntersectsWith(int offset) {
			return (offset >= this.FirstOffset) && (offset <= this.LastOffset);
		}

		/// <summary>
		/// Gets whether the range is <see cref="Deleted"/>.
		/// </summary>
		public bool IsDeleted {
			get { return (this.startOffset < 0) || (this.endOffset < 0); }
		}

		/// <summary>
		/// Gets whether the range is zero-length.
		/// </summary>
		public bool IsZeroLength {
			get { return this.startOffset == this.endOffset; }
		}

		/// <summary>
		/// Gets the greater of the start and end offsets.
		/// </summary>
		public int LastOffset {
			get { return Math.Max(this.startOffset, this.endOffset); }
		}

		/// <summary>
		/// Gets the length, which is negative when the range is not normalized.
		/// </summary>
		public int Length {
			get { return this.endOffset - this.startOffset; }
		}

		/// <summary>
		/// Makes the start offset the lesser of the two offsets.
		/// </summary>
		public void Normalize() {
			if (this.startOffset > this.endOffset) {
				int offset = this.startOffset;
				this.startOffset = this.endOffset;
				this.endOffset = offset;
			}
		}

		/// <summary>
		/// Gets a normalized copy of the range.
		/// </summary>
		public TextRange NormalizedTextRange {
			get { return new TextRange(this.FirstOffset, this.LastOffset); }
		}

		/// <summary>
		/// Returns whether this range overlaps another range by at least one character.
		/// </summary>
		/// <param name="textRange">The other range.</param>
		/// <returns><c>true</c> if the ranges overlap; otherwise, <c>false</c>.</returns>
		public bool OverlapsWith(TextRange textRange) {
			return (textRange.FirstOffset < this.LastOffset) && (textRange.LastOffset > this.FirstOffset);
		}

		/// <summary>
		/// Gets the start offset.
		/// </summary>
		public int StartOffset {
			get { return this.startOffset; }
		}

		/// <summary>
		/// Returns a string describing the range.
		/// </summary>
		public override string ToString() {
			return String.Format(CultureInfo.InvariantCulture, "{0}-{1}", this.startOffset, this.endOffset);
		}

		/// <summary>
		/// Returns the normalized range that covers two ranges.
		/// </summary>
		/// <param name="first">The first range.</param>
		/// <param name="second">The second range.</param>
		/// <returns>The union.</returns>
		public static TextRange Union(TextRange first, TextRange second) {
			return new TextRange(Math.Min(first.FirstOffset, second.FirstOffset), Math.Max(first.LastOffset, second.LastOffset));
		}

		#endregion
	}
}
