using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using QuaneniaSoftware.Text.Lexing;
using QuaneniaSoftware.Text.Lexing.Implementation;

namespace QuaneniaSoftware.Text.Languages.JavaScript.Implementation {
	/// <summary>Provides lexical scanning facilities for JavaScript source code tokenization.</summary>
	[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Lexer")]
	public class JavaScriptLexer : MergableLexerBase {

		/// <summary>
		/// The id that stands for "no token matched" while a token is read.
		/// </summary>
		private const int NoTokenId = 0;

		private static readonly Dictionary<string, int> keywords = new Dictionary<string, int>(StringComparer.Ordinal) {
			{ "break", JavaScriptTokenId.KeywordBreak },
			{ "case", JavaScriptTokenId.KeywordCase },
			{ "catch", JavaScriptTokenId.KeywordCatch },
			{ "continue", JavaScriptTokenId.KeywordContinue },
			{ "debugger", JavaScriptTokenId.KeywordDebugger },
			{ "default", JavaScriptTokenId.KeywordDefault },
			{ "delete", JavaScriptTokenId.KeywordDelete },
			{ "do", JavaScriptTokenId.KeywordDo },
			{ "else", JavaScriptTokenId.KeywordElse },
			{ "false", JavaScriptTokenId.KeywordFalse },
			{ "finally", JavaScriptTokenId.KeywordFinally },
			{ "for", JavaScriptTokenId.KeywordFor },
			{ "function", JavaScriptTokenId.KeywordFunction },
			{ "if", JavaScriptTokenId.KeywordIf },
			{ "in", JavaScriptTokenId.KeywordIn },
			{ "instanceof", JavaScriptTokenId.KeywordInstanceOf },
			{ "new", JavaScriptTokenId.KeywordNew },
			{ "null", JavaScriptTokenId.KeywordNull },
			{ "return", JavaScriptTokenId.KeywordReturn },
			{ "switch", JavaScriptTokenId.KeywordSwitch },
			{ "this", JavaScriptTokenId.KeywordThis },
			{ "throw", JavaScriptTokenId.KeywordThrow },
			{ "true", JavaScriptTokenId.KeywordTrue },
			{ "try", JavaScriptTokenId.KeywordTry },
			{ "typeof", JavaScriptTokenId.KeywordTypeOf },
			{ "var", JavaScriptTokenId.KeywordVar },
			{ "void", JavaScriptTokenId.KeywordVoid },
			{ "while", JavaScriptTokenId.KeywordWhile },
			{ "with", JavaScriptTokenId.KeywordWith },
			{ "class", JavaScriptTokenId.ReservedKeywordClass },
			{ "const", JavaScriptTokenId.ReservedKeywordConst },
			{ "enum", JavaScriptTokenId.ReservedKeywordEnum },
			{ "export", JavaScriptTokenId.ReservedKeywordExport },
			{ "extends", JavaScriptTokenId.ReservedKeywordExtends },
			{ "implements", JavaScriptTokenId.ReservedKeywordImplements },
			{ "import", JavaScriptTokenId.ReservedKeywordImport },
			{ "interface", JavaScriptTokenId.ReservedKeywordInterface },
			{ "let", JavaScriptTokenId.ReservedKeywordLet },
			{ "package", JavaScriptTokenId.ReservedKeywordPackage },
			{ "private", JavaScriptTokenId.ReservedKeywordPrivate },
			{ "protected", JavaScriptTokenId.ReservedKeywordProtected },
			{ "public", JavaScriptTokenId.ReservedKeywordPublic },
			{ "static", JavaScriptTokenId.ReservedKeywordStatic },
			{ "super", JavaScriptTokenId.ReservedKeywordSuper },
			{ "yield", JavaScriptTokenId.ReservedKeywordYield },
		};

		private LexicalStateCollection lexicalStates;

		/// <summary>
		/// Initializes a new instance of the <see cref="JavaScriptLexer"/> class.
		/// </summary>
		public JavaScriptLexer() {

			// Set core properties
			this.KeyCore = "JavaScript";
			this.LexicalStateIdProviderCore = new JavaScriptLexicalStateId();
			this.TokenIdProviderCore = new JavaScriptTokenId();

			// Initialize
			this.lexicalStates = new LexicalStateCollection(this);
			ProgrammaticLexicalState defaultLexicalState = new ProgrammaticLexicalState(JavaScriptLexicalStateId.Default, "Default");
			this.LexicalStates.Add(defaultLexicalState);
			this.DefaultLexicalStateCore = defaultLexicalState;
		}

		/// <summary>
		/// Returns whether a character may start an identifier.
		/// </summary>
		private static bool IsIdentifierStartCharacter(char ch) {
			return char.IsLetter(ch) || (ch == '$') || (ch == '_');
		}

		/// <summary>
		/// Returns whether a character may continue an identifier.
		/// </summary>
		private static bool IsIdentifierPartCharacter(char ch) {
			return char.IsLetterOrDigit(ch) || (ch == '$') || (ch == '_');
		}

		/// <summary>
		/// Returns whether a character ends a line.
		/// </summary>
		private static bool IsLineTerminator(char ch) {
			return (ch == '\n') || (ch == '\r') || (ch == '\x2028') || (ch == '\x2029');
		}

		/// <summary>
		/// Returns whether a '/' at the reader's offset starts a regular expression literal rather than a division:
		/// it does where no operand comes before it.
		/// </summary>
		/// <param name="reader">A <see cref="ITextBufferReader"/> positioned on the '/'.</param>
		/// <returns><c>true</c> if a regular expression starts; otherwise, <c>false</c>.</returns>
		private static bool IsRegularExpressionAllowed(ITextBufferReader reader) {
			int offset = reader.Offset;
			try {
				// Find the last character before the whitespace
				while (!reader.IsAtStart && char.IsWhiteSpace(reader.PeekReverse()))
					reader.ReadReverse();
				if (reader.IsAtStart)
					return true;

				char ch = reader.PeekReverse();
				if ((ch == ')') || (ch == ']') || (ch == '}') || (ch == '"') || (ch == '\''))
					return false;

				if (IsIdentifierPartCharacter(ch)) {
					// An operand ends here, unless it is a keyword that is followed by an expression
					int end = reader.Offset;
					while (!reader.IsAtStart && IsIdentifierPartCharacter(reader.PeekReverse()))
						reader.ReadReverse();
					switch (reader.GetSubstring(reader.Offset, end - reader.Offset)) {
						case "case":
						case "delete":
						case "do":
						case "else":
						case "in":
						case "instanceof":
						case "new":
						case "return":
						case "throw":
						case "typeof":
						case "void":
							return true;
						default:
							return false;
					}
				}

				return true;
			}
			finally {
				reader.Offset = offset;
			}
		}

		/// <summary>
		/// Parses an identifier or keyword.
		/// </summary>
		/// <param name="reader">A <see cref="ITextBufferReader"/>.</param>
		/// <returns>The token id.</returns>
		private static int ParseIdentifier(ITextBufferReader reader) {
			int start = reader.Offset - 1;
			while (!reader.IsAtEnd) {
				char ch = reader.Peek();
				if (IsIdentifierPartCharacter(ch))
					reader.Read();
				else if ((ch == '\\') && (reader.Offset + 1 < reader.Length) && (reader.GetSubstring(reader.Offset + 1, 1) == "u")) {
					// A Unicode escape sequence: \uXXXX
					reader.Read();
					reader.Read();
					for (int count = 0; (count < 4) && Uri.IsHexDigit(reader.Peek()); count++)
						reader.Read();
				}
				else
					break;
			}

			int tokenId;
			if (keywords.TryGetValue(reader.GetSubstring(start, reader.Offset - start), out tokenId))
				return tokenId;
			return JavaScriptTokenId.Identifier;
		}

		/// <summary>
		/// Parses a number whose first character has been read.
		/// </summary>
		/// <param name="reader">A <see cref="ITextBufferReader"/>.</param>
		/// <param name="ch">The first character.</param>
		/// <returns>The token id.</returns>
		private static int ParseNumber(ITextBufferReader reader, char ch) {
			// Hexadecimal
			if ((ch == '0') && ((reader.Peek() == 'x') || (reader.Peek() == 'X'))) {
				reader.Read();
				while (Uri.IsHexDigit(reader.Peek()))
					reader.Read();
				return JavaScriptTokenId.LiteralHexadecimalInteger;
			}

			bool isReal = (ch == '.');

			// Integral part
			while (char.IsDigit(reader.Peek()))
				reader.Read();

			// Fractional part
			if ((!isReal) && (reader.Peek() == '.')) {
				reader.Read();
				isReal = true;
				while (char.IsDigit(reader.Peek()))
					reader.Read();
			}

			// Exponent
			if ((reader.Peek() == 'e') || (reader.Peek() == 'E')) {
				reader.Read();
				if ((reader.Peek() == '+') || (reader.Peek() == '-'))
					reader.Read();
				while (char.IsDigit(reader.Peek()))
					reader.Read();
				isReal = true;
			}

			return (isReal ? JavaScriptTokenId.LiteralReal : JavaScriptTokenId.LiteralDecimalInteger);
		}

		/// <summary>
		/// Parses a regular expression literal whose opening '/' has been read.
		/// </summary>
		/// <param name="reader">A <see cref="ITextBufferReader"/>.</param>
		/// <returns>The token id.</returns>
		private static int ParseRegularExpression(ITextBufferReader reader) {
			bool inClass = false;
			while (!reader.IsAtEnd) {
				char ch = reader.Peek();
				if (IsLineTerminator(ch))
					// Ended prematurely (new-line)
					return JavaScriptTokenId.LiteralRegularExpression;

				reader.Read();
				if (ch == '\\') {
					if (!reader.IsAtEnd && !IsLineTerminator(reader.Peek()))
						reader.Read();
				}
				else if (ch == '[')
					inClass = true;
				else if (ch == ']')
					inClass = false;
				else if ((ch == '/') && (!inClass))
					break;
			}

			// Flags
			while (IsIdentifierPartCharacter(reader.Peek()))
				reader.Read();

			return JavaScriptTokenId.LiteralRegularExpression;
		}

		/// <summary>
		/// Parses a string literal whose opening quote has been read.
		/// </summary>
		/// <param name="reader">A <see cref="ITextBufferReader"/>.</param>
		/// <param name="quote">The quote character.</param>
		/// <returns>The token id.</returns>
		private static int ParseStringLiteral(ITextBufferReader reader, char quote) {
			while (!reader.IsAtEnd) {
				char ch = reader.Peek();
				if (IsLineTerminator(ch))
					// Ended prematurely (new-line)
					break;

				reader.Read();
				if (ch == quote)
					break;
				if (ch == '\\') {
					// The escaped character; an escaped line terminator continues the string on the next line
					char next = reader.Read();
					if ((next == '\r') && (reader.Peek() == '\n'))
						reader.Read();
				}
			}

			return (quote == '"' ? JavaScriptTokenId.LiteralDoubleQuoteString : JavaScriptTokenId.LiteralSingleQuoteString);
		}

		/// <summary>
		/// Reads an operator or punctuation whose first character has been read, taking the longest match.
		/// </summary>
		/// <param name="reader">A <see cref="ITextBufferReader"/>.</param>
		/// <param name="ch">The first character.</param>
		/// <returns>The token id, or <c>NoTokenId</c> if the character starts none.</returns>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		private static int ParseOperator(ITextBufferReader reader, char ch) {
			switch (ch) {
				case '{': return JavaScriptTokenId.OpenCurlyBrace;
				case '}': return JavaScriptTokenId.CloseCurlyBrace;
				case '[': return JavaScriptTokenId.OpenSquareBrace;
				case ']': return JavaScriptTokenId.CloseSquareBrace;
				case '(': return JavaScriptTokenId.OpenParenthesis;
				case ')': return JavaScriptTokenId.CloseParenthesis;
				case '.': return JavaScriptTokenId.Dot;
				case ',': return JavaScriptTokenId.Comma;
				case ':': return JavaScriptTokenId.Colon;
				case ';': return JavaScriptTokenId.SemiColon;
				case '?': return JavaScriptTokenId.QuestionMark;
				case '~': return JavaScriptTokenId.OperatorOnesComplement;
				case '<':
					if (ReadIf(reader, '<'))
						return (ReadIf(reader, '=') ? JavaScriptTokenId.OperatorLeftShiftAssignment : JavaScriptTokenId.OperatorLeftShift);
					return (ReadIf(reader, '=') ? JavaScriptTokenId.OperatorLessThanOrEqual : JavaScriptTokenId.OperatorLessThan);
				case '>':
					if (ReadIf(reader, '>')) {
						if (ReadIf(reader, '>'))
							return (ReadIf(reader, '=') ? JavaScriptTokenId.OperatorZeroFillRightShiftAssignment : JavaScriptTokenId.OperatorZeroFillRightShift);
						return (ReadIf(reader, '=') ? JavaScriptTokenId.OperatorRightShiftAssignment : JavaScriptTokenId.OperatorRightShift);
					}
					return (ReadIf(reader, '=') ? JavaScriptTokenId.OperatorGreaterThanOrEqual : JavaScriptTokenId.OperatorGreaterThan);
				case '=':
					if (ReadIf(reader, '='))
						return (ReadIf(reader, '=') ? JavaScriptTokenId.OperatorStrictEquality : JavaScriptTokenId.OperatorEquality);
					return JavaScriptTokenId.OperatorAssignment;
				case '!':
					if (ReadIf(reader, '='))
						return (ReadIf(reader, '=') ? JavaScriptTokenId.OperatorStrictInequality : JavaScriptTokenId.OperatorInequality);
					return JavaScriptTokenId.OperatorNegation;
				case '+':
					if (ReadIf(reader, '+'))
						return JavaScriptTokenId.OperatorIncrement;
					return (ReadIf(reader, '=') ? JavaScriptTokenId.OperatorAdditionAssignment : JavaScriptTokenId.OperatorAddition);
				case '-':
					if (ReadIf(reader, '-'))
						return JavaScriptTokenId.OperatorDecrement;
					return (ReadIf(reader, '=') ? JavaScriptTokenId.OperatorSubtractionAssignment : JavaScriptTokenId.OperatorSubtraction);
				case '*':
					return (ReadIf(reader, '=') ? JavaScriptTokenId.OperatorMultiplicationAssignment : JavaScriptTokenId.OperatorMultiplication);
				case '/':
					return (ReadIf(reader, '=') ? JavaScriptTokenId.OperatorDivisionAssignment : JavaScriptTokenId.OperatorDivision);
				case '%':
					return (ReadIf(reader, '=') ? JavaScriptTokenId.OperatorModulusAssignment : JavaScriptTokenId.OperatorModulus);
				case '&':
					if (ReadIf(reader, '&'))
						return JavaScriptTokenId.OperatorConditionalAnd;
					return (ReadIf(reader, '=') ? JavaScriptTokenId.OperatorBitwiseAndAssignment : JavaScriptTokenId.OperatorBitwiseAnd);
				case '|':
					if (ReadIf(reader, '|'))
						return JavaScriptTokenId.OperatorConditionalOr;
					return (ReadIf(reader, '=') ? JavaScriptTokenId.OperatorBitwiseOrAssignment : JavaScriptTokenId.OperatorBitwiseOr);
				case '^':
					return (ReadIf(reader, '=') ? JavaScriptTokenId.OperatorExclusiveOrAssignment : JavaScriptTokenId.OperatorExclusiveOr);
				default:
					return JavaScriptLexer.NoTokenId;
			}
		}

		/// <summary>
		/// Reads the next character if it is the specified one.
		/// </summary>
		private static bool ReadIf(ITextBufferReader reader, char ch) {
			if ((!reader.IsAtEnd) && (reader.Peek() == ch)) {
				reader.Read();
				return true;
			}
			return false;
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
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		public override MergableLexerResult GetNextToken(ITextBufferReader reader, ILexicalState lexicalState) {
			// Validate parameters
			if (reader == null)
				throw new ArgumentNullException("reader");
			if (lexicalState == null)
				throw new ArgumentNullException("lexicalState");

			int tokenId = JavaScriptLexer.NoTokenId;
			if ((lexicalState.Id == JavaScriptLexicalStateId.Default) && (!reader.IsAtEnd)) {
				bool isRegularExpressionAllowed = ((reader.Peek() == '/') && IsRegularExpressionAllowed(reader));
				char ch = reader.Read();

				if (IsLineTerminator(ch)) {
					if ((ch == '\r') && (reader.Peek() == '\n'))
						reader.Read();
					tokenId = JavaScriptTokenId.LineTerminator;
				}
				else if (char.IsWhiteSpace(ch)) {
					while ((!reader.IsAtEnd) && char.IsWhiteSpace(reader.Peek()) && !IsLineTerminator(reader.Peek()))
						reader.Read();
					tokenId = JavaScriptTokenId.Whitespace;
				}
				else if (IsIdentifierStartCharacter(ch) || ((ch == '\\') && (reader.Peek() == 'u')))
					tokenId = ParseIdentifier(reader);
				else if (char.IsDigit(ch) || ((ch == '.') && char.IsDigit(reader.Peek())))
					tokenId = ParseNumber(reader, ch);
				else if ((ch == '"') || (ch == '\''))
					tokenId = ParseStringLiteral(reader, ch);
				else if ((ch == '/') && (reader.Peek() == '/')) {
					// Single-line comment, up to the line terminator
					while ((!reader.IsAtEnd) && !IsLineTerminator(reader.Peek()))
						reader.Read();
					tokenId = JavaScriptTokenId.CommentSingleLine;
				}
				else if ((ch == '/') && (reader.Peek() == '*')) {
					// Multi-line comment, up to "*/" or the end of the text
					reader.Read();
					while (!reader.IsAtEnd) {
						if ((reader.Read() == '*') && (reader.Peek() == '/')) {
							reader.Read();
							break;
						}
					}
					tokenId = JavaScriptTokenId.CommentMultiLine;
				}
				else if ((ch == '/') && isRegularExpressionAllowed)
					tokenId = ParseRegularExpression(reader);
				else if (ch == '\\') {
					if (IsLineTerminator(reader.Peek())) {
						if ((reader.Read() == '\r') && (reader.Peek() == '\n'))
							reader.Read();
						tokenId = JavaScriptTokenId.LineContinuation;
					}
					else
						tokenId = JavaScriptTokenId.Backslash;
				}
				else
					tokenId = ParseOperator(reader, ch);

				if (tokenId == JavaScriptLexer.NoTokenId)
					reader.ReadReverse();
			}

			// Return token
			if (tokenId != JavaScriptLexer.NoTokenId)
				return new MergableLexerResult(MatchType.ExactMatch, new LexicalStateTokenData(lexicalState, tokenId));

			// Return no token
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
