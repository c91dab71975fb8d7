namespace QuaneniaSoftware.Text {

	using System;
	using QuaneniaSoftware.Text.Lexing;

	/// <summary>
	/// Provides a reader over a snapshot that moves by characters, words, lines and tokens.
	/// </summary>
	public interface ITextSnapshotReader {

		#region Characters, words and lines

		/// <summary>
		/// Gets a buffer reader over the snapshot's text, positioned at the reader's offset.
		/// </summary>
		/// <value>The buffer reader.</value>
		ITextBufferReader BufferReader { get; }

		/// <summary>
		/// Gets the character at the offset, or <c>'\0'</c> at the end of the snapshot.
		/// </summary>
		/// <value>The character.</value>
		char Character { get; }

		/// <summary>
		/// Moves to the start of the current line.
		/// </summary>
		void GoToCurrentSnapshotLineStart();

		/// <summary>
		/// Moves to the end of the word that contains the offset.
		/// </summary>
		void GoToCurrentWordEnd();

		/// <summary>
		/// Moves to the start of the word that contains the offset.
		/// </summary>
		void GoToCurrentWordStart();

		/// <summary>
		/// Moves to the start of the next line.
		/// </summary>
		/// <returns><c>true</c> if the reader moved; otherwise, <c>false</c>.</returns>
		bool GoToNextSnapshotLineStart();

		/// <summary>
		/// Moves to the start of the next word.
		/// </summary>
		void GoToNextWordStart();

		/// <summary>
		/// Moves to the end of the previous line.
		/// </summary>
		/// <returns><c>true</c> if the reader moved; otherwise, <c>false</c>.</returns>
		bool GoToPreviousSnapshotLineEnd();

		/// <summary>
		/// Moves to the start of the previous word.
		/// </summary>
		void GoToPreviousWordStart();

		/// <summary>
		/// Gets whether the reader is at the end of the snapshot.
		/// </summary>
		/// <value><c>true</c> if the reader is at the end; otherwise, <c>false</c>.</value>
		bool IsAtSnapshotEnd { get; }

		/// <summary>
		/// Gets whether the reader is at the end of a line.
		/// </summary>
		/// <value><c>true</c> if the reader is at a line end; otherwise, <c>false</c>.</value>
		bool IsAtSnapshotLineEnd { get; }

		/// <summary>
		/// Gets whether the reader is at the start of a line.
		/// </summary>
		/// <value><c>true</c> if the reader is at a line start; otherwise, <c>false</c>.</value>
		bool IsAtSnapshotLineStart { get; }

		/// <summary>
		/// Gets whether the reader is at the start of the snapshot.
		/// </summary>
		/// <value><c>true</c> if the reader is at the start; otherwise, <c>false</c>.</value>
		bool IsAtSnapshotStart { get; }

		/// <summary>
		/// Gets whether the character at the offset is a line terminator.
		/// </summary>
		/// <value><c>true</c> if the character is a line terminator; otherwise, <c>false</c>.</value>
		bool IsCharacterLineTerminator { get; }

		/// <summary>
		/// Gets whether the character at the offset is whitespace.
		/// </summary>
		/// <value><c>true</c> if the character is whitespace; otherwise, <c>false</c>.</value>
		bool IsCharacterWhitespace { get; }

		/// <summary>
		/// Gets the syntax language of the text at the offset.
		/// </summary>
		/// <value>The syntax language, or <c>null</c>.</value>
		ISyntaxLanguage Language { get; }

		/// <summary>
		/// Gets or sets the offset of the reader.
		/// </summary>
		/// <value>The offset.</value>
		int Offset { get; set; }

		/// <summary>
		/// Returns the character at the offset without moving, or <c>'\0'</c> at the end.
		/// </summary>
		/// <returns>The character.</returns>
		char PeekCharacter();

		/// <summary>
		/// Returns the character before the offset without moving, or <c>'\0'</c> at the start.
		/// </summary>
		/// <returns>The character.</returns>
		char PeekCharacterReverse();

		/// <summary>
		/// Returns the character at the offset and moves past it, or returns <c>'\0'</c> at the end.
		/// </summary>
		/// <returns>The character.</returns>
		char ReadCharacter();

		/// <summary>
		/// Moves back one character and returns it, or returns <c>'\0'</c> at the start.
		/// </summary>
		/// <returns>The character.</returns>
		char ReadCharacterReverse();

		/// <summary>
		/// Gets the snapshot the reader reads.
		/// </summary>
		/// <value>The snapshot.</value>
		ITextSnapshot Snapshot { get; }

		/// <summary>
		/// Gets the line that contains the offset.
		/// </summary>
		/// <value>The line.</value>
		ITextSnapshotLine SnapshotLine { get; }

		#endregion

		#region Tokens

		/// <summary>
		/// Moves to the start of the token that contains the offset.
		/// </summary>
		/// <returns><c>true</c> if there is a token; otherwise, <c>false</c>.</returns>
		bool GoToCurrentTokenStart();

		/// <summary>
		/// Moves to the start of the next token.
		/// </summary>
		/// <returns><c>true</c> if the reader moved; otherwise, <c>false</c>.</returns>
		bool GoToNextToken();

		/// <summary>
		/// Moves to the start of the next token that matches the predicate.
		/// </summary>
		/// <param name="predicate">The predicate a token must match.</param>
		/// <returns><c>true</c> if a matching token was found; otherwise, <c>false</c>.</returns>
		bool GoToNextToken(Predicate<IToken> predicate);

		/// <summary>
		/// Moves to the start of the next token that has one of the ids.
		/// </summary>
		/// <param name="tokenIds">The token ids.</param>
		/// <returns><c>true</c> if a matching token was found; otherwise, <c>false</c>.</returns>
		bool GoToNextTokenWithId(params int[] tokenIds);

		/// <summary>
		/// Moves back to the opening token that matches the closing token before the offset, skipping nested pairs.
		/// </summary>
		/// <param name="closeTokenId">The id of the closing token.</param>
		/// <param name="openTokenId">The id of the opening token.</param>
		/// <returns><c>true</c> if the opening token was found; otherwise, <c>false</c>.</returns>
		bool GoToPreviousMatchingTokenById(int closeTokenId, int openTokenId);

		/// <summary>
		/// Moves to the start of the previous token.
		/// </summary>
		/// <returns><c>true</c> if the reader moved; otherwise, <c>false</c>.</returns>
		bool GoToPreviousToken();

		/// <summary>
		/// Moves to the start of the previous token that matches the predicate.
		/// </summary>
		/// <param name="predicate">The predicate a token must match.</param>
		/// <returns><c>true</c> if a matching token was found; otherwise, <c>false</c>.</returns>
		bool GoToPreviousToken(Predicate<IToken> predicate);

		/// <summary>
		/// Moves to the start of the previous token that has one of the ids.
		/// </summary>
		/// <param name="tokenIds">The token ids.</param>
		/// <returns><c>true</c> if a matching token was found; otherwise, <c>false</c>.</returns>
		bool GoToPreviousTokenWithId(params int[] tokenIds);

		/// <summary>
		/// Gets whether the offset is at the start of a token.
		/// </summary>
		/// <value><c>true</c> if the offset is at a token start; otherwise, <c>false</c>.</value>
		bool IsAtTokenStart { get; }

		/// <summary>
		/// Returns the token after the current token without moving.
		/// </summary>
		/// <returns>The token, or <c>null</c>.</returns>
		IToken PeekToken();

		/// <summary>
		/// Returns the token before the current token without moving.
		/// </summary>
		/// <returns>The token, or <c>null</c>.</returns>
		IToken PeekTokenReverse();

		/// <summary>
		/// Returns the current token and moves to the start of the next token.
		/// </summary>
		/// <returns>The token, or <c>null</c>.</returns>
		IToken ReadToken();

		/// <summary>
		/// Moves to the start of the previous token and returns it.
		/// </summary>
		/// <returns>The token, or <c>null</c>.</returns>
		IToken ReadTokenReverse();

		/// <summary>
		/// Gets the token that contains the offset.
		/// </summary>
		/// <value>The token, or <c>null</c>.</value>
		IToken Token { get; }

		/// <summary>
		/// Gets the text of the token that contains the offset.
		/// </summary>
		/// <value>The text of the token, or <c>null</c>.</value>
		string TokenText { get; }

		#endregion
	}
}
