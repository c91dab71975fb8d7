namespace QuaneniaSoftware.Text.Languages.JavaScript.Implementation {
using System;
using System.Collections.Generic;
using System.Linq;
using QuaneniaSoftware;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.Text.Lexing;
using QuaneniaSoftware.Text.Lexing.Implementation;
using QuaneniaSoftware.Text.Languages.JavaScript;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.LLParser;
using QuaneniaSoftware.Text.Parsing.LLParser.Implementation;
using QuaneniaSoftware.Text.Languages.JavaScript.Ast;
using AST = QuaneniaSoftware.Text.Languages.JavaScript.Ast.Implementation;
using QuaneniaSoftware.Products.Text.Addons.JavaScript;
/// <summary>
/// This is a generated class - any modifications will be lost on rebuild!!!
/// </summary>
public partial class JavaScriptGrammar : Grammar  {
	/// <summary>
	/// Handles recovering from error while parsing a block.
	/// </summary>
	private IParserErrorResult ErrorBlock(IParserState state) {
		// Search for the next statement
		AdvanceToNonTerminals(state, true, true, "Statement");
		// Inside a block, the search only resumes after a semicolon. It stops at the first
		// Statement that can start after that point, at the block's closing brace, or at the end of input.
		return ParserErrorResults.Continue;
	}


	/// <summary>
	/// Handles recovering from error while parsing a compilation unit.
	/// </summary>
	private IParserErrorResult ErrorCompilationUnit(IParserState state) {
		// Search for the next statement or function declaration
		AdvanceToNonTerminals(state, false, false, 
			"FunctionDeclaration", "Statement");
		// At top level, no terminator is required. The very next token that can start a function
		// declaration or statement ends the skip.
		return ParserErrorResults.Continue;
	}


	/// <summary>
	/// Handles an error when the required implicit semicolon token is missing.
	/// </summary>
	/// <returns>Always returns a continue after seeing an end of line token.</returns>
	private static IParserErrorResult ErrorImplicitSemiColon(IParserState state) {
		ITokenReader lookaheadReader = state.TokenReader;
		if ((lookaheadReader != null) && (lookaheadReader.LookAheadToken != null)) {
			switch (lookaheadReader.LookAheadToken.Id) {
				// Ignore the error if it's an end-of-file or close curly brace
				case -1:	// the token reader's end-of-input token
				case JavaScriptTokenId.CloseCurlyBrace:
					return ParserErrorResults.Ignore;
			}

			// The current token is only checked when the reader has one. At the start of input,
			// only the lookahead rules above apply.
			if (lookaheadReader.Token != null) {
				// Ignore if the current (insignificant) token ends on a close curly brace
				if (lookaheadReader.Token.Id == JavaScriptTokenId.CloseCurlyBrace)
					return ParserErrorResults.Ignore;

				// Ignore if the current (insignificant) token ends on a different line than the lookahead token
				TextPosition lastTokenEndPosition = lookaheadReader.Token.EndPosition;
				// A statement that ends at a line end needs no semicolon. For example, if the last
				// token ends on line 4 and the lookahead starts on line 5, the error is ignored.
				// Both tokens on line 4 still give an error.
				if (lastTokenEndPosition.Line != lookaheadReader.LookAheadToken.StartPosition.Line)
					return ParserErrorResults.Ignore;
			}
		}
		// Returning Continue keeps the missing-semicolon error. This happens when the reader or
		// lookahead is null, or when both tokens are on the same line.
		return ParserErrorResults.Continue;
	}


	/// <summary>
	/// Lists the node kinds accepted as assignment and for-in targets. Literals are accepted here,
	/// so only other kinds, such as binary or unary expressions, are reported.
	/// </summary>
	private static bool IsLeftHandSideExpression(int astNodeId) {
		switch (astNodeId) {
			case AST.JavaScriptAstNodeId.ArrayInitializerExpression:
			case AST.JavaScriptAstNodeId.FunctionExpression:
			case AST.JavaScriptAstNodeId.LiteralExpression:
			case AST.JavaScriptAstNodeId.MemberAccess:
			case AST.JavaScriptAstNodeId.ObjectInitializerExpression:
			case AST.JavaScriptAstNodeId.ParenthesizedExpression:
			case AST.JavaScriptAstNodeId.InstanceExpression:
			case AST.JavaScriptAstNodeId.SimpleName:
				return true;
		}
		return false;
	}


	private static void ReportError(IParserState state, ParseErrorLevel level, string description, IAstNode astNode) {
		if (state == null)
			throw new ArgumentNullException("state");
		if (astNode == null)
			throw new ArgumentNullException("astNode");

		// The error covers the node's offsets. A missing end offset falls back to the start,
		// giving a zero-width range. A node without a start offset is reported without any range.
		if (astNode.StartOffset != null) {
			state.ReportError(new QuaneniaSoftware.Text.Parsing.Implementation.ParseError(level, description, new TextPositionRange(
				state.TokenReader.OffsetToPosition(astNode.StartOffset.Value),
				state.TokenReader.OffsetToPosition((astNode.EndOffset != null) ? astNode.EndOffset.Value : astNode.StartOffset.Value)
			)));
		}
		else
			state.ReportError(level, description);
	}


	private void ValidateAssignmentExpression(IParserState state) {
		// Try getting the left expression
		IAstNodeMatch leftMatch = state.AstNodeBuilder.Matches.FirstOrDefault((m) => m.Label == "leftexp");
		// If there is no match labelled "leftexp", or it has no node, no check is made.
		if ((leftMatch != null) && (leftMatch.Node != null)) {
			if (!IsLeftHandSideExpression(leftMatch.Node.Id)) 
				ReportError(state, ParseErrorLevel.Error, SR.GetString(SRName.JavaScriptParseErrorInvalidAssignmentExpressionTarget), leftMatch.Node);
		}
	}


	private void ValidateForStatement(IParserState state) {
		// Try getting the statement
		IAstNodeMatch match = state.AstNodeBuilder.Matches.FirstOrDefault((m) => m.Label == "stmt");
		if (match != null) {
			AST.ForEachStatement forEachStatement = match.Node as AST.ForEachStatement;
			if ((forEachStatement != null) && (forEachStatement.ElementExpression != null)) {
				// A for-in loop may declare only one variable. "for (var a, b in o)" is reported
				// on the whole declaration.
				if (forEachStatement.ElementExpression.Id == AST.JavaScriptAstNodeId.VariableDeclarationExpression) {
					// Ensure there's only one declaration
					AST.VariableDeclarationExpression declarationExpr = forEachStatement.ElementExpression as AST.VariableDeclarationExpression;
					if ((declarationExpr != null) && (declarationExpr.Declarations.Count > 1))
						ReportError(state, ParseErrorLevel.Error, SR.GetString(SRName.JavaScriptParseErrorInvalidForInElementExpression), forEachStatement.ElementExpression);
				}
				else {
					// Any other element expression must be one of the accepted target kinds.
					if (!IsLeftHandSideExpression(forEachStatement.ElementExpression.Id))
						ReportError(state, ParseErrorLevel.Error, SR.GetString(SRName.JavaScriptParseErrorInvalidForInElementExpression), forEachStatement.ElementExpression);
				}
			}
		}
	}


	/// <summary>
	/// Advances the reader to the first of the specified NonTerminals.
	/// </summary>
	/// <param name="stopOnClosingCurlyBrace">A value indicating whether to stop the advance if in a nested scope and a closing curly brace is found.</param>
	/// <param name="requiresStatementTerminator">A value indicating whether an implicit terminator is needed to start a search.</param>
	/// <param name="keys">An array of keys to NonTerminals to stop on.</param>
	/// <returns><c>true</c> if matched; otherwise, <c>false</c>.</returns>
	private static bool AdvanceToNonTerminals(IParserState state, bool stopOnClosingCurlyBrace, bool requiresStatementTerminator, params string[] keys) {
		// Get the NonTerminals
		NonTerminal[] terminals = GetNonTerminals(state, keys);

		// Initialize
		int curlyBraceLevel = 1;

		// Advance until the EOF
		while (!state.TokenReader.IsAtEnd) {
			// Account for closing a nested block?
			if (stopOnClosingCurlyBrace) {
				switch (state.TokenReader.LookAheadToken.Id) {
					case JavaScriptTokenId.OpenCurlyBrace:
						curlyBraceLevel++;
						break;
					case JavaScriptTokenId.CloseCurlyBrace:
						// The level starts at 1, so the first close brace without a matching open
						// brace ends the search and returns true without consuming it. For
						// example, in "{ } }" the first brace raises the level to 2, the next
						// lowers it to 1, and the last stops at 0.
						if (--curlyBraceLevel <= 0)
							return true;
						break;
				}
			}

			// Allow ending the search after a statement?
			if (requiresStatementTerminator) {
				// Matching is blocked until a semicolon has been seen. The flag is a local copy,
				// so once it is cleared it stays cleared for the rest of this search, and the
				// semicolon token itself may already match.
				if (state.TokenReader.LookAheadToken.Id == JavaScriptTokenId.SemiColon)
					requiresStatementTerminator = false;
			}

			// Loop through the non-terminals
			if (!requiresStatementTerminator) {
				// The order of keys sets priority: the first non-terminal that can match at the
				// lookahead wins. The matching token is left unconsumed for the parser.
				foreach (NonTerminal nt in terminals) {
					if (nt.CanMatch(state)) {
						// A match was found!
						return true;
					}
				}
			}

			// Move to the next token
			state.TokenReader.Advance();
		}

		// No match found
		return false;
	}


	/// <summary>
	/// Both operators must be in the given set, but they need not be equal. For example, * followed
	/// by % qualifies for the multiplicative check. A null expression or null set gives false.
	/// </summary>
	internal static bool BinaryOperatorKindCheck(AST.BinaryOperatorExpression expr1, AST.BinaryOperatorExpression expr2, params OperatorKind[] operators) {
		return
			(expr1 != null) &&
			(expr2 != null) &&
			(operators != null) &&
			operators.Contains(expr1.Operator) &&
			operators.Contains(expr2.Operator);
	}


	private static NonTerminal[] GetNonTerminals(IParserState state, params string[] keys) {
		if (keys == null)
			throw new ArgumentNullException("keys");

		List<NonTerminal> list = new List<NonTerminal>();
		NonTerminal nonTerminal;
		foreach (string key in keys) {
			// Keys that name no non-terminal in the grammar are silently skipped. If none are
			// found, the search can only end at a closing brace, when enabled, or at end of input,
			// returning false.
			if (state.Parser.Grammar.NonTerminals.TryGetValue(key, out nonTerminal))
				list.Add(nonTerminal);
		}
		return list.ToArray();
	}

	/// <summary>
	/// A <see cref="TreeConstructionNodeBase">TreeConstructionNodeBase</see> used to construct a node for a for (in) statement.
	/// </summary>
	private class ForStatementTreeConstructionNode : ParentTreeConstructionNodeBase {
	
		/// <summary>
		/// Initializes a new instance of the <see cref="ForStatementTreeConstructionNode"/> class.
		/// </summary>
		/// <param name="childNode">The child node to which to delegate node construction.</param>
		public ForStatementTreeConstructionNode(ITreeConstructionNode childNode) : base(new ITreeConstructionNode[] { childNode }) {
		}
	
		/// <summary>
		/// Creates a node of interest using the specifed set of <see cref="IAstNodeMatch">IAstNodeMatch</see> objects.
		/// </summary>
		/// <param name="matches">The <see cref="IAstNodeMatchCollection">IAstNodeMatchCollection</see> that contains a set of <see cref="IAstNodeMatch">IAstNodeMatch</see> objects collected by label during parsing.</param>
		/// <returns>The corresponding <see cref="TreeConstructionNodeBase">TreeConstructionNodeBase</see> instance.</returns>
		public override IAstNode CreateNode(IAstNodeMatchCollection matches) {
			// Only the first child is used; the constructor always supplies exactly one.
			ITreeConstructionNode node = Children.FirstOrDefault();
			if (node != null) {
				IAstNode exprNode = node.CreateNode(matches);
	
				// The built node takes the start offset of the first labelled match. Without that
				// match, or if it has no offset, the child's own start is kept.
				if ((exprNode != null) && (matches != null) && (matches.Count > 0) && (matches[0].Node != null)) {
					if (matches[0].Node.StartOffset != null)
						exprNode.StartOffset = matches[0].Node.StartOffset;
				}
				return exprNode;
			}
			return null;
		}
	}
	
	/// <summary>
	/// A <see cref="TreeConstructionNodeBase">TreeConstructionNodeBase</see> used to construct a node of interest.
	/// </summary>
	private class ForStatementWithExpressionInitializerTreeConstructionNode : TreeConstructionNodeBase {
	
		/// <summary>
		/// Creates a node of interest using the specifed set of <see cref="IAstNodeMatch">IAstNodeMatch</see> objects.
		/// </summary>
		/// <param name="matches">The <see cref="IAstNodeMatchCollection">IAstNodeMatchCollection</see> that contains a set of <see cref="IAstNodeMatch">IAstNodeMatch</see> objects collected by label during parsing.</param>
		/// <returns>The corresponding <see cref="TreeConstructionNodeBase">TreeConstructionNodeBase</see> instance.</returns>
		public override IAstNode CreateNode(IAstNodeMatchCollection matches) {
			// Exactly two matches are expected: the initializer first, then the for or for-in
			// statement. Any other count, or a second node of another type, gives null.
			if ((matches != null) && (matches.Count == 2)) {
				AST.Expression initializerExpr = matches[0].Node as AST.Expression;
				AST.ForStatement forStmt = matches[1].Node as AST.ForStatement;
				if (forStmt != null) {
					// The initializer is null if the first match is not an Expression, which
					// leaves the statement without one.
					forStmt.InitializerExpression = initializerExpr;
					return forStmt;
				}
				else {
					AST.ForEachStatement forEachStmt = matches[1].Node as AST.ForEachStatement;
					if (forEachStmt != null) {
						forEachStmt.ElementExpression = initializerExpr;
						return forEachStmt;
					}
				}
			}
			return null;
		}
	}
	
	/// <summary>
	/// A <see cref="TreeConstructionNodeBase">TreeConstructionNodeBase</see> used to construct a node of interest.
	/// </summary>
	private class ForStatementWithVariableDeclarationInitializerTreeConstructionNode : TreeConstructionNodeBase {
	
		/// <summary>
		/// Creates a node of interest using the specifed set of <see cref="IAstNodeMatch">IAstNodeMatch</see> objects.
		/// </summary>
		/// <param name="matches">The <see cref="IAstNodeMatchCollection">IAstNodeMatchCollection</see> that contains a set of <see cref="IAstNodeMatch">IAstNodeMatch</see> objects collected by label during parsing.</param>
		/// <returns>The corresponding <see cref="TreeConstructionNodeBase">TreeConstructionNodeBase</see> instance.</returns>
		public override IAstNode CreateNode(IAstNodeMatchCollection matches) {
			// Three matches are expected. The first is skipped, the second is the declaration used
			// as the initializer, and the third is the statement.
			if ((matches != null) && (matches.Count == 3)) {
				AST.Expression initializerExpr = matches[1].Node as AST.Expression;
				AST.ForStatement forStmt = matches[2].Node as AST.ForStatement;
				if (forStmt != null) {
					forStmt.InitializerExpression = initializerExpr;
					return forStmt;
				}
				else {
					AST.ForEachStatement forEachStmt = matches[2].Node as AST.ForEachStatement;
					if (forEachStmt != null) {
						// For a for-in loop, the declaration becomes the element expression that
						// ValidateForStatement later checks.
						forEachStmt.ElementExpression = initializerExpr;
						return forEachStmt;
					}
				}
			}
			return null;
		}
	}
	private static bool IsOpenCurlyBraceNext(IParserState state) {
		return state.TokenReader.AreNext(JavaScriptTokenId.OpenCurlyBrace);
	}

	/// <summary>
	/// This is true only when "get" (lexed as an identifier) is directly followed by an identifier,
	/// so "get" used alone as a name is not taken as an accessor.
	/// </summary>
	private static bool IsGetAccessorNext(IParserState state) {
		return state.TokenReader.AreNext(JavaScriptTokenId.Identifier, JavaScriptTokenId.Identifier) && (state.TokenReader.GetTokenText(state.TokenReader.LookAheadToken) == "get");
	}

	private static bool IsIdentifierColonNext(IParserState state) {
		return state.TokenReader.AreNext(JavaScriptTokenId.Identifier, JavaScriptTokenId.Colon);
	}

	/// <summary>
	/// This only peeks at the next token and is true at any token other than a close brace,
	/// including end of input.
	/// </summary>
	private static bool IsNotCloseCurlyBraceNext(IParserState state) {
		return !state.TokenReader.AreNext(JavaScriptTokenId.CloseCurlyBrace);
	}

	/// <summary>
	/// Each of these checks decides whether two chained binary expressions belong to the same
	/// operator group and can be merged.
	/// </summary>
	private static bool AreMultiplicativeOperators(AST.BinaryOperatorExpression n1, AST.BinaryOperatorExpression n2) {
		return JavaScriptGrammar.BinaryOperatorKindCheck(n1, n2, OperatorKind.Multiplication, OperatorKind.Division, OperatorKind.Modulus);
	}

	private static bool AreAdditiveOperators(AST.BinaryOperatorExpression n1, AST.BinaryOperatorExpression n2) {
		return JavaScriptGrammar.BinaryOperatorKindCheck(n1, n2, OperatorKind.Addition, OperatorKind.Subtraction);
	}

	private static bool AreShiftOperators(AST.BinaryOperatorExpression n1, AST.BinaryOperatorExpression n2) {
		return JavaScriptGrammar.BinaryOperatorKindCheck(n1, n2, OperatorKind.LeftShift, OperatorKind.RightShift, OperatorKind.ZeroFillRightShift);
	}

	private static bool AreRelationalOperators(AST.BinaryOperatorExpression n1, AST.BinaryOperatorExpression n2) {
		return JavaScriptGrammar.BinaryOperatorKindCheck(n1, n2, OperatorKind.LessThan, OperatorKind.GreaterThan, OperatorKind.LessThanOrEqual, OperatorKind.GreaterThanOrEqual, OperatorKind.InstanceOf, OperatorKind.In);
	}

	private static bool AreRelationalOperatorsNoIn(AST.BinaryOperatorExpression n1, AST.BinaryOperatorExpression n2) {
		return JavaScriptGrammar.BinaryOperatorKindCheck(n1, n2, OperatorKind.LessThan, OperatorKind.GreaterThan, OperatorKind.LessThanOrEqual, OperatorKind.GreaterThanOrEqual, OperatorKind.InstanceOf);
	}

	private static bool AreEqualityOperators(AST.BinaryOperatorExpression n1, AST.BinaryOperatorExpression n2) {
		return JavaScriptGrammar.BinaryOperatorKindCheck(n1, n2, OperatorKind.ValueEquality, OperatorKind.ValueInequality, OperatorKind.StrictValueEquality, OperatorKind.StrictValueInequality);
	}

	private static bool AreEqualityOperatorsNoIn(AST.BinaryOperatorExpression n1, AST.BinaryOperatorExpression n2) {
		return JavaScriptGrammar.BinaryOperatorKindCheck(n1, n2, OperatorKind.ValueEquality, OperatorKind.ValueInequality, OperatorKind.StrictValueEquality, OperatorKind.StrictValueInequality);
	}

	private static bool AreBitwiseAndOperators(AST.BinaryOperatorExpression n1, AST.BinaryOperatorExpression n2) {
		return JavaScriptGrammar.BinaryOperatorKindCheck(n1, n2, OperatorKind.BitwiseAnd);
	}

	private static bool AreBitwiseAndOperatorsNoIn(AST.BinaryOperatorExpression n1, AST.BinaryOperatorExpression n2) {
		return JavaScriptGrammar.BinaryOperatorKindCheck(n1, n2, OperatorKind.BitwiseAnd);
	}

	private static bool AreExclusiveOrOperators(AST.BinaryOperatorExpression n1, AST.BinaryOperatorExpression n2) {
		return JavaScriptGrammar.BinaryOperatorKindCheck(n1, n2, OperatorKind.ExclusiveOr);
	}

	private static bool AreExclusiveOrOperatorsNoIn(AST.BinaryOperatorExpression n1, AST.BinaryOperatorExpression n2) {
		return JavaScriptGrammar.BinaryOperatorKindCheck(n1, n2, OperatorKind.ExclusiveOr);
	}

	private static bool AreBitwiseOrOperators(AST.BinaryOperatorExpression n1, AST.BinaryOperatorExpression n2) {
		return JavaScriptGrammar.BinaryOperatorKindCheck(n1, n2, OperatorKind.BitwiseOr);
	}

	private static bool AreBitwiseOrOperatorsNoIn(AST.BinaryOperatorExpression n1, AST.BinaryOperatorExpression n2) {
		return JavaScriptGrammar.BinaryOperatorKindCheck(n1, n2, OperatorKind.BitwiseOr);
	}

	private static bool AreConditionalAndOperators(AST.BinaryOperatorExpression n1, AST.BinaryOperatorExpression n2) {
		return JavaScriptGrammar.BinaryOperatorKindCheck(n1, n2, OperatorKind.ConditionalAnd);
	}

	private static bool AreConditionalAndOperatorsNoIn(AST.BinaryOperatorExpression n1, AST.BinaryOperatorExpression n2) {
		return JavaScriptGrammar.BinaryOperatorKindCheck(n1, n2, OperatorKind.ConditionalAnd);
	}

	private static bool AreConditionalOrOperators(AST.BinaryOperatorExpression n1, AST.BinaryOperatorExpression n2) {
		return JavaScriptGrammar.BinaryOperatorKindCheck(n1, n2, OperatorKind.ConditionalOr);
	}

	private static bool AreConditionalOrOperatorsNoIn(AST.BinaryOperatorExpression n1, AST.BinaryOperatorExpression n2) {
		return JavaScriptGrammar.BinaryOperatorKindCheck(n1, n2, OperatorKind.ConditionalOr);
	}
}
}
