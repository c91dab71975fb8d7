/*
 * Infers the type that an assert condition implies for one named parameter. FindType passes the
 * stored expression to ResolveAstExpression, which dispatches on the node id. Parentheses are
 * unwrapped and resolved recursively, and an `or` tries its left side and then its right. The
 * forms recognized are `type(x) is Y`, `isinstance(x, ...)` and `issubclass(x, ...)`, where x must
 * equal targetName and be a parameter; type names are resolved through the Resolver. Any other
 * shape, or a name that does not resolve, yields null instead of an exception.
 */
using QuaneniaSoftware.Text.Languages.Python.Ast;
using QuaneniaSoftware.Text.Languages.Python.Ast.Implementation;
using QuaneniaSoftware.Text.Languages.Python.Reflection;
using QuaneniaSoftware.Text.Languages.Python.Reflection.Implementation;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaneniaSoftware.Text.Languages.Python.Resolution.Implementation {

	/// <summary>
	/// Finds the type that an assert statement implies for a parameter.
	/// </summary>
	internal class AssertParameterTypeFinder {

		private Resolver resolver;
		private Expression sourceAstNode;
		private String targetName;

		/// <summary>
		/// Initializes a new instance of the <see cref="AssertParameterTypeFinder"/> class.
		/// </summary>
		/// <param name="resolver">The <see cref="Resolver"/> that is responsible for the context.</param>
		/// <param name="sourceAstNode">The source AST node that needs to be analyzed for potential types that might be asserted.</param>
		/// <param name="targetName">The target name the assert affects.</param>
		/// <exception cref="ArgumentNullException">
		/// 	<para><paramref name="resolver"/> is <see langword="null"/>.</para>
		/// 	<para>-or-</para>
		/// 	<para><paramref name="sourceAstNode"/> is <see langword="null"/>.</para>
		/// </exception>
		public AssertParameterTypeFinder(Resolver resolver, Expression sourceAstNode, String targetName) {
			if (resolver == null)
				throw new ArgumentNullException("resolver");
			if (sourceAstNode == null)
				throw new ArgumentNullException("sourceAstNode");

			// Set fields
			this.resolver = resolver;
			this.sourceAstNode = sourceAstNode;
			// targetName is not checked for null; it is only compared against simple-name text
			// with string equality.
			this.targetName = targetName;
		}

		private ITypeResolverResult ResolveAstBinaryOperatorExpression(ResolverData resolverData, BinaryOperatorExpression expression) {
			if (expression != null) {
				switch (expression.Operator) {
					// The left operand wins: the right side is consulted only when the left yields
					// null. For `isinstance(x, int) or isinstance(x, str)` the result is int
					// alone, not a union.
					case OperatorKind.ConditionalOr: {
						// Simply find the first possible type from each side
						ITypeResolverResult result = (expression.LeftExpression != null) ? this.ResolveAstExpression(resolverData, expression.LeftExpression) : null;
						if ((result == null) && (expression.RightExpression != null))
							result = this.ResolveAstExpression(resolverData, expression.RightExpression);
						return result;
					}
					// The match needs this exact shape: a call with one simple-name argument equal
					// to the target parameter, a callee named `type`, and a simple name on the
					// right. The resulting TypeIsInstance is true.
					case OperatorKind.ReferenceEquality:
						// This only applies to the special case where `type(x) is Y` appears in an assert
						if ((expression.LeftExpression != null) && (expression.LeftExpression.Id == PythonAstNodeId.InvocationExpression) && (expression.RightExpression != null) && (expression.RightExpression.Id == PythonAstNodeId.SimpleName)) {
							InvocationExpression invocationExpression = expression.LeftExpression as InvocationExpression;
							if ((invocationExpression != null) && (invocationExpression.TargetExpression != null) && (invocationExpression.TargetExpression.Id == PythonAstNodeId.SimpleName) && (invocationExpression.HasArguments) && (invocationExpression.Arguments.Count == 1)) {
								Argument invocationArgument = invocationExpression.Arguments[0];
								if ((invocationArgument != null) && (invocationArgument.Expression != null) && (invocationArgument.Expression.Id == PythonAstNodeId.SimpleName)) {
									// Is this `type(x)`?
									SimpleName invocationArgumentSimpleName = invocationArgument.Expression as SimpleName;
									if ((invocationArgumentSimpleName != null) && (invocationArgumentSimpleName.Text == this.targetName) && (Resolver.IsParameter(invocationArgumentSimpleName))) {
										SimpleName invocationTargetSimpleName = invocationExpression.TargetExpression as SimpleName;
										if ((invocationTargetSimpleName != null) && (invocationTargetSimpleName.Text == "type")) {
											// Resolve the right-hand side to a type
											SimpleName typeSimpleName = expression.RightExpression as SimpleName;
											if (typeSimpleName != null) {
												ITypeDefinition typeDefinition = this.resolver.ResolveToTypeDefinition(resolverData, typeSimpleName, false);
												if (typeDefinition != null)
													return new TypeResolverResult(typeDefinition, null, true);
											}
										}
									}
								}
							}
						}
						// When any check fails, and for any operator other than `or` and `is`,
						// control reaches the null return.
						break;
				}
			}
			return null;
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		private ITypeResolverResult ResolveAstExpression(ResolverData resolverData, Expression expression) {
			if (expression != null) {
				// Other node kinds, such as a bare name or an attribute access, fall through to
				// null.
				switch (expression.Id) {
					case PythonAstNodeId.BinaryOperatorExpression:
						return this.ResolveAstBinaryOperatorExpression(resolverData, expression as BinaryOperatorExpression);
					case PythonAstNodeId.InvocationExpression:
						return this.ResolveAstInvocationExpression(resolverData, expression as InvocationExpression);
					case PythonAstNodeId.ParenthesizedExpression:
						return this.ResolveAstParenthesizedExpression(resolverData, expression as ParenthesizedExpression);
				}
			}
			return null;
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		private ITypeResolverResult ResolveAstInvocationExpression(ResolverData resolverData, InvocationExpression expression) {
			// Exactly two arguments are required, matching `isinstance(obj, types)` and
			// `issubclass(cls, types)`. Any other count is ignored.
			if ((expression != null) && (expression.TargetExpression != null) && (expression.TargetExpression.Id == PythonAstNodeId.SimpleName) && (expression.HasArguments) && (expression.Arguments.Count == 2)) {
				SimpleName targetExpression = expression.TargetExpression as SimpleName;
				if (targetExpression != null) {
					// The final TypeResolverResult argument is true only for isinstance. For
					// issubclass, the parameter holds the class itself rather than an instance of
					// it.
					if ((targetExpression.Text == "isinstance") || (targetExpression.Text == "issubclass")) {
						Argument targetArgument = expression.Arguments[0];
						Argument acceptableTypesArgument = expression.Arguments[1];
						if ((targetArgument != null) && (targetArgument.Expression != null) && (targetArgument.Expression.Id == PythonAstNodeId.SimpleName) && (acceptableTypesArgument != null) && (acceptableTypesArgument.Expression != null)) {
							// Is targetArgument a local parameter that we are looking for?
							SimpleName targetArgumentSimpleName = targetArgument.Expression as SimpleName;
							if ((targetArgumentSimpleName != null) && (targetArgumentSimpleName.Text == this.targetName) && (Resolver.IsParameter(targetArgumentSimpleName))) {
								// Is acceptableTypesArgument a single type?
								switch (acceptableTypesArgument.Expression.Id) {
									case PythonAstNodeId.SimpleName: {
										SimpleName acceptableTypesArgumentSimpleName = acceptableTypesArgument.Expression as SimpleName;
										if (acceptableTypesArgumentSimpleName != null) {
											ITypeDefinition typeDefinition = this.resolver.ResolveToTypeDefinition(resolverData, acceptableTypesArgumentSimpleName, false);
											if (typeDefinition != null)
												return new TypeResolverResult(typeDefinition, null, targetExpression.Text == "isinstance");
										}
										break;
									}
									case PythonAstNodeId.TupleExpression: {
										TupleExpression acceptableTypesArgumentTupleExpression = acceptableTypesArgument.Expression as TupleExpression;
										if ((acceptableTypesArgumentTupleExpression != null) && (acceptableTypesArgumentTupleExpression.HasItems)) {
											// Tuple items that are not simple names, or that do
											// not resolve, are skipped, and repeated definitions
											// are dropped. For `(int, str, int)` the list becomes
											// [int, str].
											List<ITypeDefinition> typeDefinitions = new List<ITypeDefinition>();
											foreach (Expression acceptableType in acceptableTypesArgumentTupleExpression.Items) {
												if ((acceptableType != null) && (acceptableType.Id == PythonAstNodeId.SimpleName)) {
													SimpleName acceptableTypeSimpleName = acceptableType as SimpleName;
													if (acceptableTypeSimpleName != null) {
														ITypeDefinition typeDefinition = this.resolver.ResolveToTypeDefinition(resolverData, acceptableTypeSimpleName, false);
														if ((typeDefinition != null) && (!typeDefinitions.Contains(typeDefinition)))
															typeDefinitions.Add(typeDefinition);
													}
												}
											}
											// With two or more definitions the result is a
											// UnionedTypeDefinition, whose name joins the member
											// names with ", ", for example "int, str". With
											// exactly one definition that type is returned
											// directly. With none, control falls to the null
											// return.
											if (typeDefinitions.Count > 1)
												return new TypeResolverResult(new UnionedTypeDefinition(TypeDefinitionCollection.Create(typeDefinitions)), null, targetExpression.Text == "isinstance");
											else if (typeDefinitions.Count == 1)
												return new TypeResolverResult(typeDefinitions[0], null, targetExpression.Text == "isinstance");
										}
										break;
									}
								}
							}
						}
					}
				}
			}
			return null;
		}

		private ITypeResolverResult ResolveAstParenthesizedExpression(ResolverData resolverData, ParenthesizedExpression expression) {
			if (expression != null) {
				// Because ResolveAstExpression may land here again, nested parentheses such as
				// `((isinstance(x, int)))` unwrap one layer per call.
				Expression childExpression = expression.ChildExpression;
				if (childExpression != null)
					return this.ResolveAstExpression(resolverData, childExpression);
			}
			return null;
		}

		/// <summary>
		/// Finds the type for the specified variable reference.
		/// </summary>
		/// <param name="resolverData">The <see cref="ResolverData"/> that should be used.</param>
		/// <returns>An <see cref="ITypeResolverResult"/> or <see langword="null"/> if no type was found.</returns>
		public ITypeResolverResult FindType(ResolverData resolverData) {
			// Nothing is cached, so each call re-walks the expression and re-resolves the type
			// names against the given resolverData.
			return this.ResolveAstExpression(resolverData, this.sourceAstNode);
		}

	}

}
