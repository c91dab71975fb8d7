using System;
using System.Linq;
using QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.Implementation;
using QuaneniaSoftware.Text.Parsing.LLParser;
using QuaneniaSoftware.Text.Parsing.LLParser.Implementation;
using Ast = QuaneniaSoftware.Text.Languages.DotNet.Ast;

namespace QuaneniaSoftware.Text.Languages.VB.Implementation {
	/// <summary>
	/// Represents a VB language grammar.
	/// </summary>
	public partial class VBGrammar : QuaneniaSoftware.Text.Languages.DotNet.Implementation.DotNetGrammarBase {
		/// <summary>
		/// Passes only when both operands are StringConcatenation binary expressions. The check
		/// itself is done by BinaryOperatorKindCheck.
		/// </summary>
		private static bool CheckStringConcatenationOperator(QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation.BinaryOperatorExpression n1, QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation.BinaryOperatorExpression n2) { return BinaryOperatorKindCheck(n1, n2, QuaneniaSoftware.Text.Languages.DotNet.Ast.OperatorKind.StringConcatenation); }
		/// <summary>
		/// Same check as CheckStringConcatenationOperator, but for ConditionalAnd.
		/// </summary>
		private static bool CheckConditionalAndOperator(QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation.BinaryOperatorExpression n1, QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation.BinaryOperatorExpression n2) { return BinaryOperatorKindCheck(n1, n2, QuaneniaSoftware.Text.Languages.DotNet.Ast.OperatorKind.ConditionalAnd); }
		/// <summary>
		/// Same check as CheckStringConcatenationOperator, but for ConditionalOr.
		/// </summary>
		private static bool CheckConditionalOrOperator(QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation.BinaryOperatorExpression n1, QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation.BinaryOperatorExpression n2) { return BinaryOperatorKindCheck(n1, n2, QuaneniaSoftware.Text.Languages.DotNet.Ast.OperatorKind.ConditionalOr); }
		/// <summary>
		/// Same check as CheckStringConcatenationOperator, but for ExclusiveOr.
		/// </summary>
		private static bool CheckExclusiveOrOperator(QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation.BinaryOperatorExpression n1, QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation.BinaryOperatorExpression n2) { return BinaryOperatorKindCheck(n1, n2, QuaneniaSoftware.Text.Languages.DotNet.Ast.OperatorKind.ExclusiveOr); }
		/// <summary>
		/// Either LeftShift or RightShift is accepted here, so a mix of the two shift kinds can
		/// pass as one kind.
		/// </summary>
		private static bool CheckShiftOperators(QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation.BinaryOperatorExpression n1, QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation.BinaryOperatorExpression n2) { return BinaryOperatorKindCheck(n1, n2, QuaneniaSoftware.Text.Languages.DotNet.Ast.OperatorKind.LeftShift, QuaneniaSoftware.Text.Languages.DotNet.Ast.OperatorKind.RightShift); }

		// Special Tree Construction Nodes

		/// <summary>
		/// Represents an event declaration that can contain a delegate type or event parameters.
		/// </summary>
		private class EventDeclarationTreeConstructionNode : QuaneniaSoftware.Text.Parsing.LLParser.Implementation.ParentTreeConstructionNodeBase {
			/// <summary>
			/// Builds the EventDeclaration itself. Only that type is kept; any other result makes
			/// CreateNode return null.
			/// </summary>
			private QuaneniaSoftware.Text.Parsing.LLParser.ITreeConstructionNode declarationNode;
			/// <summary>
			/// Yields either a QualifiedName, which is used as the delegate type, or a node whose
			/// children are parameter declarations.
			/// </summary>
			private QuaneniaSoftware.Text.Parsing.LLParser.ITreeConstructionNode parametersOrTypeNode;

			/// <summary>
			/// Initializes a new instance of the <see cref="EventDeclarationTreeConstructionNode"/> class.
			/// </summary>
			/// <param name="declarationNode">The declaration node.</param>
			/// <param name="parametersOrTypeNode">The <see cref="QuaneniaSoftware.Text.Parsing.LLParser.Implementation.FunctionReferenceTreeConstructionNode"/> or qualified name node.</param>
			/// <exception cref="T:System.ArgumentNullException"><paramref name="declarationNode"/> is <see langword="null"/>.<para>-or-</para><paramref name="parametersOrTypeNode"/> is <see langword="null"/>.</exception>
			public EventDeclarationTreeConstructionNode(QuaneniaSoftware.Text.Parsing.LLParser.ITreeConstructionNode declarationNode, QuaneniaSoftware.Text.Parsing.LLParser.ITreeConstructionNode parametersOrTypeNode)
				: base(declarationNode, parametersOrTypeNode ) {
				if (declarationNode == null) throw new System.ArgumentNullException("declarationNode");
				if (parametersOrTypeNode == null) throw new System.ArgumentNullException("parametersOrTypeNode");

				this.declarationNode = declarationNode;
				this.parametersOrTypeNode = parametersOrTypeNode;
			}

			/// <summary>
			/// Constructs the AST node.
			/// </summary>
			/// <param name="matches">A <see cref="TreeConstructionNodeBase"/> collection containing match results.</param>
			/// <returns>The new AST <see cref="IAstNode"/> instance or <see langword="null"/> if a new node is not required.</returns>
			public override QuaneniaSoftware.Text.Parsing.IAstNode CreateNode(QuaneniaSoftware.Text.Parsing.LLParser.IAstNodeMatchCollection matches) {
				// The declaration is built first because every later step writes into it. If it is
				// not an EventDeclaration, nothing more is built and null is returned.
				var declarationNode = this.declarationNode.CreateNode(matches) as QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation.EventDeclaration;
				if (declarationNode != null) {
					// This node's concrete type chooses the event form. A QualifiedName gives the
					// "As DelegateType" form, and anything else is taken as a parameter list.
					var parametersOrTypeNode = this.parametersOrTypeNode.CreateNode(matches);
					if (parametersOrTypeNode != null) {
						// The "as" cast leaves DelegateType null for non-name nodes, and the next
						// test relies on that.
						declarationNode.DelegateType = parametersOrTypeNode as QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation.QualifiedName;
						if (declarationNode.DelegateType == null) {
							// The new delegate declaration takes the span of the parameter node,
							// so offsets still point at the source text of the parameters.
							declarationNode.DelegateDeclaration = new QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation.DelegateDeclaration { StartOffset = parametersOrTypeNode.StartOffset, EndOffset = parametersOrTypeNode.EndOffset };
							if (parametersOrTypeNode.HasChildren) {
								// Only ParameterDeclaration children are copied, in source order.
								// Other children, such as punctuation or error nodes, are dropped
								// without notice.
								foreach (var node in parametersOrTypeNode.Children) {
									var parameterDeclaration = node as QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation.ParameterDeclaration;
									if (parameterDeclaration != null) declarationNode.DelegateDeclaration.Parameters.Add(parameterDeclaration);
								}
							}
						}
					}
					else declarationNode.DelegateDeclaration = new QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation.DelegateDeclaration();
				}

				// Either an EventDeclaration or null is returned, and nothing else.
				return declarationNode;
			}
		}

		/// <summary>
		/// Represents an expression followed by a statement.
		/// </summary>
		private class ExpressionStatementTreeConstructionNode : QuaneniaSoftware.Text.Parsing.LLParser.Implementation.ParentTreeConstructionNodeBase {
			private QuaneniaSoftware.Text.Parsing.LLParser.ITreeConstructionNode expressionNode;
			private QuaneniaSoftware.Text.Parsing.LLParser.ITreeConstructionNode statementNode;

			/// <summary>
			/// Initializes a new instance of the <see cref="ExpressionStatementTreeConstructionNode"/> class.
			/// </summary>
			/// <param name="expressionNode">The expression node.</param>
			/// <param name="statementNode">The statement node.</param>
			/// <exception cref="T:System.ArgumentNullException"><paramref name="expressionNode"/> is <see langword="null"/>.<para>-or-</para><paramref name="statementNode"/> is <see langword="null"/>.</exception>
			public ExpressionStatementTreeConstructionNode(QuaneniaSoftware.Text.Parsing.LLParser.ITreeConstructionNode expressionNode, QuaneniaSoftware.Text.Parsing.LLParser.ITreeConstructionNode statementNode)
				: base(expressionNode, statementNode) {
				if (expressionNode == null) throw new System.ArgumentNullException("expressionNode");
				if (statementNode == null) throw new System.ArgumentNullException("statementNode");

				this.expressionNode = expressionNode;
				this.statementNode = statementNode;
			}

			/// <summary>
			/// Constructs the AST node.
			/// </summary>
			/// <param name="matches">A <see cref="TreeConstructionNodeBase"/> collection containing match results.</param>
			/// <returns>The new AST <see cref="IAstNode"/> instance or <see langword="null"/> if a new node is not required.</returns>
			public override QuaneniaSoftware.Text.Parsing.IAstNode CreateNode(QuaneniaSoftware.Text.Parsing.LLParser.IAstNodeMatchCollection matches) {
				// The statement part is tried first. When it yields an ExpressionStatement, the
				// expression is only used as an assignment target.
				var statementAstNode = this.statementNode.CreateNode(matches) as QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation.ExpressionStatement;
				if (statementAstNode != null) {
					var assignmentExpression = statementAstNode.Expression as QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation.AssignmentExpression;
					// The left side is filled in only when the statement holds an
					// AssignmentExpression. For other expression statements, the leading
					// expression is thrown away.
					if (assignmentExpression != null) assignmentExpression.LeftExpression = this.expressionNode.CreateNode(matches) as QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation.Expression;
					return statementAstNode;
				}
				else {
					// Used when no statement follows. Only an InvocationExpression can stand alone
					// as a statement here; other expression kinds give null.
					var expressionAstNode = this.expressionNode.CreateNode(matches) as QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation.InvocationExpression;
					if ((matches != null) && (expressionAstNode != null))
						return new Ast.Implementation.ExpressionStatement() { StartOffset = matches.StartOffset, EndOffset = matches.EndOffset, Expression = expressionAstNode };
				}
				// Reached when no statement is built and the expression is not an invocation, or
				// when matches is null.
				return null;
			}
		}

		/// <summary>
		/// Represents an external method declaration that can contains a CharSet parameter.
		/// </summary>
		private class ExternalMethodDeclarationTreeConstructionNode : QuaneniaSoftware.Text.Parsing.LLParser.Implementation.ParentTreeConstructionNodeBase {
			private QuaneniaSoftware.Text.Parsing.LLParser.ITreeConstructionNode charSetNode;
			private QuaneniaSoftware.Text.Parsing.LLParser.ITreeConstructionNode declarationNode;

			/// <summary>
			/// Initializes a new instance of the <see cref="ExternalMethodDeclarationTreeConstructionNode"/> class.
			/// </summary>
			/// <param name="declarationNode">The declaration node.</param>
			/// <param name="charSetNode">The CharSet node.</param>
			/// <exception cref="T:System.ArgumentNullException"><paramref name="declarationNode"/> is <see langword="null"/>.<para>-or-</para><paramref name="charSetNode"/> is <see langword="null"/>.</exception>
			public ExternalMethodDeclarationTreeConstructionNode(QuaneniaSoftware.Text.Parsing.LLParser.ITreeConstructionNode declarationNode, QuaneniaSoftware.Text.Parsing.LLParser.ITreeConstructionNode charSetNode)
				: base(declarationNode, charSetNode) {
				if (declarationNode == null) throw new System.ArgumentNullException("declarationNode");
				if (charSetNode == null) throw new System.ArgumentNullException("charSetNode");

				this.declarationNode = declarationNode;
				this.charSetNode = charSetNode;
			}

			/// <summary>
			/// Constructs the AST node.
			/// </summary>
			/// <param name="matches">A <see cref="TreeConstructionNodeBase"/> collection containing match results.</param>
			/// <returns>The new AST <see cref="IAstNode"/> instance or <see langword="null"/> if a new node is not required.</returns>
			public override QuaneniaSoftware.Text.Parsing.IAstNode CreateNode(QuaneniaSoftware.Text.Parsing.LLParser.IAstNodeMatchCollection matches) {
				// Null is returned when the declaration is not a MethodDeclaration. The CharSet
				// node is then never built.
				var methodDeclarationNode = this.declarationNode.CreateNode(matches) as QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation.MethodDeclaration;
				if (methodDeclarationNode != null) {
					// The CharSet part has to build an AttributeArgument. Any other result is
					// ignored and the method is left as it is.
					var charSetNode = this.charSetNode.CreateNode(matches) as QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation.AttributeArgument;
					if (charSetNode != null) {
						// The first attribute section and its first attribute are taken to be the
						// import attribute. An external declaration is expected to carry that
						// first. If there is no section or no attribute, the CharSet argument is
						// dropped.
						var dllImportSection = methodDeclarationNode.AttributeSections.FirstOrDefault();
						if (dllImportSection != null) {
							var dllImportAttribute = dllImportSection.Attributes.FirstOrDefault();
							// The argument is appended after any arguments already there, so it
							// comes after the library name.
							if (dllImportAttribute != null) dllImportAttribute.Arguments.Add(charSetNode);
						}
					}
				}
				return methodDeclarationNode;
			}
		}

		/// <summary>
		/// Represents an identifier name parsed by a language node that may contain square bracket characters.
		/// </summary>
		private class IdentifierTreeConstructionNode : QuaneniaSoftware.Text.Parsing.LLParser.Implementation.TreeConstructionNodeBase {
			/// <summary>
			/// Constructs the AST node.
			/// </summary>
			/// <param name="matches">A <see cref="TreeConstructionNodeBase"/> collection containing match results.</param>
			/// <returns>The new AST <see cref="IAstNode"/> instance or <see langword="null"/> if a new node is not required.</returns>
			public override Parsing.IAstNode CreateNode(Parsing.LLParser.IAstNodeMatchCollection matches) {
				// Exactly one match is needed. Zero matches or several matches give null instead
				// of a guess.
				if ((matches != null) && (matches.Count == 1)) {
					var astNode = matches[0].Node;
					if (astNode != null) {
						// Null or empty values are returned as they are, with no trimming.
						if (!string.IsNullOrEmpty(astNode.Value)) {
							// One leading bracket and one trailing bracket are removed, each on
							// its own test. For example, "[Date]" becomes "Date", "[Date" becomes
							// "Date", and "[[x]]" becomes "[x]". The node's Value is changed in
							// place.
							if (astNode.Value.StartsWith("[", System.StringComparison.OrdinalIgnoreCase))
								astNode.Value = astNode.Value.Substring(1);
							if (astNode.Value.EndsWith("]", System.StringComparison.OrdinalIgnoreCase))
								astNode.Value = astNode.Value.Substring(0, astNode.Value.Length - 1);
						}

						// The node that is returned is the same match node, not a copy.
						return astNode;
					}
				}

				return null;
			}
		}

		/// <summary>
		/// Represents an If statement tree construction node returned from the scope group.
		/// </summary>
		private class IfStatementTreeConstructionNode : QuaneniaSoftware.Text.Parsing.LLParser.Implementation.ParentTreeConstructionNodeBase {
			private QuaneniaSoftware.Text.Parsing.LLParser.ITreeConstructionNode ifStatementNode;

			/// <summary>
			/// Initializes a new instance of the <see cref="IfStatementTreeConstructionNode"/> class.
			/// </summary>
			/// <param name="ifStatementNode">The if statement node.</param>
			/// <exception cref="T:System.ArgumentNullException"><paramref name="ifStatementNode"/> is <see langword="null"/>.</exception>
			public IfStatementTreeConstructionNode(QuaneniaSoftware.Text.Parsing.LLParser.ITreeConstructionNode ifStatementNode)
				: base(ifStatementNode) {
				if (ifStatementNode == null) throw new System.ArgumentNullException("ifStatementNode");

				this.ifStatementNode = ifStatementNode;
			}

			/// <summary>
			/// Constructs the AST node.
			/// </summary>
			/// <param name="matches">A <see cref="TreeConstructionNodeBase"/> collection containing match results.</param>
			/// <returns>The new AST <see cref="IAstNode"/> instance or <see langword="null"/> if a new node is not required.</returns>
			public override QuaneniaSoftware.Text.Parsing.IAstNode CreateNode(QuaneniaSoftware.Text.Parsing.LLParser.IAstNodeMatchCollection matches) {
				// Only IfStatement results are kept. Any other result becomes null.
				var result = this.ifStatementNode.CreateNode(matches) as QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation.IfStatement;
				// The start is moved back to the start of the whole match. The built statement may
				// begin later than the matched text, for example after the keyword.
				if ((result != null) && (matches != null)) result.StartOffset = matches.StartOffset;
				return result;
			}
		}

		/// <summary>
		/// Represents an interface event declaration that can contain a delegate type or event parameters.
		/// </summary>
		private class InterfaceEventDeclarationTreeConstructionNode : QuaneniaSoftware.Text.Parsing.LLParser.Implementation.ParentTreeConstructionNodeBase {
			private QuaneniaSoftware.Text.Parsing.LLParser.ITreeConstructionNode declarationNode;
			private QuaneniaSoftware.Text.Parsing.LLParser.ITreeConstructionNode parametersOrTypeNode;

			/// <summary>
			/// Initializes a new instance of the <see cref="InterfaceEventDeclarationTreeConstructionNode"/> class.
			/// </summary>
			/// <param name="declarationNode">The declaration node.</param>
			/// <param name="parametersOrTypeNode">The <see cref="QuaneniaSoftware.Text.Parsing.LLParser.Implementation.FunctionReferenceTreeConstructionNode"/> or qualified name node.</param>
			/// <exception cref="T:System.ArgumentNullException"><paramref name="declarationNode"/> is <see langword="null"/>.<para>-or-</para><paramref name="parametersOrTypeNode"/> is <see langword="null"/>.</exception>
			public InterfaceEventDeclarationTreeConstructionNode(QuaneniaSoftware.Text.Parsing.LLParser.ITreeConstructionNode declarationNode, QuaneniaSoftware.Text.Parsing.LLParser.ITreeConstructionNode parametersOrTypeNode)
				: base(declarationNode, parametersOrTypeNode) {
				if (declarationNode == null) throw new System.ArgumentNullException("declarationNode");
				if (parametersOrTypeNode == null) throw new System.ArgumentNullException("parametersOrTypeNode");

				this.declarationNode = declarationNode;
				this.parametersOrTypeNode = parametersOrTypeNode;
			}

			/// <summary>
			/// Constructs the AST node.
			/// </summary>
			/// <param name="matches">A <see cref="TreeConstructionNodeBase"/> collection containing match results.</param>
			/// <returns>The new AST <see cref="IAstNode"/> instance or <see langword="null"/> if a new node is not required.</returns>
			public override QuaneniaSoftware.Text.Parsing.IAstNode CreateNode(QuaneniaSoftware.Text.Parsing.LLParser.IAstNodeMatchCollection matches) {
				// This mirrors EventDeclarationTreeConstructionNode, but requires an
				// InterfaceEventDeclaration. Other node types make the method return null.
				var declarationNode = this.declarationNode.CreateNode(matches) as QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation.InterfaceEventDeclaration;
				if (declarationNode != null) {
					var parametersOrTypeNode = this.parametersOrTypeNode.CreateNode(matches);
					if (parametersOrTypeNode != null) {
						// A QualifiedName means the "As DelegateType" form. A null result sends
						// control to the parameter-list branch below.
						declarationNode.DelegateType = parametersOrTypeNode as QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation.QualifiedName;
						if (declarationNode.DelegateType == null) {
							declarationNode.DelegateDeclaration = new QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation.DelegateDeclaration { StartOffset = parametersOrTypeNode.StartOffset, EndOffset = parametersOrTypeNode.EndOffset };
							if (parametersOrTypeNode.HasChildren) {
								// Only ParameterDeclaration children are copied, keeping their
								// order. Other children are skipped.
								foreach (var node in parametersOrTypeNode.Children) {
									var parameterDeclaration = node as QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation.ParameterDeclaration;
									if (parameterDeclaration != null) declarationNode.DelegateDeclaration.Parameters.Add(parameterDeclaration);
								}
							}
						}
					}
					else declarationNode.DelegateDeclaration = new QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation.DelegateDeclaration();
				}

				return declarationNode;
			}
		}

		/// <summary>
		/// Represents a join query operator.
		/// </summary>
		private class JoinQueryOperatorTreeConstructionNode : QuaneniaSoftware.Text.Parsing.LLParser.Implementation.ParentTreeConstructionNodeBase {
			/// <summary>
			/// Initializes a new instance of the <see cref="JoinQueryOperatorTreeConstructionNode"/> class.
			/// </summary>
			/// <param name="node">The node.</param>
			/// <exception cref="T:System.ArgumentNullException"><paramref name="node"/> is <see langword="null"/>.</exception>
			public JoinQueryOperatorTreeConstructionNode(QuaneniaSoftware.Text.Parsing.LLParser.ITreeConstructionNode node)
				: base(node) {
				// The node is kept only as the base class's first child. No field is stored, so
				// CreateNode reads it back through Children.
				if (node == null) throw new System.ArgumentNullException("node");
			}

			/// <summary>
			/// Constructs the AST node.
			/// </summary>
			/// <param name="matches">A <see cref="TreeConstructionNodeBase"/> collection containing match results.</param>
			/// <returns>The new AST <see cref="IAstNode"/> instance or <see langword="null"/> if a new node is not required.</returns>
			public override QuaneniaSoftware.Text.Parsing.IAstNode CreateNode(QuaneniaSoftware.Text.Parsing.LLParser.IAstNodeMatchCollection matches) {
				QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation.JoinQueryOperator result = null;
				if (matches != null) {
					// Children.First() is the node passed to the constructor. The base class keeps
					// it as the only child.
					result = this.Children.First().CreateNode(matches) as QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation.JoinQueryOperator;
					if (result != null) {
						// The match labelled "conditions" is looked up. If there are several, the
						// last one wins, and key expressions are set only when it exists.
						var conditionAstMatch = matches.LastOrDefault(m => (m.Label == "conditions"));
						if (conditionAstMatch != null) {
							var leftExpressions = new Ast.Implementation.InitializerExpression();
							var rightExpressions = new Ast.Implementation.InitializerExpression();
							// By default, both keys are object creations whose initializers
							// collect one expression per condition. For example, "On a.X Equals
							// b.X And a.Y Equals b.Y" gives a key with two members on each side.
							result.LeftKeyExpression = new Ast.Implementation.ObjectCreationExpression { Initializer = leftExpressions };
							result.RightKeyExpression = new Ast.Implementation.ObjectCreationExpression { Initializer = rightExpressions };
							var conditionsAstNode = conditionAstMatch.Node;
							if (conditionsAstNode != null) {
								if (conditionsAstNode.HasChildren) {
									foreach (var child in conditionsAstNode.Children) {
										// A condition counts only with exactly two children, taken
										// as left and right. Anything else is skipped, so the left
										// and right lists always stay the same length.
										if ((child != null) && child.HasChildren && (child.Children.Count == 2)) {
											var leftExpression = child.Children[0] as Ast.Implementation.Expression;
											var rightExpression = child.Children[1] as Ast.Implementation.Expression;
											if ((leftExpression != null) && (rightExpression != null)) {
												leftExpressions.Initializers.Add(leftExpression);
												rightExpressions.Initializers.Add(rightExpression);
											}
										}
									}
								}
							}
							// With exactly one condition, the plain expressions replace the
							// object-creation wrappers. For example, "On a.X Equals b.X" gives
							// keys a.X and b.X. With no valid condition, the keys stay as empty
							// object creations.
							if ((leftExpressions.HasInitializers) && (leftExpressions.Initializers.Count == 1) && (rightExpressions.HasInitializers) && (rightExpressions.Initializers.Count == 1)) {
								result.LeftKeyExpression = leftExpressions.Initializers[0];
								result.RightKeyExpression = rightExpressions.Initializers[0];
							}
						}
					}
				}

				return result;
			}
		}

		/// <summary>
		/// Represents a loop control variable.
		/// </summary>
		private class LoopControlVariableTreeConstructionNode : QuaneniaSoftware.Text.Parsing.LLParser.Implementation.ParentTreeConstructionNodeBase {
			private QuaneniaSoftware.Text.Parsing.LLParser.ITreeConstructionNode declaratorNode;
			private QuaneniaSoftware.Text.Parsing.LLParser.ITreeConstructionNode modifierNode;

			/// <summary>
			/// Initializes a new instance of the <see cref="LoopControlVariableTreeConstructionNode"/> class.
			/// </summary>
			/// <param name="declaratorNode">The declarator node.</param>
			/// <param name="modifierNode">The modifier node.</param>
			/// <exception cref="T:System.ArgumentNullException"><paramref name="declaratorNode"/> is <see langword="null"/>.<para>-or-</para><paramref name="modifierNode"/> is <see langword="null"/>.</exception>
			public LoopControlVariableTreeConstructionNode(QuaneniaSoftware.Text.Parsing.LLParser.ITreeConstructionNode declaratorNode, QuaneniaSoftware.Text.Parsing.LLParser.ITreeConstructionNode modifierNode)
				: base(declaratorNode, modifierNode) {
				if (declaratorNode == null) throw new System.ArgumentNullException("declaratorNode");
				if (modifierNode == null) throw new System.ArgumentNullException("modifierNode");

				this.declaratorNode = declaratorNode;
				this.modifierNode = modifierNode;
			}

			/// <summary>
			/// Constructs the AST node.
			/// </summary>
			/// <param name="matches">A <see cref="TreeConstructionNodeBase"/> collection containing match results.</param>
			/// <returns>The new AST <see cref="IAstNode"/> instance or <see langword="null"/> if a new node is not required.</returns>
			public override QuaneniaSoftware.Text.Parsing.IAstNode CreateNode(QuaneniaSoftware.Text.Parsing.LLParser.IAstNodeMatchCollection matches) {
				// The declarator has to come out as a VariableDeclarator, or else null is returned
				// and the modifier node is never built.
				var varDeclarator = this.declaratorNode.CreateNode(matches) as QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation.VariableDeclarator;
				// The modifier result is passed only when it is an ObjectCreationExpression;
				// otherwise null is passed. How it is used depends on
				// VariableDeclaratorTreeConstructionNode.Merge.
				if (varDeclarator != null) VariableDeclaratorTreeConstructionNode.Merge(varDeclarator, null, this.modifierNode.CreateNode(matches) as QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation.ObjectCreationExpression);
				return varDeclarator;
			}
		}

		/// <summary>
		/// Represents a method declaration that can optionally be followed by a clause.
		/// </summary>
		private class MethodDeclarationTreeConstructionNode : QuaneniaSoftware.Text.Parsing.LLParser.Implementation.ParentTreeConstructionNodeBase {
			private QuaneniaSoftware.Text.Parsing.LLParser.ITreeConstructionNode clauseNode;
			private QuaneniaSoftware.Text.Parsing.LLParser.ITreeConstructionNode methodDeclNode;

			/// <summary>
			/// Initializes a new instance of the <see cref="MethodDeclarationTreeConstructionNode"/> class.
			/// </summary>
			/// <param name="methodDeclNode">The method declaration node.</param>
			/// <param name="clauseNode">The group of clause nodes.</param>
			/// <exception cref="T:System.ArgumentNullException"><paramref name="methodDeclNode"/> is <see langword="null"/>.<para>-or-</para><paramref name="clauseNode"/> is <see langword="null"/>.</exception>
			public MethodDeclarationTreeConstructionNode(QuaneniaSoftware.Text.Parsing.LLParser.ITreeConstructionNode methodDeclNode, QuaneniaSoftware.Text.Parsing.LLParser.ITreeConstructionNode clauseNode)
				: base(methodDeclNode, clauseNode) {
				if (methodDeclNode == null) throw new System.ArgumentNullException("methodDeclNode");
				if (clauseNode == null) throw new System.ArgumentNullException("clauseNode");

				this.methodDeclNode = methodDeclNode;
				this.clauseNode = clauseNode;
			}

			/// <summary>
			/// Constructs the AST node.
			/// </summary>
			/// <param name="matches">A <see cref="TreeConstructionNodeBase"/> collection containing match results.</param>
			/// <returns>The new AST <see cref="IAstNode"/> instance or <see langword="null"/> if a new node is not required.</returns>
			public override QuaneniaSoftware.Text.Parsing.IAstNode CreateNode(QuaneniaSoftware.Text.Parsing.LLParser.IAstNodeMatchCollection matches) {
				// When the method declaration is not built, the clause is skipped and null is
				// returned.
				var methodDecl = this.methodDeclNode.CreateNode(matches) as QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation.MethodDeclaration;
				if (methodDecl != null) {
					var clauseNode = this.clauseNode.CreateNode(matches);
					// A clause with no children adds nothing, even when its kind is recognised.
					if ((clauseNode != null) && clauseNode.HasChildren) {
						// The clause node's Value names its kind. Values other than the two
						// handled ones are ignored without notice.
						switch (clauseNode.Value) {
							case "HandlesClause":
								foreach (var node in clauseNode.Children) {
									// Only QualifiedName children are added to Handles. Separators
									// and other nodes are skipped.
									var qualName = node as QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation.QualifiedName;
									if (qualName != null) methodDecl.Handles.Add(qualName);
								}
								break;
							case "ImplementsClause":
								foreach (var node in clauseNode.Children) {
									// Only QualifiedName children are added to Implements, in
									// source order.
									var qualName = node as QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation.QualifiedName;
									if (qualName != null) methodDecl.Implements.Add(qualName);
								}
								break;
						}
					}
				}

				return methodDecl;
			}
		}

		/// <summary>
		/// Represents a native type name.
		/// </summary>
		private class NativeTypeTreeConstructionNode : QuaneniaSoftware.Text.Parsing.LLParser.Implementation.TreeConstructionNodeBase {
			private string typeName;

			/// <summary>
			/// Initializes a new instance of the NativeTypeTreeConstructionNode class.
			/// </summary>
			/// <param name="typeName">The native type name.</param>
			/// <exception cref="T:System.ArgumentNullException"><paramref name="typeName"/> is <see langword="null"/>.</exception>
			public NativeTypeTreeConstructionNode(string typeName) {
				// Empty names are rejected as well as null ones, although the exception type named
				// is ArgumentNullException.
				if (string.IsNullOrEmpty(typeName)) throw new System.ArgumentNullException("typeName");
				this.typeName = typeName;
			}

			/// <summary>
			/// Constructs the AST node.
			/// </summary>
			/// <param name="matches">A <see cref="TreeConstructionNodeBase"/> collection containing match results.</param>
			/// <returns>The new AST <see cref="IAstNode"/> instance or <see langword="null"/> if a new node is not required.</returns>
			public override Parsing.IAstNode CreateNode(Parsing.LLParser.IAstNodeMatchCollection matches) {
				// Exactly one match is needed. The match only supplies the offsets, and the name
				// comes from typeName.
				if ((matches != null) && (matches.Count == 1)) {
					var astNode = matches[0].Node;
					if (astNode != null) {
						// The dotted name is split into parts. For example, "System.Int32" becomes
						// two identifiers, "System" and "Int32".
						var names = typeName.Split('.');

						// IsGlobal is set so the name resolves from the root namespace. Because of
						// this, a user type with the same name in scope cannot hide the built-in
						// type.
						var result = new Ast.Implementation.QualifiedName { StartOffset = astNode.StartOffset, EndOffset = astNode.EndOffset, IsGlobal = true };
						foreach (var name in names)
							result.Identifiers.Add(new Ast.Implementation.SimpleName { Text = name });

						return result;
					}
				}

				return null;
			}
		}

		/// <summary>
		/// Represents a new object creation expression node.
		/// </summary>
		private class NewObjectCreationExpressionTreeConstructionNode : QuaneniaSoftware.Text.Parsing.LLParser.Implementation.ParentTreeConstructionNodeBase {
			private QuaneniaSoftware.Text.Parsing.LLParser.ITreeConstructionNode expressionNode;
			private QuaneniaSoftware.Text.Parsing.LLParser.ITreeConstructionNode typeNode;

			/// <summary>
			/// Initializes a new instance of the <see cref="NewObjectCreationExpressionTreeConstructionNode"/> class.
			/// </summary>
			/// <param name="typeNode">The type node.</param>
			/// <param name="expressionNode">The expression node.</param>
			/// <exception cref="T:System.ArgumentNullException"><paramref name="typeNode"/> is <see langword="null"/>.<para>-or-</para><paramref name="expressionNode"/> is <see langword="null"/>.</exception>
			public NewObjectCreationExpressionTreeConstructionNode(QuaneniaSoftware.Text.Parsing.LLParser.ITreeConstructionNode typeNode, QuaneniaSoftware.Text.Parsing.LLParser.ITreeConstructionNode expressionNode)
				: base(typeNode, expressionNode) {
				if (typeNode == null) throw new System.ArgumentNullException("typeNode");
				if (expressionNode == null) throw new System.ArgumentNullException("expressionNode");

				this.typeNode = typeNode;
				this.expressionNode = expressionNode;
			}
			/// <summary>
			/// Constructs the AST node.
			/// </summary>
			/// <param name="matches">A <see cref="TreeConstructionNodeBase"/> collection containing match results.</param>
			/// <returns>The new AST <see cref="IAstNode"/> instance or <see langword="null"/> if a new node is not required.</returns>
			public override QuaneniaSoftware.Text.Parsing.IAstNode CreateNode(QuaneniaSoftware.Text.Parsing.LLParser.IAstNodeMatchCollection matches) {
				// The expression part is built first. When it is an ObjectCreationExpression, its
				// type is replaced by the type built here.
				var newNode = this.expressionNode.CreateNode(matches) as QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation.ObjectCreationExpression;
				if (newNode != null) {
					var typeNode = this.typeNode.CreateNode(matches) as QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation.QualifiedName;
					if (typeNode != null) {
						// Array rank specifiers parsed with the expression are moved onto the new
						// type before it replaces the old type. Without this step, something like
						// "New Integer(5) {}" would lose its array ranks.
						if ((newNode.Type != null) && newNode.Type.HasArrayRankSpecifiers) {
							foreach (var rankSpecifier in newNode.Type.ArrayRankSpecifiers)
								typeNode.ArrayRankSpecifiers.Add(rankSpecifier);
						}
						// If the type node does not build a QualifiedName, the type from the
						// expression is left as it was.
						newNode.Type = typeNode;
					}

					return newNode;
				}

				if (matches != null)
					return new QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation.ObjectCreationExpression() { StartOffset = matches.StartOffset, EndOffset = matches.EndOffset, Type = this.typeNode.CreateNode(matches) as QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation.QualifiedName };

				return null;
			}
		}

		#region NonArrayTypeTreeConstructionNode

		/// <summary>
		/// Builds a type that may carry a trailing nullable indicator. Exactly two matches are
		/// expected: the type name and the optional indicator.
		/// </summary>
		private class NonArrayTypeTreeConstructionNode : TreeConstructionNodeBase {
			/// <summary>
			/// Creates a new node in the tree as defined by this node.
			/// </summary>
			/// <param name="matches">The collection of node matches for the current production based derivation.</param>
			/// <returns>A new <see cref="IAstNode"/>.</returns>
			public override IAstNode CreateNode(IAstNodeMatchCollection matches) {

				// Make sure there are two matches
				if ((matches != null) && (matches.Count == 2)) {

					// Check for the type node
					var typeNode = matches[0].Node as QualifiedName;
					if (typeNode != null) {

						// Check for the nullable indicator
						var nullableIndicatorNode = matches[1].Node;
						// Only a "?" second match wraps the type; any other second match returns
						// the plain type below. For example, "Integer?" becomes global
						// System.Nullable(Of Integer), spanning from the type's start to the end
						// of the "?".
						if ((nullableIndicatorNode != null) && (nullableIndicatorNode.Value == "?")) {
							var result = new QualifiedName {
								StartOffset = typeNode.StartOffset,
								EndOffset = nullableIndicatorNode.EndOffset,
								IsGlobal = true,
							};
							result.Identifiers.Add(new SimpleName() { Text = "System" });
							var nullableType = new SimpleName {
								Text = "Nullable",
							};
							// The original type node becomes the single type argument, so it is
							// reparented under Nullable rather than copied.
							nullableType.TypeArguments.Add(typeNode);
							result.Identifiers.Add(nullableType);

							return result;
						}
					}

					// No nullable
					return typeNode;
				}

				// Null or a match count other than two yields no node.
				return null;
			}
		}

		#endregion

		#region ParameterTreeConstructionNode

		/// <summary>
		/// Builds a parameter whose identifier node gives the name as its first child and an
		/// optional array or nullable modifier as its second.
		/// </summary>
		private class ParameterTreeConstructionNode : ParentTreeConstructionNodeBase {

			private ITreeConstructionNode parameterDeclNode;
			private ITreeConstructionNode identifierNode;

			/// <summary>
			/// Creates a new node in the tree as defined by this node.
			/// </summary>
			/// <param name="matches">The collection of node matches for the current production based derivation.</param>
			/// <returns>A new <see cref="IAstNode"/>.</returns>
			public override IAstNode CreateNode(IAstNodeMatchCollection matches) {
				var parameterDecl = parameterDeclNode.CreateNode(matches) as ParameterDeclaration;
				if (parameterDecl != null) {
					var node = identifierNode.CreateNode(matches);
					if ((node != null) && (node.HasChildren) && (node.Children.Count > 0)) {
						parameterDecl.Name = node.Children[0] as SimpleName;
						if (node.Children.Count > 1) {
							// The modifier is merged into a clone of the declared type, so "x() As
							// Integer" yields an Integer array type.
							parameterDecl.Type = VariableDeclaratorTreeConstructionNode.MergeType(parameterDecl.Type, node.Children[1] as ObjectCreationExpression);
						}
					}
				}

				return parameterDecl;
			}

			#region Constructor

			/// <summary>
			/// Initializes a new instance of the <see cref="ParameterTreeConstructionNode"/> class.
			/// </summary>
			/// <param name="parameterDeclNode">A <see cref="ITreeConstructionNode"/> used to build the parameter declaration node.</param>
			/// <param name="identifierNode">A <see cref="ITreeConstructionNode"/> used to build the identifier node.</param>
			public ParameterTreeConstructionNode(ITreeConstructionNode parameterDeclNode, ITreeConstructionNode identifierNode)
			: base (new ITreeConstructionNode[] { parameterDeclNode, identifierNode }) {
				if (parameterDeclNode == null) throw new ArgumentNullException("parameterDeclNode");
				if (identifierNode == null) throw new ArgumentNullException("identifierNode");

				this.parameterDeclNode = parameterDeclNode;
				this.identifierNode = identifierNode;
			}

			#endregion
		}

		#endregion

		#region PrimaryExpressionTreeConstructionNode

		/// <summary>
		/// Rebuilds a left-to-right chain of member accesses and invocations. Each link takes the
		/// previous expression as its target, so "a.b(c).d" nests as d on (b(c) on a).
		/// </summary>
		private class PrimaryExpressionTreeConstructionNode : TreeConstructionNodeBase {

			/// <summary>
			/// Creates a new node in the tree as defined by this node.
			/// </summary>
			/// <param name="matches">The collection of node matches for the current production based derivation.</param>
			/// <returns>A new <see cref="IAstNode"/>.</returns>
			public override IAstNode CreateNode(IAstNodeMatchCollection matches) {
				if ((matches != null) && (matches.Count == 2)) {
					Expression currentExpression = matches[0].Node as Expression;

					if (matches[1].Node.HasChildren) {
						// Iterate through each of the member accesses
						foreach (IAstNode node in matches[1].Node.Children) {
							var memberAccess = node as MemberAccess;
							if (memberAccess != null) {
								memberAccess.TargetExpression = currentExpression;
								// The start offset is widened back to the target's start so each
								// link spans the whole prefix, e.g. a link starting at 2 on a
								// target starting at 0 ends up starting at 0.
								if ((currentExpression != null) && (currentExpression.StartOffset != null)) {
									if (memberAccess.StartOffset != null)
										memberAccess.StartOffset = Math.Min(memberAccess.StartOffset.Value, currentExpression.StartOffset.Value);
									else
										memberAccess.StartOffset = currentExpression.StartOffset.Value;
								}
								currentExpression = memberAccess;
							} else {
								// Children that are neither member accesses nor invocations are
								// skipped and do not break the chain.
								var invocation = node as InvocationExpression;
								if (invocation != null) {
									invocation.TargetExpression = currentExpression;
									if ((currentExpression != null) && (currentExpression.StartOffset != null)) {
										if (invocation.StartOffset != null)
											invocation.StartOffset = Math.Min(invocation.StartOffset.Value, currentExpression.StartOffset.Value);
										else
											invocation.StartOffset = currentExpression.StartOffset.Value;
									}
									currentExpression = invocation;
								}
							}
						}
					}

					// With no suffix children this is the first match unchanged, and null if it
					// was not an expression.
					return currentExpression;
				}

				return null;
			}
		}

		#endregion

		#region RedimClauseTreeConstructionNode

		/// <summary>
		/// Builds a ReDim clause. The modifier node is parsed as an object creation, and its
		/// argument expressions and array ranks are copied onto the clause.
		/// </summary>
		private class RedimClauseTreeConstructionNode : ParentTreeConstructionNodeBase {
			private ITreeConstructionNode modifierNode;
			private ITreeConstructionNode variableNameNode;

			/// <summary>
			/// Creates a new node in the tree as defined by this node.
			/// </summary>
			/// <param name="matches">The collection of node matches for the current production based derivation.</param>
			/// <returns>A new <see cref="IAstNode"/>.</returns>
			public override IAstNode CreateNode(IAstNodeMatchCollection matches) {
				if (matches != null) {
					var result = new ArrayReallocateClause {
						StartOffset = matches.StartOffset,
						EndOffset = matches.EndOffset,
						VariableName = variableNameNode.CreateNode(matches) as Expression,

					};

					var objectCreationExpression = modifierNode.CreateNode(matches) as ObjectCreationExpression;
					if (objectCreationExpression != null) {
						if (objectCreationExpression.HasArguments) {
							foreach (Argument argument in objectCreationExpression.Arguments) {
								// Arguments without an expression are dropped, so the clause can
								// hold fewer arguments than were written.
								if ((argument != null) && (argument.Expression != null)) {
									result.Arguments.Add(argument.Expression);
								}
							}
						}
						if (objectCreationExpression.Type != null) {
							if (objectCreationExpression.Type.HasArrayRankSpecifiers) {
								foreach (int num in objectCreationExpression.Type.ArrayRankSpecifiers) {
									result.ArrayRankSpecifiers.Add(num);
								}
							}
						}
					}
					return result;
				}

				return null;
			}

			/// <summary>
			/// Initializes a new instance of the <see cref="RedimClauseTreeConstructionNode"/>
			///   class.
			/// </summary>
			/// <param name="variableNameNode">A <see cref="ITreeConstructionNode"/> used to
			///   build the variable name node.</param>
			/// <param name="modifierNode">A <see cref="ITreeConstructionNode"/> used to build
			///   the modifier node.</param>
			public RedimClauseTreeConstructionNode(ITreeConstructionNode variableNameNode, ITreeConstructionNode modifierNode)
			: base(new ITreeConstructionNode[] { variableNameNode, modifierNode }) {
				if (variableNameNode == null) throw new ArgumentNullException("variableNameNode");
				if (modifierNode == null) throw new ArgumentNullException("modifierNode");

				this.variableNameNode = variableNameNode;
				this.modifierNode = modifierNode;
			}
		}

		#endregion

		#region TypeArityListTreeConstructionNode

		/// <summary>
		/// Represents the arity of an open generic type as placeholder names. There is always one,
		/// plus one per child of the "dims" match, so "(Of ,,)" with two children gives three.
		/// </summary>
		private class TypeArityListTreeConstructionNode : TreeConstructionNodeBase {

			/// <summary>
			/// Creates a new node in the tree as defined by this node.
			/// </summary>
			/// <param name="matches">The collection of node matches for the current production
			/// based derivation.</param>
			/// <returns>A new <see cref="IAstNode"/>.</returns>
			public override IAstNode CreateNode(IAstNodeMatchCollection matches) {
				// Create TypeArityList node
				var TypeArityList = new DefaultAstNode() {
					Value = "TypeArityList",
				};
				TypeArityList.Children.Add(new QualifiedName());

				// Get the "dims" node and add one more child for each of its children
				if (matches != null) {
					var dimsMatch = matches.Where(m => (m.Label == "dims")).FirstOrDefault();
					if ((dimsMatch != null) && (dimsMatch.Node != null) && (dimsMatch.Node.HasChildren)) {
						// Only the count matters; the direction of the loop has no effect.
						for (var i = dimsMatch.Node.Children.Count - 1; i >= 0; i--)
							TypeArityList.Children.Add(new QualifiedName());
					}
				}

				return TypeArityList;
			}
		}
		#endregion

		#region TypeParameterTreeConstructionNode

		/// <summary>
		/// The constant strings are the node values the grammar gives to the Class, New and
		/// Structure constraint keywords.
		/// </summary>
		private class TypeParameterTreeConstructionNode : ParentTreeConstructionNodeBase {
			public const string ClassConstraint = "__class";
			public const string ConstructorConstraint = "__new";
			public const string StructureConstraint = "__structure";

			private ITreeConstructionNode typeParameterNode;


			/// <summary>
			/// Creates a new node in the tree as defined by this node.
			/// </summary>
			/// <param name="matches">The collection of node matches for the current production based derivation.</param>
			/// <returns>A new <see cref="IAstNode"/>.</returns>
			public override IAstNode CreateNode(IAstNodeMatchCollection matches) {
				var typeParameter = typeParameterNode.CreateNode(matches) as TypeParameter;

				if (matches != null) {
					// The last "constraints" match is used if several carry that label.
					var constraintsMatch = matches.LastOrDefault(m => (m.Label == "constraints"));
					if ((constraintsMatch != null) && (constraintsMatch.Node.HasChildren)) {

						foreach (var childNode in constraintsMatch.Node.Children) {
							var qualifiedName = childNode as QualifiedName;
							if (qualifiedName != null) {
								// Type constraints are added in source order. This assumes the
								// type parameter node is present whenever constraints are.
								typeParameter.TypeConstraints.Add(qualifiedName);
								continue;
							}

							if (childNode != null) {
								switch (childNode.Value) {
									case TypeParameterTreeConstructionNode.ClassConstraint:
										typeParameter.HasReferenceTypeConstraint = true;
										break;
									case TypeParameterTreeConstructionNode.ConstructorConstraint:
										typeParameter.HasDefaultConstructorConstraint = true;
										break;
									case TypeParameterTreeConstructionNode.StructureConstraint:
										typeParameter.HasNotNullableValueTypeConstraint = true;
										break;
								}
							}
						}
					}
				}

				return typeParameter;
			}

			#region Constructor

			/// <summary>
			/// Initializes a new instance of the <see cref="TypeParameterTreeConstructionNode"/>
			///   class.
			/// </summary>
			/// <param name="typeParameterNode">A <see cref="ITreeConstructionNode"/> used to
			///   build the type parameter node.</param>
			public TypeParameterTreeConstructionNode(ITreeConstructionNode typeParameterNode)
			:base(new ITreeConstructionNode[] { typeParameterNode }) {
				if (typeParameterNode == null) throw new ArgumentNullException("typeParameterNode");

				this.typeParameterNode = typeParameterNode;
			}

			#endregion
		}

		#endregion

		#region VariableDeclaratorTreeConstructionNode

		/// <summary>
		/// Builds the declarators that share one As clause and initializer. Each declarator gets
		/// its own merged copy of the shared type.
		/// </summary>
		private class VariableDeclaratorTreeConstructionNode : ParentTreeConstructionNodeBase {

			private ITreeConstructionNode declaratorsNode;
			private ITreeConstructionNode initializerNode;

			/// <summary>
			/// Creates a new node in the tree as defined by this node.
			/// </summary>
			/// <param name="matches">The collection of node matches for the current production based derivation.</param>
			/// <returns>A new <see cref="IAstNode"/>.</returns>
			public override IAstNode CreateNode(IAstNodeMatchCollection matches) {
				// The declarators node is returned as is, with its VariableDeclarator children
				// updated in place.
				var node = declaratorsNode.CreateNode(matches);
				if ((node != null) && (node.HasChildren)) {
					var mergeNode = initializerNode.CreateNode(matches) as VariableDeclarator;
					if (mergeNode != null) {

						// Merge each declarator with the merge node
						foreach (var childNode in node.Children) {
							var declaratorNode = childNode as VariableDeclarator;
							if (declaratorNode != null)
								VariableDeclaratorTreeConstructionNode.Merge(declaratorNode, mergeNode, declaratorNode.Initializer as ObjectCreationExpression);
						}
					}
					else {
						// No initializers, but post-merge each declarator
						foreach (var childNode in node.Children) {
							var declaratorNode = childNode as VariableDeclarator;
							if (declaratorNode != null) {
								// Without a shared initializer, any array or nullable modifier on
								// the declarator is folded into its own type. The Initializer slot
								// held only that modifier, so it is cleared afterward.
								VariableDeclaratorTreeConstructionNode.Merge(declaratorNode, null, declaratorNode.Initializer as ObjectCreationExpression);
								declaratorNode.Initializer = null;
							}
						}
					}
				}

				return node;
			}

			/// <summary>
			/// Folds the As type, initializer and any array or nullable modifier into the
			/// declarator, then grows EndOffset to cover them. int.MinValue marks "no offset
			/// known", so the end offset is only written when at least one offset was found.
			/// </summary>
			internal static void Merge(VariableDeclarator declaratorAstNode, VariableDeclarator initializerAstNode, ObjectCreationExpression modifierAstNode) {
				if (declaratorAstNode != null) {
					var endOffset = (declaratorAstNode.EndOffset != null) ? declaratorAstNode.EndOffset.Value : int.MinValue;

					// Default to the modifier for the type
					if (initializerAstNode != null) {
						declaratorAstNode.Type = VariableDeclaratorTreeConstructionNode.MergeType(initializerAstNode.Type, modifierAstNode);
						if ((declaratorAstNode.Type != null) && (declaratorAstNode.Type.EndOffset != null))
							endOffset = Math.Max(endOffset, declaratorAstNode.Type.EndOffset.Value);

						// Assign the initializer and expand the end offset
						declaratorAstNode.Initializer = initializerAstNode.Initializer;
						if ((declaratorAstNode.Initializer != null) && (declaratorAstNode.Initializer.EndOffset != null))
							endOffset = Math.Max(endOffset, declaratorAstNode.Initializer.EndOffset.Value);
					}
					else if (modifierAstNode != null) {
						declaratorAstNode.Type = VariableDeclaratorTreeConstructionNode.MergeType(declaratorAstNode.Type, modifierAstNode);
						if ((declaratorAstNode.Type != null) && (declaratorAstNode.Type.EndOffset != null))
							endOffset = Math.Max(endOffset, declaratorAstNode.Type.EndOffset.Value);
					}

					// Expand the end offset
					if (endOffset > int.MinValue) {
						if (declaratorAstNode.EndOffset != null)
							declaratorAstNode.EndOffset = Math.Max(declaratorAstNode.EndOffset.Value, endOffset);
						else
							declaratorAstNode.EndOffset = endOffset;
					}
				}
			}

			/// <summary>
			/// Returns a clone of the given type, or the modifier's own type when the modifier
			/// replaces it. A nullable modifier has exactly two identifiers with "Nullable" second,
			/// matching the shape built for "?" types, and the cloned type is added as its type
			/// argument. For an array modifier, each rank is appended to the clone, so "x(2) As
			/// Integer" gains the modifier's ranks on Integer.
			/// </summary>
			internal static QualifiedName MergeType(QualifiedName typeAstNode, ObjectCreationExpression modifierAstNode) {
				// Clone the initialization type node to avoid parenting changes
				typeAstNode = typeAstNode?.Clone();

				if (modifierAstNode != null) {
					// Handle nullable
					if ((modifierAstNode.Type.HasIdentifiers) && (modifierAstNode.Type.Identifiers.Count == 2) && (modifierAstNode.Type.Identifiers[1].Text == "Nullable")) {
						if (typeAstNode != null)
							modifierAstNode.Type.Identifiers[1].TypeArguments.Add(typeAstNode);
						typeAstNode = modifierAstNode.Type;
					} else if (modifierAstNode.Type.HasArrayRankSpecifiers) {
						if (typeAstNode != null) {
							foreach (int num in modifierAstNode.Type.ArrayRankSpecifiers)
								typeAstNode.ArrayRankSpecifiers.Add(num);
						} else {
							typeAstNode = modifierAstNode.Type;
						}
					}
				}

				return typeAstNode;
			}

			#region Constructor

			/// <summary>
			/// Initializes a new instance of the <see cref="VariableDeclaratorTreeConstructionNode"/> class.
			/// </summary>
			/// <param name="declaratorsNode">A <see cref="ITreeConstructionNode"/> used to build the declarators node.</param>
			/// <param name="initializerNode">A <see cref="ITreeConstructionNode"/> used to build the initialization node.</param>
			public VariableDeclaratorTreeConstructionNode(ITreeConstructionNode declaratorsNode, ITreeConstructionNode initializerNode)
			: base (new ITreeConstructionNode[] { declaratorsNode, initializerNode }) {
				if (declaratorsNode == null) throw new ArgumentNullException("declaratorsNode");
				if (initializerNode == null) throw new ArgumentNullException("initializerNode");

				this.declaratorsNode = declaratorsNode;
				this.initializerNode = initializerNode;
			}

			#endregion
		}
		#endregion
	}
}
