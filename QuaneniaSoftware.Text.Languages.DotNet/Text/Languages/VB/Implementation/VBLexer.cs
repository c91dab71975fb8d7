using System;
using System.Collections.Generic;
using System.Globalization;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Lexing;
using QuaneniaSoftware.Text.Lexing.Implementation;

namespace QuaneniaSoftware.Text.Languages.VB.Implementation {

	/// <summary>
	/// Represents the mergable lexer of the VB language: keywords, literals, line continuations, comments,
	/// documentation comments and preprocessor directives.
	/// </summary>
	/// <remarks>
	/// A line that starts with <c>'''</c> is lexed in the <see cref="VBLexicalStateId.DocumentationComment"/> state
	/// and a line that starts with <c>#</c> in the <see cref="VBLexicalStateId.PreprocessorDirective"/> state; the
	/// state of a token is found from the start of its line, so lexing may begin at any token start.
	/// </remarks>
	[System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Lexer")]
	public class VBLexer : MergableLexerBase {

		private static Dictionary<string, int> keywords;

		private ProgrammaticLexicalState defaultState;
		private ProgrammaticLexicalState documentationCommentState;
		private LexicalStateCollection lexicalStates;
		private ProgrammaticLexicalState preprocessorDirectiveState;

		/// <summary>
		/// Initializes a new instance of the <see cref="VBLexer"/> class.
		/// </summary>
		public VBLexer() {
			this.KeyCore = "VB";
			this.LexicalStateIdProviderCore = new VBLexicalStateId();
			this.TokenIdProviderCore = new VBTokenId();

			// Initialize the keyword cache; a keyword's description is its text, and VB keywords ignore case
			if (keywords == null) {
				Dictionary<string, int> cache = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
				for (int tokenId = this.TokenIdProviderCore.MinId; tokenId <= this.TokenIdProviderCore.MaxId; tokenId++) {
					if (VBTokenId.IsKeywordClassificationType(tokenId))
						cache[this.TokenIdProviderCore.GetDescription(tokenId)] = tokenId;
				}
				keywords = cache;
			}

			// Initialize lexical states
			this.lexicalStates = new LexicalStateCollection(this);
			this.defaultState = new ProgrammaticLexicalState(VBLexicalStateId.Default, "Default");
			this.documentationCommentState = new ProgrammaticLexicalState(VBLexicalStateId.DocumentationComment, "DocumentationComment");
			this.preprocessorDirectiveState = new ProgrammaticLexicalState(VBLexicalStateId.PreprocessorDirective, "PreprocessorDirective");
			this.lexicalStates.Add(this.defaultState);
			this.lexicalStates.Add(this.documentationCommentState);
			this.lexicalStates.Add(this.preprocessorDirectiveState);
			this.DefaultLexicalStateCore = this.defaultState;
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
		/// <returns>The transitions; the VB lexer has none of its own.</returns>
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
			char lineStart = GetLineStart(reader);
			if (lineStart == '\'') {
				tokenState = this.documentationCommentState;
				tokenId = ReadDocumentationCommentToken(reader);
			}
			else if (lineStart == '#') {
				tokenState = this.preprocessorDirectiveState;
				tokenId = ReadPreprocessorDirectiveToken(reader);
			}
			else {
				tokenState = this.defaultState;
				tokenId = ReadDefaultToken(reader);
			}

			if ((tokenId == CommonTokenId.Error) || (reader.Offset <= startOffset)) {
				reader.Offset = startOffset;
				return MergableLexerResult.NoMatch;
			}
			return new MergableLexerResult(MatchType.ExactMatch, new LexicalStateTokenData(tokenState, tokenId));
		}

		#region Line context

		/// <summary>
		/// Returns the first non-whitespace character of the line when the reader's offset lies after it, else a null
		/// character. The reader is left where it was.
		/// </summary>
		private static char GetLineStart(ITextBufferReader reader) {
			int offset = reader.Offset;
			try {
				while (!reader.IsAtStart && !IsLineTerminator(reader.PeekReverse()))
					reader.ReadReverse();
				while ((reader.Offset < offset) && IsWhitespace(reader.Peek()))
					reader.Read();
				// A line-start '#' or "'''" is lexed by its own state from its first character on
				char ch = reader.Peek();
				if ((ch == '#') || ((ch == '\'') && IsDocumentationCommentLine(reader)))
					return ch;
				return '\0';
			}
			finally {
				reader.Offset = offset;
			}
		}

		/// <summary>
		/// Returns whether the line holding the reader's offset starts with <c>'''</c> (not followed by a fourth quote).
		/// The reader is left where it was.
		/// </summary>
		private static bool IsDocumentationCommentLine(ITextBufferReader reader) {
			int offset = reader.Offset;
			try {
				while (!reader.IsAtStart && !IsLineTerminator(reader.PeekReverse()))
					reader.ReadReverse();
				while (IsWhitespace(reader.Peek()))
					reader.Read();
				for (int i = 0; i < 3; i++) {
					if (reader.Read() != '\'')
						return false;
				}
				return (reader.Peek() != '\'');
			}
			finally {
				reader.Offset = offset;
			}
		}

		#endregion

		#region Character classes

		private static bool IsIdentifierPartCharacter(char ch) {
			return (Char.IsLetterOrDigit(ch) || (ch == '_') || (CharUnicodeInfo.GetUnicodeCategory(ch) == UnicodeCategory.ConnectorPunctuation));
		}

		private static bool IsIdentifierStartCharacter(char ch) {
			return (Char.IsLetter(ch) || (ch == '_'));
		}

		private static bool IsLineTerminator(char ch) {
			return ((ch == '\n') || (ch == '\r') || (ch == '\x0085') || (ch == '\x2028') || (ch == '\x2029'));
		}

		private static bool IsWhitespace(char ch) {
			return ((ch != '\0') && !IsLineTerminator(ch) && Char.IsWhiteSpace(ch));
		}

		#endregion

		#region Documentation comments and directives

		/// <summary>
		/// Reads a token of a documentation comment line: the <c>'''</c> delimiter, a tag or text.
		/// </summary>
		private static int ReadDocumentationCommentToken(ITextBufferReader reader) {
			char ch = reader.Peek();
			if (IsLineTerminator(ch))
				return ReadLineTerminator(reader);
			if ((ch == '\'') && IsBeforeDelimiter(reader)) {
				reader.Read();
				reader.Read();
				reader.Read();
				return VBTokenId.DocumentationCommentDelimiter;
			}
			if (ch == '<') {
				reader.Read();
				while (!reader.IsAtEnd && !IsLineTerminator(reader.Peek())) {
					if (reader.Read() == '>')
						break;
				}
				return VBTokenId.DocumentationCommentTag;
			}
			while (!reader.IsAtEnd && !IsLineTerminator(reader.Peek()) && (reader.Peek() != '<'))
				reader.Read();
			return VBTokenId.DocumentationCommentText;
		}

		/// <summary>
		/// Returns whether only whitespace lies between the line start and the reader's offset.
		/// </summary>
		private static bool IsBeforeDelimiter(ITextBufferReader reader) {
			int offset = reader.Offset;
			try {
				while (!reader.IsAtStart && !IsLineTerminator(reader.PeekReverse())) {
					if (!IsWhitespace(reader.ReadReverse()))
						return false;
				}
				return true;
			}
			finally {
				reader.Offset = offset;
			}
		}

		/// <summary>
		/// Reads a token of a preprocessor directive line: the whole directive up to the line end is one token.
		/// </summary>
		private static int ReadPreprocessorDirectiveToken(ITextBufferReader reader) {
			char ch = reader.Peek();
			if (IsLineTerminator(ch))
				return ReadLineTerminator(reader);
			while (!reader.IsAtEnd && !IsLineTerminator(reader.Peek()))
				reader.Read();
			return VBTokenId.PreprocessorDirective;
		}

		#endregion

		#region Code

		private static int ReadLineTerminator(ITextBufferReader reader) {
			char ch = reader.Read();
			if ((ch == '\r') && (reader.Peek() == '\n'))
				reader.Read();
			return VBTokenId.LineTerminator;
		}

		/// <summary>
		/// Reads a token of code.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		private static int ReadDefaultToken(ITextBufferReader reader) {
			char ch = reader.Peek();
			if (IsLineTerminator(ch))
				return ReadLineTerminator(reader);
			if (IsWhitespace(ch)) {
				while (IsWhitespace(reader.Peek()))
					reader.Read();
				return VBTokenId.Whitespace;
			}

			// Line continuation: '_' followed by nothing but whitespace up to the line end; the line end is part of it
			if ((ch == '_') && IsLineContinuation(reader)) {
				reader.Read();
				while (IsWhitespace(reader.Peek()))
					reader.Read();
				if (!reader.IsAtEnd)
					ReadLineTerminator(reader);
				return VBTokenId.LineContinuation;
			}

			if (IsIdentifierStartCharacter(ch))
				return ReadIdentifierOrKeyword(reader);
			if (Char.IsDigit(ch) || ((ch == '.') && Char.IsDigit(PeekSecond(reader))))
				return ReadNumber(reader);

			reader.Read();
			switch (ch) {
				case '\'':
				case '\x2018':
				case '\x2019':
					ReadToLineEnd(reader);
					return VBTokenId.SingleLineComment;
				case '"':
				case '\x201C':
				case '\x201D':
					return ReadString(reader);
				case '[': {
					// An escaped identifier such as [Class]
					int offset = reader.Offset;
					if (IsIdentifierStartCharacter(reader.Peek())) {
						while (IsIdentifierPartCharacter(reader.Peek()))
							reader.Read();
						if (reader.Peek() == ']') {
							reader.Read();
							return VBTokenId.Identifier;
						}
					}
					reader.Offset = offset;
					return VBTokenId.OpenSquareBrace;
				}
				case '#': {
					// A date literal such as #1/1/2000#
					int offset = reader.Offset;
					while (!reader.IsAtEnd && !IsLineTerminator(reader.Peek()) && (reader.Peek() != '#'))
						reader.Read();
					if ((reader.Peek() == '#') && (reader.Offset > offset)) {
						reader.Read();
						return VBTokenId.DateLiteral;
					}
					reader.Offset = offset;
					return VBTokenId.Hash;
				}
				case '&':
					switch (Char.ToUpperInvariant(reader.Peek())) {
						case 'H':
						case 'O':
						case 'B':
							reader.ReadReverse();
							return ReadNumber(reader);
						case '=':
							reader.Read();
							return VBTokenId.ConcatenationAssignment;
					}
					return VBTokenId.Concatenation;
				case '(':
					return VBTokenId.OpenParenthesis;
				case ')':
					return VBTokenId.CloseParenthesis;
				case '{':
					return VBTokenId.OpenCurlyBrace;
				case '}':
					return VBTokenId.CloseCurlyBrace;
				case ']':
					return VBTokenId.CloseSquareBrace;
				case '!':
					return VBTokenId.ExclamationPoint;
				case '.':
					if ((reader.Peek() == '.') && (PeekSecond(reader) == '.')) {
						reader.Read();
						reader.Read();
						return VBTokenId.TripleDot;
					}
					return VBTokenId.Dot;
				case ',':
					return VBTokenId.Comma;
				case ':':
					if (reader.Peek() == '=') {
						reader.Read();
						return VBTokenId.ColonEquals;
					}
					return VBTokenId.Colon;
				case '?':
					return VBTokenId.QuestionMark;
				case '@':
					return VBTokenId.AtSign;
				case '$':
					return VBTokenId.DollarSign;
				case '=':
					return VBTokenId.Equality;
				case '+':
					return ReadAssignment(reader, VBTokenId.Addition, VBTokenId.AdditionAssignment);
				case '-':
					return ReadAssignment(reader, VBTokenId.Subtraction, VBTokenId.SubtractionAssignment);
				case '*':
					return ReadAssignment(reader, VBTokenId.Multiplication, VBTokenId.MultiplicationAssignment);
				case '/':
					return ReadAssignment(reader, VBTokenId.FloatingPointDivision, VBTokenId.FloatingPointDivisionAssignment);
				case '\\':
					return ReadAssignment(reader, VBTokenId.IntegerDivision, VBTokenId.IntegerDivisionAssignment);
				case '^':
					return ReadAssignment(reader, VBTokenId.Exponentiation, VBTokenId.ExponentiationAssignment);
				case '<':
					switch (reader.Peek()) {
						case '=':
							reader.Read();
							return VBTokenId.LessThanOrEqual;
						case '>':
							reader.Read();
							return VBTokenId.Inequality;
						case '<':
							reader.Read();
							return ReadAssignment(reader, VBTokenId.LeftShift, VBTokenId.LeftShiftAssignment);
					}
					return VBTokenId.LessThan;
				case '>':
					switch (reader.Peek()) {
						case '=':
							reader.Read();
							return VBTokenId.GreaterThanOrEqual;
						case '>':
							reader.Read();
							return ReadAssignment(reader, VBTokenId.RightShift, VBTokenId.RightShiftAssignment);
					}
					return VBTokenId.GreaterThan;
			}
			return VBTokenId.Invalid;
		}

		private static int ReadAssignment(ITextBufferReader reader, int operatorId, int assignmentId) {
			if (reader.Peek() == '=') {
				reader.Read();
				return assignmentId;
			}
			return operatorId;
		}

		/// <summary>
		/// Reads an identifier, a keyword, or a <c>Rem</c> comment.
		/// </summary>
		private static int ReadIdentifierOrKeyword(ITextBufferReader reader) {
			int startOffset = reader.Offset;
			while (IsIdentifierPartCharacter(reader.Peek()))
				reader.Read();
			string text = reader.GetSubstring(startOffset, reader.Offset - startOffset);

			int tokenId;
			if (keywords.TryGetValue(text, out tokenId)) {
				if (tokenId == VBTokenId.Rem) {
					ReadToLineEnd(reader);
					return VBTokenId.RemComment;
				}
				return tokenId;
			}
			return VBTokenId.Identifier;
		}

		/// <summary>
		/// Returns whether the '_' at the reader's offset is followed by whitespace only up to the line end.
		/// </summary>
		private static bool IsLineContinuation(ITextBufferReader reader) {
			int offset = reader.Offset;
			try {
				// The '_' must not be the end of an identifier
				if (!reader.IsAtStart && IsIdentifierPartCharacter(reader.PeekReverse()))
					return false;
				reader.Read();
				while (IsWhitespace(reader.Peek()))
					reader.Read();
				return (reader.IsAtEnd || IsLineTerminator(reader.Peek()));
			}
			finally {
				reader.Offset = offset;
			}
		}

		/// <summary>
		/// Reads an integer or real literal with its type suffix.
		/// </summary>
		private static int ReadNumber(ITextBufferReader reader) {
			bool isReal = false;
			if (reader.Peek() == '&') {
				// &H, &O and &B literals
				reader.Read();
				char radix = Char.ToUpperInvariant(reader.Read());
				while (IsRadixDigit(radix, reader.Peek()))
					reader.Read();
			}
			else {
				while (Char.IsDigit(reader.Peek()))
					reader.Read();
				if ((reader.Peek() == '.') && Char.IsDigit(PeekSecond(reader))) {
					isReal = true;
					reader.Read();
					while (Char.IsDigit(reader.Peek()))
						reader.Read();
				}
				if (Char.ToUpperInvariant(reader.Peek()) == 'E') {
					int offset = reader.Offset;
					reader.Read();
					if ((reader.Peek() == '+') || (reader.Peek() == '-'))
						reader.Read();
					if (Char.IsDigit(reader.Peek())) {
						isReal = true;
						while (Char.IsDigit(reader.Peek()))
							reader.Read();
					}
					else
						reader.Offset = offset;
				}
			}

			// Type characters and suffixes
			switch (Char.ToUpperInvariant(reader.Peek())) {
				case 'S':
				case 'I':
				case '%':
					reader.Read();
					return VBTokenId.IntegerLiteral;
				case 'L':
				case '&':
					reader.Read();
					return VBTokenId.LongLiteral;
				case 'U': {
					reader.Read();
					char next = Char.ToUpperInvariant(reader.Peek());
					if ((next == 'S') || (next == 'I') || (next == 'L')) {
						reader.Read();
						return (next == 'L' ? VBTokenId.LongLiteral : VBTokenId.IntegerLiteral);
					}
					reader.ReadReverse();
					break;
				}
				case 'F':
				case '!':
					reader.Read();
					return VBTokenId.SingleLiteral;
				case 'R':
				case '#':
					reader.Read();
					return VBTokenId.DoubleLiteral;
				case 'D':
				case '@':
					reader.Read();
					return VBTokenId.DecimalLiteral;
			}
			return (isReal ? VBTokenId.DoubleLiteral : VBTokenId.IntegerLiteral);
		}

		private static bool IsRadixDigit(char radix, char ch) {
			switch (radix) {
				case 'H':
					return Uri.IsHexDigit(ch);
				case 'O':
					return ((ch >= '0') && (ch <= '7'));
				case 'B':
					return ((ch == '0') || (ch == '1'));
			}
			return false;
		}

		/// <summary>
		/// Reads a string literal after its opening quote; a doubled quote is an escaped quote, and a <c>c</c> suffix
		/// makes a character literal.
		/// </summary>
		private static int ReadString(ITextBufferReader reader) {
			while (!reader.IsAtEnd && !IsLineTerminator(reader.Peek())) {
				char ch = reader.Read();
				if ((ch == '"') || (ch == '\x201C') || (ch == '\x201D')) {
					if ((reader.Peek() == '"') || (reader.Peek() == '\x201C') || (reader.Peek() == '\x201D')) {
						reader.Read();
						continue;
					}
					if (Char.ToUpperInvariant(reader.Peek()) == 'C') {
						reader.Read();
						return VBTokenId.CharacterLiteral;
					}
					break;
				}
			}
			return VBTokenId.StringLiteral;
		}

		/// <summary>
		/// Returns the character after the next one, leaving the reader where it was.
		/// </summary>
		private static char PeekSecond(ITextBufferReader reader) {
			int offset = reader.Offset;
			reader.Read();
			char ch = reader.Peek();
			reader.Offset = offset;
			return ch;
		}

		private static void ReadToLineEnd(ITextBufferReader reader) {
			while (!reader.IsAtEnd && !IsLineTerminator(reader.Peek()))
				reader.Read();
		}

		#endregion

	}

}
