/*
 * Supplies two synthetic type definitions standing in for anonymous functions and anonymous types,
 * each reporting a fixed name, no namespace, no declaring type, no nested types and no type
 * parameters. The anonymous function is shaped as a public delegate whose single member is a
 * public virtual Invoke method, with parameters built from the given parameter declarations, and
 * its body statements are searched once at construction for the expression it yields. The
 * anonymous type is a public sealed class deriving from object, whose members come from an
 * internal field.
 */
using QuaneniaSoftware.Text.Languages.DotNet.Ast;
using QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation;
using QuaneniaSoftware.Text.Parsing;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaneniaSoftware.Text.Languages.DotNet.Reflection.Implementation {
	/// <summary>Represents an anonymous function definition.</summary>
	internal class AnonymousFunctionDefinition : TypeBase, ITypeDefinition {
		/// <summary>
		/// This one constant serves as Name, FullName and the single part of QualifiedName.
		/// </summary>
		private const string AnonymousTypeName = "__AnonymousFunction";
		/// <summary>
		/// Node ids are compared before any cast, so only nodes reporting these ids are inspected
		/// as expression or return statements.
		/// </summary>
		private const int ExpressionStatementNodeId = DotNetAstNodeId.ExpressionStatement;
		private const int ReturnStatementNodeId = DotNetAstNodeId.ReturnStatement;
		private TypeMemberDefinitionCollection members;
		private Expression returnExpression;

		/// <summary>
		/// Initializes a new instance of the <see cref="AnonymousFunctionDefinition"/> class.
		/// </summary>
		public AnonymousFunctionDefinition(bool isAsync, IList<ParameterDeclaration> parameters, IEnumerable<Statement> statements) {
			flags = Flags.IsDelegate | Flags.IsPublic;

			var method = new MethodDefinition() {
				declaringType = this,
				flags = TypeMemberDefinitionBase.Flags.IsPublic | TypeMemberDefinitionBase.Flags.IsVirtual,
				name = "Invoke"
			};
			if (isAsync) method.flags |= TypeMemberDefinitionBase.Flags.IsAsync;

			// With a null parameter list Invoke gets no parameter collection at all; null entries
			// are skipped, and a missing name or type becomes null on the parameter definition.
			if (parameters != null) {
				method.parameters = new ParameterDefinitionCollection();
				foreach (var parameter in parameters) {
					if (parameter != null) {
						var paramDef = new ParameterDefinition() {
							declaringMember = method,
							name = (parameter.Name != null ? parameter.Name.Text : null),
							type = (parameter.Type != null ? TypeReference.Create(parameter.Type) : null)
						};
						method.parameters.Add(paramDef);
					}
				}
				// Both collections are marked read-only once filled, so the definition's shape is
				// fixed at construction.
				method.parameters.IsReadOnlyCore = true;
			}

			members = new TypeMemberDefinitionCollection();
			members.Add(method);
			members.IsReadOnlyCore = true;

			this.returnExpression = FindReturnExpression(statements.Cast<IAstNode>());
		}

		private static Expression FindReturnExpression(IEnumerable<IAstNode> nodes) {
			if (nodes != null) {
				// A body of exactly one expression statement, as in x => x + 1, yields that
				// expression unless it is the literal null; any other body falls through to the
				// search for a return statement in each node.
				if (nodes.Count() == 1) {
					var node = nodes.FirstOrDefault();
					if (node != null) {
						if (node.Id == ExpressionStatementNodeId) {
							var expressionStatement = node as ExpressionStatement;
							if ((expressionStatement != null) && (expressionStatement.Expression != null)) {
								var literalExpression = expressionStatement.Expression as LiteralExpression;
								if ((literalExpression == null) || (literalExpression.Kind != LiteralExpressionKind.Null)) {
									return expressionStatement.Expression;
								}
							}
						}
					}
				}
				foreach (var childNode in nodes) {
					var result = FindReturnExpression(childNode);
					if (result != null) return result;
				}
			}
			return null;
		}

		/// <summary>
		/// Searches depth-first, checking a node before its children, and returns the first return
		/// statement's expression that is not the literal null; for { if (a) return 1; return 2; }
		/// the result is 1.
		/// </summary>
		private static Expression FindReturnExpression(IAstNode node) {
			if (node != null) {
				if (node.Id == ReturnStatementNodeId) {
					var returnStatement = node as ReturnStatement;
					if ((returnStatement != null) && (returnStatement.Expression != null)) {
						var literalExpression = returnStatement.Expression as LiteralExpression;
						if ((literalExpression == null) || (literalExpression.Kind != LiteralExpressionKind.Null)) {
							return returnStatement.Expression;
						}
					}
				}
				if (node.HasChildren) {
					foreach (var childNode in node.Children) {
						var result = FindReturnExpression(childNode);
						if (result != null) return result;
					}
				}
			}
			return null;
		}

		public ITypeReferenceCollection BaseTypes {
			get { return TypeReferenceCollection.MulticastDelegateOnly; }
		}

		public ITypeDefinition DeclaringType {
			get { return null; }
		}

		public string DocumentationComment {
			get { return null; }
		}

		public string FullName {
			get { return this.Name; }
		}

		public bool IsAnonymous {
			get { return true; }
		}

		public bool IsNested {
			// DeclaringType is null, so this is false.
			get { return (this.DeclaringType != null); }
		}

		public override bool IsTypeDefinition {
			get { return true; }
		}

		public ITypeMemberDefinitionCollection Members {
			get {
				// members is assigned in the constructor, so the empty fallback is not reached for
				// this type.
				if (this.members == null) return TypeMemberDefinitionCollection.Empty;
				return this.members;
			}
		}

		public override string Name {
			get { return AnonymousTypeName; }
		}

		public string Namespace {
			get { return null; }
		}

		public INamespaceDeclaration NamespaceDeclaration {
			get { return null; }
		}

		public ITypeDefinitionCollection NestedTypes {
			get { return TypeDefinitionCollection.Empty; }
		}

		public override IQualifiedName QualifiedName {
			get { return new QualifiedName(null, true, new ISimpleName[] { new SimpleName(this.Name) }); }
		}

		/// <summary>
		/// Null when the body yields neither a single expression nor a non-null return value.
		/// </summary>
		public Expression ReturnExpression {
			get { return this.returnExpression; }
		}

		public override string ToString() {
			return "AnonymousFunctionDefinition";
		}

		public ITypeParameterCollection TypeParameters {
			get { return TypeParameterCollection.Empty; }
		}
	}

	/// <summary>Represents an anonymous type definition.</summary>
	internal class AnonymousTypeDefinition : TypeBase, ITypeDefinition {
		private const string AnonymousTypeName = "__AnonymousType";
		/// <summary>
		/// Left null by the constructor; until it is assigned, Members returns the shared empty
		/// collection.
		/// </summary>
		internal TypeMemberDefinitionCollection members;

		/// <summary>
		/// Initializes a new instance of the <see cref="AnonymousTypeDefinition"/> class.
		/// </summary>
		public AnonymousTypeDefinition() {
			// Flags mark a public sealed class, paired with object as its only base type.
			flags = Flags.IsClass | Flags.IsPublic | Flags.IsSealed;
		}

		public ITypeReferenceCollection BaseTypes {
			get { return TypeReferenceCollection.ObjectOnly; }
		}

		public ITypeDefinition DeclaringType {
			get { return null; }
		}

		public string DocumentationComment {
			get { return null; }
		}

		public string FullName {
			get { return this.Name; }
		}

		public bool IsAnonymous {
			get { return true; }
		}

		public bool IsNested {
			get { return (this.DeclaringType != null); }
		}

		public override bool IsTypeDefinition {
			get { return true; }
		}

		public ITypeMemberDefinitionCollection Members {
			get {
				if (this.members == null) return TypeMemberDefinitionCollection.Empty;
				return this.members;
			}
		}

		public override string Name {
			get { return AnonymousTypeName; }
		}

		public string Namespace {
			get { return null; }
		}

		public INamespaceDeclaration NamespaceDeclaration {
			get { return null; }
		}

		public ITypeDefinitionCollection NestedTypes {
			get { return TypeDefinitionCollection.Empty; }
		}

		public override IQualifiedName QualifiedName {
			get { return new QualifiedName(null, true, new ISimpleName[] { new SimpleName(this.Name) }); }
		}

		public override string ToString() {
			return "AnonymousTypeDefinition";
		}

		public ITypeParameterCollection TypeParameters {
			get { return TypeParameterCollection.Empty; }
		}

	}

}
