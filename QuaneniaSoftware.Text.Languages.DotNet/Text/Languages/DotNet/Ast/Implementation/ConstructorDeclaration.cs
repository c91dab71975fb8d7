namespace QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation {
using System;
using System.Collections.Generic;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Utility;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.Implementation;
using QuaneniaSoftware.Text.Tagging;
using QuaneniaSoftware.Text.Languages.DotNet;
using QuaneniaSoftware.Text.Languages.DotNet.Implementation;
using QuaneniaSoftware.Text.Languages.DotNet.Ast;
using QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation;

	/// <summary>Represents a constructor declaration.</summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "12.2.572.0")]
	public class ConstructorDeclaration : TypeMemberDeclaration {
		
		// Fields
		private ConstructorBody bodyValue;
		/// <summary>
		/// Enumerated only if the list exists, and skipped entries keep nulls out of the walk.
		/// </summary>
		private IList<Argument> initializerArgumentsValue;
		/// <summary>
		/// A plain value that is never yielded as a child node.
		/// </summary>
		private ConstructorInitializerKind initializerKindValue;
		/// <summary>
		/// Kept here rather than inherited, since TypeMemberDeclaration has no name; yielded right
		/// after the inherited children.
		/// </summary>
		private SimpleName nameValue;
		private IList<ParameterDeclaration> parametersValue;

		/// <summary>Gets the kind of the type member declaration.</summary>
		/// <returns>A <see cref="Ast.TypeMemberDeclarationKind" /> representing the kind of the type member declaration.</returns>
		public sealed override TypeMemberDeclarationKind Kind { get { return TypeMemberDeclarationKind.Constructor; } }
		
		/// <summary>Gets the id, which uniquely identifies the node type.</summary>
		/// <value>An <see cref="System.Int32" /> indicating the node type id.</value>
		public override int Id { get { return DotNetAstNodeId.ConstructorDeclaration; } }
		
		/// <summary>Gets or sets the body.</summary>
		/// <value>The <see cref="Ast.ConstructorBody" />.</value>
		public ConstructorBody Body {
			get { return bodyValue; }
			set { bodyValue = value; }
		}
		
		/// <summary>Gets the sequence of initializer arguments.</summary>
		/// <value>The sequence of <see cref="Ast.Argument" />'s.</value>
		public IList<Argument> InitializerArguments {
			get {
				// Reading this property allocates the list; HasInitializerArguments tests without
				// allocating.
				if (initializerArgumentsValue == null) initializerArgumentsValue = new List<Argument>();;
				return initializerArgumentsValue;
			}
		}
		
		/// <summary>Gets a value indicating whether the <see cref="ConstructorDeclaration" /> instance contains one more more <see cref="Ast.Argument" /> instances.</summary>
		/// <returns>
		///		<b>true</b> if the <see cref="ConstructorDeclaration" /> instance contains one more more <see cref="Ast.Argument" /> instances; otherwise, <b>false</b>.
		/// </returns>
		public bool HasInitializerArguments {
			get {
				// Reads the field so the check never creates an empty list.
				if ((initializerArgumentsValue != null) &&
					(initializerArgumentsValue.Count > 0)) return true;
				return false;
			}
		}
		
		/// <summary>Gets or sets the initializer kind.</summary>
		/// <value>A <see cref="Ast.ConstructorInitializerKind" />.</value>
		public ConstructorInitializerKind InitializerKind {
			get { return initializerKindValue; }
			set { initializerKindValue = value; }
		}
		
		/// <summary>Gets or sets the name.</summary>
		/// <value>The <see cref="Ast.SimpleName" />.</value>
		public SimpleName Name {
			get { return nameValue; }
			set { nameValue = value; }
		}
		
		/// <summary>Gets the sequence of method parameters.</summary>
		/// <value>The sequence of <see cref="Ast.ParameterDeclaration" />'s.</value>
		public IList<ParameterDeclaration> Parameters {
			get {
				// Reading this property allocates the list; HasParameters tests without
				// allocating.
				if (parametersValue == null) parametersValue = new List<ParameterDeclaration>();;
				return parametersValue;
			}
		}
		
		/// <summary>Gets a value indicating whether the <see cref="ConstructorDeclaration" /> instance contains one more more <see cref="Ast.ParameterDeclaration" /> instances.</summary>
		/// <returns>
		///		<b>true</b> if the <see cref="ConstructorDeclaration" /> instance contains one more more <see cref="Ast.ParameterDeclaration" /> instances; otherwise, <b>false</b>.
		/// </returns>
		public bool HasParameters {
			get {
				// Reads the field so the check never creates an empty list.
				if ((parametersValue != null) &&
					(parametersValue.Count > 0)) return true;
				return false;
			}
		}
		
		/// <summary>Gets an enumerator for child nodes.</summary>
		/// <returns>An enumerator for child nodes or empty if the node has no children.</returns>
		protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
			// Invoke base implementation
			IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
			// Order is documentation comment, attributes, name, parameters, initializer arguments,
			// then body, following the declaration's source order.
			if (baseEnumerator != null) {
				while (baseEnumerator.MoveNext()) yield return baseEnumerator.Current;
			}
			
			// Check each property to see if it's instantiated, in which case we enumerate it
			if (this.nameValue != null) {
				yield return this.nameValue;
			}
			if (this.parametersValue != null) {
				// Null parameters are skipped rather than yielded.
				foreach (ParameterDeclaration childNode in this.parametersValue) {
					if (childNode != null) yield return childNode;
				}
			}
			if (this.initializerArgumentsValue != null) {
				// Null arguments are skipped; an empty list yields nothing.
				foreach (Argument childNode in this.initializerArgumentsValue) {
					if (childNode != null) yield return childNode;
				}
			}
			// Body is yielded last and only when assigned.
			if (this.bodyValue != null) {
				yield return this.bodyValue;
			}
		}
	}
}
