using System;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Lexing;

namespace QuaneniaSoftware.Text.Parsing.LLParser.Debugging.Implementation
{
	/// <summary>
	/// Represents a proxy for <see cref="IToken"/> instances.
	/// </summary>
	internal class TokenProxy : IToken
	{
		private IToken token;

		/// <summary>
		/// Initializes a new instance of the <see cref="TokenProxy"/> class.
		/// </summary>
		/// <param name="token">The <see cref="IToken"/> being proxied.</param>
		public TokenProxy(IToken token)
		{
			// The token must not be null; every member reads from it.
			if (token == null)
				throw new ArgumentNullException("token");
			this.token = token;
		}

		/// <summary>
		/// Determines whether the specified relative offset is located within this <see cref="IToken"/>.
		/// </summary>
		/// <param name="offset">An offset to check.</param>
		/// <returns><c>true</c> if this <see cref="IToken"/> contains the specified relative offset; otherwise, <c>false</c>.</returns>
		public bool Contains(int offset)
		{
			return this.token.Contains(offset);
		}

		/// <summary>
		/// Determines whether the specified <see cref="TextPosition"/> is located within this <see cref="IToken"/>.
		/// </summary>
		/// <param name="position">A <see cref="TextPosition"/> to check.</param>
		/// <returns><c>true</c> if this <see cref="IToken"/> contains the specified <see cref="TextPosition"/>; otherwise, <c>false</c>.</returns>
		public bool Contains(TextPosition position)
		{
			return this.token.Contains(position);
		}

		/// <summary>
		/// Gets the ending relative offset of this <see cref="IToken"/>.
		/// </summary>
		/// <value>The ending relative offset of this <see cref="IToken"/>.</value>
		public int EndOffset
		{
			get { return this.token.EndOffset; }
		}

		/// <summary>
		/// Gets the ending <see cref="TextPosition"/> of this <see cref="IToken"/>.
		/// </summary>
		/// <value>The ending <see cref="TextPosition"/> of this <see cref="IToken"/>.</value>
		/// <remarks>The <see cref="TextPosition.Line"/> is relative to the starting line of the document snapshot on which the <see cref="IToken"/> was found.</remarks>
		public TextPosition EndPosition
		{
			get { return this.token.EndPosition; }
		}

		/// <summary>
		/// Gets the unique id of the <see cref="IToken"/>.
		/// </summary>
		/// <value>The unique id of the <see cref="IToken"/>.</value>
		public int Id
		{
			get { return this.token.Id; }
		}

		/// <summary>
		/// Gets the unique key of the <see cref="IToken"/>.
		/// </summary>
		/// <value>The unique key of the <see cref="IToken"/>.</value>
		public string Key
		{
			get { return this.token.Key; }
		}

		/// <summary>
		/// Gets or sets the length of the <see cref="IToken"/>.
		/// </summary>
		/// <value>The length of the <see cref="IToken"/>.</value>
		public int Length
		{
			get { return this.token.Length; }
			// Writes pass through to the wrapped token, so changing the length through the proxy
			// changes the parser's token.
			set { this.token.Length = value; }
		}

		/// <summary>
		/// Gets the unique id of the <see cref="ILexicalState"/> in which the <see cref="IToken"/> was found.
		/// </summary>
		/// <value>The unique id of the <see cref="ILexicalState"/> in which the <see cref="IToken"/> was found.</value>
		public int LexicalStateId
		{
			get { return this.token.LexicalStateId; }
		}

		/// <summary>
		/// Gets the range of positions across which the <see cref="IToken"/> extends.
		/// </summary>
		/// <value>The range of positions across which the <see cref="IToken"/> extends.</value>
		public TextPositionRange PositionRange
		{
			get { return this.token.PositionRange; }
		}

		/// <summary>
		/// Gets or sets the starting relative offset of this <see cref="IToken"/>.
		/// </summary>
		/// <value>The starting relative offset of this <see cref="IToken"/>.</value>
		public int StartOffset
		{
			get { return this.token.StartOffset; }
			// Writes pass through, so moving the start through the proxy moves the parser's token
			// too.
			set { this.token.StartOffset = value; }
		}

		/// <summary>
		/// Gets the starting <see cref="TextPosition"/> of this <see cref="IToken"/>.
		/// </summary>
		/// <value>The starting <see cref="TextPosition"/> of this <see cref="IToken"/>.</value>
		/// <remarks>The <see cref="TextPosition.Line"/> is relative to the starting line of the document snapshot on which the <see cref="IToken"/> was found.</remarks>
		public TextPosition StartPosition
		{
			get { return this.token.StartPosition; }
		}

		/// <summary>
		/// Gets the snapshot relative range.
		/// </summary>
		/// <value>The snapshot relative range.</value>
		public TextRange TextRange
		{
			get { return this.token.TextRange; }
		}
	}
}
