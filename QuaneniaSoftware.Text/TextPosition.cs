namespace QuaneniaSoftware.Text {

	using System;
	using System.Globalization;

	/// <summary>
	/// Represents a zero-based line and character position in a text buffer.
	/// </summary>
	public struct TextPosition : IComparable<TextPosition>, IEquatable<TextPosition> {

		private int character;
		private int line;

		/// <summary>
		/// Gets an empty <see cref="TextPosition"/>, which lies before every real position.
		/// </summary>
		public static readonly TextPosition Empty = new TextPosition(-1, -1);

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="TextPosition"/> struct.
		/// </summary>
		/// <param name="line">The zero-based line index.</param>
		/// <param name="character">The zero-based character index within the line.</param>
		public TextPosition(int line, int character) {
			this.line = line;
			this.character = character;
		}

		#endregion

		#region Operators

		/// <summary>
		/// Returns whether two positions are equal.
		/// </summary>
		public static bool operator ==(TextPosition left, TextPosition right) {
			return left.Equals(right);
		}

		/// <summary>
		/// Returns whether two positions are not equal.
		/// </summary>
		public static bool operator !=(TextPosition left, TextPosition right) {
			return !left.Equals(right);
		}

		/// <summary>
		/// Returns whether the left position is before the right position.
		/// </summary>
		public static bool operator <(TextPosition left, TextPosition right) {
			return left.CompareTo(right) < 0;
		}

		/// <summary>
		/// Returns whether the left position is after the right position.
		/// </summary>
		public static bool operator >(TextPosition left, TextPosition right) {
			return left.CompareTo(right) > 0;
		}

		/// <summary>
		/// Returns whether the left position is not after the right position.
		/// </summary>
		public static bool operator <=(TextPosition left, TextPosition right) {
			return left.CompareTo(right) <= 0;
		}

		/// <summary>
		/// Returns whether the left position is not before the right position.
		/// </summary>
		public static bool operator >=(TextPosition left, TextPosition right) {
			return left.CompareTo(right) >= 0;
		}

		#endregion

		#region Public Procedures

		/// <summary>
		/// Gets the zero-based character index within the line.
		/// </summary>
		public int Character {
			get { return this.character; }
		}

		/// <summary>
		/// Gets the one-based character index, as it is shown to a user.
		/// </summary>
		public int DisplayCharacter {
			get { return this.character + 1; }
		}

		/// <summary>
		/// Gets the one-based line index, as it is shown to a user.
		/// </summary>
		public int DisplayLine {
			get { return this.line + 1; }
		}

		/// <summary>
		/// Compares this position with another, by line and then by character.
		/// </summary>
		public int CompareTo(TextPosition other) {
			if (this.line != other.line)
				return (this.line < other.line) ? -1 : 1;
			if (this.character != other.character)
				return (this.character < other.character) ? -1 : 1;
			return 0;
		}

		/// <summary>
		/// Returns whether the specified object equals this position.
		/// </summary>
		public override bool Equals(object obj) {
			return (obj is TextPosition) && this.Equals((TextPosition)obj);
		}

		/// <summary>
		/// Returns whether the specified position equals this position.
		/// </summary>
		public bool Equals(TextPosition other) {
			return (this.line == other.line) && (this.character == other.character);
		}

		/// <summary>
		/// Returns the hash code.
		/// </summary>
		public override int GetHashCode() {
			return (this.line << 12) ^ this.character;
		}

		/// <summary>
		/// Gets whether the position is <see cref="Empty"/>.
		/// </summary>
		public bool IsEmpty {
			get { return (this.line < 0) || (this.character < 0); }
		}

		/// <summary>
		/// Gets the zero-based line index.
		/// </summary>
		public int Line {
			get { return this.line; }
		}

		/// <summary>
		/// Returns a string describing the position.
		/// </summary>
		public override string ToString() {
			return String.Format(CultureInfo.InvariantCulture, "({0},{1})", this.line, this.character);
		}

		#endregion
	}
}
