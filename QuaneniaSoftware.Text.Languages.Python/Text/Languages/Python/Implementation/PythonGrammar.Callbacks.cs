/*
 * Supplies the callbacks and helper types that a Python grammar uses while it parses. Action
 * methods inspect matched AST nodes and report semantic errors, such as a method in a class body
 * that lacks its first parameter. Error methods recover by skipping tokens to a synchronizing
 * token or non-terminal. A lexical callback checks that string literals are closed. Lookahead
 * predicates and operator-pair checks steer rule choices. Tree construction nodes turn labeled
 * matches into AST nodes such as calls with generator arguments, suites, dictionaries and
 * assignment statements.
 */
using QuaneniaSoftware.Products.Text.Addons.Python;
using QuaneniaSoftware.Text.Languages.Python.Ast;
using QuaneniaSoftware.Text.Languages.Python.Ast.Implementation;
using QuaneniaSoftware.Text.Lexing;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.LLParser;
using QuaneniaSoftware.Text.Parsing.LLParser.Implementation;
using QuaneniaSoftware.Text.Parsing.Implementation;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace QuaneniaSoftware.Text.Languages.Python.Implementation {
	/// <summary>
	/// A parser grammar written using a DSL (Domain Specific Language) designed to specify the grammar.
	/// </summary>
	public partial class PythonGrammar : Grammar {


		#region Action Methods

		/// <summary>
		/// Called when parsing of a class definition body has completed.
		/// </summary>
		private void ClassDefBodyComplete(IParserState state) {
			// Only the last match labeled "body" is inspected; if there is none, or it is not a
			// block statement, nothing is reported.
			var lastMatch = state.AstNodeBuilder.Matches.LastOrDefault(m => (m.Label == "body"));
			if (lastMatch != null) {
				if ((lastMatch.Node != null) && (lastMatch.Node.Id == PythonAstNodeId.BlockStatement)) {
					var blockStatement = lastMatch.Node as BlockStatement;
					if ((blockStatement != null) && blockStatement.HasChildStatements) {
						foreach (Statement statement in blockStatement.ChildStatements) {
							if ((statement != null) && (statement.Id == PythonAstNodeId.FunctionDeclaration)) {
								var funcDecl = statement as FunctionDeclaration;
								// A method is flagged only when it is not static, has a name with
								// a known end offset, and declares no parameters; class methods
								// are flagged too, with "cls" as the expected name instead of
								// "self".
								if ((funcDecl != null) && !funcDecl.IsStaticMethod && (funcDecl.Name != null) && (funcDecl.Name.EndOffset != null) && !funcDecl.HasParameters) {
									if (state.Snapshot != null) {
										// If the name is followed directly by '(', the error moves
										// one character past it. Example: in "def f():" with 'f'
										// at offset 4, the name ends at 5, which is '('. The error
										// then lands on offset 6, the ')' where the parameter
										// belongs.
										int offset = ((state.Snapshot[funcDecl.Name.EndOffset.Value] == '(') ? 1 : 0);
										var pos = state.Snapshot.OffsetToPosition(funcDecl.Name.EndOffset.Value + offset);
										var range = new TextPositionRange(pos.Line, pos.Character, pos.Line, pos.Character + 1);
										var argName = (funcDecl.IsClassMethod ? "cls" : "self");
										state.ReportError(new ParseError(ParseErrorLevel.Error, SR.GetString(SRName.ParseErrorMissingMethodParameter, argName), range));
									}
								}
							}
						}
					}
				}
			}
		}

		#endregion


		#region ParserActionMethod Methods

		/// <summary>
		/// Skips tokens after a parse error. If the lookahead is not in tokenIds, the reader
		/// advances to any of tokenIds, advancePastTokenId or end of input. If it stops on
		/// advancePastTokenId, that token is also consumed, so parsing resumes after it. Every path
		/// returns Continue.
		/// </summary>
		private static IParserErrorResult ErrorAdvanceTo(IParserState state, int? advancePastTokenId, params int[] tokenIds) {
			// Nothing is skipped when no stop tokens are given, there is no lookahead, or the
			// lookahead already is a stop token.
			if ((tokenIds != null) && (tokenIds.Length > 0) && (state.TokenReader.LookAheadToken != null) && (Array.IndexOf(tokenIds, state.TokenReader.LookAheadToken.Id) == -1)) {
				var tokenIdList = new List<int>(tokenIds);
				if (advancePastTokenId != null)
					tokenIdList.Add(advancePastTokenId.Value);
				tokenIdList.Add(-1);	// EOF
				if (state.TokenReader.AdvanceTo(tokenIdList.ToArray())) {
					// Consuming happens only when AdvanceTo reports success and the reader
					// actually stopped on the advance-past token, not on a stop token or at the
					// end.
					if ((advancePastTokenId != null) && (state.TokenReader.LookAheadToken != null) && (state.TokenReader.LookAheadToken.Id == advancePastTokenId.Value)) {
						state.TokenReader.Advance();
					}
				}
			}
			return ParserErrorResults.Continue;
		}

		#endregion


		#region ParserErrorMethod Methods

		/// <summary>
		/// Called when a missing colon is detected in a function declaration.
		/// </summary>
		private IParserErrorResult ErrorFuncDefColon(IParserState state) {
			// Example: in "def f() x\n" the lookahead 'x' is skipped. A ':' reached first is
			// consumed; a line terminator is left for the caller.
			return ErrorAdvanceTo(state, PythonTokenId.Colon, PythonTokenId.LineTerminator);
		}

		/// <summary>
		/// Called when a missing open parenthesis is detected in a function declaration.
		/// </summary>
		private IParserErrorResult ErrorFuncDefOpenParenthesis(IParserState state) {
			// Stops at ')', ':' or a line terminator; an '(' reached first is consumed so the
			// parameter list can be parsed after it.
			return ErrorAdvanceTo(state, PythonTokenId.OpenParenthesis, PythonTokenId.CloseParenthesis, PythonTokenId.Colon, PythonTokenId.LineTerminator);
		}

		/// <summary>
		/// Called when an error occurs trying to match a file input.
		/// </summary>
		private IParserErrorResult ErrorFileInput(IParserState state) {
			// The bool result is ignored, so recovery continues even when the reader ran to the
			// end.
			AdvanceToNonTerminals(state, "Newline", "Statement");
			return ParserErrorResults.Continue;
		}

		#endregion


		#region LexicalState Methods

		/// <summary>
		/// Called when lexing of a string literal succeeds.
		/// </summary>
		private void StringLiteralSuccess(IParserState state) {
			// Checks the closing delimiter of the just-lexed string token by reading its last
			// characters from the snapshot.
			var token = state.TokenReader.Token;
			if ((token != null) && (state.Snapshot != null)) {
				bool foundError = false;
				// Token IDs not listed leave foundError false, so no error is reported for them.
				switch (token.Id) {
					case PythonTokenId.LiteralDoubleQuoteLongString:
						// A long string needs at least six characters, three quotes at each end.
						// For example, `"""ab"""` has length 8 and ends with three quotes, so it
						// passes; `"""ab` has length 5 and fails on length alone.
						foundError = ((token.Length < 6) || (state.Snapshot.GetSubstring(token.EndOffset - 3, 3) != "\"\"\""));
						break;

					case PythonTokenId.LiteralDoubleQuoteString:
						// A short string needs at least its two quote characters, and the last one
						// must be a double quote.
						foundError = ((token.Length < 2) || (state.Snapshot.GetSubstring(token.EndOffset - 1, 1) != "\""));
						break;

					case PythonTokenId.LiteralSingleQuoteLongString:
						foundError = ((token.Length < 6) || (state.Snapshot.GetSubstring(token.EndOffset - 3, 3) != "'''"));
						break;

					case PythonTokenId.LiteralSingleQuoteString:
						foundError = ((token.Length < 2) || (state.Snapshot.GetSubstring(token.EndOffset - 1, 1) != "'"));
						break;
				}

				if (foundError) {
					// The error covers the single character at the token's end position.
					var pos = state.TokenReader.Token.EndPosition;
					var range = new TextPositionRange(pos.Line, pos.Character, pos.Line, pos.Character + 1);
					state.ReportError(new ParseError(ParseErrorLevel.Error, SR.GetString(SRName.ParseErrorMissingClosingQuote), range));
				}
			}
		}

		#endregion


		#region Private Helpers

		/// <summary>
		/// Advances the token reader to one of the tokens in the specified non-terminals.
		/// </summary>
		/// <param name="state">The <see cref="IParserState"/>.</param>
		/// <param name="keys">The keys to the <see cref="NonTerminal"/> instances to which to advance.</param>
		/// <returns><c>true</c> if the token reader can advance to one of the tokens in the specified non-terminals; otherwise, <c>false</c>.</returns>
		private static bool AdvanceToNonTerminals(IParserState state, params string[] keys) {
			// Unknown keys are dropped by GetNonTerminals. With no valid keys, the loop skips
			// every remaining token and returns false.
			NonTerminal[] nonTerminals = GetNonTerminals(state, keys);
			// At each token, every non-terminal is tested before skipping one token; the first
			// non-terminal that can match stops the skipping without consuming anything.
			while (!state.TokenReader.IsAtEnd) {
				foreach (NonTerminal nonTerminal in nonTerminals) {
					if (nonTerminal.CanMatch(state))
						return true;
				}
				state.TokenReader.Advance();
			}
			return false;
		}

		/// <summary>
		/// Checks whether both binary operator expressions use one of the specified operators.
		/// </summary>
		internal static bool BinaryOperatorKindCheck(BinaryOperatorExpression expr1, BinaryOperatorExpression expr2, params OperatorKind[] operators) {
			// Both operators must be in the list, though they need not be the same one. For
			// example, '+' followed by '-' passes the additive check. A null expression or null
			// list gives false.
			return ((expr1 != null) && (expr2 != null) && (operators != null) && (operators.Contains(expr1.Operator) && operators.Contains(expr2.Operator)));
		}

		/// <summary>
		/// Gets an array of <see cref="NonTerminal"/> instances by key.
		/// </summary>
		/// <param name="state">The <see cref="IParserState"/>.</param>
		/// <param name="keys">The keys of the <see cref="NonTerminal"/> instances to locate.</param>
		/// <returns>An array containing the <see cref="NonTerminal"/> instances that were located.</returns>
		private static NonTerminal[] GetNonTerminals(IParserState state, params string[] keys) {
			if (keys == null)
				throw new ArgumentNullException("keys");

			var retVal = new List<NonTerminal>();
			NonTerminal nt;
			foreach (string key in keys) {
				// Keys without a matching non-terminal are skipped silently, so the result can be
				// shorter than keys.
				if (state.Parser.Grammar.NonTerminals.TryGetValue(key, out nt)) {
					retVal.Add(nt);
				}
			}

			return retVal.ToArray();
		}

		#endregion


		#region ComparisonOperator logic

		private static bool IsIsNotOperatorNext(IParserState state) {
			// True only when the next two tokens are the 'is' and 'not' keywords.
			return state.TokenReader.AreNext(PythonTokenId.KeywordIs, PythonTokenId.KeywordNot);
		}

		#endregion


		#region Ellipsis logic

		private static bool IsEllipsisNext(IParserState state) {
			// True when the next three tokens are each a Dot.
			return state.TokenReader.AreNext(PythonTokenId.Dot, PythonTokenId.Dot, PythonTokenId.Dot);
		}

		#endregion


		#region NamedArgument logic

		private static bool IsNamedArgumentNext(IParserState state) {

			// Accepts an identifier followed by '='. It also accepts a keyword-classified token
			// followed by '=' at lookahead position 2, so a keyword used as an argument name is
			// still seen as a named argument.
			return (state.TokenReader.AreNext(PythonTokenId.Identifier, PythonTokenId.OperatorAssignment) || (PythonTokenId.IsKeywordClassificationType(state.TokenReader.LookAheadToken.Id) && (state.TokenReader.GetLookAheadToken(2).Id == PythonTokenId.OperatorAssignment)));
		}

		#endregion


		#region NamedArgument logic

		/// <summary>
		/// Same identifier-then-'=' shape as a named argument, but the identifier text must be
		/// exactly "metaclass".
		/// </summary>
		private static bool IsMetaclassArgumentNext(IParserState state) {
			return (
				state.TokenReader.AreNext(PythonTokenId.Identifier, PythonTokenId.OperatorAssignment)
				&& (state.TokenReader.GetTokenText(state.TokenReader.LookAheadToken) == "metaclass")
			);
		}

		#endregion


		#region ParenthesizedYield logic

		private static bool IsParenthesizedYieldNext(IParserState state) {

			// True when '(' is immediately followed by the 'yield' keyword.
			return state.TokenReader.AreNext(PythonTokenId.OpenParenthesis, PythonTokenId.KeywordYield);
		}

		#endregion


		#region Term logic

		/// <summary>
		/// Accepts the same operator set as IsTermOperatorPair.
		/// </summary>
		private static bool IsMultiplicativeOperatorPair(BinaryOperatorExpression n1, BinaryOperatorExpression n2) {
			return BinaryOperatorKindCheck(
				n1, n2,
				OperatorKind.Multiplication, OperatorKind.FloorDivision, OperatorKind.Division, OperatorKind.Modulus
			);
		}

		#endregion


		#region Term logic

		private static bool IsTermOperatorPair(BinaryOperatorExpression n1, BinaryOperatorExpression n2) {
			return BinaryOperatorKindCheck(
				n1, n2,
				OperatorKind.Multiplication, OperatorKind.FloorDivision, OperatorKind.Division, OperatorKind.Modulus
			);
		}

		#endregion


		#region ArithmeticExpression logic

		private static bool IsAdditiveOperatorPair(BinaryOperatorExpression n1, BinaryOperatorExpression n2) {
			return BinaryOperatorKindCheck(
				n1, n2,
				OperatorKind.Addition, OperatorKind.Subtraction
			);
		}

		#endregion


		#region ShiftExpression logic

		private static bool IsShiftOperatorPair(BinaryOperatorExpression n1, BinaryOperatorExpression n2) {
			return BinaryOperatorKindCheck(
				n1, n2,
				OperatorKind.LeftShift, OperatorKind.RightShift
			);
		}

		#endregion


		#region ANDExpression logic

		private static bool IsBitwiseAndOperatorPair(BinaryOperatorExpression n1, BinaryOperatorExpression n2) {
			return BinaryOperatorKindCheck(
				n1, n2,
				OperatorKind.BitwiseAnd
			);
		}

		#endregion


		#region XORExpression logic

		private static bool IsExclusiveOrOperatorPair(BinaryOperatorExpression n1, BinaryOperatorExpression n2) {
			return BinaryOperatorKindCheck(
				n1, n2,
				OperatorKind.ExclusiveOr
			);
		}

		#endregion


		#region ORExpression logic

		private static bool IsBitwiseOrOperatorPair(BinaryOperatorExpression n1, BinaryOperatorExpression n2) {
			return BinaryOperatorKindCheck(
				n1, n2,
				OperatorKind.BitwiseOr
			);
		}

		#endregion


		#region ComparisonExpression logic

		/// <summary>
		/// Covers both relational and membership operator kinds, so any two comparison operators
		/// form a pair.
		/// </summary>
		private static bool IsComparisonOperatorPair(BinaryOperatorExpression n1, BinaryOperatorExpression n2) {
			return BinaryOperatorKindCheck(
				n1, n2,
				OperatorKind.LessThan, OperatorKind.GreaterThan, OperatorKind.ValueEquality, OperatorKind.GreaterThanOrEqual, OperatorKind.LessThanOrEqual, OperatorKind.ValueInequality, OperatorKind.ReferenceEquality, OperatorKind.ReferenceInequality, OperatorKind.In, OperatorKind.NotIn
			);
		}

		#endregion


		#region OrTestExpression logic

		private static bool IsConditionalOrOperatorPair(BinaryOperatorExpression n1, BinaryOperatorExpression n2) {
			return BinaryOperatorKindCheck(
				n1, n2,
				OperatorKind.ConditionalOr
			);
		}

		#endregion


		#region AndTestExpression logic

		private static bool IsConditionalAndOperatorPair(BinaryOperatorExpression n1, BinaryOperatorExpression n2) {
			return BinaryOperatorKindCheck(
				n1, n2,
				OperatorKind.ConditionalAnd
			);
		}

		#endregion


		#region Private Classes

		/// <summary>
		/// Wraps one child node that builds an invocation. When that invocation has exactly one
		/// argument and a "comp" match holds a ComprehensionFor, the argument is rewritten into a
		/// generator expression. For example, f(x for x in y) becomes a call whose single argument
		/// is a generator over a comprehension of x with the for clause.
		/// </summary>
		private class CallTreeConstructionNode : ParentTreeConstructionNodeBase {
			public CallTreeConstructionNode(ITreeConstructionNode childNode) : base(new ITreeConstructionNode[] { childNode }) { }
			public override IAstNode CreateNode(IAstNodeMatchCollection matches) {
				// Only the first child is used; without one, null is returned.
				var node = Children.FirstOrDefault();
				if (node != null) {
					var invocationExpr = node.CreateNode(matches) as InvocationExpression;
					if ((matches != null) && (invocationExpr != null) && invocationExpr.HasArguments && (invocationExpr.Arguments.Count == 1)) {
						var forMatch = matches.FirstOrDefault(m => m.Label == "comp");
						if ((forMatch != null) && (forMatch.Node != null)) {
							var arg = invocationExpr.Arguments[0];
							if (arg != null) {
								var forNode = forMatch.Node as ComprehensionFor;
								if (forNode != null) {
									// Both new nodes span the whole match range, not just the
									// argument, and the original argument expression becomes the
									// comprehension's child.
									arg.Expression = new GeneratorExpression() {
										StartOffset = matches.StartOffset,
										EndOffset = matches.EndOffset,
										ChildExpression = new ComprehensionExpression() {
											StartOffset = matches.StartOffset,
											EndOffset = matches.EndOffset,
											ChildExpression = arg.Expression,
											Clause = forNode,
										}
									};
								}
							}
						}
					}
					// The invocation is returned even when no rewrite happened; this is null if
					// the child built something other than an InvocationExpression.
					return invocationExpr;
				}
				return null;
			}
		}

		/// <summary>
		/// Builds a suite that starts right after its colon. An existing suite node has its start
		/// moved to the colon's end. A missing suite becomes an empty block at that point. Without
		/// a usable colon, the suite node is returned unchanged.
		/// </summary>
		private class ColonSuiteTreeConstructionNode : TreeConstructionNodeBase {
			public override IAstNode CreateNode(IAstNodeMatchCollection matches) {
				if (matches != null) {
					var colonMatch = matches.FirstOrDefault(m => m.Label == "colon");
					var suiteMatch = matches.FirstOrDefault(m => m.Label == "suite");
					if (colonMatch != null && (colonMatch.Node != null)) {
						if (colonMatch.Node.EndOffset != null) {
							if ((suiteMatch != null) && (suiteMatch.Node != null)) {
								// This changes the matched suite node in place rather than copying
								// it.
								suiteMatch.Node.StartOffset = colonMatch.Node.EndOffset;
								return suiteMatch.Node;
							}
							else {
								// Example: a colon ending at offset 10 with no suite yields a
								// zero-length BlockStatement spanning 10 to 10.
								return new BlockStatement {
									StartOffset = colonMatch.Node.EndOffset.Value,
									EndOffset = colonMatch.Node.EndOffset.Value,
								};
							}
						}
					}

					if (suiteMatch != null)
						return suiteMatch.Node;
				}

				return null;
			}
		}

		/// <summary>
		/// Builds a dictionary expression spanning all matches, with items taken from the last
		/// match's children. The dictionary is returned with no items when that match has no
		/// children.
		/// </summary>
		private class DictDisplayTreeConstructionNode : TreeConstructionNodeBase {
			public override IAstNode CreateNode(IAstNodeMatchCollection matches) {
				if (matches != null) {
					var items = new DictionaryExpression() {
						StartOffset = matches.StartOffset,
						EndOffset = matches.EndOffset,
					};

					var itemsMatch = matches.LastOrDefault();
					if ((itemsMatch != null) && (itemsMatch.Node != null) && itemsMatch.Node.HasChildren) {
						// Exactly two children whose second is a comprehension clause become one
						// ComprehensionExpression item instead of two separate items.
						if (itemsMatch.Node.Children.Count == 2 && (itemsMatch.Node.Children[1] is ComprehensionClauseBase)) {
							items.Items.Add(new ComprehensionExpression() {
								StartOffset = matches.StartOffset,
								EndOffset = matches.EndOffset,
								ChildExpression = itemsMatch.Node.Children[0] as Expression,
								Clause = itemsMatch.Node.Children[1] as ComprehensionClauseBase
							});
						}
						else {
							// Children that are not expressions are dropped.
							foreach (var item in itemsMatch.Node.Children) {
								var expr = item as Expression;
								if (expr != null)
									items.Items.Add(expr);
							}
						}
					}
					return items;
				}
				return null;
			}
		}

		private class ExpressionStatementTreeConstructionNode : TreeConstructionNodeBase {

			#region CreateNode Method

			public override IAstNode CreateNode(IAstNodeMatchCollection matches) {
				// Any other match count returns null.
				if ((matches != null) && (matches.Count == 2)) {	// There should only be the initial member in the first matches
					var lhsExpression = matches[0].Node as Expression;
					if (lhsExpression != null) {
						if (matches[1].Node.HasChildren) {
							AssignmentStatement retVal = null;
							OperatorKind? lastOperator = null;
							bool createdTupleExpr = false;
							// Children are the assignment tails after the left-hand side. Plain
							// '=' tails (OperatorKind.None) may chain. An augmented operator is
							// taken only as the first tail and ends the loop. Tails whose kind
							// conflicts with the previous one are skipped.
							foreach (var node in matches[1].Node.Children) {
								var assignment = node as AssignmentStatement;
								if (assignment != null) {
									OperatorKind operKind = assignment.Operator;
									if (operKind == OperatorKind.None) {
										if ((lastOperator != null) && (lastOperator.Value != OperatorKind.None))
											continue;
										lastOperator = OperatorKind.None;
									}
									else {
										if ((lastOperator != null) && (lastOperator.Value == OperatorKind.None))
											continue;
										lastOperator = assignment.Operator;
									}

									// Chained assignment: for "a = b = c", the first tail gives a
									// = b. The second tail turns the left side into the tuple (a,
									// b) and makes c the right side, extending end offsets to
									// cover it.
									if (retVal != null) {
										var rhsExpression = retVal.RightExpression;
										if (rhsExpression != null) {
											if (!createdTupleExpr) {

												// Need to convert a->b lhs to a,b since we have more than one
												retVal.LeftExpression = new TupleExpression() {
													StartOffset = lhsExpression.StartOffset,
													EndOffset = lhsExpression.EndOffset,
													Items = {
														lhsExpression
													}
												};
												createdTupleExpr = true;					
											}

											// LeftExpression is the tuple built on the first
											// chained tail, so later tails keep appending to it.
											var lhsTupleExpression = (TupleExpression)retVal.LeftExpression;
											lhsTupleExpression.Items.Add(rhsExpression);

											if ((rhsExpression != null) && (rhsExpression.EndOffset != null)) {
												if (lhsTupleExpression.EndOffset != null)
													lhsTupleExpression.EndOffset = Math.Max(lhsTupleExpression.EndOffset.Value, rhsExpression.EndOffset.Value);
												else
													lhsTupleExpression.EndOffset = rhsExpression.EndOffset.Value;
											}

											rhsExpression = assignment.RightExpression;
											retVal.RightExpression = rhsExpression;
											if ((rhsExpression != null) && (rhsExpression.EndOffset != null)) {
												if (retVal.EndOffset != null)
													retVal.EndOffset = Math.Max(retVal.EndOffset.Value, rhsExpression.EndOffset.Value);
												else
													retVal.EndOffset = rhsExpression.EndOffset.Value;
											}
										}
									}
									else {
										// The first assignment node becomes the result; its start
										// is widened to include the left-hand side.
										retVal = assignment;
										retVal.LeftExpression = lhsExpression;
										if ((lhsExpression != null) && (lhsExpression.StartOffset != null)) {
											if (retVal.StartOffset != null)
												retVal.StartOffset = Math.Min(retVal.StartOffset.Value, lhsExpression.StartOffset.Value);
											else
												retVal.StartOffset = lhsExpression.StartOffset.Value;
										}
									}

									// After an augmented assignment no further tails are read.
									if (lastOperator.Value != OperatorKind.None)
										break;
								}
							}

							if (retVal != null)
								return retVal;
						}

						// With no assignment tails, the left-hand side becomes a plain expression
						// statement with its offsets.
						return new ExpressionStatement() {
							StartOffset = lhsExpression.StartOffset,
							EndOffset = lhsExpression.EndOffset,
							Expression = lhsExpression
						};
					}
				}

				return null;
			}

			#endregion

		}

		#endregion

	}
}
