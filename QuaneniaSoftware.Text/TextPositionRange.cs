namespace QuaneniaSoftware.Text {

	using System;
	using System.Globalization;

	/// <summary>
	/// Represents a range between two <see cref="TextPosition"/> values. The start position may be
	/// after the end position, in which case the range is not normalized.
	/// </summary>
	public struct TextPositionRange : IEquatable<TextPositionRange> {

		private TextPosition endPosition;
		private TextPosition startPosition;

		#region Constructors

		/// <summary>
		/// Initializes a new zero-length instance of the <see cref="TextPositionRange"/> struct.
		/// </summary>
		/// <param name="position">The position at which the range starts and ends.</param>
		public TextPositionRange(TextPosition position) : this(position, position) {}

		/// <summary>
		/// Initializes a new instance of the <see cref="TextPositionRange"/> struct.
		/// </summary>
		/// <param name="startPosition">The start position.</param>
		/// <param name="endPosition">The end position.</param>
		public TextPositionRange(TextPosition startPosition, TextPosition endPosition) {
			this.startPosition = startPosition;
			this.endPosition = endPosition;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="TextPositionRange"/> struct.
		/// </summary>
		/// <param name="startLine">The start line index.</param>
		/// <param name="startCharacter">The start character index.</param>
		/// <param name="endLine">The end line index.</param>
		/// <param name="endCharacter">The end character index.</param>
		public TextPositionRange(int startLine, int startCharacter, int endLine, int endCharacter)
			: this(new TextPosition(startLine, startCharacter), new TextPosition(endLine, endCharacter)) {}

		#endregion

		#region Operators

		/// <summary>
		/// Returns whether two ranges are equal.
		/// </summary>
		public static bool operator ==(TextPositionRange left, TextPositionRange right) {
			return left.Equals(right);
		}

		/// <summary>
		/// Returns whether two ranges are not equal.
		/// </summary>
		public static bool operator !=(TextPositionRange left, TextPositionRange right) {
			return !left.Equals(right);
		}

		#endregion

		#region Public Procedures

		/// <summary>
		/// Returns whether the normalized range contains the position; the last position is
		/// contained only when the range is zero-length.
		/// </summary>
		/// <param name="position">The position to examine.</param>
		/// <returns><c>true</c> if the position is in the range; otherwise, <c>false</c>.</returns>
		public bool Contains(TextPosition position) {
			TextPosition first = this.FirstPosition;
			TextPosition last = this.LastPosition;
			return (position >= first) && ((position < last) || ((position == first) && (first == last)));
		}

		/// <summary>
		/// Gets the end position.
		/// </summary>
		public TextPosition EndPosition {
			get { return this.endPosition; }
		}

		/// <summary>
		/// Returns whether the specified object equals this range.
		/// </summary>
		public override bool Equals(object obj) {
			return (obj is TextPositionRange) && this.Equals((TextPositionRange)obj);
		}

		/// <summary>
		/// Returns whether the specified range equals this range.
		/// </summary>
		public bool Equals(TextPositionRange other) {
			return (this.startPosition == other.startPosition) && (this.endPosition == other.endPosition);
		}

		/// <summary>
		/// Gets the lesser of the start and end positions.
		/// </summary>
		public TextPosition FirstPosition {
			get { return (this.startPosition <= this.endPosition) ? this.startPosition : this.endPosition; }
		}

		/// <summary>
		/// Returns the hash code.
		/// </summary>
		public override int GetHashCode() {
			return (this.startPosition.GetHashCode() * 397) ^ this.endPosition.GetHashCode();
		}

		/// <summary>
		/// Returns whether this range intersects another range; ranges that only touch at an edge intersect.
		/// </summary>
		/// <param name="positionRange">The other range.</param>
		/// <returns><c>true</c> if the ranges intersect; otherwise, <c>false</c>.</returns>
		public bool IntersectsWith(TextPositionRange positionRange) {
			return (positionRange.FirstPosition <= this.LastPosition) && (positionRange.LastPosition >= this.FirstPosition);
		}

		/// <summary>
		/// Gets whether the range is zero-length.
		/// </summary>
		public bool IsZeroLength {
			get { return this.startPosition == this.endPosition; }
		}

		/// <summary>
		/// Gets the greater of the start and end positions.
		/// </summary>
		public TextPosition LastPosition {
			get { return (this.startPosition <= this.endPosition) ? this.endPosition : this.startPosition; }
		}

		/// <summary>
		/// Gets the number of lines the range covers.
		/// </summary>
		public int Lines {
			get { return Math.Abs(this.endPosition.Line - this.startPosition.Line) + 1; }
		}

		/// <summary>
		/// Makes the start position the lesser of the two positions.
		/// </summary>
		public void Normalize() {
			if (this.startPosition > this.endPosition) {
				TextPosition position = this.startPosition;
				this.startPosition = this.endPosition;
				this.endPosition = position;
			}
		}

		/// <summary>
		/// Gets a normalized copy of the range.
		/// </summary>
		public TextPositionRange NormalizedTextPositionRange {
			get { return new TextPositionRange(this.FirstPosition, this.LastPosition); }
		}

		/// <summary>
		/// Gets the start position.
		/// </summary>
		public TextPosition StartPosition {
			get { return this.startPosition; }
		}

		/// <summary>
		/// Returns a string describing the range.
		/// </summary>
		public override string ToString() {
			return String.Format(CultureInfo.InvariantCulture, "{0}-{1}", this.startPosition, this.endPosition);
		}

		#endregion
	}
}
