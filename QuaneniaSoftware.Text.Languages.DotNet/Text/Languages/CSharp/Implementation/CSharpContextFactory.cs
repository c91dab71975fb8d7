/*
 * Builds a DotNetContext that describes what sits at a caret offset in C# text, working from the
 * token stream rather than the parse tree. CreateContext makes a bare context and, for a
 * containing-invocation request, first walks back to the enclosing call to fill in the argument
 * positions. UpdateTargetExpression then handles comments, literals and preprocessor text, finds
 * the token that owns the member being typed, rebuilds that expression's source text and parses it
 * with CSharpParser. Last, UpdateLocation sets a location from the keyword or operator found
 * before the caret. One ITextSnapshotReader is passed through every helper and each one moves it,
 * so later steps depend on where earlier ones left reader.Token.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using QuaneniaSoftware.Text.Lexing;
using QuaneniaSoftware.Text.Parsing.LLParser;
using QuaneniaSoftware.Text.Languages.DotNet;
using QuaneniaSoftware.Text.Languages.DotNet.Implementation;
using QuaneniaSoftware.Text.Languages.DotNet.Ast;
using QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation;
using QuaneniaSoftware.Text.Languages.DotNet.Reflection;
using QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation;
using SimpleName = QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation.SimpleName;

namespace QuaneniaSoftware.Text.Languages.CSharp.Implementation {

	/// <summary>
	/// Provides a factory for creating language contexts.
	/// </summary>
	public class CSharpContextFactory : DotNetContextFactoryBase {

		/// <summary>
		/// Token budget shared by the four argument-list and type-argument-list scanners; once more
		/// than this many significant tokens have been stepped over, the scan gives up and returns
		/// false instead of walking on through the document.
		/// </summary>
		private const int MaxArgumentListTokensToScan = 200;
		/// <summary>
		/// Character distance, not a token count, that FindContainingInvocation may move back from
		/// the caret before it has seen a top-level comma; once a comma has set ArgumentIndex the
		/// limit no longer applies, so long earlier arguments don't end the search.
		/// </summary>
		private const int MaxInvocationOffsetsToScan = 500;

		/// <summary>
		/// Creates an expression from the specified native type keyword.
		/// </summary>
		/// <param name="keyword">The keyword to create the expression from.</param>
		/// <returns>An <see cref="Expression"/>.</returns>
		[SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation.SimpleName.#ctor(System.String,QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation.QualifiedName[])")]
		private static Expression CreateNativeTypeExpression(string keyword) {
			// Only the part of the resolved name after its last dot is kept, and it is placed
			// under global::System here: for a resolved name such as "System.Int32" the result is
			// the member access global::System.Int32. A keyword with no resolved name, or a name
			// with no dot, gives null.
			string nativeType = CSharpHelper.GetResolvedNativeType(keyword);
			if (nativeType != null) {
				int dotIndex = nativeType.LastIndexOf('.');
				if (dotIndex != -1) {
					return new MemberAccess() { TargetExpression = new MemberAccess() { Kind = MemberAccessKind.Global, Name = new SimpleName("System") }, Name = new SimpleName(nativeType.Substring(dotIndex + 1)) };
				}
			}

			return null;
		}

		/// <summary>
		/// Walks backward from the caret to the unmatched opening parenthesis or square bracket of
		/// the call or indexer that contains it, counting top-level commas on the way. For Foo(a,
		/// b, c) with the caret in c, the comma after b sets ArgumentIndex to 1 and
		/// ArgumentSnapshotOffset to just past that comma, the comma after a raises the index to 2,
		/// and the open parenthesis sets ArgumentListSnapshotOffset. On true the reader is left on
		/// the token that names the invoked member, which UpdateTargetExpression then reads.
		/// </summary>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		private static bool FindContainingInvocation(DotNetContext context, ITextSnapshotReader reader) {
			int startOffset = reader.Offset;
			IToken token = reader.ReadTokenReverse();
			while (token != null) {
				// The limit is checked against the distance moved back so far and applies only
				// until the first comma is met.
				if (context.ArgumentIndex == null &&
					startOffset - reader.Offset > MaxInvocationOffsetsToScan)
					return false;

				switch (token.Id) {
					case CSharpTokenId.CloseCurlyBracket:
						// A complete nested group, such as a lambda body, an inner call or an
						// indexer, is jumped over as a whole so its commas are not counted; a
						// closer with no match ends the search with false.
						if (!reader.GoToPreviousMatchingTokenById(CSharpTokenId.CloseCurlyBracket, CSharpTokenId.OpenCurlyBracket))
							return false;
						break;
					case CSharpTokenId.CloseParenthesis:
						if (!reader.GoToPreviousMatchingTokenById(CSharpTokenId.CloseParenthesis, CSharpTokenId.OpenParenthesis))
							return false;
						break;
					case CSharpTokenId.CloseSquareBracket:
						if (!reader.GoToPreviousMatchingTokenById(CSharpTokenId.CloseSquareBracket, CSharpTokenId.OpenSquareBracket))
							return false;
						break;
					// The first comma met is the one nearest the caret, so only it marks where the
					// caret's argument starts.
					case CSharpTokenId.Comma:
						if (context.ArgumentIndex != null) {
							context.ArgumentIndex = context.ArgumentIndex + 1;
						}
						else {
							context.ArgumentIndex = 1;
							context.ArgumentSnapshotOffset = new TextSnapshotOffset(reader.Snapshot, token.EndOffset);
						}
						break;
					// An opener with no matching closer means the caret is inside this list; if no
					// comma was seen, the caret is in the first argument, index 0, which starts
					// right at the list start.
					case CSharpTokenId.OpenParenthesis:
					case CSharpTokenId.OpenSquareBracket:
						context.ArgumentListSnapshotOffset = new TextSnapshotOffset(reader.Snapshot, token.EndOffset);
						if (context.ArgumentIndex == null) {
							context.ArgumentIndex = 0;
							context.ArgumentSnapshotOffset = context.ArgumentListSnapshotOffset;
						}

						// Look backward
						reader.GoToPreviousToken((t) => IsSignificantToken(t));
						token = reader.Token;
						if (token != null) {

							// Support ending on a closing type argument list
							if (token.Id == CSharpTokenId.GreaterThan) {
								if (!ScanBackwardOverTypeArgumentList(reader))
									return false;
								token = reader.Token;
							}

							if (token != null) {
								switch (token.Id) {
									// Only a name, base, this, a string literal or a native type
									// keyword counts as an invocation target; anything else, such
									// as an operator before a parenthesized expression, means the
									// group is not a call.
									case CSharpTokenId.StringLiteral:
									case CSharpTokenId.VerbatimStringLiteral:
									case CSharpTokenId.Identifier:
									case CSharpTokenId.Base:
									case CSharpTokenId.This:
										return true;
									default:
										return CSharpHelper.IsNativeType(token.Id);
								}
							}
							return false;
						}
						return false;
					// Statement and declaration keywords, an opening brace, a semicolon and
					// preprocessor tokens cannot occur inside an argument list, so meeting one
					// means the caret is not inside a call.
					default:
						if (!IsTokenAllowedInInvocation(token.Id))
							return false;
						break;
				}
				token = reader.ReadTokenReverse();
			}

			// Reached the start of the snapshot without finding an unmatched opener.
			return false;
		}

		/// <summary>
		/// Looks for a dot just before the caret and, if one is found, returns the token that
		/// starts the owner of the member being accessed and leaves the reader on it; endOffset
		/// becomes the dot's start, so the owner text excludes the dot. Without a dot it returns
		/// null and endOffset stays at the caret. Calls and generic types before the dot are
		/// stepped over: Foo(1).| returns Foo, List&lt;int&gt;.| returns List, and (a + b).|
		/// returns the open parenthesis.
		/// </summary>
		private static IToken FindOwnerToken(ITextSnapshotReader reader, out int endOffset) {
			endOffset = reader.Offset;
			reader.GoToPreviousToken((t) => IsSignificantToken(t));
			var token = reader.Token;
			if ((token != null) && (token.Id == CSharpTokenId.Dot)) {
				endOffset = token.StartOffset;

				// Skip backward to include the initializer of a member access
				reader.GoToPreviousToken((t) => IsSignificantToken(t));
				token = reader.Token;

				while (token != null) {
					switch (token.Id) {
						case CSharpTokenId.CloseParenthesis:
						case CSharpTokenId.CloseSquareBracket:
							// Passing false leaves the reader on the matching opener, which is
							// kept as openToken.
							if (ScanBackwardOverArgumentList(reader, false)) {
								var openToken = reader.Token;

								// Look backward more than one token for an identifier/keyword
								reader.GoToPreviousToken((t) => IsSignificantToken(t));
								token = reader.Token;
								// For a parenthesized group, the token before it decides whether
								// the group is an argument list or a parenthesized expression; a
								// square-bracket group always goes on to the token before it.
								if (openToken.Id == CSharpTokenId.OpenParenthesis) {
									bool found = false;
									switch (token.Id) {
										case CSharpTokenId.WhiteSpace:
										case CSharpTokenId.LineTerminator:
										case CSharpTokenId.OpenCurlyBracket:
										case CSharpTokenId.OpenSquareBracket:
										case CSharpTokenId.OpenParenthesis:
										case CSharpTokenId.Comma:
										case CSharpTokenId.Colon:
										case CSharpTokenId.SemiColon:
										case CSharpTokenId.Question:
										case CSharpTokenId.In:
										case CSharpTokenId.Addition:
										case CSharpTokenId.Subtraction:
										case CSharpTokenId.Multiplication:
										case CSharpTokenId.Division:
										case CSharpTokenId.Modulus:
										case CSharpTokenId.BitwiseAnd:
										case CSharpTokenId.BitwiseOr:
										case CSharpTokenId.ExclusiveOr:
										case CSharpTokenId.Negation:
										case CSharpTokenId.OnesComplement:
										case CSharpTokenId.Assignment:
										case CSharpTokenId.LessThan:
										case CSharpTokenId.NullCoalescing:
										case CSharpTokenId.Increment:
										case CSharpTokenId.Decrement:
										case CSharpTokenId.ConditionalAnd:
										case CSharpTokenId.ConditionalOr:
										case CSharpTokenId.PointerMemberAccess:
										case CSharpTokenId.Equality:
										case CSharpTokenId.Inequality:
										case CSharpTokenId.LessThanEqual:
										case CSharpTokenId.GreaterThanEqual:
										case CSharpTokenId.AdditionAssignment:
										case CSharpTokenId.SubtractionAssignment:
										case CSharpTokenId.MultiplicationAssignment:
										case CSharpTokenId.DivisionAssignment:
										case CSharpTokenId.ModulusAssignment:
										case CSharpTokenId.AndAssignment:
										case CSharpTokenId.OrAssignment:
										case CSharpTokenId.ExclusiveOrAssignment:
										case CSharpTokenId.LeftShift:
										case CSharpTokenId.LeftShiftAssignment:
											// A delimiter or operator before the parenthesis means
											// the group itself is the owner, so the open
											// parenthesis is returned and UpdateTargetExpression
											// parses the text from it up to the dot.
											found = true;
											token = openToken;
											break;
										// A > before the parenthesis either ends a generic
										// method's type arguments, which gives the method name, or
										// is a comparison, in which case the group is treated as a
										// parenthesized expression.
										case CSharpTokenId.GreaterThan:
											found = true;
											if (ScanBackwardOverTypeArgumentList(reader))
												token = reader.Token;
											else
												token = openToken;
											break;
									}
									if (found)
										return token;
								}
								// Re-examines the token before the group; a plain identifier falls
								// through to the break below and is returned.
								continue;
							}
							return null;
						// A generic type before the dot, as in List<int>.; a successful scan
						// leaves the reader on the type name.
						case CSharpTokenId.GreaterThan:
							if (ScanBackwardOverTypeArgumentList(reader)) {
								token = reader.Token;
								continue;
							}
							return null;
					}

					// Any other token ends the walk and is returned as the owner.
					break;
				}

				return token;
			}

			return null;
		}

		/// <summary>
		/// Lists tokens that cannot occur inside the expressions of an argument list: statement and
		/// declaration keywords, accessors, var, where, an opening brace, a semicolon and
		/// preprocessor parts. The invocation scans treat meeting one as proof that the caret is
		/// not inside the call.
		/// </summary>
		private static bool IsTokenAllowedInInvocation(int tokenId) {
			int id = tokenId;
			switch (id) {
				case CSharpTokenId.OpenCurlyBracket:
				case CSharpTokenId.SemiColon:
				case CSharpTokenId.Hash:
				case CSharpTokenId.PreprocessorKeyword:
				case CSharpTokenId.PreprocessorText:
				case CSharpTokenId.Abstract:
				case CSharpTokenId.Break:
				case CSharpTokenId.Case:
				case CSharpTokenId.Catch:
				case CSharpTokenId.Class:
				case CSharpTokenId.Const:
				case CSharpTokenId.Continue:
				case CSharpTokenId.Do:
				case CSharpTokenId.Else:
				case CSharpTokenId.Enum:
				case CSharpTokenId.Event:
				case CSharpTokenId.Explicit:
				case CSharpTokenId.Extern:
				case CSharpTokenId.Finally:
				case CSharpTokenId.Fixed:
				case CSharpTokenId.For:
				case CSharpTokenId.Foreach:
				case CSharpTokenId.Goto:
				case CSharpTokenId.If:
				case CSharpTokenId.Implicit:
				case CSharpTokenId.Interface:
				case CSharpTokenId.Internal:
				case CSharpTokenId.Lock:
				case CSharpTokenId.Namespace:
				case CSharpTokenId.Operator:
				case CSharpTokenId.Override:
				case CSharpTokenId.Private:
				case CSharpTokenId.Protected:
				case CSharpTokenId.Public:
				case CSharpTokenId.Readonly:
				case CSharpTokenId.Return:
				case CSharpTokenId.Sealed:
				case CSharpTokenId.Stackalloc:
				case CSharpTokenId.Static:
				case CSharpTokenId.Struct:
				case CSharpTokenId.Switch:
				case CSharpTokenId.Throw:
				case CSharpTokenId.Try:
				case CSharpTokenId.Unsafe:
				case CSharpTokenId.Using:
				case CSharpTokenId.Virtual:
				case CSharpTokenId.Volatile:
				case CSharpTokenId.While:
				case CSharpTokenId.Get:
				case CSharpTokenId.Set:
				case CSharpTokenId.Var:
				case CSharpTokenId.Where:
					return false;
				default:
					return true;
			}
		}

		/// <summary>
		/// Serves as the filter for every GoToPreviousToken and GoToNextToken call here, so
		/// comments, documentation comment delimiters, whitespace and line breaks are stepped over.
		/// A null token counts as significant.
		/// </summary>
		private static bool IsSignificantToken(IToken token) {
			if (token != null) {
				switch (token.Id) {
					case CSharpTokenId.DocumentationCommentDelimiter:
					case CSharpTokenId.MultiLineComment:
					case CSharpTokenId.EndOfLineComment:
					case CSharpTokenId.WhiteSpace:
					case CSharpTokenId.LineTerminator:
						return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Returns the parsed expression only when it spans the whole text; if it ends before
		/// text.Length, leaving trailing text unparsed, the result is null, so a partial parse
		/// never becomes the target.
		/// </summary>
		private static Expression ParseExpression(string text) {
			IDotNetParseData parseData = CSharpParser.ParseExpression(text);
			if (parseData != null) {
				Expression expr = parseData.Ast as Expression;
				if ((expr != null) && (expr.EndOffset == text.Length))
					return expr;
			}

			return null;
		}

		/// <summary>
		/// Expects the reader on a closing parenthesis or square bracket and walks back to the
		/// matching opener, counting nested parentheses, brackets and braces. It returns true only
		/// when the unmatched opener is the same kind as the starting closer, so ] meeting an
		/// unmatched ( gives false, as does an unmatched opening brace. With advancePastOpen the
		/// reader ends on the token before the opener; otherwise it stays on the opener.
		/// </summary>
		private static bool ScanBackwardOverArgumentList(ITextSnapshotReader reader, bool advancePastOpen) {
			IToken token = reader.Token;
			int braceCount = 0;
			int bracketCount = 0;
			int parenCount = 0;
			bool isParenthesis = (token.Id == CSharpTokenId.CloseParenthesis);

			reader.GoToPreviousToken((t) => IsSignificantToken(t));

			token = reader.Token;
			int loopGuardCount = 0;
			while (token != null) {
				switch (token.Id) {
					case CSharpTokenId.CloseCurlyBracket:
						braceCount++;
						break;
					case CSharpTokenId.CloseParenthesis:
						parenCount++;
						break;
					case CSharpTokenId.CloseSquareBracket:
						bracketCount++;
						break;
					case CSharpTokenId.OpenCurlyBracket:
						if (--braceCount < 0)
							return false;
						break;
					case CSharpTokenId.OpenParenthesis:
						if (--parenCount < 0) {
							if (advancePastOpen)
								reader.GoToPreviousToken((t) => IsSignificantToken(t));
							return isParenthesis;
						}
						break;
					case CSharpTokenId.OpenSquareBracket:
						if (--bracketCount < 0) {
							if (advancePastOpen)
								reader.GoToPreviousToken((t) => IsSignificantToken(t));
							return !isParenthesis;
						}
						break;
				}
				// Stops at the start of the snapshot and returns false.
				if (reader.IsAtSnapshotStart)
					break;

				if (++loopGuardCount > MaxArgumentListTokensToScan)
					return false;

				reader.GoToPreviousToken((t) => IsSignificantToken(t));
				token = reader.Token;
			}

			return false;
		}

		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		private static bool ScanForwardOverArgumentList(ITextSnapshotReader reader) {
			IToken token = reader.Token;
			int braceCount = 0;
			int bracketCount = 0;
			int parenCount = 0;
			bool isParenthesis = (token.Id == CSharpTokenId.OpenParenthesis);
			int endOffset = token.EndOffset;

			reader.GoToNextToken((t) => IsSignificantToken(t));

			token = reader.Token;
			int loopGuardCount = 0;
			while ((token != null) && (!reader.IsAtSnapshotEnd)) {
				switch (token.Id) {
					case CSharpTokenId.CloseCurlyBracket:
						// An unmatched closing brace means the list was never closed before its
						// enclosing block ended.
						if (--braceCount < 0) {
							reader.Offset = endOffset;
							return false;
						}
						break;
					case CSharpTokenId.CloseParenthesis:
						if (--parenCount < 0) {
							// A top-level closer of the other kind counts as failure.
							if (isParenthesis)
								reader.GoToNextToken((t) => IsSignificantToken(t));
							else
								reader.Offset = endOffset;
							return isParenthesis;
						}
						break;
					case CSharpTokenId.CloseSquareBracket:
						if (--bracketCount < 0) {
							if (isParenthesis)
								reader.Offset = endOffset;
							else
								reader.GoToNextToken((t) => IsSignificantToken(t));
							return !isParenthesis;
						}
						break;
					// Records the end of each complete argument in this list; commas inside nested
					// groups of the same kind are ignored.
					case CSharpTokenId.Comma:
						if (isParenthesis) {
							if (parenCount == 0)
								endOffset = token.EndOffset;
						}
						else if (bracketCount == 0)
							endOffset = token.EndOffset;
						break;
					case CSharpTokenId.OpenCurlyBracket:
						braceCount++;
						break;
					case CSharpTokenId.OpenParenthesis:
						parenCount++;
						break;
					case CSharpTokenId.OpenSquareBracket:
						bracketCount++;
						break;
					default:
						// Disallowed tokens are checked only at the top level of this list, so a
						// keyword inside nested parentheses of the same kind does not stop the
						// scan.
						if (isParenthesis) {
							if ((parenCount == 0) && !IsTokenAllowedInInvocation(token.Id)) {
								reader.Offset = endOffset;
								return false;
							}
						}
						else if ((bracketCount == 0) && !IsTokenAllowedInInvocation(token.Id)) {
							reader.Offset = endOffset;
							return false;
						}

						break;
				}

				if (++loopGuardCount > MaxArgumentListTokensToScan) {
					reader.Offset = endOffset;
					return false;
				}

				reader.GoToNextToken((t) => IsSignificantToken(t));
				token = reader.Token;
			}

			// Reached the end of the snapshot before finding a matching closer.
			reader.Offset = endOffset;
			return false;
		}

		/// <summary>
		/// Expects the reader on a closing &gt; and walks back over a type argument list to the
		/// matching &lt;, accepting only names, dots, commas, ?, *, native type keywords, nested
		/// angle brackets and array-rank brackets. On success the reader ends on the token before
		/// the &lt;. For Dictionary&lt;string, int[]&gt; the walk passes ], [, int, the comma and
		/// string, then the unmatched &lt; leaves the reader on Dictionary. Any other token, such
		/// as a parenthesis in a comparison, gives false.
		/// </summary>
		private static bool ScanBackwardOverTypeArgumentList(ITextSnapshotReader reader) {
			IToken token = reader.Token;
			int angleBracketCount = 0;
			int bracketCount = 0;

			reader.GoToPreviousToken((t) => IsSignificantToken(t));

			token = reader.Token;
			int loopGuardCount = 0;
			while ((token != null) && (!reader.IsAtSnapshotStart)) {
				switch (token.Id) {
					case CSharpTokenId.GreaterThan:
						angleBracketCount++;
						break;
					case CSharpTokenId.LessThan:
						// A < that does not balance an earlier > is the start of the list.
						if (--angleBracketCount >= 0)
							break;
						reader.GoToPreviousToken((t) => IsSignificantToken(t));
						return true;
					case CSharpTokenId.CloseSquareBracket:
						bracketCount++;
						break;
					case CSharpTokenId.OpenSquareBracket:
						if (--bracketCount < 0)
							return false;
						break;
					case CSharpTokenId.Dot:
					case CSharpTokenId.Comma:
					case CSharpTokenId.Question:
					case CSharpTokenId.Identifier:
					case CSharpTokenId.Multiplication:
						break;
					default:
						if (!CSharpHelper.IsNativeType(token.Id))
							return false;
						break;
				}
				if (++loopGuardCount > MaxArgumentListTokensToScan)
					return false;

				reader.GoToPreviousToken((t) => IsSignificantToken(t));
				token = reader.Token;
			}

			return false;
		}

		/// <summary>
		/// Mirrors the backward scan: expects the reader on &lt; and, when the matching &gt; is
		/// found, leaves it on the next significant token, so the caller can check whether an
		/// argument list follows the type arguments.
		/// </summary>
		private static bool ScanForwardOverTypeArgumentList(ITextSnapshotReader reader) {
			IToken token = reader.Token;
			int angleBracketCount = 0;
			int bracketCount = 0;

			reader.GoToNextToken((t) => IsSignificantToken(t));

			token = reader.Token;
			int loopGuardCount = 0;
			while ((token != null) && (!reader.IsAtSnapshotEnd)) {
				switch (token.Id) {
					case CSharpTokenId.GreaterThan:
						if (--angleBracketCount >= 0)
							break;
						reader.GoToNextToken((t) => IsSignificantToken(t));
						return true;
					case CSharpTokenId.LessThan:
						angleBracketCount++;
						break;
					case CSharpTokenId.CloseSquareBracket:
						// An unmatched ] means the < did not open a type argument list.
						if (--bracketCount >= 0)
							break;
						return false;
					case CSharpTokenId.OpenSquareBracket:
						bracketCount++;
						break;
					case CSharpTokenId.Dot:
					case CSharpTokenId.Comma:
					case CSharpTokenId.Question:
					case CSharpTokenId.Identifier:
					case CSharpTokenId.Multiplication:
						break;
					default:
						if (!CSharpHelper.IsNativeType(token.Id))
							return false;
						break;
				}
				if (++loopGuardCount > MaxArgumentListTokensToScan)
					return false;

				reader.GoToNextToken((t) => IsSignificantToken(t));
				token = reader.Token;
			}

			return false;
		}

		/// <summary>
		/// Sets InitializationSnapshotRange to the given token's range when it is an identifier,
		/// keyword or number, and otherwise to an empty range at the reader's offset.
		/// TargetSnapshotOffset starts at that range's start and, when the document holds .NET
		/// parse data, is passed through TranslateToParseDataSnapshot for that parse data.
		/// </summary>
		private void UpdateInitializationSnapshotRange(DotNetContext context, ITextSnapshotReader reader, IToken token) {
			bool isCastCandidate = false;

			if (token.Id == CSharpTokenId.Identifier) {
				isCastCandidate = true;
			}
			else if (CSharpTokenId.IsKeywordClassificationType(token.Id) || CSharpTokenId.IsNumberClassificationType(token.Id)) {
				isCastCandidate = true;
			}

			context.InitializationSnapshotRange = new TextSnapshotRange(reader.Snapshot, isCastCandidate ? token.TextRange : new TextRange(reader.Offset));

			context.TargetSnapshotOffset = new TextSnapshotOffset(reader.Snapshot, context.InitializationSnapshotRange.Value.StartOffset);

			var doc = reader.Snapshot.Document as ICodeDocument;
			if (doc != null) {
				var parseData = doc.ParseData as IDotNetParseData;
				if (parseData != null)
					context.TargetSnapshotOffset = TranslateToParseDataSnapshot(parseData, context.TargetSnapshotOffset.Value);
			}
		}

		/// <summary>
		/// Sets Location from whatever token the earlier steps left the reader on; when
		/// FindOwnerToken found no dot, that is the significant token before the caret.
		/// </summary>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		private void UpdateLocation(DotNetContext context, ITextSnapshotReader reader) {
			var token = reader.Token;
			if (token == null)
				return;
			switch (token.Id) {
				case CSharpTokenId.Case:
				case CSharpTokenId.In:
				case CSharpTokenId.Return:
				case CSharpTokenId.Throw:
				case CSharpTokenId.By:
				case CSharpTokenId.EqualsKeyword:
				case CSharpTokenId.Group:
				case CSharpTokenId.On:
				case CSharpTokenId.Orderby:
				case CSharpTokenId.Select:
					// The caret must be past the keyword's end, not touching it: with return
					// spanning offsets 10 to 16, a caret at 16 leaves Location unchanged while a
					// caret at 17 gives ExpressionStart.
					if (context.SnapshotOffset.Offset > token.EndOffset)
						context.Location = CSharpContextLocations.ExpressionStart;
					return;
				case CSharpTokenId.As:
				case CSharpTokenId.Const:
				case CSharpTokenId.Event:
				case CSharpTokenId.Fixed:
				case CSharpTokenId.Is:
				case CSharpTokenId.Stackalloc:
					if (context.SnapshotOffset.Offset > token.EndOffset)
						context.Location = CSharpContextLocations.Type;
					return;
				case CSharpTokenId.Delegate:
					if (context.SnapshotOffset.Offset > token.EndOffset)
						context.Location = CSharpContextLocations.ReturnType;
					return;
				case CSharpTokenId.New:
					if (context.SnapshotOffset.Offset > token.EndOffset) {
						// After new, a type is expected only when there is no target yet or the
						// target is a qualified name.
						if ((context.TargetExpression == null) || (IsQualifiedName(context.TargetExpression)))
							context.Location = CSharpContextLocations.ObjectCreationExpressionType;
					}
					return;
				case CSharpTokenId.Operator:
					// Only implicit operator and explicit operator are followed by a type.
					reader.GoToPreviousToken((t) => IsSignificantToken(t));
					token = reader.Token;
					if (token != null) {
						switch (token.Id) {
							case CSharpTokenId.Explicit:
							case CSharpTokenId.Implicit:
								context.Location = CSharpContextLocations.Type;
								break;
						}
					}
					return;
				case CSharpTokenId.Using:
					if (context.SnapshotOffset.Offset > token.EndOffset)
						context.Location = CSharpContextLocations.UsingDirectiveNamespace;
					return;
				case CSharpTokenId.OpenParenthesis:
					// The keyword before an opening parenthesis picks the location: catch( expects
					// a type, while( an expression, foreach( a local variable type.
					reader.GoToPreviousToken((t) => IsSignificantToken(t));
					token = reader.Token;
					if (token != null) {
						switch (token.Id) {
							case CSharpTokenId.Catch:
							case CSharpTokenId.Default:
							case CSharpTokenId.Fixed:
							case CSharpTokenId.Sizeof:
								context.Location = CSharpContextLocations.Type;
								break;
							case CSharpTokenId.Checked:
							case CSharpTokenId.If:
							case CSharpTokenId.Lock:
							case CSharpTokenId.Switch:
							case CSharpTokenId.Unchecked:
							case CSharpTokenId.While:
								context.Location = CSharpContextLocations.ExpressionStart;
								break;
							case CSharpTokenId.For:
							case CSharpTokenId.Foreach:
								context.Location = CSharpContextLocations.LocalVariableType;
								break;
							case CSharpTokenId.Typeof:
								context.Location = CSharpContextLocations.ReturnType;
								break;
						}
					}
					return;
				// Binary, unary and compound-assignment operators start an expression; *, < and <<
				// are not in this list, so they leave Location as it was.
				case CSharpTokenId.Addition:
				case CSharpTokenId.Subtraction:
				case CSharpTokenId.Division:
				case CSharpTokenId.Modulus:
				case CSharpTokenId.BitwiseAnd:
				case CSharpTokenId.BitwiseOr:
				case CSharpTokenId.ExclusiveOr:
				case CSharpTokenId.Negation:
				case CSharpTokenId.OnesComplement:
				case CSharpTokenId.NullCoalescing:
				case CSharpTokenId.Increment:
				case CSharpTokenId.Decrement:
				case CSharpTokenId.ConditionalAnd:
				case CSharpTokenId.ConditionalOr:
				case CSharpTokenId.PointerMemberAccess:
				case CSharpTokenId.Equality:
				case CSharpTokenId.Inequality:
				case CSharpTokenId.LessThanEqual:
				case CSharpTokenId.GreaterThanEqual:
				case CSharpTokenId.AdditionAssignment:
				case CSharpTokenId.SubtractionAssignment:
				case CSharpTokenId.MultiplicationAssignment:
				case CSharpTokenId.DivisionAssignment:
				case CSharpTokenId.ModulusAssignment:
				case CSharpTokenId.AndAssignment:
				case CSharpTokenId.OrAssignment:
				case CSharpTokenId.ExclusiveOrAssignment:
				case CSharpTokenId.LeftShiftAssignment:
					context.Location = CSharpContextLocations.ExpressionStart;
					return;
				case CSharpTokenId.Assignment:
					// using Name = is followed by an alias target; any other assignment starts an
					// expression.
					reader.GoToPreviousToken((t) => IsSignificantToken(t));
					token = reader.Token;
					if ((token != null) && (token.Id == CSharpTokenId.Identifier)) {
						reader.GoToPreviousToken((t) => IsSignificantToken(t));
						token = reader.Token;
						if ((token != null) && (token.Id == CSharpTokenId.Using)) {
							context.Location = CSharpContextLocations.UsingDirectiveAliasedNamespaceOrType;
							return;
						}
					}
					context.Location = CSharpContextLocations.ExpressionStart;
					return;
				case CSharpTokenId.GreaterThan:
					// Two > tokens in a row form a right shift, so an expression follows; a single
					// > leaves Location unset.
					token = reader.ReadTokenReverse();
					if ((token != null) && (token.Id == CSharpTokenId.GreaterThan)) {
						context.Location = CSharpContextLocations.ExpressionStart;
						return;
					}
					break;
				default:
					// Falls back to Attribute only when no earlier step set a location and the
					// containing AST node is an attribute.
					if ((context.Location == null) &&
						(context.ContainingAstNode != null) &&
						(context.ContainingAstNode.Id == DotNetAstNodeId.Attribute))
						context.Location = CSharpContextLocations.Attribute;
					break;
			}
		}

		/// <summary>
		/// Works in two stages. First the lexical state and the token decide whether the caret is
		/// inside a comment, documentation comment, literal or preprocessor directive; those cases
		/// set Location and return without a target. Otherwise it records the initialization range,
		/// finds the owner token and sets a target from an identifier, var, a parenthesized group,
		/// a native type keyword, this or a literal.
		/// </summary>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		private void UpdateTargetExpression(DotNetContext context, ITextSnapshotReader reader) {
			IToken token = reader.Token;
			if (token == null)
				return;

			switch (token.LexicalStateId) {
				case CSharpLexicalStateId.Normal:
					switch (token.Id) {
						case CSharpTokenId.EndOfLineComment:
						case CSharpTokenId.MultiLineComment:
							// At the very start of a comment or literal the caret is still outside
							// it, so only a caret inside the token gives these locations.
							if (!reader.IsAtTokenStart) {
								context.Location = CSharpContextLocations.Comment;
								return;
							}
							break;
						case CSharpTokenId.DocumentationCommentDelimiter:
							// A documentation delimiter right after an end-of-line comment is
							// treated as part of that comment.
							IToken tokenPrevious = reader.PeekTokenReverse();
							if ((tokenPrevious != null) && (tokenPrevious.Id == CSharpTokenId.EndOfLineComment)) {
								context.Location = CSharpContextLocations.Comment;
								return;
							}
							break;
						case CSharpTokenId.CharacterLiteral:
							if (!reader.IsAtTokenStart) {
								context.Location = CSharpContextLocations.LiteralCharacter;
								return;
							}
							break;
						case CSharpTokenId.StringLiteral:
						case CSharpTokenId.VerbatimStringLiteral:
							if (!reader.IsAtTokenStart) {
								context.Location = CSharpContextLocations.LiteralString;
								return;
							}
							break;
					}
					break;
				case CSharpLexicalStateId.DocumentationComment:
					context.Location = CSharpContextLocations.DocumentationComment;
					return;
				case CSharpLexicalStateId.Preprocessor:
					context.Location = CSharpContextLocations.PreprocessorDirective;
					return;
			}

			// With the caret at the start of a punctuation, operator or literal token, it also
			// touches the end of the preceding token. When that token is an identifier, this, a
			// native type or a literal, it becomes the token used below and the reader steps back
			// one character into it; for foo|. the token becomes foo rather than the dot.
			if ((context.Kind == DotNetContextKind.SelfAndSiblings) &&
				(reader.IsAtTokenStart)) {
				switch (token.Id) {
					case QuaneniaSoftware.Text.Lexing.CommonTokenId.Error:
					case CSharpTokenId.WhiteSpace:
					case CSharpTokenId.LineTerminator:
					case CSharpTokenId.DocumentationCommentDelimiter:
					case CSharpTokenId.OpenCurlyBracket:
					case CSharpTokenId.CloseCurlyBracket:
					case CSharpTokenId.OpenSquareBracket:
					case CSharpTokenId.CloseSquareBracket:
					case CSharpTokenId.OpenParenthesis:
					case CSharpTokenId.CloseParenthesis:
					case CSharpTokenId.Dot:
					case CSharpTokenId.Comma:
					case CSharpTokenId.Colon:
					case CSharpTokenId.SemiColon:
					case CSharpTokenId.Question:
					case CSharpTokenId.DoubleColon:
					case CSharpTokenId.Lambda:
					case CSharpTokenId.EndOfLineComment:
					case CSharpTokenId.MultiLineComment:
					case CSharpTokenId.Hash:
					case CSharpTokenId.NumberLiteralDecimal:
					case CSharpTokenId.NumberLiteralHex:
					case CSharpTokenId.NumberLiteralReal:
					case CSharpTokenId.CharacterLiteral:
					case CSharpTokenId.StringLiteral:
					case CSharpTokenId.VerbatimStringLiteral:
					case CSharpTokenId.Addition:
					case CSharpTokenId.Subtraction:
					case CSharpTokenId.Multiplication:
					case CSharpTokenId.Division:
					case CSharpTokenId.Modulus:
					case CSharpTokenId.BitwiseAnd:
					case CSharpTokenId.BitwiseOr:
					case CSharpTokenId.ExclusiveOr:
					case CSharpTokenId.Negation:
					case CSharpTokenId.OnesComplement:
					case CSharpTokenId.Assignment:
					case CSharpTokenId.LessThan:
					case CSharpTokenId.GreaterThan:
					case CSharpTokenId.NullCoalescing:
					case CSharpTokenId.Increment:
					case CSharpTokenId.Decrement:
					case CSharpTokenId.ConditionalAnd:
					case CSharpTokenId.ConditionalOr:
					case CSharpTokenId.PointerMemberAccess:
					case CSharpTokenId.Equality:
					case CSharpTokenId.Inequality:
					case CSharpTokenId.LessThanEqual:
					case CSharpTokenId.GreaterThanEqual:
					case CSharpTokenId.AdditionAssignment:
					case CSharpTokenId.SubtractionAssignment:
					case CSharpTokenId.MultiplicationAssignment:
					case CSharpTokenId.DivisionAssignment:
					case CSharpTokenId.ModulusAssignment:
					case CSharpTokenId.AndAssignment:
					case CSharpTokenId.OrAssignment:
					case CSharpTokenId.ExclusiveOrAssignment:
					case CSharpTokenId.LeftShift:
					case CSharpTokenId.LeftShiftAssignment:
						var tokenPrevious = reader.PeekTokenReverse();
						if (tokenPrevious != null) {
							switch (tokenPrevious.Id) {
								case CSharpTokenId.Identifier:
								case CSharpTokenId.This:
									token = tokenPrevious;
									reader.ReadCharacterReverse();
									break;
								default:
									if (CSharpHelper.IsNativeType(tokenPrevious.Id) ||
										CSharpHelper.IsLiteral(tokenPrevious.Id)) {
										token = tokenPrevious;
										reader.ReadCharacterReverse();
									}
									break;
							}
						}
						break;
				}
			}

			UpdateInitializationSnapshotRange(context, reader, token);

			// For SelfAndSiblings the token and end offset become the owner before a dot and the
			// dot's start; other kinds keep the token at the reader, such as the invoked name left
			// by FindContainingInvocation, and end at that token's end.
			int expressionEndOffset = token != null ? token.EndOffset : reader.Offset;
			if (context.Kind == DotNetContextKind.SelfAndSiblings)
				token = FindOwnerToken(reader, out expressionEndOffset);

			if (token != null) {
				switch (token.Id) {
					case CSharpTokenId.Identifier:
						UpdateTargetExpressionForIdentifier(context, reader, expressionEndOffset);
						return;
					case CSharpTokenId.Var:
						if (context.Kind == DotNetContextKind.SelfAndSiblings) {
							// var in the owner position is resolved through the implicit
							// declarator at its offset; when none is found, nothing is set.
							var initSnapshotOffset = new TextSnapshotOffset(reader.Snapshot, token.StartOffset);
							var declaratorExpression = GetImplicitLocalVariableDeclaratorExpression(initSnapshotOffset);
							if (declaratorExpression != null) {
								context.TargetExpression = declaratorExpression;
								context.ContainingAstNode = declaratorExpression;
								context.Location = CSharpContextLocations.ImplicitLocalVariableType;
								return;
							}
						}
						return;
					case CSharpTokenId.OpenParenthesis:
						// The owner is a parenthesized group, so the text from the open
						// parenthesis up to the dot is parsed.
						if (context.Kind == DotNetContextKind.SelfAndSiblings)
							SetTargetExpression(context, ParseExpression(reader.Snapshot.GetSubstring(new TextRange(token.StartOffset, expressionEndOffset))), new TextSnapshotOffset(reader.Snapshot, token.StartOffset));
						return;
				}

				// CreateNativeTypeExpression reads reader.TokenText, which depends on the earlier
				// steps having left the reader on this token.
				if (CSharpHelper.IsNativeType(token.Id))
					SetTargetExpression(context, CreateNativeTypeExpression(reader.TokenText), new TextSnapshotOffset(reader.Snapshot, token.StartOffset));
				else if ((token.Id == CSharpTokenId.This) || CSharpHelper.IsLiteral(token.Id))
					SetTargetExpression(context, ParseExpression(reader.Snapshot.GetSubstring(new TextRange(token.StartOffset, expressionEndOffset))), new TextSnapshotOffset(reader.Snapshot, token.StartOffset));
			}
		}

		/// <summary>
		/// Rebuilds the source text of the expression that ends at the identifier under the reader,
		/// then parses it. It first looks forward for ::, type arguments or an argument list to
		/// extend the end, then walks backward over member-access chains, indexers, calls and a
		/// leading new to find the start.
		/// </summary>
		[SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "QuaneniaSoftware.Text.Languages.CSharp.Implementation.CSharpContextFactory.ParseExpression(System.String)")]
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		private void UpdateTargetExpressionForIdentifier(DotNetContext context, ITextSnapshotReader reader, int expressionEndOffset) {
			IToken token = reader.Token;
			if (token == null)
				return;

			var identifierRange = token.TextRange;
			int expressionStartOffset = token.StartOffset;

			// Ignore incomplete method call
			reader.GoToNextToken((t) => IsSignificantToken(t));
			IToken nextToken = reader.Token;
			bool isGenericMethod = false;
			int? argumentListOffset = null;

			string trailingText = string.Empty;
			{
				if (nextToken != null) {
					switch (nextToken.Id) {
					case CSharpTokenId.DoubleColon:
						// An alias before :: becomes the target: global gives a global member
						// access, any other name an aliased one.
						reader.Offset = identifierRange.StartOffset;
						var alias = reader.TokenText;
						if (alias == "global") {
							SetTargetExpression(context, new MemberAccess() { Kind = MemberAccessKind.Global }, new TextSnapshotOffset(reader.Snapshot, identifierRange.StartOffset));
						}
						else {
							SetTargetExpression(context, new MemberAccess() { Alias = reader.TokenText }, new TextSnapshotOffset(reader.Snapshot, identifierRange.StartOffset));
						}
						return;
						
					// Any argument list directly after the name sets isGenericMethod, and an
					// unclosed list leaves trailingText as "()" so the text can be closed before
					// it is parsed.
					case CSharpTokenId.OpenParenthesis:
						argumentListOffset = nextToken.StartOffset;

						// Scan forward
						if (!ScanForwardOverArgumentList(reader)) {
							trailingText = "()";
						}

						// The end is only ever extended; after a successful scan the reader sits
						// on the token after the closer, and any whitespace picked up is trimmed
						// later.
						expressionEndOffset = Math.Max(expressionEndOffset, reader.Offset);

						isGenericMethod = true;
						break;
					case CSharpTokenId.LessThan:
						// Foo<int>( is handled like Foo( once the type arguments are stepped over;
						// type arguments with no following ( only extend the end.
						if (ScanForwardOverTypeArgumentList(reader)) {
							expressionEndOffset = Math.Max(expressionEndOffset, reader.Offset);

							nextToken = reader.Token;
							if ((nextToken != null) && (nextToken.Id == CSharpTokenId.OpenParenthesis)) {
								argumentListOffset = nextToken.StartOffset;

								// Scan forward
								if (!ScanForwardOverArgumentList(reader)) {
									trailingText = "()";
								}

								expressionEndOffset = Math.Max(expressionEndOffset, reader.Offset);

								isGenericMethod = true;
							}
						}
						break;
					}
				}
			}


			// Look backward to construct a fully qualified expression
			reader.Offset = identifierRange.StartOffset;
			// The walk starts again from the identifier, and expressionStartOffset moves back each
			// time another piece of the chain is accepted.
			while (!reader.IsAtSnapshotStart) {
				reader.GoToPreviousToken((t) => IsSignificantToken(t));
				token = reader.Token;
				if (token == null)
					break;

				if (token.Id == CSharpTokenId.Dot) {
					// Skip backward to include the initializer of a member access
					reader.GoToPreviousToken((t) => IsSignificantToken(t));
					token = reader.Token;
					if (token == null) {
						break;
					}

					// Another name before the dot is included and the walk goes on.
					if (token.Id == CSharpTokenId.Identifier) {
						expressionStartOffset = token.StartOffset;
						continue;
					}

					// base, this, a native type keyword or a literal can only begin a chain, so
					// the walk ends there.
					if (token.Id == CSharpTokenId.Base ||
						token.Id == CSharpTokenId.This ||
						CSharpHelper.IsNativeType(token.Id) ||
						CSharpHelper.IsLiteral(token.Id)) {
						expressionStartOffset = token.StartOffset;
						break;
					}

					// Skip backward over indexers like: test1[1][0].test
					while (token.Id == CSharpTokenId.CloseSquareBracket) {
						// For test1[1][0].test each pass skips one bracket group and leaves the
						// reader on the token before it: first [0], then [1], then test1 becomes
						// the start, and the identifier check below keeps the walk going.
						if (!ScanBackwardOverArgumentList(reader, true)) {
							break;
						}

						token = reader.Token;
						if (token == null) {
							break;
						}

						switch (token.Id) {
							case CSharpTokenId.Identifier:
							case CSharpTokenId.StringLiteral:
							case CSharpTokenId.VerbatimStringLiteral:
							case CSharpTokenId.Base:
							case CSharpTokenId.This:
								expressionStartOffset = token.StartOffset;
								break;
						}
					}

					if (token == null) {
						break;
					}

					if (token.Id == CSharpTokenId.Identifier) {
						expressionStartOffset = token.StartOffset;
						continue;
					}

					if (token.Id == CSharpTokenId.Base || token.Id == CSharpTokenId.This || CSharpHelper.IsLiteral(token.Id)) {
						expressionStartOffset = token.StartOffset;
						break;
					}

					// Beyond this point only a call before the dot, as in Foo(x).Bar, extends the
					// chain; with advancePastOpen the reader ends on the token before the open
					// parenthesis.
					if (token.Id != CSharpTokenId.CloseParenthesis || !ScanBackwardOverArgumentList(reader, true)) {
						break;
					}

					// look for generic type token
					token = reader.Token;
					// Foo<T>(x).Bar steps back to Foo. If the type-argument scan fails, the > is a
					// comparison, as in a > (b).c, and the start is set just after it so the text
					// begins at the parenthesis.
					if (token != null && token.Id == CSharpTokenId.GreaterThan) {
						if (!ScanBackwardOverTypeArgumentList(reader)) {
							expressionStartOffset = token.EndOffset;
							break;
						}
						else {
							token = reader.Token;
						}
					}

					if (token == null) {
						break;
					}

					switch (token.Id) {
						case CSharpTokenId.OpenCurlyBracket:
						case CSharpTokenId.OpenSquareBracket:
						case CSharpTokenId.OpenParenthesis:
						case CSharpTokenId.Comma:
						case CSharpTokenId.Colon:
						case CSharpTokenId.SemiColon:
						case CSharpTokenId.Question:
						case CSharpTokenId.Addition:
						case CSharpTokenId.Subtraction:
						case CSharpTokenId.Multiplication:
						case CSharpTokenId.Division:
						case CSharpTokenId.Modulus:
						case CSharpTokenId.BitwiseAnd:
						case CSharpTokenId.BitwiseOr:
						case CSharpTokenId.ExclusiveOr:
						case CSharpTokenId.Negation:
						case CSharpTokenId.OnesComplement:
						case CSharpTokenId.Assignment:
						case CSharpTokenId.LessThan:
						case CSharpTokenId.GreaterThan:
						case CSharpTokenId.NullCoalescing:
						case CSharpTokenId.Increment:
						case CSharpTokenId.Decrement:
						case CSharpTokenId.ConditionalAnd:
						case CSharpTokenId.ConditionalOr:
						case CSharpTokenId.PointerMemberAccess:
						case CSharpTokenId.Equality:
						case CSharpTokenId.Inequality:
						case CSharpTokenId.LessThanEqual:
						case CSharpTokenId.GreaterThanEqual:
						case CSharpTokenId.AdditionAssignment:
						case CSharpTokenId.SubtractionAssignment:
						case CSharpTokenId.MultiplicationAssignment:
						case CSharpTokenId.DivisionAssignment:
						case CSharpTokenId.ModulusAssignment:
						case CSharpTokenId.AndAssignment:
						case CSharpTokenId.OrAssignment:
						case CSharpTokenId.ExclusiveOrAssignment:
						case CSharpTokenId.LeftShift:
						case CSharpTokenId.LeftShiftAssignment:
							// An operator or delimiter before the parentheses means they group an
							// expression, so the start is placed at that token's end, before the
							// open parenthesis, and the walk ends.
							expressionStartOffset = token.EndOffset;
							break;

						// A name before the parentheses makes this a method call: include it, mark
						// the chain as a call and keep walking.
						case CSharpTokenId.Identifier:
							expressionStartOffset = token.StartOffset;
							isGenericMethod = true;
							continue;
					}
					// Any other token before the parentheses leaves the start at the name after
					// the dot.
					break;
				}
				else if (token.Id == CSharpTokenId.DoubleColon) {
					// Skip backward to include the alias of a qualified name
					reader.GoToPreviousToken((t) => IsSignificantToken(t));
					// Only an identifier before :: is taken as the alias; the walk ends either
					// way.
					token = reader.Token;
					if ((token != null) && (token.Id == CSharpTokenId.Identifier))
						expressionStartOffset = token.StartOffset;
					break;
				}
				else if (token.Id == CSharpTokenId.New && isGenericMethod) {
					expressionStartOffset = token.StartOffset;
					break;
				}
				else
					break;
			}

			// Build the literal string from the source snapshot
			string text = reader.Snapshot.GetSubstring(new TextRange(expressionStartOffset, expressionEndOffset)).Trim();
			{
				// When the argument list was left open, the text is closed before parsing:
				// "Foo(a," becomes "Foo(a,null)" and "Foo(" becomes "Foo()"; text that already
				// ends in ) is left as it is.
				string closedText = text;
				if (trailingText == "()") {
					if (closedText.EndsWith(",", StringComparison.Ordinal))
						closedText += "null)";
					else if (!closedText.EndsWith(")", StringComparison.Ordinal))
						closedText += ")";
				}

				// Try to parse the text
				Expression expression = ParseExpression(closedText);
				// If the closed text still fails to parse, the argument list is dropped: with the
				// name at offset 10 and its ( at 13, a failing "Foo(a +,null)" is cut to its first
				// 3 characters, "Foo", plus "()". This happens only after the forward scan failed,
				// since trailingText is empty otherwise.
				if ((expression == null) && argumentListOffset.HasValue && !String.IsNullOrEmpty(trailingText)) {
					// Reparse without the argument list
					text = text.Substring(0, Math.Max(0, argumentListOffset.Value - expressionStartOffset)) + trailingText;
					expression = ParseExpression(text);
				}
				// The target is set even when both parses failed, with a null expression at the
				// start offset.
				SetTargetExpression(context, expression, new TextSnapshotOffset(reader.Snapshot, expressionStartOffset));

				if (IsAttributeInvocation(expression))
					context.Location = CSharpContextLocations.Attribute;
			}
		}

		/// <summary>
		/// Creates a <see cref="IDotNetContext"/> for the specified location in a snapshot.
		/// </summary>
		/// <param name="snapshotOffset">The location to create the context at.</param>
		/// <param name="kind">The kind of context to create.</param>
		/// <returns>A <see cref="IDotNetContext"/> if successful; otherwise, <see langword="null"/>.</returns>
		[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		public override IDotNetContext CreateContext(TextSnapshotOffset snapshotOffset, DotNetContextKind kind) {
			// Returns null only when the snapshot's document is not a code document or no reader
			// is available; a context whose invocation search fails is still returned, just
			// without a target. The order matters: UpdateLocation reads the TargetExpression, the
			// ContainingAstNode and the reader position that UpdateTargetExpression leaves behind.
			ICodeDocument doc = snapshotOffset.Snapshot.Document as ICodeDocument;
			if (doc == null)
				return null;

			ITextSnapshotReader reader = snapshotOffset.Snapshot.GetReader(snapshotOffset.Offset);
			if (reader == null)
				return null;
			
			// Create bare context
			DotNetContext context = new DotNetContext(snapshotOffset, kind);
			if (doc.Language != null)
				context.ProjectAssembly = doc.Language.GetService<IProjectAssembly>();

			// Support finding first containing invocation offset
			if ((kind == DotNetContextKind.ContainingInvocation) && (!FindContainingInvocation(context, reader)))
				return context;

			// For ContainingInvocation the reader now sits on the invoked name, so the target
			// built here is the call's target rather than what is under the caret.
			UpdateTargetExpression(context, reader);

			if ((context.TargetExpression == null) && (context.ContainingAstNode == null)) {
				// When nothing was found, a target is still set, with a null expression at the
				// caret offset.
				SetTargetExpression(context, null, new TextSnapshotOffset(reader.Snapshot, (int)snapshotOffset));
			}

			if (context.Kind == DotNetContextKind.SelfAndSiblings)
				UpdateLocation(context, reader);

			if ((kind == DotNetContextKind.ContainingInvocation) && (context.TargetExpression != null))
				ValidateContainingInvocationByAst(context);

			return context;
		}

	}

}
