using System;
using System.Collections.Generic;
using System.Globalization;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Lexing;
using QuaneniaSoftware.Text.Lexing.Implementation;
using QuaneniaSoftware.Text.RegularExpressions;

namespace QuaneniaSoftware.Text.Languages.Python.Implementation {

	/// <summary>
	/// Represents the lexer used for the Python language.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Lexer")]
	public class PythonLexer : MergableLexerBase {

		private static Dictionary<string, int> keywords = new Dictionary<string, int>();

		private char[]
			lineTerminatorChars = new char[] { '\n', '\x0085', '\x2028', '\x2029' };

		private LexicalStateCollection lexicalStates;

		/// <summary>
		/// Initializes a new instance of the <see cref="PythonLexer"/> class.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Globalization", "CA1308:NormalizeStringsToUppercase")]
		[System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Globalization", "CA1304:SpecifyCultureInfo", MessageId = "System.String.ToLower")]
		public PythonLexer(PythonVersion version) {
			this.KeyCore = "Python";
			this.LexicalStateIdProviderCore = new PythonLexicalStateId();
			this.TokenIdProviderCore = new PythonTokenId();

			this.Version = version;

			// Initialize the keyword cache (lexers are created on the parse thread and the UI thread alike)
			lock (keywords) {
				if (keywords.Count == 0) {
					for (int tokenId = this.TokenIdProviderCore.MinId; tokenId <= this.TokenIdProviderCore.MaxId; tokenId++) {
						if (PythonTokenId.IsKeywordClassificationType(tokenId))
							keywords.Add(this.TokenIdProviderCore.GetDescription(tokenId), tokenId); // Description equals the keyword name
					}
				}
			}

			// Initialize lexical states
			this.lexicalStates = new LexicalStateCollection(this);
			ProgrammaticLexicalState defaultState = new ProgrammaticLexicalState(PythonLexicalStateId.Default, "Default");
			this.LexicalStates.Add(defaultState);
			this.DefaultLexicalStateCore = defaultState;
		}

		/// <summary>
		/// Reads past each character of text that matches at the current position. If not all of
		/// them match, it steps back by the number read, so on failure the reader offset is left
		/// where it started.
		/// </summary>
		private static bool IsNext(ITextBufferReader reader, string text) {
			int index = 0;
			for (int i = 0; i < text.Length; i++) {
				if (reader.Peek() == text[i]) {
					index++;
					reader.Read();
				}
			}

			if (index == text.Length) return true;

			while (index-- > 0)
				reader.ReadReverse();

			return false;
		}

		/// <summary>
		/// Skips spaces, tabs, backslashes and line breaks, then reports whether the first other
		/// character is one of allowedChars. The reader is always restored to its starting offset,
		/// so this is a pure look-ahead. It returns false at end of text.
		/// </summary>
		private static bool IsNextSignificantChar(ITextBufferReader reader, params char[] allowedChars) {
			bool resultFlag = false;
			char[]
				whitespaceChars = new char[] { '\x0020', '\x0009', '\\', '\x000A', '\x0085', '\x2028', '\x2029' };

			int index = reader.Offset;
			while (!reader.IsAtEnd) {
				char ch = reader.Read();
				if (Array.IndexOf(whitespaceChars, ch) == -1) {
					resultFlag = (Array.IndexOf(allowedChars, ch) != -1);
					break;
				}
			}

			while (reader.Offset > index)
				reader.ReadReverse();

			return resultFlag;
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		[System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Globalization", "CA1304:SpecifyCultureInfo", MessageId = "System.Char.ToLower(System.Char)")]
		private int ParseIdentifier(ITextBufferReader reader, char ch) {
			bool isStringLiteral = false;
			bool isBytesLiteral = false;

			// Handle special strings based on the first character
			switch (ch) {
				case 'R':
				case 'r':
					// The prefix is consumed only when a quote follows it. If not, the reader is
					// moved back so the text is lexed as a plain name such as "rb_value".
					switch (reader.Peek()) {
						case 'B':
						case 'b':
							// The rb prefix makes a bytes literal only after Python 2. In Version2
							// the 'r' is lexed as a name and the rest is tokenised separately.
							if (this.Version > PythonVersion.Version2) {
								reader.Read();
								switch (reader.Peek()) {
									case '"':
									case '\'':
										isBytesLiteral = true;
										break;
									default:
										reader.ReadReverse();
										break;
								}
							}
							break;
						case '"':
						case '\'':
							isStringLiteral = true;
							break;
					}
					break;
				case 'B':
				case 'U':
				case 'b':
				case 'u':
					switch (reader.Peek()) {
						case 'R':
						case 'r':
							reader.Read();
							switch (reader.Peek()) {
								case '"':
								case '\'':
									// After Python 2, a b/B prefix gives bytes. A u/U prefix, or
									// any prefix in Version2, gives a normal string token.
									if ((Char.ToUpperInvariant(ch) == 'B') && (this.Version > PythonVersion.Version2))
										isBytesLiteral = true;
									else
										isStringLiteral = true;
									break;
								default:
									reader.ReadReverse();
									break;
							}
							break;
						case '"':
						case '\'':
							if ((Char.ToUpperInvariant(ch) == 'B') && (this.Version > PythonVersion.Version2))
								isBytesLiteral = true;
							else
								isStringLiteral = true;
							break;
					}
					break;
			}

			if (isStringLiteral || isBytesLiteral) {
				char delimiter = reader.Read();
				// The delimiter is read first. Two more copies of it mean a triple-quoted string,
				// for example b"""...""". Bytes literals keep the Bytes token whether they are
				// short or long.
				int tokenId = ParseStringLiteral(reader, delimiter, IsNext(reader, delimiter.ToString() + delimiter));
				return (isBytesLiteral ? PythonTokenId.LiteralBytes : tokenId);
			}

			// This is checked before the identifier is read, while Peek still shows the second
			// character.
			bool doubleUnderscore = (ch == '_') && (reader.Peek() == '_');

			// Read the identifier
			int index = reader.Offset - 1;
			while (!reader.IsAtEnd) {
				char identifierChar = reader.Read();
				if (!IsIdentifierPartCharacter(identifierChar)) {
					reader.ReadReverse();
					break;
				}
			}

			// A name like "__init__" starts with two underscores and, after reading, ends with
			// two. The reader steps back one character to check the one before it, then steps
			// forward again so the offset is unchanged before the keyword check.
			if (doubleUnderscore && (reader.PeekReverse() == '_')) {
				reader.ReadReverse();
				bool isQuadUnderscores = (reader.PeekReverse() == '_');
				reader.Read();
				if (isQuadUnderscores)
					return PythonTokenId.SystemIdentifier; // Names wrapped in double underscores get their own token
			}

			// Return the identifier's token ID if it matches a keyword name
			int keywordTokenId;
			// Only a name starting with an ASCII letter is looked up. The lookup is case-sensitive,
			// so a name such as "If" is an identifier. The lookup text runs from the first
			// character (index is one before the reader offset) to the current offset.
			if ((((ch >= 'a') && (ch <= 'z')) || ((ch >= 'A') && (ch <= 'Z'))) && keywords.TryGetValue(reader.GetSubstring(index, reader.Offset - index), out keywordTokenId)) {
				switch (keywordTokenId) {
					case PythonTokenId.KeywordExec:
						// From Version3 on, "exec" is an ordinary name rather than a keyword.
						if (this.Version > PythonVersion.Version2)
							return PythonTokenId.Identifier;
						break;
					case PythonTokenId.KeywordPrint:
						// In Python 2, "print" followed by "(" or "," is treated as a name rather
						// than the print statement, so print(...) calls and tuple uses are
						// coloured as names.
						if ((this.Version > PythonVersion.Version2) || (IsNextSignificantChar(reader, '(', ','))) // Print() function is allowed in Python 2
							return PythonTokenId.Identifier;
						break;
					case PythonTokenId.KeywordNonLocal:
						// "nonlocal" is a keyword only from Version3 on. Earlier versions treat it
						// as an ordinary name.
						if (this.Version < PythonVersion.Version3)
							return PythonTokenId.Identifier;
						break;
					case PythonTokenId.KeywordNone:
					case PythonTokenId.KeywordTrue:
					case PythonTokenId.KeywordFalse:
						// Only Version2 turns None/True/False into identifiers. Any later version
						// keeps them as keywords.
						if (this.Version == PythonVersion.Version2)
							return PythonTokenId.Identifier;
						break;
				}

				// Return the keyword
				return keywordTokenId;
			}

			// Return an identifier
			return PythonTokenId.Identifier;
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Globalization", "CA1304:SpecifyCultureInfo", MessageId = "System.Char.ToLower(System.Char)")]
		[System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		private int ParseNumber(ITextBufferReader reader, char ch) {
			// Decimal number
			int tokenId = PythonTokenId.LiteralDecimalInteger;

			// Handle initial zero in special cases
			if (ch == '0') {
				char nextChar = Char.ToUpperInvariant(reader.Peek());
				switch (nextChar) {
					case 'B':
						// Binary number
						reader.Read(); // Move past the 'B
						while ("01".IndexOf(reader.Peek()) != -1) {
							reader.Read();
						}
						tokenId = PythonTokenId.LiteralBinaryInteger;
						break;
					case '0': case '1': case '2': case '3': case '4': case '5': case '6': case '7': case 'O':
						// Octal number - Allow without O in Python 2
						bool isOctalLiteral = ((nextChar == 'O') || (this.Version == PythonVersion.Version2));
						if (isOctalLiteral) {
							// In Version2 this consumes the first octal digit itself. Otherwise it
							// consumes the 'O'.
							reader.Read(); // Move past the O or continue processing the number
							while ("01234567".IndexOf(reader.Peek()) != -1) {
								reader.Read();
							}
							tokenId = PythonTokenId.LiteralOctalInteger;
						} else {
							// Normal zero initiated number, so consume unused zeros
							if (nextChar== '0') {
								while (reader.Peek() == '0')
									reader.Read();
							}
						}
						break;
					case 'X':
						// Hexadecimal number
						reader.Read(); // Move past the X
						while ("0123456789AaBbCcDdEeFf".IndexOf(reader.Peek()) != -1) {
							reader.Read();
						}
						tokenId = PythonTokenId.LiteralHexadecimalInteger;
						break;
				}
			}

			if (tokenId == PythonTokenId.LiteralDecimalInteger) {
				// Consume remaining digits
				if (ch != '.') {
					while (Char.IsNumber(reader.Peek()))
						reader.Read();
				}

				// Consume decimal
				if ((ch == '.') || (reader.Peek() == '.')) {
					// Any number with a fractional part, such as 1.5, gets the exponent token ID
					// even without an 'e'.
					tokenId = PythonTokenId.LiteralReal;
					if (ch != '.') reader.Read();
					if (Char.IsNumber(reader.Peek())) {
						while (Char.IsNumber(reader.Peek())) {
							reader.Read();
						}
					}
				}

				// Consume exponent
				if (Char.ToUpperInvariant(reader.Peek()) == 'E') {
					tokenId = PythonTokenId.LiteralReal;
					reader.Read(); // Consume the 'E'
					if ("+-".IndexOf(reader.Peek()) != -1) reader.Read(); // Consume sign
					while (Char.IsNumber(reader.Peek()))
						reader.Read();
				}
			}

			// Consume a single 'L' (not for Python 3)
			bool processedLong = false;
			// A trailing L, as in 10L, is accepted only in Version2 and never after a float. Once
			// it is used, no J suffix follows.
			if (this.Version == PythonVersion.Version2)
				switch (tokenId) {
					case PythonTokenId.LiteralBinaryInteger:
					case PythonTokenId.LiteralOctalInteger:
					case PythonTokenId.LiteralHexadecimalInteger:
					case PythonTokenId.LiteralDecimalInteger:
						if (Char.ToUpperInvariant(reader.Peek()) == 'L') {
							reader.Read();
							processedLong = true;
						}
						break;
				}

			// Consume a single 'J' (imaginary number)
			if (!processedLong)
				switch (tokenId) {
					case PythonTokenId.LiteralDecimalInteger:
					case PythonTokenId.LiteralReal:
						if (Char.ToUpperInvariant(reader.Peek()) == 'J') {
							reader.Read();
							tokenId = PythonTokenId.LiteralImaginary;
						}
						break;
				}

			return tokenId;
		}

		private int ParseSingleLineComment(ITextBufferReader reader) {
			while (!reader.IsAtEnd && (Array.IndexOf(lineTerminatorChars, reader.Peek()) == -1)) {
				reader.Read();
			}
			return PythonTokenId.CommentSingleLine;
		}

		/// <summary>
		/// Reads from just after the opening quote, or triple quote, up to and including the
		/// matching closing quote. A backslash always skips the next character, so \" does not end
		/// the string. A short string stops before a line break, leaving the break for the next
		/// token. Unterminated strings run to the end of the text and still return a string token.
		/// </summary>
		private static int ParseStringLiteral(ITextBufferReader reader, char delimiter, bool isLongString) {
			bool hasTerminated = false;

			while (reader.Offset < reader.Length) {
				char ch = reader.Read();
				switch (ch) {
					case '\\':
						// Move past the next character
						reader.Read();
						break;
					case '"':
						if ((delimiter == '"') && isLongString) {
							// End of long string found?
							if (IsNext(reader, "\"\"")) {
								hasTerminated = true;
							}
						} else
							hasTerminated = (delimiter == '"');
						break;
					case '\'':
						if ((delimiter == '\'') && isLongString) {
							// End of long string found?
							if (IsNext(reader, "''")) {
								hasTerminated = true;
							}
						} else
							hasTerminated = (delimiter == '\'');
						break;
					case '\n':
					case '\x0085':
					case '\x2028':
					case '\x2029':
						if (!isLongString) {
							reader.ReadReverse();
							hasTerminated = true;
						}
						break;
				}

				if (hasTerminated) break;
			}

			if (isLongString) {
				if (delimiter == '"')
					return PythonTokenId.LiteralDoubleQuoteLongString;
				else
					return PythonTokenId.LiteralSingleQuoteLongString;
			} else {
				if (delimiter == '"')
					return PythonTokenId.LiteralDoubleQuoteString;
				else
					return PythonTokenId.LiteralSingleQuoteString;
			}
		}

		/// <summary>
		/// Returns a collection of all possible lexical state transitions for the lexer.
		/// </summary>
		/// <returns>
		/// A collection of all possible lexical state transitions for the lexer.
		/// </returns>
		public override IEnumerable<ILexicalStateTransition> GetAllLexicalStateTransitions() {
			return this.lexicalStates.GetAllLexicalStateTransitions();
		}

		/// <summary>
		/// Returns the next token in the reader as a result if it can be matched to a regular expression grammar.
		/// </summary>
		/// <param name="reader">An <see cref="ITextBufferReader"/> to read text from.</param>
		/// <param name="lexicalState">The current <see cref="ILexicalState"/>.</param>
		/// <returns>
		/// A <see cref="MergableLexerResult"/>.
		/// </returns>
		[System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1505:AvoidUnmaintainableCode")]
		[System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		public override MergableLexerResult GetNextToken(ITextBufferReader reader, ILexicalState lexicalState) {
			if (reader == null) throw new ArgumentNullException("reader");
			if (lexicalState == null) throw new ArgumentNullException("lexicalState");

			// Initialize
			int tokenId = -2;

			// Get the first character of the next token in the specified reader
			char ch = reader.Read();

			// Switch on the lexical state
			switch (lexicalState.Id) {

				// Default
				case PythonLexicalStateId.Default: {

					// Handle identifiers
					if (PythonLexer.IsIdentifierStartCharacter(ch)) {

						// Identifier or String literal w/prefix
						tokenId = ParseIdentifier(reader, ch);

					} else if ((Array.IndexOf(lineTerminatorChars, ch) == -1) && char.IsWhiteSpace(ch)) {

						// Whitespace
						while ((Array.IndexOf(lineTerminatorChars, reader.Peek()) == -1) && Char.IsWhiteSpace(reader.Peek()))
							reader.Read(); // Move past the current character
						tokenId = PythonTokenId.Whitespace;

					} else {

						// Switch on the first character in the token
						tokenId = -2;
						switch (ch) {

							// New line?
							case '\n':
							case '\x0085':
							case '\x2028':
							case '\x2029':
								tokenId = PythonTokenId.LineTerminator;
								break;

							// One-character tokens
							case '(':
								tokenId = PythonTokenId.OpenParenthesis;
								break;
							case ')':
								tokenId = PythonTokenId.CloseParenthesis;
								break;
							case ';':
								tokenId = PythonTokenId.SemiColon;
								break;
							case '[':
								tokenId = PythonTokenId.OpenSquareBrace;
								break;
							case ']':
								tokenId = PythonTokenId.CloseSquareBrace;
								break;
							case '{':
								tokenId = PythonTokenId.OpenCurlyBrace;
								break;
							case '}':
								tokenId = PythonTokenId.CloseCurlyBrace;
								break;

							// Comment
							case '#':
								tokenId = this.ParseSingleLineComment(reader);
								break;

							// One-character tokens
							case ',':
								tokenId = PythonTokenId.Comma;
								break;
							case '@':
								tokenId = PythonTokenId.DecoratorDelimiter;
								break;

							// Strings
							case '"':
							case '\'':
								// Single- or multi-line string
								tokenId = ParseStringLiteral(reader, ch, IsNext(reader, ch.ToString() + ch));
								break;
							case '`':
								// Repr feature for Python 2.x only
								if (this.Version == PythonVersion.Version2)
									tokenId = PythonTokenId.ReverseQuote;
								break;

							// One-, two-, and three-character tokens
							case '*':
								tokenId = PythonTokenId.OperatorMultiplication;
								switch (reader.Peek()) {
									case '*':
										reader.Read();
										if (reader.Peek() == '=') {
											reader.Read();
											tokenId = PythonTokenId.OperatorPowerAssignment;
										} else
											tokenId = PythonTokenId.OperatorPower;
										break;
									case '=':
										reader.Read();
										tokenId = PythonTokenId.OperatorMultiplicationAssignment;
										break;
								}
								break;
							case '/':
								tokenId = PythonTokenId.OperatorDivision;
								switch (reader.Peek()) {
									case '/':
										reader.Read();
										if (reader.Peek() == '=') {
											reader.Read();
											tokenId = PythonTokenId.OperatorFloorDivisionAssignment;
										} else
											tokenId = PythonTokenId.OperatorFloorDivision;
										break;
									case '=':
										reader.Read();
										tokenId = PythonTokenId.OperatorDivisionAssignment;
										break;
								}
								break;
							case '%':
								if (reader.Peek() == '=') {
									reader.Read();
									tokenId = PythonTokenId.OperatorModulusAssignment;
								} else
									tokenId = PythonTokenId.OperatorModulus;
								break;
							case '&':
								if (reader.Peek() == '=') {
									reader.Read();
									tokenId = PythonTokenId.OperatorBitwiseAndAssignment;
								} else
									tokenId = PythonTokenId.OperatorBitwiseAnd;
								break;
							case '^':
								if (reader.Peek() == '=') {
									reader.Read();
									tokenId = PythonTokenId.OperatorExclusiveOrAssignment;
								} else
									tokenId = PythonTokenId.OperatorExclusiveOr;
								break;
							case '|':
								if (reader.Peek() == '=') {
									reader.Read();
									tokenId = PythonTokenId.OperatorBitwiseOrAssignment;
								} else
									tokenId = PythonTokenId.OperatorBitwiseOr;
								break;
							case '.':
								// ".5" is a number, but "." followed by anything else, including
								// another dot, is a Dot token.
								switch (reader.Peek()) {
									case '0':
									case '1':
									case '2':
									case '3':
									case '4':
									case '5':
									case '6':
									case '7':
									case '8':
									case '9':
										tokenId = this.ParseNumber(reader, ch);
										break;
									default:
										tokenId = PythonTokenId.Dot;
										break;
								}
								break;

							// Colon
							case ':':
								tokenId = PythonTokenId.Colon;
								break;

							// Plus, Plus-Equals
							case '+':
								tokenId = PythonTokenId.OperatorAddition;
								char nextChar = reader.Peek();
								switch (nextChar) {
									case '=':
										reader.Read();
										tokenId = PythonTokenId.OperatorAdditionAssignment;
										break;
								}
								break;

							// Minus, Arrow, Minus-Equals
							case '-':
								tokenId = PythonTokenId.OperatorSubtraction;
								char nextChar2 = reader.Peek();
								switch (nextChar2) {
									case '=':
										reader.Read();
										tokenId = PythonTokenId.OperatorSubtractionAssignment;
										break;
									case '>':
										// Arrow not available for Python 2.x
										if (this.Version == PythonVersion.Version2)
											break;
										reader.Read();
										tokenId = PythonTokenId.RightArrow;
										break;
								}
								break;


							// Less, Less-Greater, Less-Less, Less-Equals, Less-Less-Equals
							case '<':
								tokenId = PythonTokenId.OperatorLessThan;
								char nextChar3 = reader.Peek();
								switch (nextChar3) {
									case '=':
										reader.Read();
										tokenId = PythonTokenId.OperatorLessThanOrEqual;
										break;
									case '<':
										reader.Read();
										if (reader.Peek() == '=') {
											reader.Read();
											tokenId = PythonTokenId.OperatorLeftShiftAssignment;
										} else
											tokenId = PythonTokenId.OperatorLeftShift;
										break;
									case '>':
										// Not equals operator no longer supported in Python 3.x
										if (this.Version != PythonVersion.Version2)
											break;
										reader.Read();
										tokenId = PythonTokenId.OperatorInequality;
										break;
								}
								break;

							// Greater
							//   Greater-Greater
							//   Greater-Equals
							//   Greater-Greater-Equals
							case '>':
								tokenId = PythonTokenId.OperatorGreaterThan;
								char nextChar4 = reader.Peek();
								switch (nextChar4) {
									case '=':
										reader.Read();
										tokenId = PythonTokenId.OperatorGreaterThanOrEqual;
										break;
									case '>':
										reader.Read();
										if (reader.Peek() == '=') {
											reader.Read();
											tokenId = PythonTokenId.OperatorRightShiftAssignment;
										} else
											tokenId = PythonTokenId.OperatorRightShift;
										break;
								}
								break;
							
							// Unassigned
							case '?':
							case '$':
								break;

							// Slash
							//   New Lines
							case '\\':
								// A backslash counts only when a line terminator follows it. It
								// then consumes the break as a line continuation. Otherwise it is
								// unmatched.
								switch (reader.Peek()) {
									case '\n':
									case '\x0085':
									case '\x2028':
									case '\x2029':
										reader.Read();
										tokenId = PythonTokenId.LineContinuation;
										break;
								}
								break;

							// Equal
							case '=':
								tokenId = PythonTokenId.OperatorAssignment;
								if (reader.Peek() == '=') {
									reader.Read();
									tokenId = PythonTokenId.OperatorEquality;
								}
								break;
							// Exclamation
							case '!':
								if (reader.Peek() == '=') {
									reader.Read();
									tokenId = PythonTokenId.OperatorInequality;
								}
								break;

							// Tilde
							case '~':
								// Bitwise negation
								tokenId = PythonTokenId.OperatorOnesComplement;
								break;

							default:
								// Starting a number with a '.' or a number won't be caught in the cases above
								if ((ch >= '0') && (ch <= '9')) {
									tokenId = this.ParseNumber(reader, ch);
								}
								break;
						}
					}
					break;
				}

			}

			if (tokenId != -2) {
				return new MergableLexerResult(MatchType.ExactMatch, new LexicalStateTokenData(lexicalState, tokenId));
			} else {
				// Steps back over the one character read at the start, so the reader is left
				// unchanged when there is no match.
				reader.ReadReverse();
				return MergableLexerResult.NoMatch;
			}
		}

		/// <summary>
		/// Returns a flag determining if the specified character can validly be part of an identifier.
		/// </summary>
		/// <param name="ch">The character.</param>
		/// <returns>
		/// <see langword="true"/> if the character can validly be part of an identifier;, otherwise <see langword="false"/>.
		/// </returns>
		[System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "ch")]
		public static bool IsIdentifierPartCharacter(char ch) {
			// Accepts letters, digits, combining marks and connector punctuation, plus a fixed
			// list of extra code points. The start-character rule is a narrower subset of this.
			UnicodeCategory category = CharUnicodeInfo.GetUnicodeCategory(ch);
			switch (category) {
				case UnicodeCategory.LowercaseLetter:
				case UnicodeCategory.UppercaseLetter:
				case UnicodeCategory.TitlecaseLetter:
				case UnicodeCategory.ModifierLetter:
				case UnicodeCategory.OtherLetter:
				case UnicodeCategory.LetterNumber:
				case UnicodeCategory.ConnectorPunctuation:
				case UnicodeCategory.DecimalDigitNumber:
				case UnicodeCategory.NonSpacingMark:
				case UnicodeCategory.SpacingCombiningMark:
					return true;
				default:
					switch (ch) {
						case '\x005F':
						case '\x00B7':
						case '\x0387':
						case '\x1369':
						case '\x1370':
						case '\x1371':
						case '\x19DA':
						case '\x2118':
						case '\x212E':
						case '\x309B':
						case '\x309C':
							return true;
						default:
							return false;
					}
			}
		}

		/// <summary>
		/// Returns a flag determining if the specified character validly begins an identifier.
		/// </summary>
		/// <param name="ch">The character.</param>
		/// <returns>
		/// <see langword="true"/> if the character validly begins an identifier;, otherwise <see langword="false"/>.
		/// </returns>
		[System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "ch")]
		public static bool IsIdentifierStartCharacter(char ch) {
			// Digits and combining marks cannot start an identifier, so "1a" is lexed as a number
			// followed by a name.
			UnicodeCategory category = CharUnicodeInfo.GetUnicodeCategory(ch);
			switch (category) {
				case UnicodeCategory.LowercaseLetter:
				case UnicodeCategory.UppercaseLetter:
				case UnicodeCategory.TitlecaseLetter:
				case UnicodeCategory.ModifierLetter:
				case UnicodeCategory.OtherLetter:
				case UnicodeCategory.LetterNumber:
					return true;
				default:
					switch (ch) {
						case '\x005F':
						case '\x2118':
						case '\x212E':
						case '\x309B':
						case '\x309C':
							return true;
						default:
							return false;
					}
			}
		}

		/// <summary>
		/// Returns a flag determining if the specified text is a valid identifier name.
		/// </summary>
		/// <param name="text">The text to validate.</param>
		/// <returns>
		/// <c>true</c> if the text is a valid identifier name; otherwise, <c>false</c>.
		/// </returns>
		public static bool IsValidIdentifier(string text) {
			// Null and empty text are never valid identifiers.
			if ((text == null) || (text == String.Empty)) return false;

			if (!IsIdentifierStartCharacter(text[0])) return false;

			for (int i = 1; i < text.Length; i++) {
				if (!IsIdentifierPartCharacter(text[i])) return false;
			}
			return true;
		}

		/// <summary>
		/// Gets a collection of options for the lexer.
		/// </summary>
		public ILexicalStateCollection LexicalStates {
			get { return this.lexicalStates; }
		}

		/// <summary>
		/// Gets the version of Python which determines which language features are enabled.
		/// </summary>
		public PythonVersion Version { get; private set; }

	}

}
