namespace QuaneniaSoftware.Text.Languages.VB.Implementation {

	using System;
	using System.Collections.Generic;
	using System.Diagnostics.CodeAnalysis;
	using QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation;
	using QuaneniaSoftware.Text.Languages.DotNet.Implementation;
	using QuaneniaSoftware.Text.Lexing;
	using QuaneniaSoftware.Text.Parsing;

	/// <summary>Formats a VB document with normalized whitespace and indent.</summary>
	public class VBTextFormatter : DotNetTextFormatterBase {
		#region Patterns

		internal enum IndentLevelKind {
			Unknown = 0,
			Namespace,
			Class,
			Enum,
			Interface,
			Module,
			Structure,
			Function,
			Sub,
			Event,
			AddHandler,
			RemoveHandler,
			RaiseEvent,
			Property,
			Get,
			Set,
			Operator,
			With,
			SyncLock,
			If,
			Select,
			Case,
			While,
			Do,
			For,
			Try,
			Using,
		}

		private bool openingBraceOnNewLine;

		internal class VBFormatData : FormatData {
			#region Constructor

			public VBFormatData(QuaneniaSoftware.Text.TextSnapshotRange snapshotRange) : base(snapshotRange) {
				this.IndentLevelStack = new List<IndentLevelKind>();
				// Each existing indent level gets an Unknown placeholder, so the stack depth
				// starts equal to IndentLevel and a closing keyword can pop levels opened outside
				// the formatted range.
				for (int i = 0; i < this.IndentLevel; i++)
					this.IndentLevelStack.Insert(0, IndentLevelKind.Unknown);
				// The first token counts as starting a line when the reader is at offset 0 or at a
				// snapshot line start, so its leading whitespace is normalized to the indent.
				if (this.Reader != null)
					this.IsFirstNonWhitespaceTokenOnLine = (this.Reader.Offset == 0) || (this.Reader.IsAtSnapshotLineStart);
			}

			#endregion
			#region FirstWhitespaceOffset

			/// <summary>Gets or sets the first whitespace offset.</summary>
			/// <value>The first whitespace offset.</value>
			public int? FirstWhitespaceOffset { get; set; }

			#endregion
			#region IndentLevelStack

			/// <summary>Gets the indent level stack.</summary>
			/// <value>The indent level stack.</value>
			public List<IndentLevelKind> IndentLevelStack { get; private set; }

			#endregion
			#region IsFirstNonWhitespaceTokenOnLine

			/// <summary>Gets or sets a value indicating if the token is the first non-whitespace token on the line.</summary>
			/// <value>
			///   <c>true</c> if the token is the first non-whitespace token on the line; otherwise, <c>false</c>.</value>
			public bool IsFirstNonWhitespaceTokenOnLine { get; set; }

			#endregion
			#region LastSignificantTokenId

			/// <summary>Gets or sets the last significant token ID.</summary>
			/// <value>The last significant token ID.</value>
			public int? LastSignificantTokenId { get; set; }

			#endregion
			#region LineStartOffset

			/// <summary>Gets or sets the line start offset.</summary>
			/// <value>The line start offset.</value>
			public int? LineStartOffset { get; set; }

			#endregion
			#region PendingIndentLevelKind

			/// <summary>Gets or sets the pending indent level kind that is being tracked.</summary>
			/// <value>The pending indent level kind that is being tracked.</value>
			public IndentLevelKind? PendingIndentLevelKind { get; set; }

			#endregion
		}

		#endregion
		#region AdjustWhitespaceBetweenTokens

		/// <summary>Adjusts whitespace between two tokens.</summary>
		/// <param name="change">A <see cref="ITextChange"/>.</param>
		/// <param name="textRange">The <see cref="TextRange"/> to normalize.</param>
		/// <param name="firstTokenId">The first token ID, which impacts the spacing.</param>
		/// <param name="secondTokenId">The second token ID, which impacts the spacing.</param>
		/// <remarks>A single space is between the tokens unless it is determined that no spaces are needed between them.  This method expects to be called such that any braces or indents are already normalized and respected.</remarks>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		[SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "QuaneniaSoftware.Text.Languages.DotNet.Implementation.DotNetTextFormatterBase.ReplaceIfDifferent(QuaneniaSoftware.Text.ITextChange,QuaneniaSoftware.Text.TextRange,System.String)")]
		private static void AdjustWhitespaceBetweenTokens(ITextChange change, TextRange textRange, int firstTokenId, int secondTokenId) {
			// An empty string means the tokens are joined with no space between them.
			string toInsert = string.Empty;

			if (VBTokenId.IsKeywordClassificationType(firstTokenId)) {
				switch (firstTokenId) {
					case VBTokenId.AddHandler:
					case VBTokenId.AddressOf:
					case VBTokenId.Boolean:
					case VBTokenId.Byte:
					case VBTokenId.Call:
					case VBTokenId.CBool:
					case VBTokenId.CByte:
					case VBTokenId.CChar:
					case VBTokenId.CDate:
					case VBTokenId.CDbl:
					case VBTokenId.CDec:
					case VBTokenId.Char:
					case VBTokenId.CInt:
					case VBTokenId.CLng:
					case VBTokenId.CObj:
					case VBTokenId.CSByte:
					case VBTokenId.CShort:
					case VBTokenId.CSng:
					case VBTokenId.CStr:
					case VBTokenId.CType:
					case VBTokenId.CUInt:
					case VBTokenId.CULng:
					case VBTokenId.CUShort:
					case VBTokenId.Date:
					case VBTokenId.Decimal:
					case VBTokenId.DirectCast:
					case VBTokenId.Double:
					case VBTokenId.False:
					case VBTokenId.Function:
					case VBTokenId.GetType:
					case VBTokenId.GetXmlNamespace:
					case VBTokenId.Integer:
					case VBTokenId.Long:
					case VBTokenId.Me:
					case VBTokenId.MyBase:
					case VBTokenId.MyClass:
					case VBTokenId.NameOf:
					case VBTokenId.New:
					case VBTokenId.Nothing:
					case VBTokenId.Object:
					case VBTokenId.RemoveHandler:
					case VBTokenId.SByte:
					case VBTokenId.Short:
					case VBTokenId.Single:
					case VBTokenId.String:
					case VBTokenId.Sub:
					case VBTokenId.SyncLock:
					case VBTokenId.True:
					case VBTokenId.TryCast:
					case VBTokenId.UInteger:
					case VBTokenId.ULong:
					case VBTokenId.UShort: {
						// After a keyword, no space goes before punctuation such as "(", "." or
						// ",", so "CInt(x)" and "Me.Foo" stay tight.
						switch (secondTokenId) {
							case VBTokenId.AtSign:
							case VBTokenId.CloseParenthesis:
							case VBTokenId.CloseSquareBrace:
							case VBTokenId.Colon:
							case VBTokenId.Comma:
							case VBTokenId.Dot:
							case VBTokenId.ExclamationPoint:
							case VBTokenId.LineTerminator:
							case VBTokenId.OpenParenthesis:
							case VBTokenId.OpenSquareBrace:
							case VBTokenId.QuestionMark:
							case VBTokenId.TripleDot:
								break;
							// The spacing is left as typed around < and >, since they can be
							// comparison operators or generic and XML delimiters.
							case VBTokenId.GreaterThan:
							case VBTokenId.LessThan:
								return;
							default:
								toInsert = " ";
								break;
						}
						break;
					}
					default:
						toInsert = " ";
						break;
				}
			}
			else if (VBTokenId.IsPreprocessorKeywordClassificationType(firstTokenId))
				return;   // No normalization
			else if (VBTokenId.IsOperatorClassificationType(firstTokenId)) {   // Operators
				switch (firstTokenId) {
					case VBTokenId.GreaterThan:
					case VBTokenId.LessThan:
						return;
					default:
						toInsert = " ";
						break;
				}
			}
			else {   // Other
				switch (firstTokenId) {
					case VBTokenId.Colon:
					case VBTokenId.ColonEquals:
					case VBTokenId.Comma: {
						toInsert = " ";
						break;
					}
					case VBTokenId.AtSign:
					case VBTokenId.Dot:
					case VBTokenId.ExclamationPoint:
					case VBTokenId.OpenParenthesis:
					case VBTokenId.OpenSquareBrace:
					case VBTokenId.QuestionMark:
					case VBTokenId.TripleDot: {
						// The space before a line continuation is kept even after an opening
						// token, because the continuation character needs whitespace before it.
						if (secondTokenId == VBTokenId.LineContinuation)
							toInsert = " ";
						break;
					}
					case VBTokenId.CloseParenthesis:
					case VBTokenId.CloseSquareBrace: {
						switch (secondTokenId) {
							case VBTokenId.AtSign:
							case VBTokenId.CloseParenthesis:
							case VBTokenId.CloseSquareBrace:
							case VBTokenId.Comma:
							case VBTokenId.Dot:
							case VBTokenId.ExclamationPoint:
							case VBTokenId.LineTerminator:
							case VBTokenId.OpenParenthesis:
							case VBTokenId.OpenSquareBrace:
							case VBTokenId.QuestionMark:
							case VBTokenId.TripleDot:
								break;
							default:
								toInsert = " ";
								break;
						}
						break;
					}
					case VBTokenId.CharacterLiteral:
					case VBTokenId.DateLiteral:
					case VBTokenId.DecimalLiteral:
					case VBTokenId.DoubleLiteral:
					case VBTokenId.Identifier:
					case VBTokenId.IntegerLiteral:
					case VBTokenId.LongLiteral:
					case VBTokenId.SingleLiteral:
					case VBTokenId.StringLiteral: {
						switch (secondTokenId) {
							case VBTokenId.AtSign:
							case VBTokenId.CloseParenthesis:
							case VBTokenId.CloseSquareBrace:
							case VBTokenId.Comma:
							case VBTokenId.Dot:
							case VBTokenId.ExclamationPoint:
							case VBTokenId.LineTerminator:
							case VBTokenId.OpenParenthesis:
							case VBTokenId.OpenSquareBrace:
							case VBTokenId.QuestionMark:
							case VBTokenId.TripleDot:
								break;
							case VBTokenId.GreaterThan:
							case VBTokenId.LessThan:
								return;
							default:
								toInsert = " ";
								break;
						}
						break;
					}
					case VBTokenId.CloseCurlyBrace:
					case VBTokenId.SingleLineComment:
					case VBTokenId.Hash:
					case VBTokenId.OpenCurlyBrace:
					case VBTokenId.RemComment:
					case VBTokenId.DocumentationCommentDelimiter:
					case VBTokenId.DocumentationCommentTag:
					case VBTokenId.DocumentationCommentText:
					// Comment text, "#" and curly braces keep their original spacing.
					default:
						return;
				}
			}

			// This writes only when the existing whitespace differs from toInsert, so text that is
			// already formatted produces no edits.
			DotNetTextFormatterBase.ReplaceIfDifferent(change, textRange, toInsert);
		}

		#endregion
		#region GetNextSignificantToken

		/// <summary>Gets the next significant token from the reader.</summary>
		/// <param name="reader">An <see cref="ITextSnapshotReader"/>.</param>
		/// <returns>The next significant <see cref="IToken"/>.</returns>
		/// <remarks>The reader's offset is not affected by this method.</remarks>
		private static IToken GetNextSignificantToken(ITextSnapshotReader reader) {
			// The offset is restored so that this lookahead never moves the main loop's position;
			// callers advance it explicitly.
			int orgOffset = reader.Offset;
			// Only whitespace is skipped, so a line terminator is returned as the next token and
			// the lookahead stays on the current line.
			reader.GoToNextToken(delegate(IToken t) { return (t != null) && (t.Id != VBTokenId.Whitespace); });
			IToken result = reader.Token;
			reader.Offset = orgOffset;
			return result;
		}

		#endregion
		#region IndentLevelPop

		/// <summary>Pops off the top indent level if it matches the specified type.</summary>
		/// <param name="data">A <see cref="VBFormatData"/>.</param>
		/// <param name="indentLevelKind">An <see cref="IndentLevelKind"/> that must match the top of the stack to pop.</param>
		/// <param name="searchAncestorLevels">A value indicating whether all ancestor indent levels should be popped to match the <paramref name="indentLevelKind"/>.</param>
		/// <returns><see langword="true"/> if levels were popped off; otherwise <see langword="false"/>.</returns>
		private static bool IndentLevelPop(VBFormatData data, IndentLevelKind? indentLevelKind, bool searchAncestorLevels) {
			if (indentLevelKind != null) {
				for (int i = 0; i < data.IndentLevelStack.Count; i++) {
					// An Unknown entry matches any kind, so levels seeded by the constructor or
					// left from unmatched blocks are popped by the first closer that reaches them.
					if ((data.IndentLevelStack[i] == indentLevelKind.Value) || (data.IndentLevelStack[i] == IndentLevelKind.Unknown)) {
						// The matching entry sits at index i with i entries above it, so i + 1
						// levels come off. For example, with the stack [If, For, Sub], popping Sub
						// removes all 3 entries and lowers IndentLevel by 3.
						int count = i + 1;
						data.IndentLevelStack.RemoveRange(0, count);
						// The value is clamped at zero so that a stack holding more entries than
						// IndentLevel can never drive the indent negative.
						data.IndentLevel = Math.Max(0, data.IndentLevel - count);
						return true;
					}
					// Without an ancestor search, only the top entry is compared, and a mismatch
					// pops nothing.
					if (!searchAncestorLevels)
						break;
				}
			}
			return false;
		}

		#endregion
		#region IndentLevelPush

		/// <summary>Pushes the pending indent level kind onto the stack.</summary>
		/// <param name="data">A <see cref="VBFormatData"/>.</param>
		private static void IndentLevelPush(VBFormatData data) {
			if (data.PendingIndentLevelKind == null)
				return;	// No pending indent...nothing to push

			data.IndentLevel++;
			// Index 0 is the top of the stack, and every pop removes entries from the front.
			data.IndentLevelStack.Insert(0, data.PendingIndentLevelKind.Value);
			data.PendingIndentLevelKind = null;
		}

		#endregion
		#region MapTokenToIndentLevelKind
		
		/// <summary>Maps a token ID to an indent level kind.</summary>
		/// <param name="token">The <see cref="IToken"/> to map.</param>
		/// <returns>An <see cref="IndentLevelKind"/> or <see langword="null"/>.</returns>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		private static IndentLevelKind? MapTokenToIndentLevelKind(IToken token) {
			switch (token.Id) {
				case VBTokenId.Namespace: {
					return IndentLevelKind.Namespace;
				}
				case VBTokenId.Class: {
					return IndentLevelKind.Class;
				}
				case VBTokenId.Enum: {
					return IndentLevelKind.Enum;
				}
				case VBTokenId.Interface: {
					return IndentLevelKind.Interface;
				}
				case VBTokenId.Module: {
					return IndentLevelKind.Module;
				}
				case VBTokenId.Structure: {
					return IndentLevelKind.Structure;
				}
				case VBTokenId.Function: {
					return IndentLevelKind.Function;
				}
				case VBTokenId.Sub: {
					return IndentLevelKind.Sub;
				}
				case VBTokenId.Event: {
					return IndentLevelKind.Event;
				}
				case VBTokenId.AddHandler: {
					return IndentLevelKind.AddHandler;
				}
				case VBTokenId.RemoveHandler: {
					return IndentLevelKind.RemoveHandler;
				}
				case VBTokenId.RaiseEvent: {
					return IndentLevelKind.RaiseEvent;
				}
				case VBTokenId.Property: {
					return IndentLevelKind.Property;
				}
				case VBTokenId.Get: {
					return IndentLevelKind.Get;
				}
				case VBTokenId.Set: {
					return IndentLevelKind.Set;
				}
				case VBTokenId.Operator: {
					return IndentLevelKind.Structure;
				}
				case VBTokenId.With: {
					return IndentLevelKind.With;
				}
				case VBTokenId.SyncLock: {
					return IndentLevelKind.SyncLock;
				}
				// Else and ElseIf map to If, and Loop maps to Do, so these continuation and
				// closing keywords match the level opened by their block keyword.
				case VBTokenId.Else:
				case VBTokenId.ElseIf:
				case VBTokenId.If: {
					return IndentLevelKind.If;
				}
				case VBTokenId.Select: {
					return IndentLevelKind.Select;
				}
				case VBTokenId.Case: {
					return IndentLevelKind.Case;
				}
				case VBTokenId.While: {
					return IndentLevelKind.While;
				}
				case VBTokenId.Do:
				case VBTokenId.Loop: {
					return IndentLevelKind.Do;
				}
				case VBTokenId.For:
				case VBTokenId.Next: {
					return IndentLevelKind.For;
				}
				case VBTokenId.Catch:
				case VBTokenId.Finally:
				case VBTokenId.Try: {
					return IndentLevelKind.Try;
				}
				case VBTokenId.Using: {
					return IndentLevelKind.Using;
				}
				default:
					break;
			}	// End switch

			return null;
		}

		#endregion
		#region ProcessCommentToken

		/// <summary>Processes a comment token.</summary>
		/// <param name="data">A <see cref="VBFormatData"/>.</param>
		/// <param name="token">The <see cref="IToken"/> to process.</param>
		private static void ProcessCommentToken(VBFormatData data, IToken token) {
			// A comment alone on a line gets the current indent. Text after the comment start is
			// never spaced, because the previous token is cleared.
			if (data.IsFirstNonWhitespaceTokenOnLine)
				DotNetTextFormatterBase.NormalizeLeadingWhitespace(data.Change, true, new TextRange(data.FirstWhitespaceOffset ?? data.LineStartOffset ?? token.StartOffset, token.StartOffset), data.IndentLevel);

			// The comment consumes any pending whitespace, so it is not trimmed later as trailing
			// whitespace.
			data.FirstWhitespaceOffset = null;
			data.IsFirstNonWhitespaceTokenOnLine = false;
			data.LastSignificantTokenId = null;
		}

		#endregion
		#region ProcessKeywordEndToken

		/// <summary>Processes an "End Xxx" keyword token.</summary>
		/// <param name="data">A <see cref="VBFormatData"/>.</param>
		/// <param name="token">The <see cref="IToken"/> to process.</param>
		private static void ProcessKeywordEndToken(VBFormatData data, IToken token) {
			bool isSecondSpaceExtended = false;

			// Get the next significant token
			IToken nextToken = GetNextSignificantToken(data.Reader);
			if (nextToken != null) {
				IndentLevelKind? nextIndentLevelKind = MapTokenToIndentLevelKind(nextToken);
				if (nextIndentLevelKind.HasValue) {
					// The search reaches through ancestors, so "End Sub" also closes any unclosed
					// inner blocks above the Sub.
					IndentLevelPop(data, nextIndentLevelKind.Value, true);
					// The reader moves to the keyword after "End", so the main loop's next advance
					// skips it and that keyword is never processed as an opener of its own.
					data.Reader.Offset = nextToken.StartOffset;
					// The "End" line closes a block and must not open one, so any kind already
					// pending is dropped.
					data.PendingIndentLevelKind = null;	// Override any pending indent level

					// Adjust the whitespace between the "End" keyword and the next keyword
					isSecondSpaceExtended = true;
				}
			}

			ProcessOtherTokenWhitespace(data, token);
			if (isSecondSpaceExtended)
				AdjustWhitespaceBetweenTokens(data.Change, new TextRange(token.EndOffset, nextToken.StartOffset), token.Id, nextToken.Id);

			data.FirstWhitespaceOffset = null;
			data.IsFirstNonWhitespaceTokenOnLine = false;
			data.LastSignificantTokenId = token.Id;
		}

		#endregion
		#region ProcessKeywordExitToken

		/// <summary>Processes an "Exit Xxx" keyword token.</summary>
		/// <param name="data">A <see cref="VBFormatData"/>.</param>
		/// <param name="token">The <see cref="IToken"/> to process.</param>
		private static void ProcessKeywordExitToken(VBFormatData data, IToken token) {
			bool isSecondSpaceExtended = false;

			// Get the next significant token
			IToken nextToken = GetNextSignificantToken(data.Reader);
			if (nextToken != null) {
				switch (nextToken.Id) {
					case VBTokenId.Do:
					case VBTokenId.For:
					case VBTokenId.Function:
					case VBTokenId.Property:
					case VBTokenId.Select:
					case VBTokenId.Sub:
					case VBTokenId.Try:
					case VBTokenId.While: {
						// Skipping the keyword after "Exit" keeps "Exit For" or "Exit Sub" from
						// being taken as the start of a new block.
						data.Reader.Offset = nextToken.StartOffset;
						isSecondSpaceExtended = true;
						break;
					}
					default:
						break;
				}	// End switch
			}

			ProcessOtherTokenWhitespace(data, token);
			if (isSecondSpaceExtended)
				AdjustWhitespaceBetweenTokens(data.Change, new TextRange(token.EndOffset, nextToken.StartOffset), token.Id, nextToken.Id);

			data.FirstWhitespaceOffset = null;
			data.IsFirstNonWhitespaceTokenOnLine = false;
			data.LastSignificantTokenId = token.Id;
		}

		#endregion
		#region ProcessKeywordLoopToken

		/// <summary>Processes a "Loop Xxx" keyword token.</summary>
		/// <param name="data">A <see cref="VBFormatData"/>.</param>
		/// <param name="token">The <see cref="IToken"/> to process.</param>
		private static void ProcessKeywordLoopToken(VBFormatData data, IToken token) {
			IndentLevelKind? keywordIndentLevelKind = MapTokenToIndentLevelKind(token);
			if (keywordIndentLevelKind != null) {
				IndentLevelPop(data, keywordIndentLevelKind, true);
				data.PendingIndentLevelKind = null;	// Override any pending indent level
			}

			ProcessOtherTokenWhitespace(data, token);
			data.FirstWhitespaceOffset = null;
			data.IsFirstNonWhitespaceTokenOnLine = false;
			data.LastSignificantTokenId = token.Id;
		}

		#endregion
		#region ProcessKeywordNextToken

		/// <summary>Processes a "Next" keyword token.</summary>
		/// <param name="data">A <see cref="VBFormatData"/>.</param>
		/// <param name="token">The <see cref="IToken"/> to process.</param>
		private static void ProcessKeywordNextToken(VBFormatData data, IToken token) {
			// "Resume Next" does not close a For loop, so the indent is left as it is.
			if (data.LastSignificantTokenId != VBTokenId.Resume) {
				IndentLevelKind? keywordIndentLevelKind = MapTokenToIndentLevelKind(token);
				if (keywordIndentLevelKind != null) {
					IndentLevelPop(data, keywordIndentLevelKind, true);
					data.PendingIndentLevelKind = null;	// Override any pending indent level
				}
			}

			ProcessOtherTokenWhitespace(data, token);
			data.FirstWhitespaceOffset = null;
			data.IsFirstNonWhitespaceTokenOnLine = false;
			data.LastSignificantTokenId = token.Id;
		}

		#endregion
		#region ProcessLineTerminatorToken

		/// <summary>Processes a line terminator token.</summary>
		/// <param name="data">A <see cref="VBFormatData"/>.</param>
		/// <param name="token">The <see cref="IToken"/> to process.</param>
		[SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "QuaneniaSoftware.Text.Languages.DotNet.Implementation.DotNetTextFormatterBase.ReplaceIfDifferent(QuaneniaSoftware.Text.ITextChange,QuaneniaSoftware.Text.TextRange,System.String)")]
		private static void ProcessLineTerminatorToken(VBFormatData data, IToken token) {
			// Whitespace that runs up to the end of a line is trailing. Before a line continuation
			// it is kept as a single space, since the continuation character needs a space in
			// front of it; otherwise it is removed.
			if (data.FirstWhitespaceOffset != null) {
				if (token.Id == VBTokenId.LineContinuation)	// Replace whitespace with a single space
					DotNetTextFormatterBase.ReplaceIfDifferent(data.Change, new TextRange(data.FirstWhitespaceOffset.Value, token.StartOffset), " ");
				else	// Delete the whitespace before the line terminator
					data.Change.DeleteText(new TextRange(data.FirstWhitespaceOffset.Value, token.StartOffset));
				data.FirstWhitespaceOffset = null;
			}

			// A pending block is pushed only at the end of its line, so the line that opens a
			// block keeps the outer indent and only the following lines are indented.
			IndentLevelPush(data);

			data.IsFirstNonWhitespaceTokenOnLine = true;
			// The next line's leading whitespace starts here, and this offset is the fallback
			// range start when no whitespace token comes before the first token.
			data.LineStartOffset = token.EndOffset;
			// Clearing the previous token stops spacing rules from being applied across a line
			// break.
			data.LastSignificantTokenId = null;
		}

		#endregion
		#region ProcessOtherToken

		/// <summary>Processes an "other" token.</summary>
		/// <param name="data">A <see cref="VBFormatData"/>.</param>
		/// <param name="token">The <see cref="IToken"/> to process.</param>
		private static void ProcessOtherToken(VBFormatData data, IToken token) {
			bool updatePending = true;
			switch (token.Id) {
				case VBTokenId.Case: {
					// The first "Case" after "Select" opens the case level without popping
					// anything. Each later Case pops only the previous Case on top and then opens
					// its own level.
					updatePending = data.LastSignificantTokenId != VBTokenId.Select;
					if (updatePending)
						IndentLevelPop(data, MapTokenToIndentLevelKind(token), false);
					break;
				}
				case VBTokenId.Catch:
				case VBTokenId.Else:
				case VBTokenId.ElseIf:
				case VBTokenId.Finally: {
					// Catch, Else, ElseIf and Finally close the preceding branch and then register
					// a new level of the same kind, so the branch body is indented again.
					IndentLevelPop(data, MapTokenToIndentLevelKind(token), true);
					break;
				}
				default:
					break;
			}	// End switch

			ProcessOtherTokenWhitespace(data, token);
			if (updatePending)
				UpdatePendingIndentLevelKind(data, token);

			data.FirstWhitespaceOffset = null;
			data.IsFirstNonWhitespaceTokenOnLine = false;
			data.LastSignificantTokenId = token.Id;
		}

		#endregion
		#region ProcessOtherTokenWhitespace

		/// <summary>Processes whitespace around an "other" token.</summary>
		/// <param name="data">A <see cref="VBFormatData"/>.</param>
		/// <param name="token">The <see cref="IToken"/> to process.</param>
		private static void ProcessOtherTokenWhitespace(VBFormatData data, IToken token) {
			if (data.IsFirstNonWhitespaceTokenOnLine) {
				// Preprocessor directives always start at column zero, whatever the block depth.
				if (VBTokenId.IsPreprocessorKeywordClassificationType(token.Id))
					DotNetTextFormatterBase.NormalizeLeadingWhitespace(data.Change, true, new TextRange(data.FirstWhitespaceOffset ?? data.LineStartOffset ?? token.StartOffset, token.StartOffset), 0);	// Preprocessor keywords have no leading whitespace
				else
					DotNetTextFormatterBase.NormalizeLeadingWhitespace(data.Change, true, new TextRange(data.FirstWhitespaceOffset ?? data.LineStartOffset ?? token.StartOffset, token.StartOffset), data.IndentLevel);
			}
			else if (data.LastSignificantTokenId != null) {
				// With no whitespace token between the two tokens, the range is empty at the token
				// start, so a needed space is inserted there.
				AdjustWhitespaceBetweenTokens(data.Change, new TextRange(data.FirstWhitespaceOffset ?? token.StartOffset, token.StartOffset), data.LastSignificantTokenId.Value, token.Id);
			}
		}

		#endregion
		#region ProcessToken

		/// <summary>Processes a token.</summary>
		/// <param name="data">A <see cref="VBFormatData"/>.</param>
		/// <param name="token">The <see cref="IToken"/> to process.</param>
		private static void ProcessToken(VBFormatData data, IToken token) {
			switch (token.Id) {
				// Normalize whitespace
				case VBTokenId.Whitespace: {
					ProcessWhitespaceToken(data, token);
					break;
				}
				// Line termination
				case VBTokenId.LineContinuation:
				case VBTokenId.LineTerminator: {
					ProcessLineTerminatorToken(data, token);
					break;
				}
				// Comment start
				case VBTokenId.SingleLineComment:
				case VBTokenId.RemComment:
				case VBTokenId.DocumentationCommentDelimiter: {
					ProcessCommentToken(data, token);
					break;
				}
				// Specific indent pop cases
				case VBTokenId.End: {
					ProcessKeywordEndToken(data, token);
					break;
				}
				case VBTokenId.Exit: {
					ProcessKeywordExitToken(data, token);
					break;
				}
				case VBTokenId.Loop: {
					ProcessKeywordLoopToken(data, token);
					break;
				}
				case VBTokenId.Next: {
					ProcessKeywordNextToken(data, token);
					break;
				}
				// Other
				default: {
					ProcessOtherToken(data, token);
					break;
				}
			}	// End switch
		}

		#endregion
		#region ProcessWhitespaceToken

		/// <summary>Processes a whitespace token.</summary>
		/// <param name="data">A <see cref="VBFormatData"/>.</param>
		/// <param name="token">The <see cref="IToken"/> to process.</param>
		private static void ProcessWhitespaceToken(VBFormatData data, IToken token) {
			// Only the first whitespace token's start is kept, so adjacent whitespace tokens form
			// one range to normalize.
			if (data.FirstWhitespaceOffset == null)
				data.FirstWhitespaceOffset = token.StartOffset;
		}

		#endregion
		#region UpdatePendingIndentLevelKind

		/// <summary>Updates the pending indent level kind.</summary>
		/// <param name="data">A <see cref="VBFormatData"/>.</param>
		/// <param name="token">The <see cref="IToken"/> to process.</param>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		private static void UpdatePendingIndentLevelKind(VBFormatData data, IToken token) {
			// If an indent level is already pending, then don't trust the current token
			if (data.PendingIndentLevelKind != null)
				return;

			IndentLevelKind? kind = MapTokenToIndentLevelKind(token);
			if (kind != null) {
				switch (token.Id) {
					case VBTokenId.AddHandler:
					case VBTokenId.RaiseEvent:
					case VBTokenId.RemoveHandler: {
						// Only event accessors with a parameter list start a block
						IToken nextToken = GetNextSignificantToken(data.Reader);
						// Without a following "(", these keywords are statements or handler calls
						// rather than accessor declarations.
						if ((nextToken == null) || (nextToken.Id != VBTokenId.OpenParenthesis))
							return;
						break;
					}
					case VBTokenId.Do:
					case VBTokenId.For: {
						// Ignore "Continue Xxx" and "Loop Xxx"
						if ((data.LastSignificantTokenId == VBTokenId.Continue) || (data.LastSignificantTokenId == VBTokenId.Loop))
							return;
						break;
					}
					case VBTokenId.Else:
					case VBTokenId.If: {
						// Only a multi-line "If...End If" starts a block
						IAstNode astNode = DotNetTextFormatterBase.GetContainingAstNode(data.Reader);
						// The containing AST node decides this, because single-line and multi-line
						// If look the same at the token level.
						if ((astNode == null) || (astNode.Id != DotNetAstNodeId.IfStatement) || (astNode.StartOffset == null) || (astNode.EndOffset == null))
							return;

						int? nodeLength = astNode.EndOffset - astNode.StartOffset;
						// The If statement only opens a block when its node is longer than six
						// characters and its text ends in "If", so a node closed by "End If"
						// qualifies while a single-line If, whose node ends elsewhere, pushes no
						// indent.
						if ((nodeLength <= 6) || (string.Compare(data.Reader.Snapshot.GetSubstring(astNode.EndOffset.Value - 2, 2), "If", StringComparison.OrdinalIgnoreCase) != 0))
							return;
						break;
					}
					case VBTokenId.Event: {
						// Only "Custom Event" starts a block
						if (data.LastSignificantTokenId != VBTokenId.Identifier)
							return;
						break;
					}
					case VBTokenId.Function:
					case VBTokenId.Sub: {
						// Only a declaration with a body starts a block
						IAstNode astNode = DotNetTextFormatterBase.GetContainingAstNode(data.Reader);
						// Declarations without a body, such as interface members or Declare
						// statements, open no level.
						if ((astNode != null) && ((astNode.Id == DotNetAstNodeId.MethodDeclaration) || (astNode.Id == DotNetAstNodeId.ConstructorDeclaration))) {
							MethodDeclaration methodDeclaration = astNode as MethodDeclaration;
							if ((methodDeclaration != null) && (methodDeclaration.Body != null))
								break;

							ConstructorDeclaration constructorDeclaration = astNode as ConstructorDeclaration;
							if ((constructorDeclaration != null) && (constructorDeclaration.Body != null))
								break;
						}
						return;
					}
					case VBTokenId.Property: {
						// Only a property with a body starts a block
						IAstNode astNode = DotNetTextFormatterBase.GetContainingAstNode(data.Reader);
						if ((astNode == null) || (astNode.Id != DotNetAstNodeId.PropertyDeclaration))
							return;

						PropertyDeclaration propertyDeclaration = astNode as PropertyDeclaration;
						if ((propertyDeclaration == null) || (propertyDeclaration.Body == null))
							return;
						break;
					}
					case VBTokenId.Select: {
						// Ignore query "Select" clauses
						IAstNode astNode = DotNetTextFormatterBase.GetContainingAstNode(data.Reader);
						// "Select" inside a query is a clause, not a "Select Case" block.
						if ((astNode != null) && (astNode.Id == DotNetAstNodeId.SelectQueryOperator))
							return;
						break;
					}
					case VBTokenId.While: {
						// These keywords before While continue or end a loop, or form a query
						// operator, so no block is opened.
						switch (data.LastSignificantTokenId) {
							// "Continue While"
							case VBTokenId.Continue:
							// "Loop While"
							case VBTokenId.Loop:
							// "Skip While"
							case VBTokenId.Skip:
							// "Take While"
							case VBTokenId.Take: {
								return;
							}
						}
						break;
					}
					case VBTokenId.With: {
						// Ignore object initializers
						IToken nextToken = GetNextSignificantToken(data.Reader);
						// "With {" is an object initializer closed by a brace, not a With block
						// closed by "End With".
						if ((nextToken != null) && (nextToken.Id == VBTokenId.OpenCurlyBrace))
							return;
						break;
					}
				}	// End switch

				data.PendingIndentLevelKind = kind;
			}
		}

		#endregion

		#region OpeningBraceOnNewLine

		/// <summary>Gets or sets whether opening braces (with block) are placed on a new line.</summary>
		/// <value><see langword="true"/> if opening braces (with block) are placed on a new line; otherwise <see langword="false"/>.</value>
		public bool OpeningBraceOnNewLine {
			get { return this.openingBraceOnNewLine; }
			set { this.openingBraceOnNewLine = value; }
		}

		#endregion

		#region Format

		/// <summary>Reformats the text in the specified <see cref="TextSnapshotRange"/>.</summary>
		/// <param name="snapshotRange">A <see cref="TextSnapshotRange"/>.</param>
		public override void Format(TextSnapshotRange snapshotRange) {
			VBFormatData data = new VBFormatData(snapshotRange);
			// With no change object nothing can be recorded, so formatting is skipped.
			if (data.Change == null)
				return;

			// Loop through tokens and handle them based on type
			for (IToken token = data.Reader.Token; (token != null) && (data.Reader.Offset < snapshotRange.EndOffset); token = data.Reader.Token) {
				// Handle different cases
				ProcessToken(data, token);

				// Advance to the next token
				data.Reader.GoToNextToken();
			}

			// End with a blank line
			EnsureDocumentEndsWithEmptyLine(data, data.FirstWhitespaceOffset);

			// Apply all changes
			data.Change.Apply();
		}

		#endregion
	}
}
