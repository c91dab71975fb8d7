namespace QuaneniaSoftware.Text.Parsing.LLParser {
  using QuaneniaSoftware.Text;
  using QuaneniaSoftware.Text.Lexing;

  /// <summary>
  /// Represents a token reader for LL parsing.
  /// </summary>
  public interface ITokenReader {
	/// <summary>
	/// Advances to the next token.
	/// </summary>
	void Advance();
	/// <summary>
	/// Advances to the specified token by TokenId.
	/// </summary>
	/// <param name="tokenId">The token id.</param>
	/// <returns><c>true</c> if the reader will successfully advance to the specified token; otherwise, <c>false</c>.</returns>
	bool AdvanceTo(int tokenId);
	/// <summary>
	/// Advances to the specified token by TokenId.
	/// </summary>
	/// <param name="tokenIds">One or more token ids.</param>
	/// <returns><c>true</c> if the reader will successfully advance to the specified token; otherwise, <c>false</c>.</returns>
	bool AdvanceTo(params int[] tokenIds);
	/// <summary>
	/// Determines if upcoming tokens match a specific sequence.
	/// </summary>
	/// <param name="tokenIds">The token ids.</param>
	/// <returns><c>true</c> if the upcoming tokens match the specified sequence; otherwise, <c>false</c>.</returns>
	bool AreNext(params int[] tokenIds);
	/// <summary>
	/// Gets a look ahead token by offset count.
	/// </summary>
	/// <param name="count">The offset from the current token within the input token stream.</param>
	/// <returns>An <see cref="IToken"/> instance; or null if the specified <paramref name="count"/> is out of range.</returns>
	IToken GetLookAheadToken(int count);
	/// <summary>
	/// Gets the text of the target token.
	/// </summary>
	/// <param name="targetToken">The target token.</param>
	string GetTokenText(IToken targetToken);
	/// <summary>
	/// Initializes the reader.
	/// </summary>
	void Initialize();
	/// <summary>
	/// Gets whether the end of the input stream has been reached.
	/// </summary>
	/// <value><c>true</c> if the end of the input stream has been reached; otherwise, <c>false</c>.</value>
	bool IsAtEnd { get; }
	/// <summary>
	/// Gets or sets whether the parser is in an error state and still handling the error; otherwise false.
	/// </summary>
  /// <value><c>true</c> if the parser is in an error state and still handling the error; otherwise, <c>false</c>.</value>
	bool IsParserInErrorState { get; set; }
	/// <summary>
	/// Gets the look ahead token.
	/// </summary>
	/// <value>An <see cref="IToken"/> instance representing a token ahead in the input stream; or null.</value>
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1721:PropertyNamesShouldNotMatchGetMethods")]
	IToken LookAheadToken { get; }
	/// <summary>
	/// Gets the relative source code offset.
	/// </summary>
	/// <value>The relative source code offset at the current position.</value>
	int Offset { get; }
	/// <summary>
	/// Converts a source code offset into a <see cref="TextPosition"/>.
	/// </summary>
	/// <param name="offset">The source code offset to convert.</param>
	/// <returns>A <see cref="TextPosition"/> instance that represents the text position of the specified <paramref name="offset"/> within the source code.</returns>
	TextPosition OffsetToPosition(int offset);
	/// <summary>
	/// Pops the tokenizer state from the stack.
	/// </summary>
	/// <returns><c>true</c> if a token reader state was popped; otherwise, <c>false</c>.</returns>
	bool Pop();
	/// <summary>
	/// Pushes the tokenizer state onto the stack.
	/// </summary>
	void Push();
	/// <summary>
	/// Gets the stack level of the token reader.
	/// </summary>
	/// <value>The stack level of the token reader.</value>
	int StackLevel { get; }
	/// <summary>
	/// Gets the token at the current position.
	/// </summary>
	/// <value>An <see cref="IToken"/> instance.</value>
	IToken Token { get; }
  }
}
