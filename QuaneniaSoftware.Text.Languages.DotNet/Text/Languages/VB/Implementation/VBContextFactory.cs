/*
 * Builds a VB code-completion context for one offset in a text snapshot by scanning the lexer's
 * tokens around that offset. CreateContext runs the steps in a fixed order on one shared reader.
 * For an invocation request, FindContainingInvocation first walks backward to the enclosing '('
 * and the argument index. UpdateTargetExpression then classifies comment, literal and directive
 * positions, picks the token that owns the expression, and rebuilds its source text, which it
 * parses with VBParser. For member-list requests, UpdateLocation finally looks at the token before
 * the target. Each helper starts where the previous one left the reader, so reordering the calls
 * changes which tokens they see.
 */
using System;
using QuaneniaSoftware.Text.Languages.DotNet;
using QuaneniaSoftware.Text.Languages.DotNet.Ast;
using QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation;
using QuaneniaSoftware.Text.Languages.DotNet.Implementation;
using QuaneniaSoftware.Text.Languages.DotNet.Reflection;
using QuaneniaSoftware.Text.Lexing;

namespace QuaneniaSoftware.Text.Languages.VB.Implementation
{
	/// <summary>
	/// Provides an <see cref="IDotNetContext"/> factory implementation for the VB language.
	/// </summary>
	public class VBContextFactory : DotNetContextFactoryBase
	{
		/// <summary>
		/// Upper bound on how many significant tokens the argument-list scanners step over before
		/// giving up and returning false. scanCount is raised before each move, so a scan fails on
		/// the 201st step. This keeps a missing bracket from making every request walk to the start
		/// or end of a large file.
		/// </summary>
		private const int MaxArgumentListTokensToScan = 200;
		/// <summary>
		/// Distance in characters, not tokens, that FindContainingInvocation may walk back from the
		/// start offset. The limit holds only while no comma has been seen. Once an argument index
		/// exists, the scan keeps going until it reaches a '(' or a disallowed token.
		/// </summary>
		private const int MaxInvocationOffsetsToScan = 500;
		
		/// <summary>
		/// Turns a VB native type keyword into a global-qualified member access for use as a target
		/// expression. The name comes from VBHelper.GetResolvedNativeType, and only its text after
		/// the last period is kept. That text is hung off a Global "System" access, so a resolved
		/// name such as "System.Int32" becomes Global.System.Int32. The namespace part of the
		/// resolved name is not used beyond locating the last period.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId = "QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation.SimpleName.#ctor(System.String,QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation.QualifiedName[])")]
		private static Expression CreateNativeTypeExpression(string keyword)
		{
			string resolvedName = VBHelper.GetResolvedNativeType(keyword);
			if (resolvedName != null)
			{
				int lastIndexOfPeriod = resolvedName.LastIndexOf('.');
				// A resolved name with no period is not turned into an expression and falls
				// through to null, as does a keyword VBHelper cannot resolve.
				if (lastIndexOfPeriod != -1)
					return new MemberAccess() {
						TargetExpression = new MemberAccess() {
							Kind = MemberAccessKind.Global,
							Name = new SimpleName("System"),
						},
						Name = new SimpleName(resolvedName.Substring(lastIndexOfPeriod + 1)),
					};
			}
			// A null result reaches SetTargetExpression unchanged, so the context simply gets no
			// target expression for that native type.
			return null;
		}
		
		/// <summary>
		/// Walks tokens backward from the reader's offset to find the '(' of the invocation that
		/// encloses it, and counts the commas passed on the way. It returns true only when a
		/// plausible callee precedes that '('. In that case the reader is left on the callee token,
		/// which UpdateTargetExpression then reads as the invocation's target. For example, with
		/// the offset after "Foo(a, b, ", the last comma gives index 1 and its end becomes
		/// ArgumentSnapshotOffset. The next comma raises the index to 2. The '(' records the list
		/// start, and Foo is an Identifier, so the result is true.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		private static bool FindContainingInvocation(DotNetContext context, ITextSnapshotReader reader)
		{
			int startOffset = reader.Offset;
			IToken token = reader.ReadTokenReverse();
			while (token != null)
			{
				// The offset check applies only before the first comma or '(' is found. After that
				// point, long argument lists can be walked back in full.
				if ((!context.ArgumentIndex.HasValue) && ((startOffset - reader.Offset) > MaxInvocationOffsetsToScan))
					return false;
				
				switch (token.Id)
				{
					// Closing brackets met while walking back belong to nested calls, initializers
					// or indexers. Jumping to their matching opener keeps their commas from being
					// counted. An unmatched bracket ends the search with false.
					case VBTokenId.CloseCurlyBrace:
						// Fast forward
						if (!reader.GoToPreviousMatchingTokenById(VBTokenId.CloseCurlyBrace, VBTokenId.OpenCurlyBrace))
							return false;
						break;
					case VBTokenId.CloseParenthesis:
						// Fast forward
						if (!reader.GoToPreviousMatchingTokenById(VBTokenId.CloseParenthesis, VBTokenId.OpenParenthesis))
							return false;
						break;
					case VBTokenId.CloseSquareBrace:
						// Fast forward
						if (!reader.GoToPreviousMatchingTokenById(VBTokenId.CloseSquareBrace, VBTokenId.OpenSquareBrace))
							return false;
						break;
					// The first comma met is the one nearest the offset, so it fixes
					// ArgumentSnapshotOffset just after itself and sets the index to 1. Each
					// further comma only raises the index. ArgumentSnapshotOffset therefore always
					// marks the start of the argument holding the offset.
					case VBTokenId.Comma:
						if (context.ArgumentIndex.HasValue)
							context.ArgumentIndex++;
						else
						{
							context.ArgumentIndex = 1;
							context.ArgumentSnapshotOffset = new TextSnapshotOffset(reader.Snapshot, token.EndOffset);
						}
						break;
					// Reaching the unmatched '(' ends the argument list. With no comma before it,
					// the offset lies in the first argument, so the index is 0 and that argument
					// starts right after the '('.
					case VBTokenId.OpenParenthesis:
						context.ArgumentListSnapshotOffset = new TextSnapshotOffset(reader.Snapshot, token.EndOffset);
						if (!context.ArgumentIndex.HasValue)
						{
							context.ArgumentIndex = 0;
							context.ArgumentSnapshotOffset = context.ArgumentListSnapshotOffset;
						}
						
						// Proceed checking before '('
						reader.GoToPreviousToken(delegate(IToken aToken) { return IsSignificantToken(aToken); });
						token = reader.Token;
						// A ')' right before the '(' means a generic call such as "Foo(Of T)(".
						// ScanBackwardOverArgumentList with advancePastOpen set moves past the
						// "(Of" group and leaves the reader on the token before it, so the callee
						// check sees Foo.
						if ((token != null) && (token.Id == VBTokenId.CloseParenthesis))
						{
							// Skip over a type argument list
							if (!ScanBackwardOverArgumentList(reader, true))
								return false;
							
							token = reader.Token;
						}
						
						if (token != null)
						{
							// Only a string literal, an identifier, Me or a native type keyword
							// can be a callee here. Any other token before the '(', such as an
							// operator, means the parentheses group an expression, so the result
							// is false.
							switch (token.Id)
							{
								case VBTokenId.StringLiteral:
								case VBTokenId.Identifier:
								case VBTokenId.Me:
									return true;
							}
							return VBHelper.IsNativeType(token.Id);
						}
						else
							return false;
					// Statement and declaration keywords, preprocessor directives and unmatched
					// opening braces mean the walk has left any argument list, so the search
					// stops.
					default:
						if (!IsTokenAllowedInInvocation(token.Id))
							return false;
						break;
				}
				
				token = reader.ReadTokenReverse();
			}
			// The walk ran out of tokens before any '(' was found.
			return false;
		}

		/// <summary>
		/// Finds the token whose value a member list should describe, that is, the expression left
		/// of a '.' before the reader's offset. It returns null when the previous significant token
		/// is not a '.'. When a '.' is found, endOffset moves to that dot's start, so callers take
		/// owner text up to but not including the dot. For "Foo(1)." the result is the Foo
		/// identifier. For "(a + b)." it is the '(' token.
		/// </summary>
		private static IToken FindOwnerToken(ITextSnapshotReader reader, out int endOffset)
		{
			endOffset = reader.Offset;
			reader.GoToPreviousToken(delegate(IToken aToken) { return IsSignificantToken(aToken); });
			
			IToken token = reader.Token;
			// One line terminator is stepped over, so a '.' at the end of the line before the
			// offset still counts as the member-access dot.
			if ((token != null) && (token.Id == VBTokenId.LineTerminator))
			{
				reader.GoToPreviousToken(delegate(IToken aToken) { return IsSignificantToken(aToken); });
				token = reader.Token;
			}
			
			if ((token != null) && (token.Id == VBTokenId.Dot))
			{
				endOffset = token.StartOffset;
				reader.GoToPreviousToken(delegate(IToken aToken) { return IsSignificantToken(aToken); });
				token = reader.Token;
				if (token == null)
					return null;
				
				// Skip back over argument lists
				while ((token != null) && (token.Id == VBTokenId.CloseParenthesis))
				{
					// Each pass skips one trailing argument list, leaving the reader on its '('.
					// The token before that '(' then decides the next step. Another ')' loops
					// again, so for "a(1)(2)." both groups are skipped.
					if (!ScanBackwardOverArgumentList(reader, false))
						return null;
					
					IToken savedToken = reader.Token;
					
					reader.GoToPreviousToken(delegate(IToken aToken) { return IsSignificantToken(aToken); });
					token = reader.Token;
					
					if (savedToken.Id != VBTokenId.OpenParenthesis)
						continue;
					
					// Check whether the '(' starts a parenthesized expression
					bool modifiedToken = false;
					
					// An operator, an opening bracket, a comma or a line end before the '(' means
					// the parentheses are a grouped expression, not a call. The '(' itself then
					// becomes the owner, and UpdateTargetExpression parses from it. Any other
					// token, such as a callee name, stays the owner.
					switch (token.Id)
					{
						case VBTokenId.LineTerminator:
						case VBTokenId.OpenParenthesis:
						case VBTokenId.OpenCurlyBrace:
						case VBTokenId.OpenSquareBrace:
						case VBTokenId.Comma:
						case VBTokenId.ColonEquals:
						case VBTokenId.Addition:
						case VBTokenId.Subtraction:
						case VBTokenId.Multiplication:
						case VBTokenId.FloatingPointDivision:
						case VBTokenId.IntegerDivision:
						case VBTokenId.Exponentiation:
						case VBTokenId.LessThan:
						case VBTokenId.GreaterThan:
						case VBTokenId.Equality:
						case VBTokenId.Inequality:
						case VBTokenId.LessThanOrEqual:
						case VBTokenId.GreaterThanOrEqual:
						case VBTokenId.Concatenation:
						case VBTokenId.LeftShift:
						case VBTokenId.RightShift:
						case VBTokenId.AdditionAssignment:
						case VBTokenId.SubtractionAssignment:
						case VBTokenId.MultiplicationAssignment:
						case VBTokenId.FloatingPointDivisionAssignment:
						case VBTokenId.IntegerDivisionAssignment:
						case VBTokenId.ExponentiationAssignment:
						case VBTokenId.ConcatenationAssignment:
						case VBTokenId.LeftShiftAssignment:
						case VBTokenId.RightShiftAssignment:
							modifiedToken = true;
							token = savedToken;
							break;
					}
					
					if (modifiedToken)
						break;
				}
				
				// The returned token may be an identifier, a keyword, a literal or a '('.
				// UpdateTargetExpression switches on its Id to decide how to build the target.
				return token;
			}
			
			return null;
		}
		
		/// <summary>
		/// Returns false for tokens that cannot occur inside an argument list. These are opening
		/// curly and square braces, preprocessor directives, XML embedded-expression markers and
		/// statement or declaration keywords. Every other token returns true. The backward
		/// invocation search and the forward argument-list scan both stop at a false. In the
		/// backward search, matched braces have already been jumped over, so only an unmatched
		/// opener reaches this check.
		/// </summary>
		private static bool IsTokenAllowedInInvocation(int tokenId)
		{
			switch (tokenId)
			{
				case VBTokenId.OpenCurlyBrace:
				case VBTokenId.OpenSquareBrace:
				case VBTokenId.PreprocessorDirective:
				case VBTokenId.XmlEmbeddedExpressionStart:
				case VBTokenId.XmlEmbeddedExpressionEnd:
				case VBTokenId.Infer:
				case VBTokenId.Into:
				case VBTokenId.AddHandler:
				case VBTokenId.As:
				case VBTokenId.Call:
				case VBTokenId.Case:
				case VBTokenId.Catch:
				case VBTokenId.Class:
				case VBTokenId.Const:
				case VBTokenId.Continue:
				case VBTokenId.Declare:
				case VBTokenId.Default:
				case VBTokenId.Dim:
				case VBTokenId.Do:
				case VBTokenId.Each:
				case VBTokenId.Else:
				case VBTokenId.ElseIf:
				case VBTokenId.EndIf:
				case VBTokenId.Enum:
				case VBTokenId.Erase:
				case VBTokenId.Error:
				case VBTokenId.Event:
				case VBTokenId.Exit:
				case VBTokenId.Finally:
				case VBTokenId.For:
				case VBTokenId.Friend:
				case VBTokenId.Get:
				case VBTokenId.GoSub:
				case VBTokenId.GoTo:
				case VBTokenId.Handles:
				case VBTokenId.If:
				case VBTokenId.Implements:
				case VBTokenId.Imports:
				case VBTokenId.Inherits:
				case VBTokenId.Interface:
				case VBTokenId.Lib:
				case VBTokenId.Loop:
				case VBTokenId.Module:
				case VBTokenId.MustInherit:
				case VBTokenId.MustOverride:
				case VBTokenId.Namespace:
				case VBTokenId.Narrowing:
				case VBTokenId.Next:
				case VBTokenId.NotInheritable:
				case VBTokenId.NotOverridable:
				case VBTokenId.Operator:
				case VBTokenId.Option:
				case VBTokenId.Overloads:
				case VBTokenId.Overridable:
				case VBTokenId.Overrides:
				case VBTokenId.Private:
				case VBTokenId.Protected:
				case VBTokenId.Public:
				case VBTokenId.RaiseEvent:
				case VBTokenId.ReadOnly:
				case VBTokenId.ReDim:
				case VBTokenId.RemoveHandler:
				case VBTokenId.Resume:
				case VBTokenId.Return:
				case VBTokenId.Select:
				case VBTokenId.Set:
				case VBTokenId.Shadows:
				case VBTokenId.Shared:
				case VBTokenId.Static:
				case VBTokenId.Step:
				case VBTokenId.Stop:
				case VBTokenId.Structure:
				case VBTokenId.SyncLock:
				case VBTokenId.Throw:
				case VBTokenId.Try:
				case VBTokenId.Using:
				case VBTokenId.Wend:
				case VBTokenId.When:
				case VBTokenId.While:
				case VBTokenId.Widening:
				case VBTokenId.With:
				case VBTokenId.WithEvents:
				case VBTokenId.WriteOnly:
					return false;
			}
			
			return true;
		}
		
		/// <summary>
		/// Predicate used by every GoToPreviousToken and GoToNextToken call in the class.
		/// Whitespace, line continuations and both comment kinds are skipped. Line terminators are
		/// not skipped, so scans can detect line ends. A null token counts as significant, which
		/// lets a scan stop on it.
		/// </summary>
		private static bool IsSignificantToken(IToken token)
		{
			if (token != null)
			{
				switch (token.Id)
				{
					case VBTokenId.Whitespace:
					case VBTokenId.LineContinuation:
					case VBTokenId.SingleLineComment:
					case VBTokenId.RemComment:
						return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Parses text as one VB expression and accepts the result only when the AST is an
		/// Expression whose EndOffset equals the text length. If the parser stops before the end of
		/// the text, the caller gets null rather than a partial expression.
		/// </summary>
		private static Expression ParseExpression(string text)
		{
			IDotNetParseData parseData = VBParser.ParseExpression(text);
			if (parseData != null)
			{
				Expression expression = parseData.Ast as Expression;
				if ((expression != null) && (expression.EndOffset == text.Length))
					return expression;
			}
			return null;
		}
		
		/// <summary>
		/// Starting on the current <see cref="IToken"/>, scans backwards until the start of the argument list is found.
		/// </summary>
		/// <param name="reader">An <see cref="ITextSnapshotReader"/>.</param>
		/// <param name="advancePastOpen">A value indicating whether to advance past the argument list start token.</param>
		/// <returns>
		/// If successful, returns <see langword="true"/>; otherwise, returns <see langword="false"/>.
		/// </returns>
		private static bool ScanBackwardOverArgumentList(ITextSnapshotReader reader, bool advancePastOpen)
		{
			IToken token = reader.Token;
			
			int containerLevel = 0;
			int argumentLevel = 0;
			int scanCount = 0;
			
			reader.GoToPreviousToken(delegate(IToken aToken) { return IsSignificantToken(aToken); });
			token = reader.Token;
			while (token != null)
			{
				// Curly braces are balanced as well. An unmatched '{' means the ')' was not inside
				// a reachable argument list, so the scan fails.
				switch (token.Id)
				{
					case VBTokenId.CloseCurlyBrace:
						containerLevel++;
						break;
					case VBTokenId.CloseParenthesis:
						argumentLevel++;
						break;
					case VBTokenId.OpenCurlyBrace:
						if (--containerLevel < 0)
							return false;
						break;
					case VBTokenId.OpenParenthesis:
						if (--argumentLevel < 0)
						{
							if (advancePastOpen)
							{
								reader.GoToPreviousToken(delegate(IToken aToken) { return IsSignificantToken(aToken); });
							}
							return true;
						}
						break;
				}
				
				// Checking for the snapshot start before moving keeps the scan from stepping off
				// the first token. Reaching the start without a match returns false.
				if (reader.IsAtSnapshotStart)
					break;
				
				// The limit is checked only after the current token has been classified, so a
				// match found on the step that hits the limit still succeeds.
				if (++scanCount > MaxArgumentListTokensToScan)
					return false;
				
				reader.GoToPreviousToken(delegate(IToken aToken) { return IsSignificantToken(aToken); });
				token = reader.Token;
			}
			return false;
		}
		
		/// <summary>
		/// Starting on the current <see cref="IToken"/>, scans forwards until the end of the argument list is found.
		/// </summary>
		/// <param name="reader">An <see cref="ITextSnapshotReader"/>.</param>
		/// <returns>
		/// If successful, returns <see langword="true"/>; otherwise, returns <see langword="false"/>.
		/// </returns>
		private static bool ScanForwardOverArgumentList(ITextSnapshotReader reader)
		{
			IToken token = reader.Token;
			
			int containerLevel = 0;
			int argumentLevel = 0;
			// endOffset starts at the end of the '(' token. A failure before any top-level comma
			// therefore leaves text such as "Foo(", which is later closed to "Foo()".
			int endOffset = token.EndOffset;
			int scanCount = 0;

			reader.GoToNextToken(delegate(IToken aToken) { return IsSignificantToken(aToken); });
			token = reader.Token;
			while (token != null && !reader.IsAtSnapshotEnd)
			{
				switch (token.Id)
				{
					case VBTokenId.CloseCurlyBrace:
						if (--containerLevel < 0)
						{
							reader.Offset = endOffset;
							return false;
						}
						break;
					case VBTokenId.CloseParenthesis:
						if (--argumentLevel < 0)
						{
							reader.GoToNextToken(delegate(IToken aToken) { return IsSignificantToken(aToken); });
							return true;
						}
						break;
					case VBTokenId.Comma:
						if (argumentLevel == 0)
						{
							endOffset = token.EndOffset;
						}
						break;
					// An End keyword at the top level of the list stops the scan as a failure,
					// with the same offset reset as the other failure paths.
					case VBTokenId.End:
						if (argumentLevel == 0)
						{
							reader.Offset = endOffset;
							return false; // Cannot fully search
						}
						break;
					case VBTokenId.OpenCurlyBrace:
						containerLevel++;
						break;
					case VBTokenId.OpenParenthesis:
						argumentLevel++;
						break;
					default:
						// Disallowed tokens are checked only at the top level. Tokens inside
						// nested parentheses are not tested. An unmatched '[' at any depth also
						// reaches this check and fails.
						if ((argumentLevel == 0) && (!IsTokenAllowedInInvocation(token.Id)))
						{
							reader.Offset = endOffset;
							return false;
						}
						break;
				}

				if (++scanCount > MaxArgumentListTokensToScan)
				{
					reader.Offset = endOffset;
					return false;
				}

				reader.GoToNextToken(delegate(IToken aToken) { return IsSignificantToken(aToken); });
				token = reader.Token;
			}
			reader.Offset = endOffset;
			return false;
		}
		/// <summary>
		/// Starting on the current <see cref="IToken"/>, scans forwards until the end of the type argument list is found.
		/// </summary>
		/// <param name="reader">An <see cref="ITextSnapshotReader"/>.</param>
		/// <returns>
		/// If successful, returns <see langword="true"/>; otherwise, returns <see langword="false"/>.
		/// </returns>
		private static bool ScanForwardOverTypeArgumentList(ITextSnapshotReader reader)
		{
			IToken token = reader.Token;
			
			int argumentLevel = 0;
			int scanCount = 0;
			
			reader.GoToNextToken(delegate(IToken aToken) { return IsSignificantToken(aToken); });
			token = reader.Token;
			while (token != null && !reader.IsAtSnapshotEnd)
			{
				switch (token.Id)
				{
					case VBTokenId.CloseParenthesis:
						if (--argumentLevel < 0)
						{
							reader.GoToNextToken(delegate(IToken aToken) { return IsSignificantToken(aToken); });
							return true;
						}
						break;
					case VBTokenId.OpenParenthesis:
						argumentLevel++;
						break;
					case VBTokenId.Comma:
					case VBTokenId.Dot:
					case VBTokenId.QuestionMark:
					case VBTokenId.Identifier:
					case VBTokenId.Global:
					case VBTokenId.Of:
						// Ignore
						break;
					default:
						if (!VBHelper.IsNativeType(token.Id))
							return false;
						break;
				}

				if (++scanCount > MaxArgumentListTokensToScan)
					return false;

				reader.GoToNextToken(delegate(IToken aToken) { return IsSignificantToken(aToken); });
				token = reader.Token;
			}
			return false;
		}
		
		/// <summary>
		/// Sets InitializationSnapshotRange to the token's own range when the token is an
		/// identifier, a keyword or a number. For any other token it sets an empty range at the
		/// reader's offset. TargetSnapshotOffset starts at that range's start. When the document
		/// has .NET parse data, the offset is passed through TranslateToParseDataSnapshot so it
		/// refers to the snapshot that data belongs to.
		/// </summary>
		private void UpdateInitializationSnapshotRange(DotNetContext context, ITextSnapshotReader reader, IToken token)
		{
			// Update snapshot ranges
			bool successfulParse = false;
			switch (token.Id)
			{
				case VBTokenId.Identifier:
					successfulParse = true;
					break;
				default:
					if (VBTokenId.IsKeywordClassificationType(token.Id) ||
						(VBTokenId.IsNumberClassificationType(token.Id)))
						// Accept as a valid parse
						successfulParse = true;
					break;
			}
			
			context.InitializationSnapshotRange = new TextSnapshotRange(reader.Snapshot,
				successfulParse ? token.TextRange : new TextRange(reader.Offset));

			// This untranslated value remains the result when the document is not an ICodeDocument
			// or its ParseData is not IDotNetParseData.
			context.TargetSnapshotOffset = new TextSnapshotOffset(reader.Snapshot, context.InitializationSnapshotRange.Value.StartOffset);
			ICodeDocument codeDocument = reader.Snapshot.Document as ICodeDocument;
			if (codeDocument != null)
			{
				IDotNetParseData dotNetParseData = codeDocument.ParseData as IDotNetParseData;
				if (dotNetParseData != null)
					context.TargetSnapshotOffset = TranslateToParseDataSnapshot(dotNetParseData, context.TargetSnapshotOffset.Value);
			}
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		private void UpdateLocation(DotNetContext context, ITextSnapshotReader reader)
		{
			IToken token = reader.Token;
			if (token == null)
				return;
			
			switch (token.Id)
			{
				// Binary operators and assignments start a new operand. A '>' is the one
				// exception: it is treated as the end of an attribute when the containing AST node
				// is an Attribute and no location has been set yet.
				case VBTokenId.ColonEquals:
				case VBTokenId.Addition:
				case VBTokenId.Subtraction:
				case VBTokenId.Multiplication:
				case VBTokenId.FloatingPointDivision:
				case VBTokenId.IntegerDivision:
				case VBTokenId.Exponentiation:
				case VBTokenId.LessThan:
				case VBTokenId.GreaterThan:
				case VBTokenId.Inequality:
				case VBTokenId.LessThanOrEqual:
				case VBTokenId.GreaterThanOrEqual:
				case VBTokenId.Concatenation:
				case VBTokenId.LeftShift:
				case VBTokenId.RightShift:
				case VBTokenId.AdditionAssignment:
				case VBTokenId.SubtractionAssignment:
				case VBTokenId.MultiplicationAssignment:
				case VBTokenId.FloatingPointDivisionAssignment:
				case VBTokenId.IntegerDivisionAssignment:
				case VBTokenId.ExponentiationAssignment:
				case VBTokenId.ConcatenationAssignment:
				case VBTokenId.LeftShiftAssignment:
				case VBTokenId.RightShiftAssignment:
					// Check for a '>' ending an attribute
					if ((token.Id == VBTokenId.GreaterThan) && (context.Location == null) && (context.ContainingAstNode != null) && (context.ContainingAstNode.Id == DotNetAstNodeId.Attribute))
						context.Location = VBContextLocations.Attribute;
					else
						context.Location = VBContextLocations.ExpressionStart;
					break;
				// The two-token look-back tells "Imports Alias =" apart from a comparison or
				// assignment, which yields expression start. It returns as soon as the imports
				// alias is found.
				case VBTokenId.Equality:
					// Check for an aliased imports directive, as in:  Imports Alias = 
					reader.GoToPreviousToken(delegate(IToken aToken) { return IsSignificantToken(aToken); });
					token = reader.Token;
					if ((token != null) && (token.Id == VBTokenId.Identifier))
					{
						reader.GoToPreviousToken(delegate(IToken aToken) { return IsSignificantToken(aToken); });
						token = reader.Token;
						if ((token != null) && (token.Id == VBTokenId.Imports))
						{
							context.Location = VBContextLocations.UsingDirectiveAliasedNamespaceOrType;
							return;
						}
					}
					context.Location = VBContextLocations.ExpressionStart;
					break;
				case VBTokenId.As:
					context.Location = VBContextLocations.Type;
					break;
				case VBTokenId.By:
					// Expression following "Order By"
					if (context.SnapshotOffset.Offset <= token.EndOffset)
						return;
					
					reader.GoToPreviousToken(delegate(IToken aToken) { return IsSignificantToken(aToken); });
					token = reader.Token;
					if ((token != null) && (token.Id == VBTokenId.Order))
						context.Location = VBContextLocations.ExpressionStart;
					break;
				case VBTokenId.Case:
					// Expression following "Select Case"
					if (context.SnapshotOffset.Offset <= token.EndOffset)
						return;
					
					reader.GoToPreviousToken(delegate(IToken aToken) { return IsSignificantToken(aToken); });
					token = reader.Token;
					if ((token != null) && (token.Id == VBTokenId.Select))
						context.Location = VBContextLocations.ExpressionStart;
					break;
				case VBTokenId.Error:
					// Expression following "Error" but not "On Error"
					if (context.SnapshotOffset.Offset <= token.EndOffset)
						return;
					
					reader.GoToPreviousToken(delegate(IToken aToken) { return IsSignificantToken(aToken); });
					token = reader.Token;
					// A null previous token also counts as "not On", so an "Error" at the snapshot
					// start gives expression start.
					if ((token == null) || (token.Id != VBTokenId.On))
						context.Location = VBContextLocations.ExpressionStart;
					break;
				case VBTokenId.Imports:
					if (context.SnapshotOffset.Offset > token.EndOffset)
						context.Location = VBContextLocations.UsingDirectiveNamespaceOrType;
					break;
				case VBTokenId.New:
					// Object-creation type lists are offered only when no target expression exists
					// or the target is a qualified name. Other targets, such as a call result,
					// keep the earlier location.
					if ((context.SnapshotOffset.Offset > token.EndOffset) && 
						((context.TargetExpression == null) || IsQualifiedName(context.TargetExpression)))
						context.Location = VBContextLocations.ObjectCreationExpressionType;
					break;
				case VBTokenId.Skip:
				case VBTokenId.Take:
				case VBTokenId.Where:
				case VBTokenId.AddHandler:
				case VBTokenId.AddressOf:
				case VBTokenId.And:
				case VBTokenId.AndAlso:
				case VBTokenId.Call:
				case VBTokenId.Each:
				case VBTokenId.ElseIf:
				case VBTokenId.Erase:
				case VBTokenId.For:
				case VBTokenId.If:
				case VBTokenId.In:
				case VBTokenId.Like:
				case VBTokenId.Mod:
				case VBTokenId.Next:
				case VBTokenId.Not:
				case VBTokenId.Or:
				case VBTokenId.OrElse:
				case VBTokenId.ReDim:
				case VBTokenId.RemoveHandler:
				case VBTokenId.Return:
				case VBTokenId.Select:
				case VBTokenId.SyncLock:
				case VBTokenId.Throw:
				case VBTokenId.To:
				case VBTokenId.TypeOf:
				case VBTokenId.Until:
				case VBTokenId.When:
				case VBTokenId.While:
				case VBTokenId.With:
				case VBTokenId.Xor:
					if (context.SnapshotOffset.Offset > token.EndOffset)
						context.Location = VBContextLocations.ExpressionStart;
					break;
				// When the reader stopped on a line end, the last significant token of the
				// previous line is examined. An Order By, a query keyword or an operator there
				// means the statement continues implicitly onto the line, so an expression is
				// expected. No offset check applies in this branch.
				case VBTokenId.LineTerminator:
					// Check for an implicit line continuation
					reader.GoToPreviousToken(delegate(IToken aToken) { return IsSignificantToken(aToken); });
					token = reader.Token;
					if (token == null)
						return;
					
					switch (token.Id)
					{
						case VBTokenId.By:
							reader.GoToPreviousToken(delegate(IToken aToken) { return IsSignificantToken(aToken); });
							token = reader.Token;
							if ((token != null) && (token.Id == VBTokenId.Order))
								context.Location = VBContextLocations.ExpressionStart;
							break;
						case VBTokenId.Skip:
						case VBTokenId.Take:
						case VBTokenId.Where:
						case VBTokenId.And:
						case VBTokenId.AndAlso:
						case VBTokenId.Like:
						case VBTokenId.Mod:
						case VBTokenId.Or:
						case VBTokenId.OrElse:
						case VBTokenId.Xor:
						case VBTokenId.Addition:
						case VBTokenId.Subtraction:
						case VBTokenId.Multiplication:
						case VBTokenId.FloatingPointDivision:
						case VBTokenId.IntegerDivision:
						case VBTokenId.Exponentiation:
						case VBTokenId.LessThan:
						case VBTokenId.GreaterThan:
						case VBTokenId.Inequality:
						case VBTokenId.LessThanOrEqual:
						case VBTokenId.GreaterThanOrEqual:
						case VBTokenId.Concatenation:
						case VBTokenId.LeftShift:
						case VBTokenId.RightShift:
						case VBTokenId.AdditionAssignment:
						case VBTokenId.SubtractionAssignment:
						case VBTokenId.MultiplicationAssignment:
						case VBTokenId.FloatingPointDivisionAssignment:
						case VBTokenId.IntegerDivisionAssignment:
						case VBTokenId.ExponentiationAssignment:
						case VBTokenId.ConcatenationAssignment:
						case VBTokenId.LeftShiftAssignment:
						case VBTokenId.RightShiftAssignment:
							context.Location = VBContextLocations.ExpressionStart;
							break;
					}
					break;
				// Conversion keywords and If before the '(' take an expression argument. GetType
				// takes a type, so it selects the type location instead.
				case VBTokenId.OpenParenthesis:
					// Check for a cast or intrinsic function before the '('
					reader.GoToPreviousToken(delegate(IToken aToken) { return IsSignificantToken(aToken); });
					token = reader.Token;
					if (token == null)
						return;
					
					switch (token.Id)
					{
						case VBTokenId.CBool:
						case VBTokenId.CByte:
						case VBTokenId.CChar:
						case VBTokenId.CDate:
						case VBTokenId.CDbl:
						case VBTokenId.CDec:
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
						case VBTokenId.DirectCast:
						case VBTokenId.If:
						case VBTokenId.TryCast:
							context.Location = VBContextLocations.ExpressionStart;
							break;
						case VBTokenId.GetType:
							context.Location = VBContextLocations.Type;
							break;
					}
					break;
				// Any other token leaves the location alone, unless none is set yet and the offset
				// lies in an attribute.
				default:
					// Check for a containing attribute
					if ((context.Location == null) && (context.ContainingAstNode != null) && (context.ContainingAstNode.Id == DotNetAstNodeId.Attribute))
						context.Location = VBContextLocations.Attribute;
					break;
			}
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		private void UpdateTargetExpression(DotNetContext context, ITextSnapshotReader reader)
		{
			IToken token = reader.Token;
			if (token == null)
				return;
			
			switch (token.LexicalStateId)
			{
				case VBLexicalStateId.Default:
					switch (token.Id)
					{
						case VBTokenId.SingleLineComment:
						case VBTokenId.RemComment:
							// An offset exactly at a comment's or literal's start is before it,
							// not inside it, so those cases fall through to normal handling.
							if (!reader.IsAtTokenStart)
							{
								context.Location = VBContextLocations.Comment;
								return;
							}
							break;
						case VBTokenId.LineTerminator:
							// At a line end, the token directly before it is checked without
							// skipping anything. A comment that runs to the end of the line still
							// puts the offset in that comment.
							IToken previousToken = reader.PeekTokenReverse();
							if (previousToken != null)
							{
								switch (previousToken.Id)
								{
									case VBTokenId.SingleLineComment:
									case VBTokenId.RemComment:
										context.Location = VBContextLocations.Comment;
										return;
								}
							}
							break;
						case VBTokenId.CharacterLiteral:
							if (!reader.IsAtTokenStart)
							{
								context.Location = VBContextLocations.LiteralCharacter;
								return;
							}
							break;
						case VBTokenId.StringLiteral:
							if (!reader.IsAtTokenStart)
							{
								context.Location = VBContextLocations.LiteralString;
								return;
							}
							break;
					}
					break;
				case VBLexicalStateId.DocumentationComment:
					context.Location = VBContextLocations.DocumentationComment;
					return;
				case VBLexicalStateId.PreprocessorDirective:
					context.Location = VBContextLocations.PreprocessorDirective;
					return;
			}

			// Check for selected edit point
			if ((context.Kind == DotNetContextKind.SelfAndSiblings) && reader.IsAtTokenStart)
			{
				// For member lists with the offset at the start of punctuation, an operator or a
				// literal, the directly adjacent previous token is used instead. Examples are an
				// identifier, Global, Me, a native type or a literal. Reading one character back
				// puts the reader inside that token, so "obj|." works from obj. PeekTokenReverse
				// does not skip whitespace, so "obj |." is not shifted.
				switch (token.Id)
				{
					case VBTokenId.Invalid:
					case VBTokenId.Whitespace:
					case VBTokenId.LineTerminator:
					case VBTokenId.LineContinuation:
					case VBTokenId.OpenParenthesis:
					case VBTokenId.CloseParenthesis:
					case VBTokenId.OpenCurlyBrace:
					case VBTokenId.CloseCurlyBrace:
					case VBTokenId.OpenSquareBrace:
					case VBTokenId.CloseSquareBrace:
					case VBTokenId.Comma:
					case VBTokenId.Dot:
					case VBTokenId.Colon:
					case VBTokenId.ColonEquals:
					case VBTokenId.ExclamationPoint:
					case VBTokenId.QuestionMark:
					case VBTokenId.AtSign:
					case VBTokenId.DollarSign:
					case VBTokenId.SingleLineComment:
					case VBTokenId.RemComment:
					case VBTokenId.PreprocessorDirective:
					case VBTokenId.IntegerLiteral:
					case VBTokenId.LongLiteral:
					case VBTokenId.SingleLiteral:
					case VBTokenId.DoubleLiteral:
					case VBTokenId.CharacterLiteral:
					case VBTokenId.StringLiteral:
					case VBTokenId.DateLiteral:
					case VBTokenId.DecimalLiteral:
					case VBTokenId.XmlLiteral:
					case VBTokenId.Addition:
					case VBTokenId.Subtraction:
					case VBTokenId.Multiplication:
					case VBTokenId.FloatingPointDivision:
					case VBTokenId.IntegerDivision:
					case VBTokenId.Exponentiation:
					case VBTokenId.LessThan:
					case VBTokenId.GreaterThan:
					case VBTokenId.Equality:
					case VBTokenId.Inequality:
					case VBTokenId.LessThanOrEqual:
					case VBTokenId.GreaterThanOrEqual:
					case VBTokenId.Concatenation:
					case VBTokenId.LeftShift:
					case VBTokenId.RightShift:
					case VBTokenId.AdditionAssignment:
					case VBTokenId.SubtractionAssignment:
					case VBTokenId.MultiplicationAssignment:
					case VBTokenId.FloatingPointDivisionAssignment:
					case VBTokenId.IntegerDivisionAssignment:
					case VBTokenId.ExponentiationAssignment:
					case VBTokenId.ConcatenationAssignment:
					case VBTokenId.LeftShiftAssignment:
					case VBTokenId.RightShiftAssignment:
						// Use a directly preceding identifier, native type or literal
						IToken previousToken = reader.PeekTokenReverse();
						if (previousToken != null)
						{
							switch (previousToken.Id)
							{
								case VBTokenId.Identifier:
								case VBTokenId.Global:
								case VBTokenId.Me:
									token = previousToken;
									// Stepping back one character moves the reader into the
									// previous token, so the later scans start from it rather than
									// from the operator.
									reader.ReadCharacterReverse();
									break;
								default:
									if (VBHelper.IsNativeType(previousToken.Id) || (VBHelper.IsLiteral(previousToken.Id)))
									{
										token = previousToken;
										reader.ReadCharacterReverse();
									}
									break;
							}
						}
						break;
				}
			}

			// The initialization range is taken from the token the offset is in, before
			// FindOwnerToken may replace token with the owner. So the range covers the word being
			// typed, not the owner.
			UpdateInitializationSnapshotRange(context, reader, token);
			int endOffset = (token != null) ? token.EndOffset : reader.Offset;

			// When a member list is requested, find the token that owns the member access
			if (context.Kind == DotNetContextKind.SelfAndSiblings)
				token = FindOwnerToken(reader, out endOffset);
			
			// For member lists, a null token here means no '.' preceded the offset, so no target
			// expression is built. The fallback in CreateContext then applies.
			if (token != null)
			{
				switch (token.Id)
				{
					case VBTokenId.Global:
						SetTargetExpression(context,
							new MemberAccess() { Kind = MemberAccessKind.Global },
							new TextSnapshotOffset(reader.Snapshot, token.StartOffset));
						break;
					case VBTokenId.Identifier:
						UpdateTargetExpressionForIdentifier(context, reader, endOffset);
						break;
					case VBTokenId.Dim:
					{
						// The implicit-declaration check runs only for the default context kind.
						// When a declarator expression is found at the Dim, it becomes both the
						// target and the containing node, and the location is forced to
						// ImplicitLocalVariableType.
						if (context.Kind != default(DotNetContextKind))
							break;
						
						// Check for an implicitly typed local variable declaration
						TextSnapshotOffset container_Offset = new TextSnapshotOffset(reader.Snapshot, token.StartOffset);
						Expression container = GetImplicitLocalVariableDeclaratorExpression(container_Offset);
						if (container != null)
						{
							context.TargetExpression = container;
							context.ContainingAstNode = container;
							
							// Reset to this required language-specific context
							context.Location = VBContextLocations.ImplicitLocalVariableType;
						}
						break;
					}
					case VBTokenId.OpenParenthesis:
						// Parenthesized expression
						if (context.Kind != DotNetContextKind.SelfAndSiblings)
							break;
						// Here the '(' came from FindOwnerToken as the start of a grouped
						// expression. The text from it up to the dot's start, such as "(a + b)",
						// is parsed as the target.
						SetTargetExpression(context,
							ParseExpression(reader.Snapshot.GetSubstring(new TextRange(token.StartOffset, endOffset))),
							new TextSnapshotOffset(reader.Snapshot, token.StartOffset));
						break;
					case VBTokenId.CBool:
					case VBTokenId.CByte:
					case VBTokenId.CChar:
					case VBTokenId.CDate:
					case VBTokenId.CDbl:
					case VBTokenId.CDec:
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
					case VBTokenId.DirectCast:
					case VBTokenId.GetType:
					case VBTokenId.If:
					case VBTokenId.TryCast:
						// Conversion keywords, GetType and If are parsed with their argument text
						// up to endOffset. For member lists, that text runs up to the '.'. For
						// example, "CType(x, Foo)." parses "CType(x, Foo)".
						SetTargetExpression(context,
							ParseExpression(reader.Snapshot.GetSubstring(new TextRange(token.StartOffset, endOffset))),
							new TextSnapshotOffset(reader.Snapshot, token.StartOffset));
						break;
					default:
						if (VBHelper.IsNativeType(token.Id))
						{
							// The reader is still on this token, so TokenText is the keyword's own
							// text, such as "Integer".
							SetTargetExpression(context,
								CreateNativeTypeExpression(reader.TokenText),
								new TextSnapshotOffset(reader.Snapshot, token.StartOffset));
						}
						else if ((token.Id == VBTokenId.Me) || VBHelper.IsLiteral(token.Id))
						{
							SetTargetExpression(context,
								ParseExpression(reader.Snapshot.GetSubstring(new TextRange(token.StartOffset, endOffset))),
								new TextSnapshotOffset(reader.Snapshot, token.StartOffset));
						}
						break;
				}
			}
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:Do not pass literals as localized parameters", MessageId="QuaneniaSoftware.Text.Languages.VB.Implementation.VBContextFactory.ParseExpression(System.String)")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		private void UpdateTargetExpressionForIdentifier(DotNetContext context, ITextSnapshotReader reader, int expressionEndOffset)
		{
			IToken token = reader.Token;
			if (token == null)
				return;
			
			TextRange tokenRange = token.TextRange;
			int startOffset = token.StartOffset;
			
			// Handle type argument lists and argument lists
			reader.GoToNextToken(delegate(IToken aToken) { return IsSignificantToken(aToken); });
			token = reader.Token;
			
			bool oddCase = false;
			int? argumentListStartOffset = null;
			string nullReplacement = string.Empty;
			
			// The token after the identifier's '(' is peeked, and the offset is then reset to the
			// '('. Both scanners must start on the '(' itself.
			if ((token != null) && (token.Id == VBTokenId.OpenParenthesis))
			{
				int generics1StartOffset = token.StartOffset;
				
				reader.GoToNextToken(delegate(IToken aToken) { return IsSignificantToken(aToken); });
				token = reader.Token;
				reader.Offset = generics1StartOffset;
				if ((token != null) && (token.Id == VBTokenId.Of))
				{
					if (ScanForwardOverTypeArgumentList(reader))
					{
						// Math.Max keeps the end from shrinking below the caller's value. For
						// member lists, that value is the dot's start from FindOwnerToken. A
						// successful scan ends at the next significant token, so any whitespace
						// included here is removed later by Trim.
						expressionEndOffset = Math.Max(expressionEndOffset, reader.Offset);
						
						token = reader.Token;
						if ((token != null) && (token.Id == VBTokenId.OpenParenthesis))
						{
							argumentListStartOffset = token.StartOffset;
							// "Foo(Of T)(" has its value-argument list scanned too. A failed scan
							// marks the text for closing with "()", and argumentListStartOffset
							// records where a retry would cut it.
							if (!ScanForwardOverArgumentList(reader))
								nullReplacement = "()";
							expressionEndOffset = Math.Max(expressionEndOffset, reader.Offset);
							
							// oddCase records that an argument list follows the name. A New
							// directly before the name is then taken into the expression, as in
							// "New Foo(1)".
							oddCase = true;
						}
					}
				}
				else
				{
					argumentListStartOffset = generics1StartOffset;
					if (!ScanForwardOverArgumentList(reader))
						nullReplacement = "()";
					expressionEndOffset = Math.Max(expressionEndOffset, reader.Offset);
					
					oddCase = true;
				}
			}

			// Revert offset and scan backward over the member access chain
			reader.Offset = tokenRange.StartOffset;
			// Each pass moves one link left in the chain. It reads the token before the current
			// start. A '.' pulls the start back to that dot and then to the name or call before
			// it. Any other token ends the chain.
			while (!reader.IsAtSnapshotStart)
			{
				reader.GoToPreviousToken(delegate(IToken aToken) { return IsSignificantToken(aToken); });
				token = reader.Token;
				if (token == null)
					break;
				
				if (token.Id != VBTokenId.Dot)
				{
					switch (token.Id)
					{
						// Only a single line terminator directly before the name is stepped over.
						// A '.' ending the previous line, as in "obj." then a new line with "Foo",
						// still joins the chain.
						case VBTokenId.LineTerminator:
						{
							// Allow a line break before the '.'
							reader.GoToPreviousToken(delegate(IToken aToken) { return IsSignificantToken(aToken); });
							token = reader.Token;
							
							break;
						}
						// When oddCase is set, New is included as the start. The loop still
						// breaks, because New is not a '.'.
						case VBTokenId.New:
						{
							if (oddCase)
								startOffset = token.StartOffset;
							break;
						}
					}
					
					if ((token == null) || (token.Id != VBTokenId.Dot))
						break;
				}
				
				startOffset = token.StartOffset;
				
				reader.GoToPreviousToken(delegate(IToken aToken) { return IsSignificantToken(aToken); });
				token = reader.Token;
				if (token == null)
					break;
				
				// A ')' before the dot is a call or grouped expression, such as "Foo(1).Bar". It
				// is skipped with the reader left on the token before its '('. That token decides
				// where the expression really starts. Repeating while ')' handles chained calls
				// like "a(1)(2).Bar".
				if (token.Id != VBTokenId.Identifier)
				{
					while (token.Id == VBTokenId.CloseParenthesis)
					{
						// If the matching '(' is not found within limits, token stays ')', and the
						// outer checks then end the chain at the dot's start.
						if (!ScanBackwardOverArgumentList(reader, true))
							break;
						
						token = reader.Token;
						if (token == null)
							break;
						
						// After rescanning, check for a left-operand
						switch (token.Id)
						{
							// After an operator, opening bracket, comma or line end, the
							// parentheses group an expression. The start goes just after that
							// token, and the gap up to the '(' is trimmed later.
							case VBTokenId.LineTerminator:
							case VBTokenId.OpenParenthesis:
							case VBTokenId.OpenCurlyBrace:
							case VBTokenId.OpenSquareBrace:
							case VBTokenId.Comma:
							case VBTokenId.ColonEquals:
							case VBTokenId.Addition:
							case VBTokenId.Subtraction:
							case VBTokenId.Multiplication:
							case VBTokenId.FloatingPointDivision:
							case VBTokenId.IntegerDivision:
							case VBTokenId.Exponentiation:
							case VBTokenId.LessThan:
							case VBTokenId.GreaterThan:
							case VBTokenId.Equality:
							case VBTokenId.Inequality:
							case VBTokenId.LessThanOrEqual:
							case VBTokenId.GreaterThanOrEqual:
							case VBTokenId.Concatenation:
							case VBTokenId.LeftShift:
							case VBTokenId.RightShift:
							case VBTokenId.AdditionAssignment:
							case VBTokenId.SubtractionAssignment:
							case VBTokenId.MultiplicationAssignment:
							case VBTokenId.FloatingPointDivisionAssignment:
							case VBTokenId.IntegerDivisionAssignment:
							case VBTokenId.ExponentiationAssignment:
							case VBTokenId.ConcatenationAssignment:
							case VBTokenId.LeftShiftAssignment:
							case VBTokenId.RightShiftAssignment:
								// Parenthesized expression starts after this token
								startOffset = token.EndOffset;
								break;
							// Conversion keywords, string literals, Me, MyBase and similar heads
							// belong to the expression, so the start moves back to include them.
							case VBTokenId.StringLiteral:
							case VBTokenId.CBool:
							case VBTokenId.CByte:
							case VBTokenId.CChar:
							case VBTokenId.CDate:
							case VBTokenId.CDbl:
							case VBTokenId.CDec:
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
							case VBTokenId.DirectCast:
							case VBTokenId.GetType:
							case VBTokenId.GetXmlNamespace:
							case VBTokenId.If:
							case VBTokenId.Me:
							case VBTokenId.MyBase:
							case VBTokenId.TryCast:
								startOffset = token.StartOffset;
								break;
							// A callee name before the '(' starts the expression here. Setting
							// oddCase lets a New before it be included on the next pass.
							case VBTokenId.Identifier:
								startOffset = token.StartOffset;
								oddCase = true;
								break;
						}
					}
					
					if (token == null)
						break;
					
					// An identifier continues the chain, so the outer loop looks for a further
					// '.'. Global, MyClass, MyBase, Me, native types and literals can only head a
					// chain, so the scan stops after including them.
					if (token.Id == VBTokenId.Identifier)
					{
						startOffset = token.StartOffset;
						continue;
					}
					else if ((token.Id == VBTokenId.Global) || (token.Id == VBTokenId.MyClass) ||
						(token.Id == VBTokenId.MyBase) || (token.Id == VBTokenId.Me) ||
						(VBHelper.IsNativeType(token.Id)) || (VBHelper.IsLiteral(token.Id)))
					{
						startOffset = token.StartOffset;
						break;
					}
					else
					{
						// At this point we should be at the left-operand if any
						break;
					}
				}
				
				// Reached when the token before the dot is an identifier, which becomes the new
				// start before the loop looks further left.
				startOffset = token.StartOffset;
			}
			
			// Remove surrounding whitespace
			string parserText = reader.Snapshot.GetSubstring(new TextRange(startOffset, expressionEndOffset)).Trim();
			// parserText stays as the trimmed source because the retry below cuts it at the
			// argument list start; only closedParserText gets closing text appended.
			string closedParserText = parserText;
			
			// Close incomplete argument lists
			if (nullReplacement == "()")
			{
				// An incomplete list ends at its '(' or at its last top-level comma. A trailing
				// comma gets "Nothing)" so the empty argument still parses, giving
				// "Foo(1,Nothing)". Text not already ending in ')' gets one, so "Foo(" becomes
				// "Foo()".
				if (closedParserText.EndsWith(",", StringComparison.Ordinal))
					closedParserText = closedParserText + @"Nothing)";
				else if (!closedParserText.EndsWith(")", StringComparison.Ordinal))
					closedParserText = closedParserText + ")";
			}
			
			// When no incomplete list was found, this parses the trimmed text unchanged.
			Expression expression = ParseExpression(closedParserText);

			// Try again with an empty argument list if parsing failed
			if ((expression == null) && (argumentListStartOffset.HasValue) && (!string.IsNullOrEmpty(nullReplacement)))
			{
				// The retry runs only when the closed text failed to parse and the argument list
				// had failed to scan. The text is cut where the list starts and "()" is appended,
				// so "Foo(1, bad" becomes "Foo()". Math.Max keeps the cut length from going
				// negative.
				parserText = parserText.Substring(0, Math.Max(0, argumentListStartOffset.Value - startOffset)) + nullReplacement;
				expression = ParseExpression(parserText);
			}
			
			SetTargetExpression(context, expression, new TextSnapshotOffset(reader.Snapshot, startOffset));
			// An expression that IsAttributeInvocation accepts switches the location to Attribute,
			// replacing any location set so far.
			if (IsAttributeInvocation(expression))
				context.Location = VBContextLocations.Attribute;
		}
		
		/// <summary>
		/// Returns an <see cref="IDotNetContext"/> which represents the state of the globally defined environment, the language, and the specified offset.
		/// </summary>
		/// <param name="snapshotOffset">The <see cref="TextSnapshotOffset"/> for which the <see cref="IDotNetContext"/> should represent.</param>
		/// <param name="kind">A <see cref="DotNetContextKind"/> value indicating the kind of context being requested.</param>
		/// <returns>An <see cref="IDotNetContext"/> representing the context at the specified snapshot offset.</returns>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		public override IDotNetContext CreateContext(TextSnapshotOffset snapshotOffset, DotNetContextKind kind)
		{
			// Only snapshots of an ICodeDocument that can provide a reader at the offset get a
			// context. Otherwise the result is null.
			ICodeDocument codeDocument = snapshotOffset.Snapshot.Document as ICodeDocument;
			if (codeDocument == null)
				return null;

			ITextSnapshotReader reader = snapshotOffset.Snapshot.GetReader(snapshotOffset.Offset);
			if (reader == null)
				return null;

			// Every later step writes into this one context object and moves this one reader. Each
			// step relies on where the previous one left the reader.
			DotNetContext context = new DotNetContext(snapshotOffset, kind);

			// Find the project assembly
			if (codeDocument.Language != null)
				context.ProjectAssembly = codeDocument.Language.GetService<IProjectAssembly>();

			// Find the current invocation and the argument index
			if ((kind == DotNetContextKind.ContainingInvocation) && (!FindContainingInvocation(context, reader)))
				return context;

			// Scan backward from the current word for the start location of the expression
			UpdateTargetExpression(context, reader);

			// Fall back to the requested offset when no target was found
			if ((context.TargetExpression == null) && (context.ContainingAstNode == null))
				SetTargetExpression(context, null, new TextSnapshotOffset(reader.Snapshot, (int) snapshotOffset));

			// Location refinement from preceding tokens runs only for member-list requests. It
			// runs after the target is built, because the New case reads context.TargetExpression.
			if (context.Kind == DotNetContextKind.SelfAndSiblings)
			{
				// Update location based on tokens preceding
				UpdateLocation(context, reader);
			}
			
			// Safety check:  Validate that we really are invoking a method properly
			if ((kind == DotNetContextKind.ContainingInvocation) && (context.TargetExpression != null))
				ValidateContainingInvocationByAst(context);
			
			// An invocation request whose containing invocation was not found returned earlier.
			// That context carries no target expression.
			return context;
		}
		
	}
}
