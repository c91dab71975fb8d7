using System;
using QuaneniaSoftware.Text.Languages.DotNet;
using QuaneniaSoftware.Text.Languages.DotNet.Implementation;

namespace QuaneniaSoftware.Text.Languages.CSharp.Implementation {

	/// <summary>
	/// Provides the kinds of location in C# code that a context can have, each telling which resolved items may appear there.
	/// </summary>
	public static class CSharpContextLocations {

		#region Locations

		private static IDotNetContextLocation attributeLocation;

		/// <summary>
		/// Gets the location for an attribute name.
		/// </summary>
		/// <value>An <see cref="IDotNetContextLocation"/>.</value>
		public static IDotNetContextLocation Attribute {
			get {
				// Each location is its own instance, so two locations that allow the same items stay distinct
				if (attributeLocation == null)
					attributeLocation = new ContextLocation(ContextLocationAllowance.NamespaceOrType);
				return attributeLocation;
			}
		}

		private static IDotNetContextLocation commentLocation;

		/// <summary>
		/// Gets the location for a comment.
		/// </summary>
		/// <value>An <see cref="IDotNetContextLocation"/>.</value>
		public static IDotNetContextLocation Comment {
			get {
				// Each location is its own instance, so two locations that allow the same items stay distinct
				if (commentLocation == null)
					commentLocation = new ContextLocation(ContextLocationAllowance.None);
				return commentLocation;
			}
		}

		private static IDotNetContextLocation documentationCommentLocation;

		/// <summary>
		/// Gets the location for a documentation comment.
		/// </summary>
		/// <value>An <see cref="IDotNetContextLocation"/>.</value>
		public static IDotNetContextLocation DocumentationComment {
			get {
				// Each location is its own instance, so two locations that allow the same items stay distinct
				if (documentationCommentLocation == null)
					documentationCommentLocation = new ContextLocation(ContextLocationAllowance.None);
				return documentationCommentLocation;
			}
		}

		private static IDotNetContextLocation expressionStartLocation;

		/// <summary>
		/// Gets the location for the start of an expression.
		/// </summary>
		/// <value>An <see cref="IDotNetContextLocation"/>.</value>
		public static IDotNetContextLocation ExpressionStart {
			get {
				// Each location is its own instance, so two locations that allow the same items stay distinct
				if (expressionStartLocation == null)
					expressionStartLocation = new ContextLocation(ContextLocationAllowance.All);
				return expressionStartLocation;
			}
		}

		private static IDotNetContextLocation implicitLocalVariableTypeLocation;

		/// <summary>
		/// Gets the location for the <c>var</c> of an implicitly typed local variable.
		/// </summary>
		/// <value>An <see cref="IDotNetContextLocation"/>.</value>
		public static IDotNetContextLocation ImplicitLocalVariableType {
			get {
				// Each location is its own instance, so two locations that allow the same items stay distinct
				if (implicitLocalVariableTypeLocation == null)
					implicitLocalVariableTypeLocation = new ContextLocation(ContextLocationAllowance.NamespaceOrType);
				return implicitLocalVariableTypeLocation;
			}
		}

		private static IDotNetContextLocation literalCharacterLocation;

		/// <summary>
		/// Gets the location for a character literal.
		/// </summary>
		/// <value>An <see cref="IDotNetContextLocation"/>.</value>
		public static IDotNetContextLocation LiteralCharacter {
			get {
				// Each location is its own instance, so two locations that allow the same items stay distinct
				if (literalCharacterLocation == null)
					literalCharacterLocation = new ContextLocation(ContextLocationAllowance.None);
				return literalCharacterLocation;
			}
		}

		private static IDotNetContextLocation literalStringLocation;

		/// <summary>
		/// Gets the location for a string literal.
		/// </summary>
		/// <value>An <see cref="IDotNetContextLocation"/>.</value>
		public static IDotNetContextLocation LiteralString {
			get {
				// Each location is its own instance, so two locations that allow the same items stay distinct
				if (literalStringLocation == null)
					literalStringLocation = new ContextLocation(ContextLocationAllowance.None);
				return literalStringLocation;
			}
		}

		private static IDotNetContextLocation localVariableTypeLocation;

		/// <summary>
		/// Gets the location for the type of a local variable.
		/// </summary>
		/// <value>An <see cref="IDotNetContextLocation"/>.</value>
		public static IDotNetContextLocation LocalVariableType {
			get {
				// Each location is its own instance, so two locations that allow the same items stay distinct
				if (localVariableTypeLocation == null)
					localVariableTypeLocation = new ContextLocation(ContextLocationAllowance.NamespaceOrType);
				return localVariableTypeLocation;
			}
		}

		private static IDotNetContextLocation objectCreationExpressionTypeLocation;

		/// <summary>
		/// Gets the location for the type after <c>new</c>.
		/// </summary>
		/// <value>An <see cref="IDotNetContextLocation"/>.</value>
		public static IDotNetContextLocation ObjectCreationExpressionType {
			get {
				// Each location is its own instance, so two locations that allow the same items stay distinct
				if (objectCreationExpressionTypeLocation == null)
					objectCreationExpressionTypeLocation = new ContextLocation(ContextLocationAllowance.NamespaceOrType);
				return objectCreationExpressionTypeLocation;
			}
		}

		private static IDotNetContextLocation preprocessorDirectiveLocation;

		/// <summary>
		/// Gets the location for a preprocessor directive.
		/// </summary>
		/// <value>An <see cref="IDotNetContextLocation"/>.</value>
		public static IDotNetContextLocation PreprocessorDirective {
			get {
				// Each location is its own instance, so two locations that allow the same items stay distinct
				if (preprocessorDirectiveLocation == null)
					preprocessorDirectiveLocation = new ContextLocation(ContextLocationAllowance.None);
				return preprocessorDirectiveLocation;
			}
		}

		private static IDotNetContextLocation returnTypeLocation;

		/// <summary>
		/// Gets the location for the return type of a member.
		/// </summary>
		/// <value>An <see cref="IDotNetContextLocation"/>.</value>
		public static IDotNetContextLocation ReturnType {
			get {
				// Each location is its own instance, so two locations that allow the same items stay distinct
				if (returnTypeLocation == null)
					returnTypeLocation = new ContextLocation(ContextLocationAllowance.NamespaceOrType);
				return returnTypeLocation;
			}
		}

		private static IDotNetContextLocation typeLocation;

		/// <summary>
		/// Gets the location for a type.
		/// </summary>
		/// <value>An <see cref="IDotNetContextLocation"/>.</value>
		public static IDotNetContextLocation Type {
			get {
				// Each location is its own instance, so two locations that allow the same items stay distinct
				if (typeLocation == null)
					typeLocation = new ContextLocation(ContextLocationAllowance.NamespaceOrType);
				return typeLocation;
			}
		}

		private static IDotNetContextLocation usingDirectiveAliasedNamespaceOrTypeLocation;

		/// <summary>
		/// Gets the location for the namespace or type of a using alias directive.
		/// </summary>
		/// <value>An <see cref="IDotNetContextLocation"/>.</value>
		public static IDotNetContextLocation UsingDirectiveAliasedNamespaceOrType {
			get {
				// Each location is its own instance, so two locations that allow the same items stay distinct
				if (usingDirectiveAliasedNamespaceOrTypeLocation == null)
					usingDirectiveAliasedNamespaceOrTypeLocation = new ContextLocation(ContextLocationAllowance.NamespaceOrType);
				return usingDirectiveAliasedNamespaceOrTypeLocation;
			}
		}

		private static IDotNetContextLocation usingDirectiveNamespaceLocation;

		/// <summary>
		/// Gets the location for the namespace of a using directive.
		/// </summary>
		/// <value>An <see cref="IDotNetContextLocation"/>.</value>
		public static IDotNetContextLocation UsingDirectiveNamespace {
			get {
				// Each location is its own instance, so two locations that allow the same items stay distinct
				if (usingDirectiveNamespaceLocation == null)
					usingDirectiveNamespaceLocation = new ContextLocation(ContextLocationAllowance.Namespace);
				return usingDirectiveNamespaceLocation;
			}
		}

		#endregion

	}

}
