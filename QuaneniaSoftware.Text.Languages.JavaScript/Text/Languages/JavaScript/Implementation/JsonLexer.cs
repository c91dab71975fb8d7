using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using QuaneniaSoftware.Text.Lexing;
using QuaneniaSoftware.Text.Lexing.Implementation;

namespace QuaneniaSoftware.Text.Languages.JavaScript.Implementation {
	/// <summary>Provides lexical scanning facilities for JSON source code tokenization.</summary>
	[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Lexer")]
	public class JsonLexer : MergableLexerBase {

		/// <summary>
		/// The id that stands for "no token matched" while a token is read.
		/// </summary>
		private const int NoTokenId = 0;

		private LexicalStateCollection lexicalStates;

		/// <summary>
		/// Initializes a new instance of the <see cref="JsonLexer"/> class.
		/// </summary>
		public JsonLexer() {

			// Set core properties
			this.KeyCore = "JSON";
			this.LexicalStateIdProviderCore = new JavaScriptLexicalStateId();
			this.TokenIdProviderCore = new JavaScriptTokenId();

			// Initialize
			this.lexicalStates = new LexicalStateCollection(this);
			ProgrammaticLexicalState defaultLexicalState = new ProgrammaticLexicalState(JavaScriptLexicalStateId.Default, "Default");
			this.LexicalStates.Add(defaultLexicalState);
			this.DefaultLexicalStateCore = defaultLexicalState;
		}

		/// <summary>
		/// Reads a Unicode escape character.
		/// </summary>
		/// <param name="reader">A <see cref="ITextBufferReader"/>.</param>
		/// <returns>The character.</returns>
		private static char ReadUnicodeEscapeCharacter(ITextBufferReader reader) {
			// Get the value
			int digitCount = 4;
			string unicodeValue = string.Empty;
			while ((digitCount > 0) && ("0123456789AaBbCcDdEeFf".IndexOf(reader.Peek()) != -1)) {
				digitCount--;
				unicodeValue += reader.Read();
			}
			if (unicodeValue.Length == 0)
				unicodeValue = "0";

			// Convert to an integer value
			int result;
			// Four hex digits never exceed 0xFFFF, so the cast to char cannot lose bits.
			if (Int32.TryParse(unicodeValue, NumberStyles.AllowHexSpecifier | NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite, CultureInfo.InvariantCulture, out result))
				return (char)result;

			// Return a null
			return '\0';
		}

		/// <summary>
		/// Parses an identifier.
		/// </summary>
		/// <param name="reader">A <see cref="ITextBufferReader"/>.</param>
		/// <param name="ch">The character to start parsing at.</param>
		/// <returns>The token id.</returns>
		private static int ParseIdentifier(ITextBufferReader reader, char ch) {
			// Get the identifier
			int start = reader.Offset - 1;
			while (!reader.IsAtEnd) {
				char nextCh = reader.Read();
				if (!char.IsLetterOrDigit(nextCh)) {
					// Check for a Unicode escape sequence
					if ((nextCh == '\\') && (reader.Peek() == 'u')) {
						nextCh = ReadUnicodeEscapeCharacter(reader);
						if (char.IsLetterOrDigit(nextCh))
							continue;
					}
					reader.ReadReverse();
					break;
				}
			}

			// Check for known identifiers using a switch that compares a string (without culture specificity)
			if ((ch >= 'a') && (ch <= 'z')) {
				switch (reader.GetSubstring(start, reader.Offset - start)) {
					case "false":
						return JavaScriptTokenId.KeywordFalse;
					case "null":
						return JavaScriptTokenId.KeywordNull;
					case "true":
						return JavaScriptTokenId.KeywordTrue;
				}
			}

			// Return identifier
			return JavaScriptTokenId.Identifier;
		}

		/// <summary>
		/// Parses a number.
		/// </summary>
		/// <param name="reader">A <see cref="ITextBufferReader"/>.</param>
		/// <param name="ch">The character to start parsing at.</param>
		/// <returns>The token id.</returns>
		[SuppressMessage("Microsoft.Globalization", "CA1304:SpecifyCultureInfo", MessageId = "System.Char.ToLower(System.Char)")]
		private static int ParseNumber(ITextBufferReader reader, char ch) {
			// A lone '-' not followed by a digit is no token.
			if (ch == '-') {
				if (!char.IsNumber(reader.Peek()))
					return JsonLexer.NoTokenId;
				ch = reader.Read();
			}

			bool isReal = false;

			// Read integral part
			if (ch != '0') {
				// If not a leading zero
				while (char.IsNumber(reader.Peek()))
					reader.Read();
			}

			// Read fractional part
			if (reader.Peek() == '.') {
				// With no digit after the '.', the dot is put back and the number ends before it,
				// so "1." lexes as "1" followed by an unmatched '.'.
				reader.Read();
				if (char.IsNumber(reader.Peek())) {
					while (char.IsNumber(reader.Peek()))
						reader.Read();
				}
				else {
					reader.ReadReverse();
					return JavaScriptTokenId.LiteralDecimalInteger;
				}
				isReal = true;
			}

			// Exponent
			if (char.ToUpperInvariant(reader.Peek()) == 'E') {
				reader.Read();
				isReal = true;

				// Sign
				if ("+-".IndexOf(reader.Peek()) != -1)
					reader.Read();

				// Read exponent
				while (char.IsNumber(reader.Peek()))
					reader.Read();
			}

			// Fractions and exponents make a real literal
			return (isReal ? JavaScriptTokenId.LiteralReal : JavaScriptTokenId.LiteralDecimalInteger);
		}

		/// <summary>
		/// Parses a string literal.
		/// </summary>
		/// <param name="reader">A <see cref="ITextBufferReader"/>.</param>
		/// <returns>The token id.</returns>
		private static int ParseStringLiteral(ITextBufferReader reader) {
			// Inside literal
			bool literalEnded = false;
			// An unterminated string runs to the end of the buffer or to the next line break.
			while (reader.Offset < reader.Length) {
				char ch = reader.Read();
				switch (ch) {
					case '"':
						literalEnded = true;
						break;
					case '\\':
						// The escaped character is consumed blindly, so \" does not close the
						// literal and a backslash before a line break swallows it.
						reader.Read();
						break;
					case '\n':
					case '\x0085':	// NEL - U+0085
					case '\x2028':	// LINE SEPARATOR - U+2028
					case '\x2029':	// PARAGRAPH SEPARATOR - U+2029
						// Ended prematurely (new-line)
						reader.ReadReverse();
						literalEnded = true;
						break;
				}

				if (literalEnded)
					break;
			}

			return JavaScriptTokenId.LiteralDoubleQuoteString;
		}

		/// <summary>
		/// Gets a list of all lexical transitions that can occur for the current lexer.
		/// </summary>
		/// <returns>The list of lexical transitions.</returns>
		public override IEnumerable<ILexicalStateTransition> GetAllLexicalStateTransitions() {
			return this.lexicalStates.GetAllLexicalStateTransitions();
		}

		/// <summary>
		/// Accepts a reader and parses out the next matching token that begins at the reader's current
		/// position for the specified lexical state.
		/// </summary>
		/// <param name="reader">The <see cref="ITextBufferReader"/> to read from.</param>
		/// <param name="lexicalState">The current lexical state.</param>
		/// <returns>
		/// A <see cref="MergableLexerResult"/> instance containing the result associated with reading the requested token.
		/// If successful, the data contains a <see cref="LexicalStateTokenData"/> instance.
		/// </returns>
		[SuppressMessage("Microsoft.Maintainability", "CA1505:AvoidUnmaintainableCode")]
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		public override MergableLexerResult GetNextToken(ITextBufferReader reader, ILexicalState lexicalState) {
			// Validate parameters
			if (reader == null)
				throw new ArgumentNullException("reader");
			if (lexicalState == null)
				throw new ArgumentNullException("lexicalState");

			// Setup parse state
			int tokenId = JsonLexer.NoTokenId;

			// Read the next character
			char ch = reader.Read();

			// Parse the specified state
			switch (lexicalState.Id) {
				case JavaScriptLexicalStateId.Default:
					// char.IsLetter accepts any Unicode letter, so bare words reach
					// ParseIdentifier and become identifiers rather than errors.
					if (char.IsLetter(ch))
						tokenId = ParseIdentifier(reader, ch);
					else if (char.IsWhiteSpace(ch)) {
						// Keep reading until a non-whitespace character is found
						while (char.IsWhiteSpace(reader.Peek()))
							reader.Read();
						tokenId = JavaScriptTokenId.Whitespace;
					}
					else {
						tokenId = JsonLexer.NoTokenId;
						switch (ch) {
							case '\"':
								tokenId = ParseStringLiteral(reader);
								break;
							case ',':
								tokenId = JavaScriptTokenId.Comma;
								break;
							case '-':
								tokenId = ParseNumber(reader, ch);
								break;
							case ':':
								tokenId = JavaScriptTokenId.Colon;
								break;
							case '[':
								tokenId = JavaScriptTokenId.OpenSquareBrace;
								break;
							case ']':
								tokenId = JavaScriptTokenId.CloseSquareBrace;
								break;
							case '{':
								tokenId = JavaScriptTokenId.OpenCurlyBrace;
								break;
							case '}':
								tokenId = JavaScriptTokenId.CloseCurlyBrace;
								break;
							default:
								// Digits go through the default branch because cases for all ten
								// would repeat the same call. Any other character leaves tokenId
								// as NoTokenId.
								if ((ch >= '0') && (ch <= '9'))
									tokenId = ParseNumber(reader, ch);
								break;
						}
					}
					break;
			}

			// Return token
			if (tokenId != JsonLexer.NoTokenId)
				return new MergableLexerResult(MatchType.ExactMatch, new LexicalStateTokenData(lexicalState, tokenId));

			// Return no token
			reader.ReadReverse();
			return MergableLexerResult.NoMatch;
		}

		/// <summary>
		/// Gets the collection of lexical states.
		/// </summary>
		public ILexicalStateCollection LexicalStates {
			get {
				return this.lexicalStates;
			}
		}
	}
}
