using System;
using QuaneniaSoftware.Text.Languages.DotNet;
using QuaneniaSoftware.Text.Languages.DotNet.Implementation;

namespace QuaneniaSoftware.Text.Languages.VB.Implementation {

	/// <summary>
	/// Provides the locations a VB caret context can be in; a location tells which resolver results may be offered there.
	/// </summary>
	public static class VBContextLocations {

		#region Locations

		private static IDotNetContextLocation attributeLocation;

		/// <summary>
		/// Gets the location of the type name of an attribute.
		/// </summary>
		/// <value>An <see cref="IDotNetContextLocation"/>.</value>
		public static IDotNetContextLocation Attribute {
			get {
				if (attributeLocation == null)
					attributeLocation = new ContextLocation(ContextLocationAllowance.NamespaceOrType);
				return attributeLocation;
			}
		}

		private static IDotNetContextLocation commentLocation;

		/// <summary>
		/// Gets the location of a comment.
		/// </summary>
		/// <value>An <see cref="IDotNetContextLocation"/>.</value>
		public static IDotNetContextLocation Comment {
			get {
				if (commentLocation == null)
					commentLocation = new ContextLocation(ContextLocationAllowance.None);
				return commentLocation;
			}
		}

		private static IDotNetContextLocation documentationCommentLocation;

		/// <summary>
		/// Gets the location of a documentation comment.
		/// </summary>
		/// <value>An <see cref="IDotNetContextLocation"/>.</value>
		public static IDotNetContextLocation DocumentationComment {
			get {
				if (documentationCommentLocation == null)
					documentationCommentLocation = new ContextLocation(ContextLocationAllowance.None);
				return documentationCommentLocation;
			}
		}

		private static IDotNetContextLocation expressionStartLocation;

		/// <summary>
		/// Gets the location of the start of an expression.
		/// </summary>
		/// <value>An <see cref="IDotNetContextLocation"/>.</value>
		public static IDotNetContextLocation ExpressionStart {
			get {
				if (expressionStartLocation == null)
					expressionStartLocation = new ContextLocation(ContextLocationAllowance.All);
				return expressionStartLocation;
			}
		}

		private static IDotNetContextLocation implicitLocalVariableTypeLocation;

		/// <summary>
		/// Gets the location of the type of a local variable declared without As.
		/// </summary>
		/// <value>An <see cref="IDotNetContextLocation"/>.</value>
		public static IDotNetContextLocation ImplicitLocalVariableType {
			get {
				if (implicitLocalVariableTypeLocation == null)
					implicitLocalVariableTypeLocation = new ContextLocation(ContextLocationAllowance.NamespaceOrType);
				return implicitLocalVariableTypeLocation;
			}
		}

		private static IDotNetContextLocation literalCharacterLocation;

		/// <summary>
		/// Gets the location of a character literal.
		/// </summary>
		/// <value>An <see cref="IDotNetContextLocation"/>.</value>
		public static IDotNetContextLocation LiteralCharacter {
			get {
				if (literalCharacterLocation == null)
					literalCharacterLocation = new ContextLocation(ContextLocationAllowance.None);
				return literalCharacterLocation;
			}
		}

		private static IDotNetContextLocation literalStringLocation;

		/// <summary>
		/// Gets the location of a string literal.
		/// </summary>
		/// <value>An <see cref="IDotNetContextLocation"/>.</value>
		public static IDotNetContextLocation LiteralString {
			get {
				if (literalStringLocation == null)
					literalStringLocation = new ContextLocation(ContextLocationAllowance.None);
				return literalStringLocation;
			}
		}

		private static IDotNetContextLocation objectCreationExpressionTypeLocation;

		/// <summary>
		/// Gets the location of the type after New.
		/// </summary>
		/// <value>An <see cref="IDotNetContextLocation"/>.</value>
		public static IDotNetContextLocation ObjectCreationExpressionType {
			get {
				if (objectCreationExpressionTypeLocation == null)
					objectCreationExpressionTypeLocation = new ContextLocation(ContextLocationAllowance.NamespaceOrType);
				return objectCreationExpressionTypeLocation;
			}
		}

		private static IDotNetContextLocation preprocessorDirectiveLocation;

		/// <summary>
		/// Gets the location of a preprocessor directive.
		/// </summary>
		/// <value>An <see cref="IDotNetContextLocation"/>.</value>
		public static IDotNetContextLocation PreprocessorDirective {
			get {
				if (preprocessorDirectiveLocation == null)
					preprocessorDirectiveLocation = new ContextLocation(ContextLocationAllowance.None);
				return preprocessorDirectiveLocation;
			}
		}

		private static IDotNetContextLocation typeLocation;

		/// <summary>
		/// Gets the location of a type name.
		/// </summary>
		/// <value>An <see cref="IDotNetContextLocation"/>.</value>
		public static IDotNetContextLocation Type {
			get {
				if (typeLocation == null)
					typeLocation = new ContextLocation(ContextLocationAllowance.NamespaceOrType);
				return typeLocation;
			}
		}

		private static IDotNetContextLocation usingDirectiveAliasedNamespaceOrTypeLocation;

		/// <summary>
		/// Gets the location of the namespace or type of an aliased Imports clause.
		/// </summary>
		/// <value>An <see cref="IDotNetContextLocation"/>.</value>
		public static IDotNetContextLocation UsingDirectiveAliasedNamespaceOrType {
			get {
				if (usingDirectiveAliasedNamespaceOrTypeLocation == null)
					usingDirectiveAliasedNamespaceOrTypeLocation = new ContextLocation(ContextLocationAllowance.NamespaceOrType);
				return usingDirectiveAliasedNamespaceOrTypeLocation;
			}
		}

		private static IDotNetContextLocation usingDirectiveNamespaceOrTypeLocation;

		/// <summary>
		/// Gets the location of the namespace or type of an Imports clause.
		/// </summary>
		/// <value>An <see cref="IDotNetContextLocation"/>.</value>
		public static IDotNetContextLocation UsingDirectiveNamespaceOrType {
			get {
				if (usingDirectiveNamespaceOrTypeLocation == null)
					usingDirectiveNamespaceOrTypeLocation = new ContextLocation(ContextLocationAllowance.NamespaceOrType);
				return usingDirectiveNamespaceOrTypeLocation;
			}
		}

		#endregion

	}

}
