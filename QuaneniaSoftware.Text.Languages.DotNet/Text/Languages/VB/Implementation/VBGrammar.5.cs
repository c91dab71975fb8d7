using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation;
using QuaneniaSoftware.Text.Languages.DotNet.Implementation;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.Implementation;
using QuaneniaSoftware.Text.Parsing.LLParser;
using QuaneniaSoftware.Text.Parsing.LLParser.Implementation;

namespace QuaneniaSoftware.Text.Languages.VB.Implementation {
	/// <summary>
	/// Represents the LL parser for the VB language.
	/// </summary>
	public partial class VBGrammar : DotNetGrammarBase {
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
