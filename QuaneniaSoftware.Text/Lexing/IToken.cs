namespace QuaneniaSoftware.Text.Lexing {

	/// <summary>
	/// Provides the base requirements for a token, a range of text that a lexer has recognized as one unit.
	/// </summary>
	public interface IToken {

		/// <summary>
		/// Determines whether the specified offset is located within this <see cref="IToken"/>.
		/// </summary>
		/// <param name="offset">An offset to check.</param>
		/// <returns><c>true</c> if this <see cref="IToken"/> contains the specified offset; otherwise, <c>false</c>.</returns>
		bool Contains(int offset);

		/// <summary>
		/// Determines whether the specified <see cref="TextPosition"/> is located within this <see cref="IToken"/>.
		/// </summary>
		/// <param name="position">A <see cref="TextPosition"/> to check.</param>
		/// <returns><c>true</c> if this <see cref="IToken"/> contains the specified <see cref="TextPosition"/>; otherwise, <c>false</c>.</returns>
		bool Contains(TextPosition position);

		/// <summary>
		/// Gets the ending offset of this <see cref="IToken"/>.
		/// </summary>
		/// <value>The ending offset of this <see cref="IToken"/>.</value>
		int EndOffset { get; }

		/// <summary>
		/// Gets the ending <see cref="TextPosition"/> of this <see cref="IToken"/>.
		/// </summary>
		/// <value>The ending <see cref="TextPosition"/> of this <see cref="IToken"/>.</value>
		TextPosition EndPosition { get; }

		/// <summary>
		/// Gets the id of the <see cref="IToken"/>.
		/// </summary>
		/// <value>The id of the <see cref="IToken"/>; <c>-1</c> marks the end of the text.</value>
		int Id { get; }

		/// <summary>
		/// Gets the key of the <see cref="IToken"/>.
		/// </summary>
		/// <value>The key of the <see cref="IToken"/>.</value>
		string Key { get; }

		/// <summary>
		/// Gets or sets the length of the <see cref="IToken"/>.
		/// </summary>
		/// <value>The length of the <see cref="IToken"/>.</value>
		int Length { get; set; }

		/// <summary>
		/// Gets the id of the <see cref="ILexicalState"/> in which the <see cref="IToken"/> was found.
		/// </summary>
		/// <value>The id of the <see cref="ILexicalState"/> in which the <see cref="IToken"/> was found.</value>
		int LexicalStateId { get; }

		/// <summary>
		/// Gets the range of positions across which the <see cref="IToken"/> extends.
		/// </summary>
		/// <value>The range of positions across which the <see cref="IToken"/> extends.</value>
		TextPositionRange PositionRange { get; }

		/// <summary>
		/// Gets or sets the starting offset of this <see cref="IToken"/>.
		/// </summary>
		/// <value>The starting offset of this <see cref="IToken"/>.</value>
		int StartOffset { get; set; }

		/// <summary>
		/// Gets the starting <see cref="TextPosition"/> of this <see cref="IToken"/>.
		/// </summary>
		/// <value>The starting <see cref="TextPosition"/> of this <see cref="IToken"/>.</value>
		TextPosition StartPosition { get; }

		/// <summary>
		/// Gets the range of offsets across which the <see cref="IToken"/> extends.
		/// </summary>
		/// <value>The range of offsets across which the <see cref="IToken"/> extends.</value>
		TextRange TextRange { get; }

	}

}
