using System;
using System.Collections.Generic;
using System.Globalization;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Lexing;
using QuaneniaSoftware.Text.Lexing.Implementation;

namespace QuaneniaSoftware.Text.Languages.CSharp.Implementation {

	/// <summary>
	/// Represents the mergable lexer of the C# language: keywords, contextual keywords, literals, comments,
	/// documentation comments and preprocessor directives.
	/// </summary>
	/// <remarks>
	/// A line that starts with <c>///</c> is lexed in the <see cref="CSharpLexicalStateId.DocumentationComment"/> state
	/// and a line that starts with <c>#</c> in the <see cref="CSharpLexicalStateId.Preprocessor"/> state; the state of a
	/// token is found from the start of its line, so lexing may begin at any token start.
	/// </remarks>
	[System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Lexer")]
	public class CSharpLexer : MergableLexerBase {

		private static Dictionary<string, int> keywords;

		private ProgrammaticLexicalState documentationCommentState;
		private LexicalStateCollection lexicalStates;
		private ProgrammaticLexicalState normalState;
		private ProgrammaticLexicalState preprocessorState;

		/// <summary>
		/// Initializes a new instance of the <see cref="CSharpLexer"/> class.
		/// </summary>
		public CSharpLexer() {
			this.KeyCore = "C#";
			this.LexicalStateIdProviderCore = new CSharpLexicalStateId();
			this.TokenIdProviderCore = new CSharpTokenId();

			// Initialize the keyword cache; a keyword's description is its text
			if (keywords == null) {
				Dictionary<string, int> cache = new Dictionary<string, int>(StringComparer.Ordinal);
				for (int tokenId = this.TokenIdProviderCore.MinId; tokenId <= this.TokenIdProviderCore.MaxId; tokenId++) {
					if (CSharpTokenId.IsKeywordClassificationType(tokenId))
						cache[this.TokenIdProviderCore.GetDescription(tokenId)] = tokenId;
				}
				keywords = cache;
			}

			// Initialize lexical states
			this.lexicalStates = new LexicalStateCollection(this);
			this.normalState = new ProgrammaticLexicalState(CSharpLexicalStateId.Normal, "Normal");
			this.documentationCommentState = new ProgrammaticLexicalState(CSharpLexicalStateId.DocumentationComment, "DocumentationComment");
			this.preprocessorState = new ProgrammaticLexicalState(CSharpLexicalStateId.Preprocessor, "Preprocessor");
			this.lexicalStates.Add(this.normalState);
			this.lexicalStates.Add(this.documentationCommentState);
			this.lexicalStates.Add(this.preprocessorState);
			this.DefaultLexicalStateCore = this.normalState;
		}

		/// <summary>
		/// Gets the lexical states of the lexer.
		/// </summary>
		public ILexicalStateCollection LexicalStates {
			get { return this.lexicalStates; }
		}

		/// <summary>
		/// Returns the transitions of the lexical states into other languages' lexers.
		/// </summary>
		/// <returns>The transitions; the C# lexer has none of its own.</returns>
		public override IEnumerable<ILexicalStateTransition> GetAllLexicalStateTransitions() {
			return this.lexicalStates.GetAllLexicalStateTransitions();
		}

		/// <summary>
		/// Reads the token at the reader's offset.
		/// </summary>
		/// <param name="reader">The <see cref="ITextBufferReader"/> to read from.</param>
		/// <param name="lexicalState">The current lexical state.</param>
		/// <returns>The <see cref="MergableLexerResult"/>; on a match the reader is left after the token.</returns>
		public override MergableLexerResult GetNextToken(ITextBufferReader reader, ILexicalState lexicalState) {
			if ((reader == null) || (reader.IsAtEnd))
				return MergableLexerResult.NoMatch;

			int startOffset = reader.Offset;
			int tokenId;
			ILexicalState tokenState;
			switch (GetLineKind(reader)) {
				case LineKind.DocumentationComment:
					tokenState = this.documentationCommentState;
					tokenId = ReadDocumentationCommentToken(reader);
					break;
				case LineKind.Preprocessor:
					tokenState = this.preprocessorState;
					tokenId = ReadPreprocessorToken(reader);
					break;
				default:
					tokenState = this.normalState;
					tokenId = this.ReadNormalToken(reader, ref tokenState);
					break;
			}

			if ((tokenId == CommonTokenId.Error) || (reader.Offset <= startOffset)) {
				reader.Offset = startOffset;
				return MergableLexerResult.NoMatch;
			}
			return new MergableLexerResult(MatchType.ExactMatch, new LexicalStateTokenData(tokenState, tokenId));
		}

		#region Line context

		/// <summary>
		/// The kinds of line context a token can start in.
		/// </summary>
		private enum LineKind {
			Code,
			DocumentationComment,
			Preprocessor,
		}

		/// <summary>
		/// Finds from the start of the line whether the offset lies after the <c>///</c> of a documentation comment or
		/// after the <c>#</c> of a directive. The reader is left where it was.
		/// </summary>
		private static LineKind GetLineKind(ITextBufferReader reader) {
			int offset = reader.Offset;
			try {
				// Back to the line start
				while (!reader.IsAtStart && !IsLineTerminator(reader.PeekReverse()))
					reader.ReadReverse();

				// Skip leading whitespace
				while ((reader.Offset < offset) && IsWhitespace(reader.Peek()))
					reader.Read();

				if (reader.Offset >= offset)
					return LineKind.Code;

				char ch = reader.Read();
				if (ch == '#')
					return LineKind.Preprocessor;

				if ((ch == '/') && (reader.Peek() == '/')) {
					reader.Read();
					if ((reader.Peek() == '/') && (reader.Offset + 1 <= offset)) {
						reader.Read();
						if ((reader.Offset == offset) || (reader.Peek() != '/'))
							return LineKind.DocumentationComment;
					}
				}
				return LineKind.Code;
			}
			finally {
				reader.Offset = offset;
			}
		}

		#endregion

		#region Documentation comments and directives

		private static int ReadDocumentationCommentToken(ITextBufferReader reader) {
			char ch = reader.Read();
			if (IsLineTerminator(ch))
				return ReadLineTerminator(reader, ch);

			if (IsWhitespace(ch)) {
				while (!reader.IsAtEnd && IsWhitespace(reader.Peek()))
					reader.Read();
				return CSharpTokenId.WhiteSpace;
			}

			if (ch == '<') {
				// A tag runs to its '>' or to the end of the line
				while (!reader.IsAtEnd && !IsLineTerminator(reader.Peek())) {
					if (reader.Read() == '>')
						break;
				}
				return CSharpTokenId.DocumentationCommentTag;
			}

			while (!reader.IsAtEnd) {
				char next = reader.Peek();
				if ((next == '<') || IsWhitespace(next) || IsLineTerminator(next))
					break;
				reader.Read();
			}
			return CSharpTokenId.DocumentationCommentText;
		}

		private static int ReadPreprocessorToken(ITextBufferReader reader) {
			char ch = reader.Read();
			if (IsLineTerminator(ch))
				return ReadLineTerminator(reader, ch);

			if (IsWhitespace(ch)) {
				while (!reader.IsAtEnd && IsWhitespace(reader.Peek()))
					reader.Read();
				return CSharpTokenId.WhiteSpace;
			}

			if ((ch == '/') && (reader.Peek() == '/')) {
				ReadToLineEnd(reader);
				return CSharpTokenId.EndOfLineComment;
			}

			// The directive name follows the '#', the text after it runs to a comment or the line end
			bool isDirectiveName = IsIdentifierStartCharacter(ch) && IsDirectiveNameStart(reader);
			if (isDirectiveName) {
				while (!reader.IsAtEnd && IsIdentifierPartCharacter(reader.Peek()))
					reader.Read();
				return CSharpTokenId.PreprocessorKeyword;
			}

			while (!reader.IsAtEnd) {
				char next = reader.Peek();
				if (IsLineTerminator(next))
					break;
				if (next == '/') {
					reader.Read();
					bool isComment = (reader.Peek() == '/');
					reader.ReadReverse();
					if (isComment)
						break;
				}
				reader.Read();
			}
			// Trailing whitespace stays part of the text
			return CSharpTokenId.PreprocessorText;
		}

		/// <summary>
		/// Returns whether only whitespace lies between the '#' and the character just read.
		/// </summary>
		private static bool IsDirectiveNameStart(ITextBufferReader reader) {
			int offset = reader.Offset;
			try {
				reader.ReadReverse();
				while (!reader.IsAtStart && IsWhitespace(reader.PeekReverse()))
					reader.ReadReverse();
				return (reader.PeekReverse() == '#');
			}
			finally {
				reader.Offset = offset;
			}
		}

		#endregion

		#region Code

		[System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		private int ReadNormalToken(ITextBufferReader reader, ref ILexicalState tokenState) {
			char ch = reader.Read();

			if (IsLineTerminator(ch))
				return ReadLineTerminator(reader, ch);

			if (IsWhitespace(ch)) {
				while (!reader.IsAtEnd && IsWhitespace(reader.Peek()))
					reader.Read();
				return CSharpTokenId.WhiteSpace;
			}

			if (IsIdentifierStartCharacter(ch))
				return ReadIdentifierOrKeyword(reader, ch);

			if ((ch >= '0') && (ch <= '9'))
				return ReadNumber(reader, ch);

			switch (ch) {
				case '@':
					if (reader.Peek() == '"') {
						reader.Read();
						return ReadVerbatimString(reader);
					}
					if (IsIdentifierStartCharacter(reader.Peek())) {
						// A verbatim identifier is never a keyword
						while (!reader.IsAtEnd && IsIdentifierPartCharacter(reader.Peek()))
							reader.Read();
						return CSharpTokenId.Identifier;
					}
					return CommonTokenId.Error;
				case '"':
					ReadQuoted(reader, '"');
					return CSharpTokenId.StringLiteral;
				case '\'':
					ReadQuoted(reader, '\'');
					return CSharpTokenId.CharacterLiteral;
				case '#':
					tokenState = this.preprocessorState;
					return CSharpTokenId.Hash;
				case '/':
					switch (reader.Peek()) {
						case '/':
							reader.Read();
							if (reader.Peek() == '/') {
								reader.Read();
								if (reader.Peek() != '/') {
									tokenState = this.documentationCommentState;
									return CSharpTokenId.DocumentationCommentDelimiter;
								}
							}
							ReadToLineEnd(reader);
							return CSharpTokenId.EndOfLineComment;
						case '*':
							reader.Read();
							while (!reader.IsAtEnd) {
								if ((reader.Read() == '*') && (reader.Peek() == '/')) {
									reader.Read();
									break;
								}
							}
							return CSharpTokenId.MultiLineComment;
						case '=':
							reader.Read();
							return CSharpTokenId.DivisionAssignment;
					}
					return CSharpTokenId.Division;
				case '.':
					if ((reader.Peek() >= '0') && (reader.Peek() <= '9'))
						return ReadNumber(reader, ch);
					return CSharpTokenId.Dot;
				case '(': return CSharpTokenId.OpenParenthesis;
				case ')': return CSharpTokenId.CloseParenthesis;
				case '{': return CSharpTokenId.OpenCurlyBracket;
				case '}': return CSharpTokenId.CloseCurlyBracket;
				case '[': return CSharpTokenId.OpenSquareBracket;
				case ']': return CSharpTokenId.CloseSquareBracket;
				case ',': return CSharpTokenId.Comma;
				case ';': return CSharpTokenId.SemiColon;
				case '~': return CSharpTokenId.OnesComplement;
				case ':':
					return ReadIf(reader, ':', CSharpTokenId.DoubleColon, CSharpTokenId.Colon);
				case '?':
					return ReadIf(reader, '?', CSharpTokenId.NullCoalescing, CSharpTokenId.Question);
				case '=':
					if (reader.Peek() == '>') {
						reader.Read();
						return CSharpTokenId.Lambda;
					}
					return ReadIf(reader, '=', CSharpTokenId.Equality, CSharpTokenId.Assignment);
				case '!':
					return ReadIf(reader, '=', CSharpTokenId.Inequality, CSharpTokenId.Negation);
				case '+':
					if (reader.Peek() == '+') {
						reader.Read();
						return CSharpTokenId.Increment;
					}
					return ReadIf(reader, '=', CSharpTokenId.AdditionAssignment, CSharpTokenId.Addition);
				case '-':
					switch (reader.Peek()) {
						case '-':
							reader.Read();
							return CSharpTokenId.Decrement;
						case '>':
							reader.Read();
							return CSharpTokenId.PointerMemberAccess;
					}
					return ReadIf(reader, '=', CSharpTokenId.SubtractionAssignment, CSharpTokenId.Subtraction);
				case '*':
					return ReadIf(reader, '=', CSharpTokenId.MultiplicationAssignment, CSharpTokenId.Multiplication);
				case '%':
					return ReadIf(reader, '=', CSharpTokenId.ModulusAssignment, CSharpTokenId.Modulus);
				case '^':
					return ReadIf(reader, '=', CSharpTokenId.ExclusiveOrAssignment, CSharpTokenId.ExclusiveOr);
				case '&':
					if (reader.Peek() == '&') {
						reader.Read();
						return CSharpTokenId.ConditionalAnd;
					}
					return ReadIf(reader, '=', CSharpTokenId.AndAssignment, CSharpTokenId.BitwiseAnd);
				case '|':
					if (reader.Peek() == '|') {
						reader.Read();
						return CSharpTokenId.ConditionalOr;
					}
					return ReadIf(reader, '=', CSharpTokenId.OrAssignment, CSharpTokenId.BitwiseOr);
				case '<':
					if (reader.Peek() == '<') {
						reader.Read();
						return ReadIf(reader, '=', CSharpTokenId.LeftShiftAssignment, CSharpTokenId.LeftShift);
					}
					return ReadIf(reader, '=', CSharpTokenId.LessThanEqual, CSharpTokenId.LessThan);
				case '>':
					// ">>" stays two tokens so that nested type arguments close; only ">>=" is one token
					if (reader.Peek() == '>') {
						reader.Read();
						if (reader.Peek() == '=') {
							reader.Read();
							return CSharpTokenId.RightShiftAssignment;
						}
						reader.ReadReverse();
					}
					return ReadIf(reader, '=', CSharpTokenId.GreaterThanEqual, CSharpTokenId.GreaterThan);
			}

			return CommonTokenId.Error;
		}

		private static int ReadIf(ITextBufferReader reader, char next, int matchedTokenId, int tokenId) {
			if (reader.Peek() == next) {
				reader.Read();
				return matchedTokenId;
			}
			return tokenId;
		}

		private static int ReadIdentifierOrKeyword(ITextBufferReader reader, char ch) {
			int startOffset = reader.Offset - 1;
			while (!reader.IsAtEnd && IsIdentifierPartCharacter(reader.Peek()))
				reader.Read();

			int tokenId;
			if (keywords.TryGetValue(reader.GetSubstring(startOffset, reader.Offset - startOffset), out tokenId))
				return tokenId;
			return CSharpTokenId.Identifier;
		}

		private static int ReadNumber(ITextBufferReader reader, char ch) {
			if ((ch == '0') && ((reader.Peek() == 'x') || (reader.Peek() == 'X'))) {
				reader.Read();
				while (!reader.IsAtEnd && IsHexDigit(reader.Peek()))
					reader.Read();
				ReadIntegerSuffix(reader);
				return CSharpTokenId.NumberLiteralHex;
			}

			bool isReal = (ch == '.');
			ReadDigits(reader);

			if (!isReal && (reader.Peek() == '.')) {
				// A '.' is part of the number only when a digit follows ("1.ToString()" is a member access)
				reader.Read();
				if ((reader.Peek() >= '0') && (reader.Peek() <= '9')) {
					isReal = true;
					ReadDigits(reader);
				}
				else
					reader.ReadReverse();
			}

			if ((reader.Peek() == 'e') || (reader.Peek() == 'E')) {
				int offset = reader.Offset;
				reader.Read();
				if ((reader.Peek() == '+') || (reader.Peek() == '-'))
					reader.Read();
				if ((reader.Peek() >= '0') && (reader.Peek() <= '9')) {
					isReal = true;
					ReadDigits(reader);
				}
				else
					reader.Offset = offset;
			}

			switch (reader.Peek()) {
				case 'f':
				case 'F':
				case 'd':
				case 'D':
				case 'm':
				case 'M':
					reader.Read();
					return CSharpTokenId.NumberLiteralReal;
			}

			if (isReal)
				return CSharpTokenId.NumberLiteralReal;

			ReadIntegerSuffix(reader);
			return CSharpTokenId.NumberLiteralDecimal;
		}

		private static void ReadDigits(ITextBufferReader reader) {
			while (!reader.IsAtEnd && (reader.Peek() >= '0') && (reader.Peek() <= '9'))
				reader.Read();
		}

		private static void ReadIntegerSuffix(ITextBufferReader reader) {
			// U, L, UL, LU in any case
			for (int i = 0; i < 2; i++) {
				switch (reader.Peek()) {
					case 'u':
					case 'U':
					case 'l':
					case 'L':
						reader.Read();
						break;
					default:
						return;
				}
			}
		}

		private static void ReadQuoted(ITextBufferReader reader, char quote) {
			// A regular string or character ends at its closing quote or, unterminated, at the line end
			while (!reader.IsAtEnd) {
				char ch = reader.Peek();
				if (IsLineTerminator(ch))
					break;
				reader.Read();
				if (ch == '\\') {
					if (!reader.IsAtEnd && !IsLineTerminator(reader.Peek()))
						reader.Read();
				}
				else if (ch == quote)
					break;
			}
		}

		private static int ReadVerbatimString(ITextBufferReader reader) {
			// A verbatim string may span lines; "" is an escaped quote
			while (!reader.IsAtEnd) {
				if (reader.Read() == '"') {
					if (reader.Peek() == '"')
						reader.Read();
					else
						break;
				}
			}
			return CSharpTokenId.VerbatimStringLiteral;
		}

		#endregion

		#region Characters

		private static int ReadLineTerminator(ITextBufferReader reader, char ch) {
			if ((ch == '\r') && (reader.Peek() == '\n'))
				reader.Read();
			return CSharpTokenId.LineTerminator;
		}

		private static void ReadToLineEnd(ITextBufferReader reader) {
			while (!reader.IsAtEnd && !IsLineTerminator(reader.Peek()))
				reader.Read();
		}

		private static bool IsHexDigit(char ch) {
			return ((ch >= '0') && (ch <= '9')) || ((ch >= 'a') && (ch <= 'f')) || ((ch >= 'A') && (ch <= 'F'));
		}

		private static bool IsLineTerminator(char ch) {
			switch (ch) {
				case '\n':
				case '\r':
				case '\x0085':
				case '\x2028':
				case '\x2029':
					return true;
				default:
					return false;
			}
		}

		private static bool IsWhitespace(char ch) {
			switch (ch) {
				case ' ':
				case '\t':
				case '\v':
				case '\f':
					return true;
				default:
					return (ch > '\x007F') && (CharUnicodeInfo.GetUnicodeCategory(ch) == UnicodeCategory.SpaceSeparator);
			}
		}

		/// <summary>
		/// Returns whether the specified character can be part of an identifier.
		/// </summary>
		/// <param name="ch">The character.</param>
		/// <returns><c>true</c> if the character can be part of an identifier; otherwise, <c>false</c>.</returns>
		[System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "ch")]
		public static bool IsIdentifierPartCharacter(char ch) {
			switch (CharUnicodeInfo.GetUnicodeCategory(ch)) {
				case UnicodeCategory.LowercaseLetter:
				case UnicodeCategory.UppercaseLetter:
				case UnicodeCategory.TitlecaseLetter:
				case UnicodeCategory.ModifierLetter:
				case UnicodeCategory.OtherLetter:
				case UnicodeCategory.LetterNumber:
				case UnicodeCategory.DecimalDigitNumber:
				case UnicodeCategory.ConnectorPunctuation:
				case UnicodeCategory.NonSpacingMark:
				case UnicodeCategory.SpacingCombiningMark:
				case UnicodeCategory.Format:
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// Returns whether the specified character can start an identifier.
		/// </summary>
		/// <param name="ch">The character.</param>
		/// <returns><c>true</c> if the character can start an identifier; otherwise, <c>false</c>.</returns>
		[System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "ch")]
		public static bool IsIdentifierStartCharacter(char ch) {
			if (ch == '_')
				return true;
			switch (CharUnicodeInfo.GetUnicodeCategory(ch)) {
				case UnicodeCategory.LowercaseLetter:
				case UnicodeCategory.UppercaseLetter:
				case UnicodeCategory.TitlecaseLetter:
				case UnicodeCategory.ModifierLetter:
				case UnicodeCategory.OtherLetter:
				case UnicodeCategory.LetterNumber:
					return true;
				default:
					return false;
			}
		}

		#endregion

	}

}
