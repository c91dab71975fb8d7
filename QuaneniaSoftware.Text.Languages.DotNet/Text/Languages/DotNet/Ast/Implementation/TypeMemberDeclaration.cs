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

	/// <summary>Represents a type member declaration.</summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "12.2.572.0")]
	public abstract class TypeMemberDeclaration : AstNodeBase, IDecoratedMember {

		// Fields
		private IList<AttributeSection> attributeSectionsValue;
		/// <summary>
		/// Null until assigned; the child walk skips it when null.
		/// </summary>
		private DocumentationComment documentationCommentValue;
		/// <summary>
		/// A value held only on the node and never yielded as a child.
		/// </summary>
		private Modifiers modifiersValue;

		/// <summary>Gets the kind of the type member declaration.</summary>
		/// <returns>A <see cref="Ast.TypeMemberDeclarationKind" /> representing the kind of the type member declaration.</returns>
		public abstract TypeMemberDeclarationKind Kind { get; }

		/// <summary>Gets the id, which uniquely identifies the node type.</summary>
		/// <value>An <see cref="System.Int32" /> indicating the node type id.</value>
		public override int Id { get { return DotNetAstNodeId.TypeMemberDeclaration; } }
		
		/// <summary>Gets the sequence of attribute sections.</summary>
		/// <value>The sequence of <see cref="Ast.AttributeSection" />'s.</value>
		public IList<AttributeSection> AttributeSections {
			get {
				// Created on first read, so reading this property allocates; HasAttributeSections
				// tests without allocating.
				if (attributeSectionsValue == null) attributeSectionsValue = new List<AttributeSection>();;
				return attributeSectionsValue;
			}
		}
		
		/// <summary>Gets a value indicating whether the <see cref="TypeMemberDeclaration" /> instance contains one more more <see cref="Ast.AttributeSection" /> instances.</summary>
		/// <returns>
		///		<b>true</b> if the <see cref="TypeMemberDeclaration" /> instance contains one more more <see cref="Ast.AttributeSection" /> instances; otherwise, <b>false</b>.
		/// </returns>
		public bool HasAttributeSections {
			get {
				// Reads the field directly so the check never creates the list.
				if ((attributeSectionsValue != null) &&
					(attributeSectionsValue.Count > 0)) return true;
				return false;
			}
		}

		/// <summary>Gets or sets the documentation comment.</summary>
		/// <value>The <see cref="Ast.DocumentationComment" />.</value>
		public DocumentationComment DocumentationComment {
			get { return documentationCommentValue; }
			set { documentationCommentValue = value; }
		}

		/// <summary>Gets or sets the <see cref="Ast.Modifiers" />.</summary>
		/// <value>A <see cref="Ast.Modifiers" />.</value>
		public Modifiers Modifiers {
			get { return modifiersValue; }
			set { modifiersValue = value; }
		}
		
		/// <summary>Gets an enumerator for child nodes.</summary>
		/// <returns>An enumerator for child nodes or empty if the node has no children.</returns>
		protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
			// Invoke base implementation
			IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
			// Base children come first; this class adds only the documentation comment and then
			// the attribute sections.
			if (baseEnumerator != null) {
				while (baseEnumerator.MoveNext()) yield return baseEnumerator.Current;
			}
			
			// Check each property to see if it's instantiated, in which case we enumerate it
			if (this.documentationCommentValue != null) {
				yield return this.documentationCommentValue;
			}
			if (this.attributeSectionsValue != null) {
				// Null entries in the list are skipped rather than yielded.
				foreach (AttributeSection childNode in this.attributeSectionsValue) {
					if (childNode != null) yield return childNode;
				}
			}
		}
	}
}
