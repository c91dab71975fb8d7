using System;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Lexing;

namespace QuaneniaSoftware.Text.Parsing.LLParser.Debugging.Implementation
{
	/// <summary>
	/// Represents a proxy for <see cref="ITokenReader"/> instances.
	/// </summary>
	internal class TokenReaderProxy : ITokenReader
	{
		/// <summary>
		/// Calls are forwarded, so moving this reader moves the parser's reader as well.
		/// </summary>
		private ITokenReader tokenReader;

		/// <summary>
		/// Initializes a new instance of the <see cref="TokenReaderProxy"/> class.
		/// </summary>
		/// <param name="tokenReader">The <see cref="ITokenReader"/> being proxied.</param>
		public TokenReaderProxy(ITokenReader tokenReader)
		{
			if (tokenReader == null)
				throw new ArgumentNullException("tokenReader");
			this.tokenReader = tokenReader;
		}

		/// <summary>
		/// Advances this <see cref="ITokenReader"/> to the next token and skips ignored tokens.
		/// </summary>
		public void Advance()
		{
			// Advancing here moves the live parse position, not a copy.
			this.tokenReader.Advance();
		}

		/// <summary>
		/// Advances to the next token with the specified id.
		/// </summary>
		/// <param name="tokenId">The id of the token to find.</param>
		/// <returns><c>true</c> if advanced to the specified token; otherwise <c>false</c> if the specified token was not found.</returns>
		/// <remarks>Ignored tokens are not matched and are not ignored themselves.</remarks>
		public bool AdvanceTo(int tokenId)
		{
			return this.tokenReader.AdvanceTo(tokenId);
		}

		/// <summary>
		/// Advances to the next token with one of the specified ids.
		/// </summary>
		/// <param name="tokenIds">An array of ids of the tokens to find.</param>
		/// <returns><c>true</c> if advanced to one of the specified tokens; otherwise <c>false</c> if none of the specified tokens was not found.</returns>
		/// <remarks>Ignored tokens are not matched and are not ignored themselves.</remarks>
		public bool AdvanceTo(params int[] tokenIds)
		{
			return this.tokenReader.AdvanceTo(tokenIds);
		}

		/// <summary>
		/// Checks to see if the next set of tokens are of the specified ids.
		/// </summary>
		/// <param name="tokenIds">An array of ids of the tokens to check.</param>
		/// <returns><c>true</c> if the next set of tokens are valid; otherwise <c>false</c>.</returns>
		/// <remarks>Ignored tokens are not checked and do not affect the outcome.</remarks>
		public bool AreNext(params int[] tokenIds)
		{
			return this.tokenReader.AreNext(tokenIds);
		}

		/// <summary>
		/// Gets the <see cref="IToken"/> at the specified look ahead count.
		/// </summary>
		/// <param name="count">The number of tokens to look ahead.</param>
		/// <returns>The <see cref="IToken"/> at the specified look ahead count.</returns>
		/// <remarks>
		/// Use <see cref="LookAheadToken"/> to get the next token in the <see cref="ITokenReader"/>.
		/// </remarks>
		public IToken GetLookAheadToken(int count)
		{
			// Null is passed through as null, since the proxy constructor throws on null.
			var token = this.tokenReader.GetLookAheadToken(count);
			if (token == null)
				return null;
			return new TokenProxy(token);
		}

		/// <summary>
		/// Gets the text of a specified <see cref="IToken"/> from the underlying <see cref="ITokenReader"/>.
		/// </summary>
		/// <param name="token">An <see cref="IToken"/>.</param>
		/// <returns>The text of a specified <see cref="IToken"/>.</returns>
		/// <remarks>The <see cref="IToken"/> can be from any <see cref="ITokenReader"/>, not just this one.  This allows
		/// the highest-performing text retrieval approach to be encapsulated in one easy to use method.</remarks>
		public string GetTokenText(IToken token)
		{
			// The token is passed on as given, so a proxy token reaches the wrapped reader as a
			// proxy.
			return this.tokenReader.GetTokenText(token);
		}

		/// <summary>
		/// Initializes this <see cref="ITokenReader"/> by loading the first <see cref="Token"/>.
		/// </summary>
		/// <remarks>Call this method after the <see cref="LookAheadToken"/> property or the <see cref="Push"/> method has been used to change the position of the <see cref="ITokenReader"/>, or after remembering and restoring an <see cref="IOffsetTrackable"/> offset.</remarks>
		public void Initialize()
		{
			// Reloads the current token of the wrapped reader, which the parser uses too.
			this.tokenReader.Initialize();
		}

		/// <summary>
		/// Gets a value indicating whether the end of this <see cref="ITokenReader"/> has been reached.
		/// </summary>
		/// <value><c>true</c> if the end of this <see cref="ITokenReader"/> has been reached; otherwise, <c>false</c>.</value>
		public bool IsAtEnd
		{
			get { return this.tokenReader.IsAtEnd; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether the parser is in an error state.
		/// </summary>
		/// <value><c>true</c> if the parser is in an error state; otherwise, <c>false</c>.</value>
		public bool IsParserInErrorState
		{
			get { return this.tokenReader.IsParserInErrorState; }
			// Writes pass through and change the error state seen by the parser.
			set { this.tokenReader.IsParserInErrorState = value; }
		}

		/// <summary>
		/// Gets the <see cref="IToken"/> that follows the next <see cref="Token"/>.
		/// </summary>
		/// <value>The <see cref="IToken"/> that follows the next <see cref="Token"/>, or <c>null</c> if none exists.</value>
		/// <remarks>When this property is used and the returned <see cref="IToken"/> is used to position this <see cref="ITokenReader"/>, the <see cref="Initialize"/> method must be called to load the <see cref="IToken"/> pointed to by this <see cref="ITokenReader"/>.</remarks>
		public IToken LookAheadToken
		{
			get
			{
				// Null is passed through as null, since the proxy constructor throws on null.
				var token = this.tokenReader.LookAheadToken;
				if (token == null)
					return null;
				return new TokenProxy(token);
			}
		}

		/// <summary>
		/// Gets the relative offset of the current <see cref="Token"/>.
		/// </summary>
		/// <value>The relative offset of the current <see cref="Token"/>.</value>
		public int Offset
		{
			get { return this.tokenReader.Offset; }
		}

		/// <summary>
		/// Converts an offset in the <see cref="ITokenReader"/> to its corresponding <see cref="TextPosition"/>.
		/// </summary>
		/// <param name="offset">A <see cref="Int32"/> containing the index of a character location.</param>
		/// <returns>A <see cref="TextPosition"/> representing the specified location.</returns>
		/// <remarks>If the offset specified is past the end of the <see cref="ITokenReader"/>, the line and column numbers returned are as if a virtual space were in the <see cref="ITokenReader"/> at that point.</remarks>
		public TextPosition OffsetToPosition(int offset)
		{
			return this.tokenReader.OffsetToPosition(offset);
		}

		/// <summary>
		/// Pops the most recently pushed <see cref="IToken"/> off of the token reader, returning to that position.
		/// </summary>
		/// <returns>A <see cref="System.Boolean"/> indicating whether the pop was successful.</returns>
		public bool Pop()
		{
			// Pop and Push act on the wrapped reader's stack, so pairs must stay balanced with the
			// parser's own calls.
			return this.tokenReader.Pop();
		}

		/// <summary>
		/// Pushes the current <see cref="IToken"/> onto a stack so that an upcoming destructive operation can be performed with the ability to return to the saved point with the <see cref="Pop"/> method.
		/// </summary>
		/// <remarks>Use pairs of <see cref="Push"/> and <see cref="Pop"/> methods to handle nested operations.</remarks>
		public void Push()
		{
			this.tokenReader.Push();
		}

		/// <summary>
		/// Gets the current token stack level.
		/// </summary>
		public int StackLevel
		{
			get { return this.tokenReader.StackLevel; }
		}

		/// <summary>
		/// Gets the <see cref="IToken"/> where the token reader is currently positioned.
		/// </summary>
		/// <value>The <see cref="IToken"/> where the token reader is currently positioned.</value>
		public IToken Token
		{
			get
			{
				// Null is passed through as null, since the proxy constructor throws on null.
				var token = this.tokenReader.Token;
				if (token == null)
					return null;
				return new TokenProxy(token);
			}
		}
	}
}
