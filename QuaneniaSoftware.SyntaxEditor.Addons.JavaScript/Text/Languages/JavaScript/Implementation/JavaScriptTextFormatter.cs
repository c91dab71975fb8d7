using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Languages.JavaScript.Ast;
using QuaneniaSoftware.Text.Languages.JavaScript.Ast.Implementation;
using QuaneniaSoftware.Text.Lexing;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.UI.Xaml.Controls.SyntaxEditor;
using QuaneniaSoftware.Text.Utility;

namespace QuaneniaSoftware.Text.Languages.JavaScript.Implementation {
	
	/// <summary>
	/// Formats JavaScript text.
	/// </summary>
	public class JavaScriptTextFormatter : ITextFormatter {

		private bool isOpeningBraceOnNewLine;

		/// <summary>
		/// Represents the type of content that increased the indent level.
		/// </summary>
		internal enum IndentLevelKind {

			/// <summary>
			/// Unknown or assumed indentation.
			/// </summary>
			Unknown,

			/// <summary>
			/// A block of content within curly braces.
			/// </summary>
			CurlyBraces,

			/// <summary>
			/// A switch block.
			/// </summary>
			SwitchBlock,

			/// <summary>
			/// An option within a switch block.
			/// </summary>
			SwitchOption

		}

		/// <summary>
		/// Represents a data instance used to format a range of text.
		/// </summary>
		internal abstract class FormatData {

			/// <summary>
			/// Initializes a new instance of the <c>FormatData</c> class.
			/// </summary>
			/// <param name="snapshotRange">The snapshot range to process.</param>
			protected FormatData(TextSnapshotRange snapshotRange) {
				this.RequestedSnapshotRange = snapshotRange;

				var snapshot = snapshotRange.Snapshot;
				if (snapshot == null)
					return;

				this.Reader = snapshot.GetReader(snapshotRange.StartOffset);

				var document = snapshot.Document as ICodeDocument;
				if (document == null)
					return;
				
				this.TabSize = document.TabSize;
				this.Change = document.CreateTextChange(TextChangeTypes.AutoFormat, new QuaneniaSoftware.Text.Implementation.TextChangeOptions { OffsetDelta = TextChangeOffsetDelta.SequentialOnly, RetainSelection = true });
				this.IndentLevel = 0;
				
				// Calculate the indent for the range being formatted
				if (snapshotRange.StartOffset > 0) {
					var indentProvider = document.Language.GetIndentProvider();
					if (indentProvider != null)
						this.IndentLevel = indentProvider.GetIndentAmount(new TextSnapshotOffset(snapshotRange.Snapshot, snapshotRange.StartOffset), 0) / Math.Max(1, this.TabSize);
				}
			}

			/// <summary>
			/// Gets or sets the <see cref="QuaneniaSoftware.Text.ITextChange"/>.
			/// </summary>
			public ITextChange Change { get; private set; }

			/// <summary>
			/// Gets or sets the indent level.
			/// </summary>
			/// <value>The indent level.</value>
			public int IndentLevel { get; set; }

			/// <summary>
			/// Gets or sets the <see cref="ITextSnapshotReader"/> currently in use.
			/// </summary>
			public ITextSnapshotReader Reader { get; private set; }

			/// <summary>
			/// Gets the originally requested <see cref="TextSnapshotRange"/>.
			/// </summary>
			public TextSnapshotRange RequestedSnapshotRange { get; private set; }

			/// <summary>
			/// Gets or sets the tab size.
			/// </summary>
			/// <value>The tab size.</value>
			public int TabSize { get; private set; }

		}
		
		/// <summary>
		/// Represents a data instance used to format JavaScript text.
		/// </summary>
		internal class JavaScriptFormatData : FormatData {
		
			/// <summary>
			/// Initializes a new instance of the <c>JavaScriptFormatData</c> class.
			/// </summary>
			/// <param name="snapshotRange">The snapshot range to process.</param>
			public JavaScriptFormatData(TextSnapshotRange snapshotRange) : base(snapshotRange) {
				this.IndentLevelStack = new List<IndentLevelData>();
				// A range that starts mid-document inherits its depth from the indent provider, so
				// the stack is seeded with one Unknown entry per level; a later close brace can
				// then pop these without the stack running out before the level does.
				for (var index = 0; index < this.IndentLevel; index++)
					this.IndentLevelStack.Insert(0, new IndentLevelData { Kind = IndentLevelKind.Unknown });

				if (this.Reader != null) {
					// Only a range starting at offset 0 knows it begins at a line start; otherwise
					// the first token is treated as mid-line and its leading whitespace is left
					// alone.
					this.IsFirstNonWhitespaceTokenOnLine = (this.Reader.Offset == 0);
					this.RequiresLeadingWhitespaceAdjustment = (this.Reader.Offset == 0);
				}
			}

			/// <summary>
			/// Gets or sets the first offset in a contiguous whitespace block.
			/// </summary>
			/// <value>The first whitespace offset.</value>
			public int? FirstWhitespaceOffset { get; set; }

			/// <summary>
			/// Gets the indent level stack.
			/// </summary>
			/// <value>The indent level stack.</value>
			public List<IndentLevelData> IndentLevelStack { get; private set; }

			/// <summary>
			/// Gets or sets a value indicating whether the token is the first non-whitespace token on the line.
			/// </summary>
			/// <value><c>true</c> if the token is the first non-whitespace token on the line; otherwise, <c>false</c>.</value>
			public bool IsFirstNonWhitespaceTokenOnLine { get; set; }

			/// <summary>
			/// Gets or sets the ID of the last significant token.
			/// </summary>
			public int? LastSignificantTokenId { get; set; }

			/// <summary>
			/// Gets or sets the ID of the last significant token on the current line.
			/// </summary>
			public int? LastSignificantTokenIdOnLine { get; set; }

			/// <summary>
			/// Gets or sets the line start offset.
			/// </summary>
			/// <value>The line start offset.</value>
			public int? LineStartOffset { get; set; }

			/// <summary>
			/// Gets or sets the amount of new lines since an anchor token was read.
			/// </summary>
			/// <value>The amount of new lines since an anchor token was read.</value>
			public int OpenCurlyBraceAnchorLineCount { get; set; }

			/// <summary>
			/// Gets or sets a value indicating whether the whitespace at the start of the line requires adjustment.
			/// </summary>
			/// <value><c>true</c> if the whitespace at the start of the line requires adjustment; otherwise, <c>false</c>.</value>
			public bool RequiresLeadingWhitespaceAdjustment { get; set; }
		
		}

		/// <summary>
		/// Represents a data instance used to track indent levels.
		/// </summary>
		internal class IndentLevelData {

			/// <summary>
			/// Gets or sets a value indicating whether there has been a ColonToken since the last StatementTerminatorToken.
			/// </summary>
			/// <value><c>true</c> if there has been a ColonToken since the last StatementTerminatorToken; otherwise, <c>false</c>.</value>
			public bool ColonSinceLastStatementTerminator { get; set; }

			/// <summary>
			/// Gets or sets the indent kind.
			/// </summary>
			/// <value>The indent kind.</value>
			public IndentLevelKind Kind { get; set; }

		}
		
		/// <summary>
		/// Occurs when formatting whitespace on either side of tokens.
		/// </summary>
		/// <param name="change">The document change instance being used to manage operations.</param>
		/// <param name="textRange">The <see cref="TextRange"/> containing the offsets to format.</param>
		/// <param name="firstTokenId">The ID of the first token within the <c>textRange</c>.</param>
		/// <param name="secondTokenId">The ID of the second token within the <c>textRange</c>.</param>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		[SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "QuaneniaSoftware.Text.Languages.JavaScript.Implementation.JavaScriptTextFormatterBase.ReplaceIfDifferent(QuaneniaSoftware.Text.ITextChange,QuaneniaSoftware.Text.TextRange,System.String)")]
		[SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "QuaneniaSoftware.Text.Languages.JavaScript.Implementation.JavaScriptTextFormatter.ReplaceIfDifferent(QuaneniaSoftware.Text.ITextChange,QuaneniaSoftware.Text.TextRange,System.String)")]
		private static void AdjustWhitespaceBetweenTokens(ITextChange change, TextRange textRange, int firstTokenId, int secondTokenId) {
			var adjustment = String.Empty;

			// Spacing is chosen from the left token: keywords get a single space except before
			// punctuation, operators get one space except unary ones, and brackets, dots and
			// literals follow the rules below.
			if (JavaScriptTokenId.IsKeywordClassificationType(firstTokenId)) {
				switch (firstTokenId) {

					case JavaScriptTokenId.KeywordBreak:
					case JavaScriptTokenId.KeywordDebugger:
					case JavaScriptTokenId.KeywordDefault:
					case JavaScriptTokenId.KeywordFalse:
					case JavaScriptTokenId.KeywordNull:
					case JavaScriptTokenId.KeywordThis:
					case JavaScriptTokenId.KeywordTrue:
						switch (secondTokenId) {
							case JavaScriptTokenId.LineTerminator:
							case JavaScriptTokenId.OpenSquareBrace:
							case JavaScriptTokenId.CloseSquareBrace:
							case JavaScriptTokenId.OpenParenthesis:
							case JavaScriptTokenId.CloseParenthesis:
							case JavaScriptTokenId.Dot:
							case JavaScriptTokenId.Comma:
							case JavaScriptTokenId.Colon:
							case JavaScriptTokenId.SemiColon:
								break;
							default:
								adjustment = " ";
								break;
						}
						break;

					case JavaScriptTokenId.KeywordContinue:
					case JavaScriptTokenId.KeywordReturn:
						// Writes "return;" and "continue;" without a space before the semicolon, and puts
						// a single space before a value or label.
						if (secondTokenId != JavaScriptTokenId.SemiColon)
							adjustment = " ";
						break;
	
					default:
						adjustment = " ";
						break;

				}
			} else if (JavaScriptTokenId.IsOperatorClassificationType(firstTokenId)) {
				switch (firstTokenId) {
					case JavaScriptTokenId.OperatorIncrement:
					case JavaScriptTokenId.OperatorDecrement:
					case JavaScriptTokenId.OperatorNegation:
					case JavaScriptTokenId.OperatorOnesComplement:
						// Unary operators stay next to their operand
						break;
					default:
						adjustment = " ";
						break;
				}
			} else {
				switch (firstTokenId) {
					case JavaScriptTokenId.OpenSquareBrace:
					case JavaScriptTokenId.OpenParenthesis:
					case JavaScriptTokenId.Dot:
						break;

					case JavaScriptTokenId.Comma:
					case JavaScriptTokenId.SemiColon:
					case JavaScriptTokenId.QuestionMark:
						adjustment = " ";
						break;
					
					case JavaScriptTokenId.CloseSquareBrace:
					case JavaScriptTokenId.CloseParenthesis:
						switch (secondTokenId) {
							case JavaScriptTokenId.LineTerminator:
							case JavaScriptTokenId.OpenSquareBrace:
							case JavaScriptTokenId.CloseSquareBrace:
							case JavaScriptTokenId.OpenParenthesis:
							case JavaScriptTokenId.CloseParenthesis:
							case JavaScriptTokenId.Dot:
							case JavaScriptTokenId.Comma:
							case JavaScriptTokenId.SemiColon:
							case JavaScriptTokenId.OperatorIncrement:
							case JavaScriptTokenId.OperatorDecrement:
								break;
							default:
								adjustment = " ";
								break;
						}
						break;

					case JavaScriptTokenId.Identifier:
					case JavaScriptTokenId.LiteralDecimalInteger:
					case JavaScriptTokenId.LiteralHexadecimalInteger:
					case JavaScriptTokenId.LiteralReal:
					case JavaScriptTokenId.LiteralDoubleQuoteString:
					case JavaScriptTokenId.LiteralSingleQuoteString:
					case JavaScriptTokenId.LiteralRegularExpression:
						switch (secondTokenId) {
							case JavaScriptTokenId.LineTerminator:
							case JavaScriptTokenId.OpenSquareBrace:
							case JavaScriptTokenId.CloseSquareBrace:
							case JavaScriptTokenId.OpenParenthesis:
							case JavaScriptTokenId.CloseParenthesis:
							case JavaScriptTokenId.Dot:
							case JavaScriptTokenId.Comma:
							case JavaScriptTokenId.SemiColon:
							case JavaScriptTokenId.OperatorIncrement:
							case JavaScriptTokenId.OperatorDecrement:
								break;
							// Whitespace before a colon, question mark or slash after an operand
							// is kept, since a colon may belong to a label or object key and a
							// slash may start a regex or a division.
							case JavaScriptTokenId.Colon:
							case JavaScriptTokenId.QuestionMark:
							case JavaScriptTokenId.OperatorDivision:
							case JavaScriptTokenId.OperatorDivisionAssignment:
								// Leave the existing whitespace as is
								return;
							default:
								adjustment = " ";
								break;
						}
						break;

					// Any other left token keeps the existing whitespace untouched.
					default:
						return;
				}
			}

			ReplaceIfDifferent(change, textRange, adjustment);
		}

		/// <summary>
		/// Ensures that the document ends with an empty line for easier editing and code generation.
		/// </summary>
		/// <param name="data">The data being processed.</param>
		/// <param name="firstWhitespaceOffset">The first whitespace offset.</param>
		internal static void EnsureDocumentEndsWithEmptyLine(FormatData data, int? firstWhitespaceOffset) {
			// Remove trailing whitespace
			if (firstWhitespaceOffset != null)
				data.Change.DeleteText(new TextRange(firstWhitespaceOffset.Value, data.Reader.Offset));

			var snapshot = data.RequestedSnapshotRange.Snapshot;
			// The newline is added only when the whole snapshot was requested, is not empty, and
			// its last character is not already a newline.
			if (data.RequestedSnapshotRange.Length > 0 && snapshot.SnapshotRange == data.RequestedSnapshotRange && snapshot[snapshot.Length - 1] != '\n')
				data.Change.InsertText(data.RequestedSnapshotRange.EndOffset, "\n");
		}
		
		/// <summary>
		/// Gets the containing AST node.
		/// </summary>
		/// <param name="reader">The <see cref="ITextSnapshotReader"/>.</param>
		/// <returns>The containing AST node.</returns>
		internal static IAstNode GetContainingAstNode(ITextSnapshotReader reader) {
			// Attempt to get the most specific AST node containing the required node position
			var codeDocument = reader.Snapshot.Document as ICodeDocument;
			if (codeDocument != null) {
				var parseData = codeDocument.ParseData as IJavaScriptParseData;
				if ((parseData != null) && (parseData.Ast != null)) {
					// The parse data may describe an older snapshot, so the reader offset is moved
					// into that snapshot before searching the tree.
					var parseDataSnapshotOffset = TranslateToParseDataSnapshot(parseData, new TextSnapshotOffset(reader.Snapshot, reader.Offset));
					return parseData.Ast.FindDescendantNode(parseDataSnapshotOffset.Offset) ?? parseData.Ast;
				}
			}
			return null;
		}
		
		/// <summary>
		/// Returns the next significant token that comes after the current token.
		/// </summary>
		/// <param name="reader">The current document reader.</param>
		/// <returns>The next significant token that comes after the current token.</returns>
		private static IToken GetNextSignificantToken(ITextSnapshotReader reader) {
			var currentReaderOffset = reader.Offset;
			// The reader position is restored afterward so the caller's token loop keeps its
			// place.
			reader.GoToNextToken(t => (t != null) && (t.Id != JavaScriptTokenId.Whitespace) && (t.Id != JavaScriptTokenId.LineTerminator));
			var currentToken = reader.Token;
			reader.Offset = currentReaderOffset;
			return currentToken;
		}
		
		/// <summary>
		/// Returns a value indicating whether the <paramref name="token"/> is part of an embedded statement.
		/// </summary>
		/// <param name="data">The current data.</param>
		/// <param name="token">The token.</param>
		/// <returns>
		/// <c>true</c> if the <paramref name="token"/> is part of an embedded statement; otherwise, <c>false</c>.
		/// </returns>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		private static bool IsEmbeddedStatement(JavaScriptFormatData data, IToken token) {
			// Statement requirements..
			if (data.LastSignificantTokenId != null) {
				int[] requiredContainerStatementTypes = null;
				switch (data.LastSignificantTokenId.Value) {
					case JavaScriptTokenId.CloseParenthesis :
						requiredContainerStatementTypes = new[] { JavaScriptAstNodeId.ForEachStatement, JavaScriptAstNodeId.ForStatement, JavaScriptAstNodeId.IfStatement, JavaScriptAstNodeId.WithStatement, JavaScriptAstNodeId.WhileStatement };
						break;
					case JavaScriptTokenId.KeywordDo :
						requiredContainerStatementTypes = new[] { JavaScriptAstNodeId.DoStatement };
						break;
					case JavaScriptTokenId.KeywordElse :
						requiredContainerStatementTypes = new[] { JavaScriptAstNodeId.IfStatement };
						break;
				}
				
				if (requiredContainerStatementTypes != null) {
					var astNode = GetContainingAstNode(data.Reader);
					if (astNode != null) {
						Statement embeddedStatement = null;
						// Walk up through all nodes that begin exactly at this token, keeping the
						// innermost Statement; the first ancestor that starts earlier is the
						// candidate container.
						while (embeddedStatement == null && astNode != null && astNode.StartOffset == token.StartOffset) {
							embeddedStatement = astNode as Statement;
							astNode = astNode.Parent;
						}
						
						// The token counts as embedded only when that container is one of the
						// types the last significant token permits and the statement is its direct
						// child body, not its condition.
						if ((embeddedStatement != null) && (astNode != null) && requiredContainerStatementTypes.Contains(astNode.Id)) {
							switch (astNode.Id) {
								case JavaScriptAstNodeId.DoStatement :
									var doStatement = astNode as DoStatement;
									return ((doStatement != null) && (doStatement.ChildStatement == embeddedStatement));
								case JavaScriptAstNodeId.ForEachStatement :
									var forEachStatement = astNode as ForEachStatement;
									return ((forEachStatement != null) && (forEachStatement.ChildStatement == embeddedStatement));
								case JavaScriptAstNodeId.ForStatement :
									var forStatement = astNode as ForStatement;
									return ((forStatement != null) && (forStatement.ChildStatement == embeddedStatement));
								case JavaScriptAstNodeId.IfStatement :
									var ifStatement = astNode as IfStatement;
									return ((ifStatement != null) && ((ifStatement.TrueStatement == embeddedStatement) || (ifStatement.FalseStatement == embeddedStatement)));
								case JavaScriptAstNodeId.WithStatement :
									var withStatement = astNode as WithStatement;
									return ((withStatement != null) && (withStatement.ChildStatement == embeddedStatement));
								case JavaScriptAstNodeId.WhileStatement :
									var whileStatement = astNode as WhileStatement;
									return ((whileStatement != null) && (whileStatement.ChildStatement == embeddedStatement));
							}
						}
					}
				}
			}
			
			return false;
		}

		/// <summary>
		/// Normalizes the whitespace at the start of the line by using the indent level.
		/// </summary>
		/// <param name="change">The document change instance being used to manage operations.</param>
		/// <param name="requiresLeadingWhitespaceAdjustment">Indicates whether the leading whitespace needs to be adjusted.</param>
		/// <param name="textRange">The <see cref="TextRange"/> containing the whitespace to adjust.</param>
		/// <param name="indentLevel">The indent level.</param>
		internal static void NormalizeLeadingWhitespace(ITextChange change, bool requiresLeadingWhitespaceAdjustment, TextRange textRange, int indentLevel) {
			var snapshot = change.Snapshot;
			var tabSize = snapshot.Document.TabSize;
			
			var indentAmount = indentLevel * tabSize;
			// When no adjustment is required the existing indentation is measured and rewritten,
			// which keeps its width but normalizes tabs against spaces.
			if (!requiresLeadingWhitespaceAdjustment)
				indentAmount = StringHelper.GetIndentAmount(snapshot.GetSubstring(textRange), tabSize);

			var indentText = StringHelper.GetIndentText(snapshot.Document.AutoConvertTabsToSpaces, tabSize, indentAmount);
			ReplaceIfDifferent(change, textRange, indentText);
		}
		
		/// <summary>
		/// Processes a close curly brace token.
		/// </summary>
		/// <param name="data">The current data.</param>
		/// <param name="token">The current token.</param>
		private static void ProcessCloseCurlyBraceToken(JavaScriptFormatData data, IToken token) {
			// Manage the indent and switch statements
			if (data.IndentLevelStack.Count > 0) {
				switch (data.IndentLevelStack[0].Kind) {
					case IndentLevelKind.CurlyBraces:
						data.IndentLevel = Math.Max(0, data.IndentLevel - 1);
						data.IndentLevelStack.RemoveAt(0);
						// A switch pushes a SwitchBlock entry before its open brace pushes
						// CurlyBraces, so closing the switch's brace must also drop the
						// SwitchBlock marker beneath it.
						if ((data.IndentLevelStack.Count > 0) && (data.IndentLevelStack[0].Kind == IndentLevelKind.SwitchBlock))
							data.IndentLevelStack.RemoveAt(0);
						break;

					case IndentLevelKind.SwitchOption:
						// Reduce to get back to curly brace block or switch block
						data.IndentLevel = Math.Max(0, data.IndentLevel - 1);
						data.IndentLevelStack.RemoveAt(0);

						// Check if previous indent level was a curly brace block from a switch option to reduce again
						if ((data.IndentLevelStack.Count > 0) && (data.IndentLevelStack[0].Kind == IndentLevelKind.CurlyBraces)) {
							data.IndentLevel = Math.Max(0, data.IndentLevel - 1);
							data.IndentLevelStack.RemoveAt(0);
						}

						// Check if we're still in the block of switch options, so we can track the indent level
						if ((data.IndentLevelStack.Count > 0) && (data.IndentLevelStack[0].Kind == IndentLevelKind.SwitchBlock))
							data.IndentLevelStack.RemoveAt(0);
						break;

					// Safety net in case we miss one
					case IndentLevelKind.Unknown:
						data.IndentLevel = Math.Max(0, data.IndentLevel - 1);
						data.IndentLevelStack.RemoveAt(0);
						break;
				}
			}

			if (data.IsFirstNonWhitespaceTokenOnLine) {
				NormalizeLeadingWhitespace(data.Change, true, new TextRange(data.FirstWhitespaceOffset ?? data.LineStartOffset ?? token.StartOffset, token.StartOffset), data.IndentLevel);
			} else {
				// A brace at offset 0 has nothing before it to break from; otherwise the brace is
				// moved to its own line at the already lowered level.
				if (token.StartOffset > 0) {
					if (data.FirstWhitespaceOffset != null)
						data.Change.ReplaceText(new TextRange(data.FirstWhitespaceOffset.Value, token.StartOffset), "\n");
					else
						data.Change.InsertText(token.StartOffset, "\n");

					NormalizeLeadingWhitespace(data.Change, true, new TextRange(token.StartOffset), data.IndentLevel);
				}
			}

			data.FirstWhitespaceOffset = null;
			data.IsFirstNonWhitespaceTokenOnLine = false;
			data.RequiresLeadingWhitespaceAdjustment = true;
			data.OpenCurlyBraceAnchorLineCount = 0;
			data.LastSignificantTokenId =  token.Id;
			data.LastSignificantTokenIdOnLine = token.Id;
		}
		
		/// <summary>
		/// Processes a comment token.
		/// </summary>
		/// <param name="data">The current data.</param>
		/// <param name="token">The current token.</param>
		private static void ProcessCommentToken(JavaScriptFormatData data, IToken token) {
			data.OpenCurlyBraceAnchorLineCount = 0;

			if (data.IsFirstNonWhitespaceTokenOnLine)
				NormalizeLeadingWhitespace(data.Change, true, new TextRange(data.FirstWhitespaceOffset ?? data.LineStartOffset ?? token.StartOffset, token.StartOffset), data.IndentLevel);

			data.FirstWhitespaceOffset = null;
			data.IsFirstNonWhitespaceTokenOnLine = false;
			// Clearing this stops spacing from being adjusted between a comment and the token
			// after it.
			data.LastSignificantTokenIdOnLine = null;
		}
		
		/// <summary>
		/// Processes a line terminator token.
		/// </summary>
		/// <param name="data">The current data.</param>
		/// <param name="token">The current token.</param>
		private static void ProcessLineTerminatorToken(JavaScriptFormatData data, IToken token) {
			var emitLineTerminator = true;

			if (data.IsFirstNonWhitespaceTokenOnLine) {
				// Only lines holding nothing but whitespace are counted here; any significant
				// token resets or sets the count, so it measures how many lines an open brace
				// would have to move up past.
				data.OpenCurlyBraceAnchorLineCount++;

				// Keep the whitespace if an open curly brace follows
				var nextToken = GetNextSignificantToken(data.Reader);
				// When the next significant token is an open brace, the trailing whitespace before
				// this terminator is left for the brace handler, which rewrites the range from the
				// anchor line to the brace as one piece.
				if ((nextToken != null) && (nextToken.Id == JavaScriptTokenId.OpenCurlyBrace)) {
					emitLineTerminator = false;
				}
			}
			
			if (emitLineTerminator) {
				if (data.FirstWhitespaceOffset != null) {
					data.Change.DeleteText(new TextRange(data.FirstWhitespaceOffset.Value, token.StartOffset));
					data.FirstWhitespaceOffset = null;
				}
			}

			data.IsFirstNonWhitespaceTokenOnLine = true;
			// The next line starts just after the terminator, which is where its leading
			// whitespace begins.
			data.LineStartOffset = token.EndOffset;
			data.LastSignificantTokenIdOnLine = null;
		}
		
		/// <summary>
		/// Processes an open curly brace token.
		/// </summary>
		/// <param name="data">The current data.</param>
		/// <param name="token">The current token.</param>
		[SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "QuaneniaSoftware.Text.Languages.JavaScript.Implementation.JavaScriptTextFormatter.ReplaceIfDifferent(QuaneniaSoftware.Text.ITextChange,QuaneniaSoftware.Text.TextRange,System.String)")]
		[SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "QuaneniaSoftware.Text.Languages.JavaScript.Implementation.JavaScriptTextFormatterBase.ReplaceIfDifferent(QuaneniaSoftware.Text.ITextChange,QuaneniaSoftware.Text.TextRange,System.String)")]
		[SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "QuaneniaSoftware.Text.ITextChange.InsertText(System.Int32,System.String)")]
		private void ProcessOpenCurlyBraceToken(JavaScriptFormatData data, IToken token) {
			if (isOpeningBraceOnNewLine) {
			
				if (data.IsFirstNonWhitespaceTokenOnLine) {
					if (data.OpenCurlyBraceAnchorLineCount > 1) {
						// The anchor is the line just after the previous significant token: the
						// count is 1 right after that token and grows by one per blank line, so
						// subtracting count-1 skips back over the blank lines and the whole gap
						// from that line's start up to the brace is re-indented as one run.
						var anchorToken = data.RequestedSnapshotRange.Snapshot.Lines[Math.Max(0, token.StartPosition.Line - (data.OpenCurlyBraceAnchorLineCount - 1))];
						NormalizeLeadingWhitespace(data.Change, true, new TextRange(anchorToken.StartOffset, token.StartOffset), data.IndentLevel);
					} else {
						NormalizeLeadingWhitespace(data.Change, true, new TextRange(data.FirstWhitespaceOffset ?? data.LineStartOffset ?? token.StartOffset, token.StartOffset), data.IndentLevel);
					}
				} else {
					if (token.StartOffset > 0) {
						if (data.FirstWhitespaceOffset != null)
							data.Change.ReplaceText(new TextRange(data.FirstWhitespaceOffset.Value, token.StartOffset), "\n");
						else
							data.Change.InsertText(token.StartOffset, "\n");
						
						NormalizeLeadingWhitespace(data.Change, true, new TextRange(token.StartOffset), data.IndentLevel);
					}
				}
			}

			else {

				if (data.IsFirstNonWhitespaceTokenOnLine) {
					if (data.OpenCurlyBraceAnchorLineCount > 0) {
						// The count of lines back from the brace reaches the line of the previous
						// significant token; replacing from that line's end to the brace with one
						// space pulls the brace up, e.g. "if (x)" followed by "\n\n{" becomes "if
						// (x) {".
						var anchorToken = data.RequestedSnapshotRange.Snapshot.Lines[Math.Max(0, token.StartPosition.Line - data.OpenCurlyBraceAnchorLineCount)].EndOffset;
						data.Change.ReplaceText(new TextRange(anchorToken, token.StartOffset), " ");
					} else {
						NormalizeLeadingWhitespace(data.Change, true, new TextRange(data.FirstWhitespaceOffset ?? data.LineStartOffset ?? token.StartOffset, token.StartOffset), data.IndentLevel);
					}
				} else {
					if (token.StartOffset > 0) {
						if (data.FirstWhitespaceOffset != null)
							ReplaceIfDifferent(data.Change, new TextRange(data.FirstWhitespaceOffset.Value, token.StartOffset), " ");
						else
							data.Change.InsertText(token.StartOffset, " ");
					}
				}

			}

			// Manage the indent regardless where the method ends
			if (data.IndentLevelStack.Count < 1000) {
				data.IndentLevel++;
				data.IndentLevelStack.Insert(0, new IndentLevelData { Kind = IndentLevelKind.CurlyBraces });
			}

			data.FirstWhitespaceOffset = null;
			data.IsFirstNonWhitespaceTokenOnLine = false;
			data.RequiresLeadingWhitespaceAdjustment = true;
			data.OpenCurlyBraceAnchorLineCount = 0;
			data.LastSignificantTokenId =  token.Id;
			data.LastSignificantTokenIdOnLine = token.Id;
		}

		/// <summary>
		/// Processes an other token.
		/// </summary>
		/// <param name="data">The current data.</param>
		/// <param name="token">The current token.</param>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		private static void ProcessOtherToken(JavaScriptFormatData data, IToken token) {
			int indentLevelAdjust;

			switch (token.Id) {
			
				// Colon
				case (JavaScriptTokenId.Colon) :
					if (data.IndentLevelStack.Count > 0)
						data.IndentLevelStack[0].ColonSinceLastStatementTerminator = true;
					break;

				// Semicolon
				case (JavaScriptTokenId.SemiColon) :
					if (data.IndentLevelStack.Count > 0)
						data.IndentLevelStack[0].ColonSinceLastStatementTerminator = false;
					break;
					
				// Move up indent level for a case or default
				case (JavaScriptTokenId.KeywordCase) :
				case (JavaScriptTokenId.KeywordDefault) :
					// A new case or default ends the previous case's extra indent, so the label
					// lines up with the earlier labels instead of nesting deeper.
					if ((data.IndentLevelStack.Count > 0) && (data.IndentLevelStack[0].Kind == IndentLevelKind.SwitchOption)) {
						data.IndentLevel = Math.Max(0, data.IndentLevel - 1);
						data.IndentLevelStack.RemoveAt(0);
					}
					break;

				// Manage the indent and switch statements
				case (JavaScriptTokenId.KeywordSwitch) :
					data.IndentLevelStack.Insert(0, new IndentLevelData { Kind = IndentLevelKind.SwitchBlock });
					break;
			
			}

			// Start a new line after an open curly brace
			var lastSignificantTokenIdOnLine = data.LastSignificantTokenIdOnLine;
			// Comparing a nullable int with a constant is false when it is null, so the null test
			// adds nothing; the branch fires only when an open brace was the last significant
			// token on this line, splitting "{ a" into "{" and "a" on separate lines.
			if ((lastSignificantTokenIdOnLine == JavaScriptTokenId.OpenCurlyBrace) && (lastSignificantTokenIdOnLine != null)) {
				if (data.FirstWhitespaceOffset != null)
					data.Change.ReplaceText(new TextRange(data.FirstWhitespaceOffset.Value, token.StartOffset), "\n");
				else
					data.Change.InsertText(token.StartOffset, "\n");
			
				data.FirstWhitespaceOffset = null;
				data.IsFirstNonWhitespaceTokenOnLine = true;
				data.LineStartOffset = token.StartOffset;
				data.RequiresLeadingWhitespaceAdjustment = true;
				data.LastSignificantTokenIdOnLine = null;
			}
			
			if (data.IsFirstNonWhitespaceTokenOnLine) {

				indentLevelAdjust = 0;

				// Always add an indent if we are in a specific type of embedded statement
				if ((data.LastSignificantTokenId != null) && IsEmbeddedStatement(data, token)) {
					data.RequiresLeadingWhitespaceAdjustment = true;
					indentLevelAdjust++;
				}

				NormalizeLeadingWhitespace(data.Change, data.RequiresLeadingWhitespaceAdjustment, new TextRange(data.FirstWhitespaceOffset ?? data.LineStartOffset ?? token.StartOffset, token.StartOffset), data.IndentLevel + indentLevelAdjust);

			} else {
				
				// Make any adjustments to the whitespace after the token if it is not the first on the line
				if (data.LastSignificantTokenIdOnLine != null)
					AdjustWhitespaceBetweenTokens(data.Change, new TextRange(data.FirstWhitespaceOffset ?? token.StartOffset, token.StartOffset), data.LastSignificantTokenIdOnLine.Value, token.Id);
			}
			
			switch (token.Id) {
				// Manage beginning of a switch option
				case (JavaScriptTokenId.KeywordCase) :
				case (JavaScriptTokenId.KeywordDefault) :
					// Only a case directly inside a switch's braces gets an extra level; a case
					// whose body is a braced block gets no SwitchOption entry, since that block's
					// own brace provides the indent.
					if ((data.IndentLevelStack.Count > 1) && (data.IndentLevelStack[0].Kind == IndentLevelKind.CurlyBraces) && (data.IndentLevelStack[1].Kind == IndentLevelKind.SwitchBlock)) {
						if (!SwitchOptionHasBlockStatement(data.Reader)) {
							data.IndentLevel++;
							data.IndentLevelStack.Insert(0, new IndentLevelData { Kind = IndentLevelKind.SwitchOption });
						}
					}
					break;
			}
			
			data.FirstWhitespaceOffset = null;
			data.IsFirstNonWhitespaceTokenOnLine = false;
			// Colons and semicolons end a statement or label, so the next line is re-indented from
			// the level; other tokens leave the next line's existing indentation in place, keeping
			// continuation lines as typed.
			data.RequiresLeadingWhitespaceAdjustment = RequiresLeadingWhitespaceAdjustmentOnNextLine(data, token.Id);
			data.OpenCurlyBraceAnchorLineCount = 1;
			data.LastSignificantTokenId = token.Id;
			data.LastSignificantTokenIdOnLine = token.Id;
		}

		/// <summary>
		/// Processes a token.
		/// </summary>
		/// <param name="data">The current data.</param>
		/// <param name="token">The current token.</param>
		private void ProcessToken(JavaScriptFormatData data, IToken token) {
			switch (token.Id) {
				case JavaScriptTokenId.Whitespace :
					ProcessWhitespaceToken(data, token);
					break;
				
				case JavaScriptTokenId.LineTerminator :
					ProcessLineTerminatorToken(data, token);
					break;

				case JavaScriptTokenId.CommentSingleLine :
				case JavaScriptTokenId.CommentMultiLine :
					ProcessCommentToken(data, token);
					break;
				
				case JavaScriptTokenId.OpenCurlyBrace :
					ProcessOpenCurlyBraceToken(data, token);
					break;

				case JavaScriptTokenId.CloseCurlyBrace :
					ProcessCloseCurlyBraceToken(data, token);
					break;
					
				default :
					ProcessOtherToken(data, token);
					break;
			}
		}
		
		/// <summary>
		/// Processes a whitespace token.
		/// </summary>
		/// <param name="data">The current data.</param>
		/// <param name="token">The current token.</param>
		private static void ProcessWhitespaceToken(JavaScriptFormatData data, IToken token) {
			// Only the first offset of a whitespace run is kept, so adjacent whitespace tokens are
			// replaced together.
			if (data.FirstWhitespaceOffset == null)
				data.FirstWhitespaceOffset = token.StartOffset;
		}
		
		/// <summary>
		/// Replaces the text within the given <see cref="TextRange"/> only if the existing text differs from the requested text.
		/// </summary>
		/// <param name="change">The document change instance being used to manage operations.</param>
		/// <param name="textRange">The <see cref="TextRange"/> to replace.</param>
		/// <param name="text">The replacement text.</param>
		internal static void ReplaceIfDifferent(ITextChange change, TextRange textRange, string text) {
			// An empty range with empty text would produce a no-op change, so it is skipped
			// outright.
			if ((textRange.Length == 0) && String.IsNullOrEmpty(text))
				return;

			// Only differing text is replaced, so already formatted code adds no operations to the
			// change.
			if (change.Snapshot.GetSubstring(textRange) != text)
				change.ReplaceText(textRange, text);
		}
		
		/// <summary>
		/// Returns a value indicating whether the line following the <paramref name="tokenId"/> requires leading whitespace adjustment.
		/// </summary>
		/// <param name="data">The current data.</param>
		/// <param name="tokenId">The token ID.</param>
		/// <returns>
		/// <c>true</c> if the line following the <paramref name="tokenId"/> requires leading whitespace adjustment; otherwise, <c>false</c>.
		/// </returns>
		private static bool RequiresLeadingWhitespaceAdjustmentOnNextLine(JavaScriptFormatData data, int tokenId) {
			switch (tokenId) {
				// Comma
				case (JavaScriptTokenId.Comma) :
					// A comma re-indents the next line only inside braces after a colon in the
					// same statement, which covers object literal members such as "a: 1," but not
					// argument lists.
					return (data.IndentLevelStack.Count > 0) && (data.IndentLevelStack[0].Kind == IndentLevelKind.CurlyBraces) && data.IndentLevelStack[0].ColonSinceLastStatementTerminator;

				case (JavaScriptTokenId.Colon) :
				case (JavaScriptTokenId.SemiColon) :
					return true;
					
				default :
					return false;
			}
		}
		
		/// <summary>
		/// Returns a value indicating whether the switch option has a block statement.
		/// </summary>
		/// <param name="reader">The <see cref="ITextSnapshotReader"/>.</param>
		/// <returns>
		/// <c>true</c> if the switch option has a block statements; otherwise, <c>false</c>.
		/// </returns>
		private static bool SwitchOptionHasBlockStatement(ITextSnapshotReader reader) {
			var offset = reader.Offset;
			reader.GoToNextToken();
			try {
				var currentToken = reader.ReadToken();
				var foundColonToken = false;
				while (currentToken != null) {
					switch (currentToken.Id) {
						// Still in "case" text
						case JavaScriptTokenId.Whitespace :
						case JavaScriptTokenId.LineTerminator :
						case JavaScriptTokenId.Dot :
						case JavaScriptTokenId.CommentSingleLine :
						case JavaScriptTokenId.CommentMultiLine :
						case JavaScriptTokenId.Identifier :
						case JavaScriptTokenId.LiteralDecimalInteger :
						case JavaScriptTokenId.LiteralHexadecimalInteger :
						case JavaScriptTokenId.LiteralReal :
						case JavaScriptTokenId.LiteralDoubleQuoteString :
						case JavaScriptTokenId.LiteralSingleQuoteString :
						case JavaScriptTokenId.LiteralRegularExpression :
							// Don't care
							break;
						
						// Find the first colon
						case JavaScriptTokenId.Colon :
							if (foundColonToken)
								// Found the second colon before a left curly brace, which is not a switch option block
								return false;
							
							foundColonToken = true;
							break;
						
						// Hit first opening curly brace... the first way out
						case JavaScriptTokenId.OpenCurlyBrace :
							return foundColonToken;
						
						// Any other token and we're not interested
						default :
							return false;
					}
					
					currentToken = reader.ReadToken();
				}
			} finally {
				// The finally block restores the reader even on an early return, since the
				// caller's loop still relies on its offset.
				reader.Offset = offset;
			}

			// Reached the end of document...
			return false;
		}
		
		/// <summary>
		/// Translates the <see cref="TextSnapshotOffset"/> given to the <see cref="IJavaScriptParseData.Snapshot"/> snapshot instance,
		/// if valid.  The parse data snapshot may not be equal to the snapshot since the data was produced in a background thread.
		/// </summary>
		/// <param name="parseData">The parse data to translate to.</param>
		/// <param name="snapshotOffset">The original <see cref="TextSnapshotOffset"/>.</param>
		/// <returns>The translated snapshot offset; otherwise, <c>null</c>.</returns>
		private static TextSnapshotOffset TranslateToParseDataSnapshot(IJavaScriptParseData parseData, TextSnapshotOffset snapshotOffset) {
			var parseDataSnapshotOffset = snapshotOffset;

			// Translate to the snapshot range of the parse data (which is likely of an older version of the text snapshot)
			if ((parseData != null) && (parseData.Snapshot != null) && (parseDataSnapshotOffset.Snapshot.Document == parseData.Snapshot.Document))
				parseDataSnapshotOffset = parseDataSnapshotOffset.TranslateTo(parseData.Snapshot, TextOffsetTrackingMode.Negative);

			return parseDataSnapshotOffset;
		}
		
		/// <summary>
		/// Applies formatting to the specified <see cref="TextSnapshotRange"/>.
		/// </summary>
		/// <param name="snapshotRange">The <see cref="TextSnapshotRange"/> to format.</param>
		public void Format(TextSnapshotRange snapshotRange) {
			var data = new JavaScriptFormatData(snapshotRange);
			// Without a code document there is no change to record edits into, so nothing is
			// formatted.
			if (data.Change == null)
				return;

			var token = data.Reader.Token;
			// Tokens are visited until the reader passes the requested end; a token starting
			// before that end is processed in full even if it reaches past it.
			while ((token != null) && (data.Reader.Offset < snapshotRange.EndOffset)) {
				this.ProcessToken(data, token);
				data.Reader.GoToNextToken();
				token = data.Reader.Token;
			}
			
			EnsureDocumentEndsWithEmptyLine(data, data.FirstWhitespaceOffset);
			
			// All edits are applied together as one auto-format change, and the sequential offset
			// mode lets the handlers keep using original snapshot offsets.
			data.Change.Apply();
		}
		
		/// <summary>
		/// Gets or sets whether a brace is on a new line.
		/// </summary>
		public bool IsOpeningBraceOnNewLine {
			get { return this.isOpeningBraceOnNewLine; }
			set { this.isOpeningBraceOnNewLine = value; }
		}
		
	}
	
}
