using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Lexing;
using QuaneniaSoftware.Text.Parsing;
using DotNetAstImpl = QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation;
using DotNetAstNodeId = QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation.DotNetAstNodeId;
using DotNetFormatterBase = QuaneniaSoftware.Text.Languages.DotNet.Implementation.DotNetTextFormatterBase;

namespace QuaneniaSoftware.Text.Languages.CSharp.Implementation {

	/// <summary>
	/// Represents a text formatter for C#.
	/// </summary>
	public class CSharpTextFormatter : DotNetFormatterBase {

		private bool isOpeningBraceOnNewLine;

		/// <summary>
		/// Gets or sets a value indicating whether opening curly braces are placed on new lines.
		/// </summary>
		/// <value>
		/// <see langword="true"/> to place opening curly braces on new lines; otherwise, <see langword="false"/>.
		/// </value>
		public bool IsOpeningBraceOnNewLine {
			get { return this.isOpeningBraceOnNewLine; }
			set {
				this.isOpeningBraceOnNewLine = value;
			}
		}

		/// <summary>
		/// Specifies the kind of construct that started an indent level.
		/// </summary>
		internal enum IndentLevelKind {
			Unknown,
			CurlyBraces,
			SwitchBlock,
			SwitchOption,
		}

		/// <summary>
		/// Stores <see cref="FormatData"/> specific to the C# format operation.
		/// </summary>
		internal class CSharpFormatData : FormatData {

			/// <summary>
			/// Initializes a new instance of the <see cref="CSharpFormatData"/> class.
			/// </summary>
			/// <param name="snapshotRange">A <see cref="TextSnapshotRange"/> indicating the range of text to update.</param>
			public CSharpFormatData(TextSnapshotRange snapshotRange)
				: base(snapshotRange) {
				this.IndentLevelStack = new List<IndentLevelKind>();
				// Fills the stack with one Unknown entry for each indent level already open at the
				// range start. This keeps IndentLevel and the stack in step when a '}' closes a
				// block opened before the range.
				for (int i = 0; i < this.IndentLevel; i++)
					this.IndentLevelStack.Insert(0, IndentLevelKind.Unknown);

				// Determine if format begins on a new line
				if (this.Reader != null) {
					// Leading whitespace is only normalised when the range begins at the document
					// start or at a line start. A range beginning mid-line leaves the text before
					// it untouched.
					this.IsFirstNonWhitespaceTokenOnLine = ((this.Reader.Offset == 0) || this.Reader.IsAtSnapshotLineStart);
					this.RequiresLeadingWhitespaceAdjustment = this.IsFirstNonWhitespaceTokenOnLine;
				}
			}

			/// <summary>
			/// Gets or sets the offset to the first whitespace token in the current group of whitespace tokens.
			/// </summary>
			public int? FirstWhitespaceOffset { get; set; }

			/// <summary>
			/// Gets or sets the stack of indent level kinds.
			/// </summary>
			/// <value>The stack of indent level kinds.</value>
			public List<IndentLevelKind> IndentLevelStack { get; private set; }

			/// <summary>
			/// Gets or sets a value indicating whether the current token is the first non-whitespace token on the line.
			/// </summary>
			public bool IsFirstNonWhitespaceTokenOnLine { get; set; }
			
			/// <summary>
			/// Gets or sets the ID for the last significant token.
			/// </summary>
			public int? LastSignificantTokenId { get; set; }
			
			/// <summary>
			/// Gets or sets the ID for the last significant token on the line.
			/// </summary>
			public int? LastSignificantTokenIdOnLine { get; set; }
			
			/// <summary>
			/// Gets or sets the offset to the start of the current line.
			/// </summary>
			public int? LineStartOffset { get; set; }

			/// <summary>
			/// Gets or sets how many lines before the current opening curly brace we should anchor the new line to.
			/// </summary>
			public int OpenCurlyBraceAnchorLineCount { get; set; }
			
			/// <summary>
			/// Gets or sets the current level of nested parenthesis.
			/// </summary>
			public int ParenthesisLevel { get; set; }

			/// <summary>
			/// Gets or sets a value indicating whether to adjust the leading whitespace on the current line.
			/// </summary>
			public bool RequiresLeadingWhitespaceAdjustment { get; set; }
		}

		/// <summary>
		/// Formats the text in the specified snapshot range.
		/// </summary>
		/// <param name="snapshotRange">A <see cref="TextSnapshotRange"/> indicating the range of text to update.</param>
		public override void Format(TextSnapshotRange snapshotRange) {
			CSharpFormatData data = new CSharpFormatData(snapshotRange);

			// A null Change means there is nothing to format.
			if (data.Change == null)
				return;
			
			while (true) {
				IToken token = data.Reader.Token;
				// Stops at the first token at or past the end of the range. A token that starts
				// inside the range is still processed even when it runs past the end.
				if ((token == null) || (data.Reader.Offset >= snapshotRange.EndOffset))
					break;

				ProcessToken(data, token);

				data.Reader.GoToNextToken();
			}

			// Passes whitespace still pending at the end so it can be handled along with the
			// document end.
			EnsureDocumentEndsWithEmptyLine(data, data.FirstWhitespaceOffset);

			// Apply pending changes
			data.Change.Apply();
		}

		/// <summary>
		/// Adjusts the whitespace between two tokens.
		/// </summary>
		/// <param name="change">The <see cref="ITextChange"/> that receives the edits.</param>
		/// <param name="textRange">The range of whitespace between the two tokens.</param>
		/// <param name="firstTokenId">The ID of the first token.</param>
		/// <param name="secondTokenId">The ID of the second token.</param>
		[SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "QuaneniaSoftware.Text.Languages.DotNet.Implementation.DotNetTextFormatterBase.ReplaceIfDifferent(QuaneniaSoftware.Text.ITextChange,QuaneniaSoftware.Text.TextRange,System.String)")]
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		private static void AdjustWhitespaceBetweenTokens(ITextChange change, TextRange textRange, int firstTokenId, int secondTokenId) {
			string whitespace = string.Empty;

			if (CSharpTokenId.IsKeywordClassificationType(firstTokenId)) {
				switch (firstTokenId) {
					case CSharpTokenId.Base:
					case CSharpTokenId.Bool:
					case CSharpTokenId.Break:
					case CSharpTokenId.Byte:
					case CSharpTokenId.Char:
					case CSharpTokenId.Decimal:
					case CSharpTokenId.Default:
					case CSharpTokenId.Double:
					case CSharpTokenId.Dynamic:
					case CSharpTokenId.False:
					case CSharpTokenId.Float:
					case CSharpTokenId.Int:
					case CSharpTokenId.Long:
					case CSharpTokenId.Null:
					case CSharpTokenId.Object:
					case CSharpTokenId.SByte:
					case CSharpTokenId.Short:
					case CSharpTokenId.String:
					case CSharpTokenId.This:
					case CSharpTokenId.True:
					case CSharpTokenId.UInt:
					case CSharpTokenId.ULong:
					case CSharpTokenId.UShort:
						switch (secondTokenId) {
							case CSharpTokenId.LineTerminator:
							// Keeps no space between a type keyword or literal keyword and
							// punctuation, so that "int[]", "this.", "base." and "null;" are written
							// without gaps.
							case CSharpTokenId.OpenSquareBracket:						// '['
							case CSharpTokenId.CloseSquareBracket:					// ']'
							case CSharpTokenId.OpenParenthesis:					// '('
							case CSharpTokenId.CloseParenthesis:				// ')'
							case CSharpTokenId.Dot:								// '.'
							case CSharpTokenId.Comma:							// ','
							case CSharpTokenId.Colon:							// ':'
							case CSharpTokenId.SemiColon:						// ';'
							case CSharpTokenId.DoubleColon:
							case CSharpTokenId.PointerMemberAccess:
								break;
							case CSharpTokenId.Question:
							case CSharpTokenId.LessThan:						// '<'
							case CSharpTokenId.GreaterThan:						// '>'
								// '?', '<' and '>' may be nullable, generic or comparison tokens.
								// The existing spacing is kept because the tokens alone cannot
								// tell which.
								return;
							default:
								whitespace = " ";
								break;
						}
						break;
					case CSharpTokenId.Continue:
					case CSharpTokenId.Get:
					case CSharpTokenId.Return:
					case CSharpTokenId.Set:
					case CSharpTokenId.Throw:
						// Writes "get;", "set;", "return;", "continue;" and "throw;" without a space
						// before the semicolon, and puts a single space before anything else, such as '{'.
						if (secondTokenId != CSharpTokenId.SemiColon)
							whitespace = " ";
						break;
					default:
						whitespace = " ";
						break;
				}
			} else if (CSharpTokenId.IsPreprocessorKeywordClassificationType(firstTokenId)) {
				// Spacing after preprocessor keywords is left as typed.
				return;
			} else if (CSharpTokenId.IsOperatorClassificationType(firstTokenId) && !IsPunctuator(firstTokenId)) {
				switch (firstTokenId) {
					case CSharpTokenId.Negation:
					case CSharpTokenId.OnesComplement:
					case CSharpTokenId.Increment:
					case CSharpTokenId.Decrement:
					case CSharpTokenId.PointerMemberAccess:
						break;
					case CSharpTokenId.LessThan:
					case CSharpTokenId.GreaterThan:
						// '<' and '>' may be generic brackets, so the spacing after them is left
						// as typed.
						return;
					default:
						whitespace = " ";
						break;
				}
			} else {
				switch (firstTokenId) {
					case CSharpTokenId.OpenSquareBracket:								// '['
					case CSharpTokenId.OpenParenthesis:							// '('
					case CSharpTokenId.Dot:										// '.'
						break;
					case CSharpTokenId.Comma:									// ','
					case CSharpTokenId.SemiColon:								// ';'
					case CSharpTokenId.Question:
						whitespace = " ";
						break;
					case CSharpTokenId.CloseSquareBracket:							// ']'
					case CSharpTokenId.CloseParenthesis:						// ')'
						switch (secondTokenId) {
							case CSharpTokenId.LineTerminator:
							case CSharpTokenId.OpenSquareBracket:						// '['
							case CSharpTokenId.CloseSquareBracket:					// ']'
							case CSharpTokenId.OpenParenthesis:					// '('
							case CSharpTokenId.CloseParenthesis:				// ')'
							case CSharpTokenId.Dot:								// '.'
							case CSharpTokenId.Comma:							// ','
							case CSharpTokenId.SemiColon:						// ';'
							case CSharpTokenId.Increment:
							case CSharpTokenId.Decrement:
								break;
							default:
								whitespace = " ";
								break;
						}
						break;
					case CSharpTokenId.Identifier:
					case CSharpTokenId.CharacterLiteral:
					case CSharpTokenId.NumberLiteralDecimal:
					case CSharpTokenId.NumberLiteralHex:
					case CSharpTokenId.NumberLiteralReal:
					case CSharpTokenId.StringLiteral:
					case CSharpTokenId.VerbatimStringLiteral:
						switch (secondTokenId) {
							case CSharpTokenId.LineTerminator:
							case CSharpTokenId.OpenSquareBracket:						// '['
							case CSharpTokenId.CloseSquareBracket:					// ']'
							case CSharpTokenId.OpenParenthesis:					// '('
							case CSharpTokenId.CloseParenthesis:				// ')'
							case CSharpTokenId.Dot:								// '.'
							case CSharpTokenId.Comma:							// ','
							case CSharpTokenId.SemiColon:						// ';'
							case CSharpTokenId.DoubleColon:
							case CSharpTokenId.Increment:
							case CSharpTokenId.Decrement:
							case CSharpTokenId.PointerMemberAccess:
								break;
							case CSharpTokenId.Colon:							// ':'
							case CSharpTokenId.Question:
							case CSharpTokenId.LessThan:						// '<'
							case CSharpTokenId.GreaterThan:						// '>'
								return;
							default:
								whitespace = " ";
								break;
						}
						break;
					// Token pairs not listed here keep their existing whitespace.
					default:
						return;
				}
			}

			// An empty string removes the whitespace between the two tokens. ReplaceIfDifferent is
			// used so text that already matches adds no edit.
			DotNetFormatterBase.ReplaceIfDifferent(change, textRange, whitespace);
		}

		/// <summary>
		/// Gets the next significant token.
		/// </summary>
		/// <param name="reader">An <see cref="ITextSnapshotReader"/> positioned inside a token.</param>
		/// <returns>An <see cref="IToken"/>.</returns>
		/// <summary>
		/// Returns whether the specified token is a punctuator, which the lexer classifies with the operators but which
		/// is spaced by its own rules.
		/// </summary>
		/// <param name="tokenId">The ID of the token.</param>
		/// <returns><see langword="true"/> if the token is a punctuator; otherwise, <see langword="false"/>.</returns>
		private static bool IsPunctuator(int tokenId) {
			switch (tokenId) {
				case CSharpTokenId.OpenParenthesis:
				case CSharpTokenId.CloseParenthesis:
				case CSharpTokenId.OpenCurlyBracket:
				case CSharpTokenId.CloseCurlyBracket:
				case CSharpTokenId.OpenSquareBracket:
				case CSharpTokenId.CloseSquareBracket:
				case CSharpTokenId.Comma:
				case CSharpTokenId.Colon:
				case CSharpTokenId.SemiColon:
				case CSharpTokenId.Dot:
				case CSharpTokenId.Question:
				case CSharpTokenId.DoubleColon:
					return true;
				default:
					return false;
			}
		}

		private static IToken GetNextSignificantToken(ITextSnapshotReader reader) {
			int startOffset = reader.Offset;

			// Skips whitespace and line terminators, then restores the reader offset so the main
			// loop in Format goes on from the same token.
			reader.GoToNextToken(delegate(IToken t) {
				return ((t != null) && (t.Id != CSharpTokenId.WhiteSpace) && (t.Id != CSharpTokenId.LineTerminator));
			});
			IToken result = reader.Token;

			reader.Offset = startOffset;
			return result;
		}

		/// <summary>
		/// Returns a value indicating whether the specified token starts the embedded statement of a do, else, fixed, for, foreach, if, lock, using, or while statement.
		/// </summary>
		/// <param name="data">A <see cref="CSharpFormatData"/>.</param>
		/// <param name="token">The current token.</param>
		/// <returns>
		/// <see langword="true"/> if the specified token starts an embedded statement; otherwise, <see langword="false"/>.
		/// </returns>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		private static bool IsEmbeddedStatement(CSharpFormatData data, IToken token) {
			if (data.LastSignificantTokenId != null) {
				int[] validStatementKinds = null;
				switch (data.LastSignificantTokenId.Value) {
					case CSharpTokenId.CloseParenthesis:
						validStatementKinds = new int[] { DotNetAstNodeId.FixedStatement, DotNetAstNodeId.ForEachStatement, DotNetAstNodeId.ForStatement, DotNetAstNodeId.IfStatement, DotNetAstNodeId.LockStatement, DotNetAstNodeId.UsingStatement, DotNetAstNodeId.WhileStatement };
						break;
					case CSharpTokenId.Do:
						validStatementKinds = new int[] { DotNetAstNodeId.DoStatement };
						break;
					case CSharpTokenId.Else:
						validStatementKinds = new int[] { DotNetAstNodeId.IfStatement };
						break;
				}

				if (validStatementKinds != null) {
					IAstNode node = DotNetFormatterBase.GetContainingAstNode(data.Reader);
					DotNetAstImpl.Statement child = null;
					// Walks up from the innermost node while it still starts at this token,
					// keeping the first Statement found as child and its parent as node. A token
					// that starts a statement nested in an if or loop body is tested against that
					// body.
					while ((node != null) && (node.StartOffset == token.StartOffset)) {
						child = (node as DotNetAstImpl.Statement);
						node = node.Parent;
						if (child != null)
							break;
					}

					// True only when that statement is the body (ChildStatement, TrueStatement or
					// FalseStatement) of a statement kind allowed by the previous token. A ')'
					// after a method call therefore adds no extra indent.
					if ((child != null) && (node != null) && (validStatementKinds.Contains(node.Id))) {
						switch (node.Id) {
							case DotNetAstNodeId.DoStatement:
								DotNetAstImpl.DoStatement statementDo = (node as DotNetAstImpl.DoStatement);
								if ((statementDo != null) && (statementDo.ChildStatement == child))
									return true;
								break;
							case DotNetAstNodeId.FixedStatement:
								DotNetAstImpl.FixedStatement statementFixed = (node as DotNetAstImpl.FixedStatement);
								if ((statementFixed != null) && (statementFixed.ChildStatement == child))
									return true;
								break;
							case DotNetAstNodeId.ForEachStatement:
								DotNetAstImpl.ForEachStatement statementForEach = (node as DotNetAstImpl.ForEachStatement);
								if ((statementForEach != null) && (statementForEach.ChildStatement == child))
									return true;
								break;
							case DotNetAstNodeId.ForStatement:
								DotNetAstImpl.ForStatement statementFor = (node as DotNetAstImpl.ForStatement);
								if ((statementFor != null) && (statementFor.ChildStatement == child))
									return true;
								break;
							case DotNetAstNodeId.IfStatement:
								DotNetAstImpl.IfStatement statementIf = (node as DotNetAstImpl.IfStatement);
								if ((statementIf != null) && ((statementIf.TrueStatement == child) || (statementIf.FalseStatement == child)))
									return true;
								break;
							case DotNetAstNodeId.LockStatement:
								DotNetAstImpl.LockStatement statementLock = (node as DotNetAstImpl.LockStatement);
								if ((statementLock != null) && (statementLock.ChildStatement == child))
									return true;
								break;
							case DotNetAstNodeId.UsingStatement:
								DotNetAstImpl.UsingStatement statementUsing = (node as DotNetAstImpl.UsingStatement);
								if ((statementUsing != null) && (statementUsing.ChildStatement == child))
									return true;
								break;
							case DotNetAstNodeId.WhileStatement:
								DotNetAstImpl.WhileStatement statementWhile = (node as DotNetAstImpl.WhileStatement);
								if ((statementWhile != null) && (statementWhile.ChildStatement == child))
									return true;
								break;
						}
					}
				}
			}

			return false;
		}

		/// <summary>
		/// Processes a '}' token.
		/// </summary>
		/// <param name="data">A <see cref="CSharpFormatData"/>.</param>
		/// <param name="token">The current <see cref="IToken"/>.</param>
		private static void ProcessCloseCurlyBraceToken(CSharpFormatData data, IToken token) {
			// Check whether the current indent level is starting a switch section, or any switch option related sections before processing the close curly brace token
			if (data.IndentLevelStack.Count > 0) {
				// The stack top describes the innermost open construct. A '}' closing a switch
				// also pops a pending SwitchOption and the switch's own CurlyBraces, so the two
				// indent levels unwind together.
				switch (data.IndentLevelStack[0]) {
					case IndentLevelKind.CurlyBraces:
						data.IndentLevel = Math.Max(0, data.IndentLevel - 1);
						data.IndentLevelStack.RemoveAt(0);
						if ((data.IndentLevelStack.Count > 0) && (data.IndentLevelStack[0] == IndentLevelKind.SwitchBlock))
							data.IndentLevelStack.RemoveAt(0);
						break;
					case IndentLevelKind.SwitchOption:
						data.IndentLevel = Math.Max(0, data.IndentLevel - 1);
						data.IndentLevelStack.RemoveAt(0);
						if ((data.IndentLevelStack.Count > 0) && (data.IndentLevelStack[0] == IndentLevelKind.CurlyBraces)) {
							data.IndentLevel = Math.Max(0, data.IndentLevel - 1);
							data.IndentLevelStack.RemoveAt(0);
						}
						if ((data.IndentLevelStack.Count > 0) && (data.IndentLevelStack[0] == IndentLevelKind.SwitchBlock))
							data.IndentLevelStack.RemoveAt(0);
						break;
					// Unknown entries stand for indent levels that were already open before the
					// formatted range began, as set up by the constructor. A '}' pops one of them.
					case IndentLevelKind.Unknown:
						data.IndentLevel = Math.Max(0, data.IndentLevel - 1);
						data.IndentLevelStack.RemoveAt(0);
						break;
				}
			}

			// Ensure whitespace is correct
			if (data.IsFirstNonWhitespaceTokenOnLine) {
				DotNetFormatterBase.NormalizeLeadingWhitespace(data.Change, true, new TextRange(data.FirstWhitespaceOffset ?? data.LineStartOffset ?? token.StartOffset, token.StartOffset), data.IndentLevel);
			} else if (token.StartOffset > 0) {
				// When a '}' follows other code on its line, it is moved to its own line and then
				// indented.
				if (data.FirstWhitespaceOffset != null) {
					data.Change.ReplaceText(new TextRange(data.FirstWhitespaceOffset.Value, token.StartOffset), "\n");
				} else {
					data.Change.InsertText(token.StartOffset, "\n");
				}
				DotNetFormatterBase.NormalizeLeadingWhitespace(data.Change, true, new TextRange(token.StartOffset), data.IndentLevel);
			}

			// Reset state for token processing
			data.FirstWhitespaceOffset = null;
			data.IsFirstNonWhitespaceTokenOnLine = false;
			data.RequiresLeadingWhitespaceAdjustment = true;
			
			data.OpenCurlyBraceAnchorLineCount = 0;
			data.LastSignificantTokenId = token.Id;
			data.LastSignificantTokenIdOnLine = token.Id;
		}

		/// <summary>
		/// Processes a ')' token.
		/// </summary>
		/// <param name="data">A <see cref="CSharpFormatData"/>.</param>
		private static void ProcessCloseParenthesisToken(CSharpFormatData data) {
			// Adjust nested parenthesis count
			if (data.ParenthesisLevel > 0) {
				data.IndentLevel = Math.Max(0, data.IndentLevel - 1);
				data.ParenthesisLevel--;
			}
		}

		/// <summary>
		/// Processes a comment token.
		/// </summary>
		/// <param name="data">A <see cref="CSharpFormatData"/>.</param>
		/// <param name="token">The current <see cref="IToken"/>.</param>
		private static void ProcessCommentToken(CSharpFormatData data, IToken token) {
			data.OpenCurlyBraceAnchorLineCount = 0;

			// Ensure whitespace is correct
			if (data.IsFirstNonWhitespaceTokenOnLine)
				DotNetFormatterBase.NormalizeLeadingWhitespace(data.Change, true, new TextRange(data.FirstWhitespaceOffset ?? data.LineStartOffset ?? token.StartOffset, token.StartOffset), data.IndentLevel);

			// Reset state for token processing
			data.FirstWhitespaceOffset = null;
			data.IsFirstNonWhitespaceTokenOnLine = false;
			// Clearing this stops spacing rules from being applied across a comment.
			data.LastSignificantTokenIdOnLine = null;
		}

		/// <summary>
		/// Processes a '\n', '\r', '\r\n', or '\f' token.
		/// </summary>
		/// <param name="data">A <see cref="CSharpFormatData"/>.</param>
		/// <param name="token">The current <see cref="IToken"/>.</param>
		private static void ProcessLineTerminatorToken(CSharpFormatData data, IToken token) {
			bool addAnchorLine = true;
			if (data.IsFirstNonWhitespaceTokenOnLine) {
				// Counts line terminators seen while no significant token has started the line
				// yet. A '{' then uses this count to find its anchor line.
				data.OpenCurlyBraceAnchorLineCount++;

				// If this line is empty and the next significant token is a '{', leave the whitespace for the '{' to process
				IToken nextToken = GetNextSignificantToken(data.Reader);
				if ((nextToken != null) && (nextToken.Id == CSharpTokenId.OpenCurlyBracket))
					addAnchorLine = false;
			}
			
			if (addAnchorLine) {
				// Get rid of whitespace on empty lines
				if (data.FirstWhitespaceOffset != null) {
					data.Change.DeleteText(new TextRange(data.FirstWhitespaceOffset.Value, token.StartOffset));
					data.FirstWhitespaceOffset = null;
				}
			}

			// Reset state for token processing
			data.IsFirstNonWhitespaceTokenOnLine = true;
			data.LineStartOffset = token.EndOffset;
			data.LastSignificantTokenIdOnLine = null;
		}

		/// <summary>
		/// Processes a '{' token.
		/// </summary>
		/// <param name="data">A <see cref="CSharpFormatData"/>.</param>
		/// <param name="token">The current <see cref="IToken"/>.</param>
		[SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "QuaneniaSoftware.Text.ITextChange.InsertText(System.Int32,System.String)")]
		[SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "QuaneniaSoftware.Text.Languages.DotNet.Implementation.DotNetTextFormatterBase.ReplaceIfDifferent(QuaneniaSoftware.Text.ITextChange,QuaneniaSoftware.Text.TextRange,System.String)")]
		private void ProcessOpenCurlyBraceToken(CSharpFormatData data, IToken token) {
			if (this.IsOpeningBraceOnNewLine) {
				if ((data.IsFirstNonWhitespaceTokenOnLine) && (data.OpenCurlyBraceAnchorLineCount > 1)) {
					// With brace-on-new-line, the range starts OpenCurlyBraceAnchorLineCount - 1
					// lines up, so the blank lines collapse into the brace's own line. If the
					// count is 3 and the brace is on line 10, the range starts at line 8 and the
					// blank lines 8 and 9 are removed; line 0 is the lowest it can go.
					int startOffset = data.RequestedSnapshotRange.Snapshot.Lines[Math.Max(0, token.StartPosition.Line - (data.OpenCurlyBraceAnchorLineCount - 1))].StartOffset;
					DotNetFormatterBase.NormalizeLeadingWhitespace(data.Change, true, new TextRange(startOffset, token.StartOffset), data.IndentLevel);
				} else {
					if (data.IsFirstNonWhitespaceTokenOnLine) {
						DotNetFormatterBase.NormalizeLeadingWhitespace(data.Change, true, new TextRange(data.FirstWhitespaceOffset ?? data.LineStartOffset ?? token.StartOffset, token.StartOffset), data.IndentLevel);
					} else {
						if (token.StartOffset > 0) {
							if (data.FirstWhitespaceOffset != null) {
								data.Change.ReplaceText(new TextRange(data.FirstWhitespaceOffset.Value, token.StartOffset), "\n");
							} else {
								data.Change.InsertText(token.StartOffset, "\n");
							}
							DotNetFormatterBase.NormalizeLeadingWhitespace(data.Change, true, new TextRange(token.StartOffset), data.IndentLevel);
						}
					}
				}
			} else {
				if ((data.IsFirstNonWhitespaceTokenOnLine) && (data.OpenCurlyBraceAnchorLineCount > 0)) {
					// With brace-on-same-line, the range runs from the end of the line
					// OpenCurlyBraceAnchorLineCount lines up to the brace, and a single space
					// replaces it. If the count is 2 and the brace is on line 10, the brace is
					// pulled back onto the end of line 8.
					int endOffset = data.RequestedSnapshotRange.Snapshot.Lines[Math.Max(0, token.StartPosition.Line - data.OpenCurlyBraceAnchorLineCount)].EndOffset;
					data.Change.ReplaceText(new TextRange(endOffset, token.StartOffset), " ");
				} else {
					if (data.IsFirstNonWhitespaceTokenOnLine) {
						DotNetFormatterBase.NormalizeLeadingWhitespace(data.Change, true, new TextRange(data.FirstWhitespaceOffset ?? data.LineStartOffset ?? token.StartOffset, token.StartOffset), data.IndentLevel);
					} else if (token.StartOffset > 0) {
						if (data.FirstWhitespaceOffset != null) {
							DotNetFormatterBase.ReplaceIfDifferent(data.Change, new TextRange(data.FirstWhitespaceOffset.Value, token.StartOffset), " ");
						} else {
							data.Change.InsertText(token.StartOffset, " ");
						}
					}
				}
			}

			// Indent
			if (data.IndentLevelStack.Count < 1000) {
				data.IndentLevel++;
				data.IndentLevelStack.Insert(0, IndentLevelKind.CurlyBraces);
			}

			// Reset state for token processing
			data.FirstWhitespaceOffset = null;
			data.IsFirstNonWhitespaceTokenOnLine = false;
			data.RequiresLeadingWhitespaceAdjustment = true;
			
			data.OpenCurlyBraceAnchorLineCount = 0;
			data.LastSignificantTokenId = token.Id;
			data.LastSignificantTokenIdOnLine = token.Id;
		}

		/// <summary>
		/// Processes a '(' token.
		/// </summary>
		/// <param name="data">A <see cref="CSharpFormatData"/>.</param>
		private void ProcessOpenParenthesisToken(CSharpFormatData data) {
			// Each '(' adds one indent level, so continuation lines inside parentheses are
			// indented one level deeper. ProcessToken calls this before ProcessOtherToken, so a
			// ')' that starts a line already gets the lowered level.
			data.IndentLevel++;
			data.ParenthesisLevel++;
		}

		/// <summary>
		/// Processes an unknown token.
		/// </summary>
		/// <param name="data">A <see cref="CSharpFormatData"/>.</param>
		/// <param name="token">An <see cref="IToken"/> to process.</param>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		private static void ProcessOtherToken(CSharpFormatData data, IToken token) {
			switch (token.Id) {
				case CSharpTokenId.Case:
				case CSharpTokenId.Default:
					// A case or default label ends the previous brace-less switch section, so its
					// extra level is removed before the label is indented.
					if ((data.IndentLevelStack.Count > 0) && (data.IndentLevelStack[0] == IndentLevelKind.SwitchOption)) {
						data.IndentLevel = Math.Max(0, data.IndentLevel - 1);
						data.IndentLevelStack.RemoveAt(0);
					}
					break;
				case CSharpTokenId.Switch:
					// SwitchBlock adds no indent. It only marks that the next CurlyBraces entry
					// belongs to a switch, so case labels inside it can be told apart.
					data.IndentLevelStack.Insert(0, IndentLevelKind.SwitchBlock);
					break;
			}

			// Forced newline
			if (data.LastSignificantTokenIdOnLine == CSharpTokenId.OpenCurlyBracket) {
				if (data.FirstWhitespaceOffset != null) {
					data.Change.ReplaceText(new TextRange(data.FirstWhitespaceOffset.Value, token.StartOffset), "\n");
				} else {
					data.Change.InsertText(token.StartOffset, "\n");
				}
				data.FirstWhitespaceOffset = null;
				data.IsFirstNonWhitespaceTokenOnLine = true;
				data.LineStartOffset = token.StartOffset;
				data.RequiresLeadingWhitespaceAdjustment = true;
				data.LastSignificantTokenIdOnLine = null;
			}

			if (data.IsFirstNonWhitespaceTokenOnLine) {
				if (CSharpTokenId.IsPreprocessorKeywordClassificationType(token.Id)) {
					// Preprocessor directives always start at column 0, whatever the nesting.
					DotNetFormatterBase.NormalizeLeadingWhitespace(data.Change, true, new TextRange(data.FirstWhitespaceOffset ?? data.LineStartOffset ?? token.StartOffset, token.StartOffset), 0);
				} else {
					int modifier = 0;
					// A brace-less body of if, else, do, for, foreach, while, lock, using or fixed
					// is indented one level deeper than its header. The adjustment is forced on
					// because a ')' before the body would otherwise leave the flag false.
					if ((data.LastSignificantTokenId != null) && IsEmbeddedStatement(data, token)) {
						data.RequiresLeadingWhitespaceAdjustment = true;
						modifier++;
					}
					DotNetFormatterBase.NormalizeLeadingWhitespace(data.Change, data.RequiresLeadingWhitespaceAdjustment, new TextRange(data.FirstWhitespaceOffset ?? data.LineStartOffset ?? token.StartOffset, token.StartOffset), data.IndentLevel + modifier);
				}
			} else {
				// Whitespace between tokens
				if (data.LastSignificantTokenIdOnLine != null)
					AdjustWhitespaceBetweenTokens(data.Change, new TextRange(data.FirstWhitespaceOffset ?? token.StartOffset, token.StartOffset), data.LastSignificantTokenIdOnLine.Value, token.Id);
			}

			// Add an indentation level for a switch option whose statements are not enclosed in curly braces
			switch (token.Id) {
				case CSharpTokenId.Case:
				case CSharpTokenId.Default:
					// Only a case or default directly inside the switch's braces (stack top
					// CurlyBraces, then SwitchBlock) opens a SwitchOption level. A section whose
					// statements sit in '{' gets no level here, because the brace adds one itself.
					if ((data.IndentLevelStack.Count > 1) && (data.IndentLevelStack[0] == IndentLevelKind.CurlyBraces) && (data.IndentLevelStack[1] == IndentLevelKind.SwitchBlock) && (!CSharpTextFormatter.SwitchOptionHasBlockStatement(data.Reader))) {
						data.IndentLevel++;
						data.IndentLevelStack.Insert(0, IndentLevelKind.SwitchOption);
					}
					break;
			}

			// Reset state for token processing
			data.FirstWhitespaceOffset = null;
			data.IsFirstNonWhitespaceTokenOnLine = false;
			// After ';', ':' and preprocessor lines the next line gets re-indented. Other tokens
			// leave a continuation line's existing indent alone unless an embedded statement
			// forces it.
			data.RequiresLeadingWhitespaceAdjustment = CSharpTextFormatter.RequiresLeadingWhitespaceAdjustmentOnNextLine(token.Id);

			// A significant token resets the anchor count to 1, so a '{' on the next line anchors
			// back to this token's line. Preprocessor lines use 0 so a '{' is never joined onto a
			// directive line.
			data.OpenCurlyBraceAnchorLineCount = CSharpTokenId.IsPreprocessorKeywordClassificationType(token.Id) ? 0 : 1;
			data.LastSignificantTokenId = token.Id;
			data.LastSignificantTokenIdOnLine = token.Id;
		}

		/// <summary>
		/// Processes a token.
		/// </summary>
		/// <param name="data">A <see cref="CSharpFormatData"/>.</param>
		/// <param name="token">An <see cref="IToken"/> to process.</param>
		private void ProcessToken(CSharpFormatData data, IToken token) {
			switch (token.Id) {
				case CSharpTokenId.WhiteSpace:					// ' '
					CSharpTextFormatter.ProcessWhitespaceToken(data, token);
					break;
				case CSharpTokenId.LineTerminator:				// '\n', '\r', '\r\n', '\f'
					CSharpTextFormatter.ProcessLineTerminatorToken(data, token);
					break;
				case CSharpTokenId.MultiLineComment:				// '/*...*/'
				case CSharpTokenId.EndOfLineComment:				// '//...'
				case CSharpTokenId.DocumentationCommentDelimiter:			// '///...'
					CSharpTextFormatter.ProcessCommentToken(data, token);
					break;

				case CSharpTokenId.OpenCurlyBracket:					// '{'
					this.ProcessOpenCurlyBraceToken(data, token);
					break;
				case CSharpTokenId.CloseCurlyBracket:					// '}'
					CSharpTextFormatter.ProcessCloseCurlyBraceToken(data, token);
					break;

				case CSharpTokenId.OpenParenthesis:				// '('
					this.ProcessOpenParenthesisToken(data);
					CSharpTextFormatter.ProcessOtherToken(data, token);
					break;
				case CSharpTokenId.CloseParenthesis:			// ')'
					CSharpTextFormatter.ProcessCloseParenthesisToken(data);
					CSharpTextFormatter.ProcessOtherToken(data, token);
					break;
				default:
					CSharpTextFormatter.ProcessOtherToken(data, token);
					break;
			}
		}

		/// <summary>
		/// Processes a whitespace token.
		/// </summary>
		/// <param name="data">A <see cref="CSharpFormatData"/>.</param>
		/// <param name="token">The current <see cref="IToken"/>.</param>
		private static void ProcessWhitespaceToken(CSharpFormatData data, IToken token) {
			if (data.FirstWhitespaceOffset == null)
				data.FirstWhitespaceOffset = token.StartOffset;
		}

		/// <summary>
		/// Reads ahead to determine if the switch option clause has curly braces after the colon (ignoring the option's expression, whitespace, and comments).
		/// </summary>
		/// <param name="reader">An <see cref="ITextSnapshotReader"/> reading tokens containing the switch option.</param>
		/// <returns>
		/// <see langword="true"/> if the switch option has a curly brace after the colon; otherwise, <see langword="false"/>.
		/// </returns>
		private static bool SwitchOptionHasBlockStatement(ITextSnapshotReader reader) {
			int offset = reader.Offset;

			// Starts after the case or default token. Only simple label tokens may come before one
			// colon; then a '{' means the section is a block. Any other token, or a second colon,
			// means it is not.
			reader.GoToNextToken();

			try {
				IToken token = reader.ReadToken();
				bool colon = false;
				while (token != null) {
					switch (token.Id) {
						case CSharpTokenId.WhiteSpace:
						case CSharpTokenId.LineTerminator:
						case CSharpTokenId.Dot:
						case CSharpTokenId.MultiLineComment:
						case CSharpTokenId.EndOfLineComment:
						case CSharpTokenId.Identifier:
						case CSharpTokenId.CharacterLiteral:
						case CSharpTokenId.NumberLiteralDecimal:
						case CSharpTokenId.NumberLiteralHex:
						case CSharpTokenId.NumberLiteralReal:
						case CSharpTokenId.StringLiteral:
						case CSharpTokenId.VerbatimStringLiteral:
							break;
						case CSharpTokenId.Colon:
							if (colon)
								return false;
							colon = true;
							break;
						case CSharpTokenId.OpenCurlyBracket:
							return colon;
						default:
							return false;
					}

					token = reader.ReadToken();
				}
			} finally {
				// The reader is shared with Format's loop, so its offset must be restored on every
				// return path.
				reader.Offset = offset;
			}

			return false;
		}

		/// <summary>
		/// Gets a value indicating whether the specified token requires any necessary adjustment of leading whitespace on the next line.
		/// </summary>
		/// <param name="tokenId">The ID of the token.</param>
		/// <returns>
		/// <see langword="true"/> if the specified token requires any necessary adjustment of leading whitespace on the next line; otherwise, <see langword="false"/>.
		/// </returns>
		private static bool RequiresLeadingWhitespaceAdjustmentOnNextLine(int tokenId) {
			switch (tokenId) {
				case CSharpTokenId.SemiColon:							// ';'
				case CSharpTokenId.Colon:								// ':'
				case CSharpTokenId.DocumentationCommentDelimiter:
				case CSharpTokenId.PreprocessorText:
				case CSharpTokenId.PreprocessorKeyword:					// every directive ('#define', '#if', '#region', ...)
					return true;
			}

			return false;
		}

	}

}
