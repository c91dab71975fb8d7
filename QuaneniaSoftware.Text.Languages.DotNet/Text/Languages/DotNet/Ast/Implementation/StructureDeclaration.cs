using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using QuaneniaSoftware.Text;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.Implementation;

namespace QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation
{
	#region StructureDeclaration

	/// <summary>
	/// An AST node that represents a structure declaration.
	/// </summary>
	[GeneratedCodeAttribute("LanguageDesigner", "12.2.572.0")]
	public class StructureDeclaration : TypeDeclaration
	{
		#region Private

		private IList<QualifiedName> baseTypesValue;
		private StructureBody bodyValue;
		private IList<TypeParameter> typeParametersValue;
		#endregion
		#region Id
		
		/// <summary>
		/// Retrieves the identifier for this AST node type.
		/// </summary>
		/// <value>The identifier for this AST node type.</value>
		public override Int32 Id {
			get {
				return DotNetAstNodeId.StructureDeclaration;
			}
		}
		#endregion
		#region BaseTypes

		/// <summary>
		/// Gets a collection of <see cref="QualifiedName"/> instances.
		/// </summary>
		/// <value>A collection of <see cref="QualifiedName"/> instances.</value>
		public IList<QualifiedName> BaseTypes {
			get {
				if (this.baseTypesValue == null)
					this.baseTypesValue = new List<QualifiedName>();
				return this.baseTypesValue;
			}
		}

		/// <summary>
		/// When overridden in a derived class, gets a flag indicating if the node has any <see cref="BaseTypes"/>.
		/// </summary>
		/// <value>A flag indicating if the node has any <see cref="BaseTypes"/>.</value>
		public Boolean HasBaseTypes {
			get {
				if ((this.baseTypesValue != null)&&(this.baseTypesValue.Count > 0))
					return true;
				return false;
			}
		}
		#endregion
		#region Body

		/// <summary>
		/// Gets or sets the <see cref="StructureBody"/>.
		/// </summary>
		/// <value>The <see cref="StructureBody"/>.</value>
		public StructureBody Body {
			get {
				return this.bodyValue;
			}
			set {
				this.bodyValue = value;
			}
		}
		#endregion
		#region TypeParameters

		/// <summary>
		/// Gets a collection of <see cref="TypeParameter"/> instances.
		/// </summary>
		/// <value>A collection of <see cref="TypeParameter"/> instances.</value>
		public IList<TypeParameter> TypeParameters {
			get {
				if (this.typeParametersValue == null)
					this.typeParametersValue = new List<TypeParameter>();
				return this.typeParametersValue;
			}
		}

		/// <summary>
		/// When overridden in a derived class, gets a flag indicating if the node has any <see cref="TypeParameters"/>.
		/// </summary>
		/// <value>A flag indicating if the node has any <see cref="TypeParameters"/>.</value>
		public Boolean HasTypeParameters {
			get {
				if ((this.typeParametersValue != null)&&(this.typeParametersValue.Count > 0))
					return true;
				return false;
			}
		}
		#endregion
		#region Children support

		/// <summary>
		/// Retrieves an enumerator for the children of this node.
		/// </summary>
		/// <returns>An enumerator for the children of this node; or <c>null</c> if this node has no children.</returns>
		protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
			IEnumerator<IAstNode> baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null)
				while (baseEnumerator.MoveNext())
					yield return baseEnumerator.Current;
			if (this.typeParametersValue != null)
				foreach (TypeParameter child in this.typeParametersValue)
					if (child != null)
						yield return child;
			if (this.baseTypesValue != null)
				foreach (QualifiedName child in this.baseTypesValue)
					if (child != null)
						yield return child;
			if (this.bodyValue != null)
				yield return this.bodyValue;
		}
		#endregion
		#region Kind

		/// <summary>
		/// Gets the kind of type declaration this node represents.
		/// </summary>
		/// <value>The kind of type declaration this node represents.</value>
		public sealed override TypeDeclarationKind Kind {
			get {
				return TypeDeclarationKind.Structure;
			}
		}
		#endregion

	}
	#endregion
}
