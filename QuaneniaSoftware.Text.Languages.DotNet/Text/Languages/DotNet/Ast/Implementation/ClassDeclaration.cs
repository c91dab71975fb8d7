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

	/// <summary>Represents a class declaration.</summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "12.2.572.0")]
	public class ClassDeclaration : TypeDeclaration {
		
		// Fields
		private IList<QualifiedName> baseTypesValue;
		/// <summary>
		/// Null until assigned; yielded last, after type parameters and base types.
		/// </summary>
		private ClassBody bodyValue;
		private IList<TypeParameter> typeParametersValue;

		/// <summary>
		/// True only for a class whose modifiers include Final and whose first usable attribute is
		/// named StandardModuleAttribute.
		/// </summary>
		public bool IsStandardModule
		{
			get
			{
				// Both Final and the attribute are required; a class with only one of them is not
				// treated as a standard module.
				if ((this.Modifiers & Modifiers.Final) == Modifiers.Final &&
					this.HasAttributeSections)
				{
					// Uses HasAttributeSections first so that reading AttributeSections here never
					// creates an empty list.
					foreach (var section in AttributeSections)
					{
						if (section != null &&
							section.HasAttributes)
						{
							foreach (var attribute in section.Attributes)
							{
								// Skips null attributes and attributes whose type has no
								// identifiers, moving on to the next attribute instead.
								if (attribute != null &&
									attribute.Type != null &&
									attribute.Type.HasIdentifiers &&
									attribute.Type.Identifiers.Count > 0)
								{
									// Returns on the first attribute that has a name, so a later
									// StandardModuleAttribute after another attribute is never
									// seen. Only the last identifier is compared, so a qualified
									// name such as X.StandardModuleAttribute also matches, but the
									// short form StandardModule does not.
									return attribute.Type.Identifiers[attribute.Type.Identifiers.Count - 1].Text == "StandardModuleAttribute";
								}
							}
						}
					}
				}

				// Reached when the class is not Final, has no attribute sections, or no attribute
				// has a usable type name.
				return false;
			}
		}

		/// <summary>Gets the kind of the type declaration.</summary>
		/// <returns>A <see cref="Ast.TypeDeclarationKind" /> representing the kind of the type declaration.</returns>
		public sealed override TypeDeclarationKind Kind { get { return TypeDeclarationKind.Class; } }

		/// <summary>Gets the id, which uniquely identifies the node type.</summary>
		/// <value>An <see cref="System.Int32" /> indicating the node type id.</value>
		public override int Id { get { return DotNetAstNodeId.ClassDeclaration; } }
		
		/// <summary>Gets the sequence of base types.</summary>
		/// <value>The sequence of <see cref="Ast.QualifiedName" />'s.</value>
		public IList<QualifiedName> BaseTypes {
			get {
				// Reading this property allocates the list; use HasBaseTypes to test without
				// allocating.
				if (baseTypesValue == null) baseTypesValue = new List<QualifiedName>();;
				return baseTypesValue;
			}
		}
		
		/// <summary>Gets a value indicating whether the <see cref="ClassDeclaration" /> instance contains one more more <see cref="Ast.QualifiedName" /> instances.</summary>
		/// <returns>
		///		<b>true</b> if the <see cref="ClassDeclaration" /> instance contains one more more <see cref="Ast.QualifiedName" /> instances; otherwise, <b>false</b>.
		/// </returns>
		public bool HasBaseTypes {
			get {
				if ((baseTypesValue != null) &&
					(baseTypesValue.Count > 0)) return true;
				return false;
			}
		}
		
		/// <summary>Gets or sets the <see cref="Ast.ClassBody" />.</summary>
		/// <value>A <see cref="Ast.ClassBody" />.</value>
		public ClassBody Body {
			get { return bodyValue; }
			set { bodyValue = value; }
		}

		/// <summary>Gets the sequence of type parameters.</summary>
		/// <value>The sequence of <see cref="Ast.TypeParameter" />'s.</value>
		public IList<TypeParameter> TypeParameters {
			get {
				// Reading this property allocates the list; use HasTypeParameters to test without
				// allocating.
				if (typeParametersValue == null) typeParametersValue = new List<TypeParameter>();;
				return typeParametersValue;
			}
		}
		
		/// <summary>Gets a value indicating whether the <see cref="ClassDeclaration" /> instance contains one more more <see cref="Ast.TypeParameter" /> instances.</summary>
		/// <returns>
		///		<b>true</b> if the <see cref="ClassDeclaration" /> instance contains one more more <see cref="Ast.TypeParameter" /> instances; otherwise, <b>false</b>.
		/// </returns>
		public bool HasTypeParameters {
			get {
				if ((typeParametersValue != null) &&
					(typeParametersValue.Count > 0)) return true;
				return false;
			}
		}
		
		/// <summary>Gets an enumerator for child nodes.</summary>
		/// <returns>An enumerator for child nodes or empty if the node has no children.</returns>
		protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
			// Invoke base implementation
			IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
			// Order is base children (name, documentation comment, attributes), then type
			// parameters, base types and body.
			if (baseEnumerator != null) {
				while (baseEnumerator.MoveNext()) yield return baseEnumerator.Current;
			}
			
			// Check each property to see if it's instantiated, in which case we enumerate it
			if (this.typeParametersValue != null) {
				// Null entries are skipped so walkers never receive a null child.
				foreach (TypeParameter childNode in this.typeParametersValue) {
					if (childNode != null) yield return childNode;
				}
			}
			if (this.baseTypesValue != null) {
				foreach (QualifiedName childNode in this.baseTypesValue) {
					if (childNode != null) yield return childNode;
				}
			}
			if (this.bodyValue != null) {
				yield return this.bodyValue;
			}
		}
	}
}
