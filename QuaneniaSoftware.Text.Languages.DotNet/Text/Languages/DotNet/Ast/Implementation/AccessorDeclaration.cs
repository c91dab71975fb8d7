using System.Collections.Generic;
using QuaneniaSoftware.Text.Implementation;
using QuaneniaSoftware.Text.Languages.DotNet.Ast;
using QuaneniaSoftware.Text.Parsing;
using QuaneniaSoftware.Text.Parsing.Implementation;

namespace QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation {
	/// <summary>
	/// Represents the declaration of an accessor.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "12.2" + ".572.0")]
	public class AccessorDeclaration : AstNodeBase {

		private IList<AttributeSection> attributeSectionsValue;
		private AccessorBody bodyValue;
		private AccessorKind kindValue;
		private Modifiers modifiersValue;
		private IList<ParameterDeclaration> parametersValue;

		/// <summary>
		/// Gets the unique identifier of the <see cref="IAstNode"/>.
		/// </summary>
		/// <value>The unique identifier of the <see cref="IAstNode"/>.</value>
		public override int Id {
			get { return DotNetAstNodeId.AccessorDeclaration; }
		}

		/// <summary>
		/// Gets the attribute sections.
		/// </summary>
		/// <value>The attribute sections.</value>
		public IList<AttributeSection> AttributeSections {
			get {
				if (attributeSectionsValue == null) attributeSectionsValue = new List<AttributeSection>();
				return attributeSectionsValue;
			}
		}

		/// <summary>
		/// Gets whether this instance has any attribute sections.
		/// </summary>
		/// <value>whether this instance has any attribute sections.</value>
		public bool HasAttributeSections {
			get {
				if (attributeSectionsValue != null) {
					if (attributeSectionsValue.Count > 0)
						return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Gets or sets the body.
		/// </summary>
		/// <value>The body.</value>
		public AccessorBody Body {
			get { return bodyValue; }
			set { bodyValue = value; }
		}

		/// <summary>
		/// Gets or sets the kind.
		/// </summary>
		/// <value>The kind.</value>
		public AccessorKind Kind {
			get { return kindValue; }
			set { kindValue = value; }
		}

		/// <summary>
		/// Gets or sets the modifiers.
		/// </summary>
		/// <value>The modifiers.</value>
		public Modifiers Modifiers {
			get { return modifiersValue; }
			set { modifiersValue = value; }
		}

		/// <summary>
		/// Gets the parameters.
		/// </summary>
		/// <value>The parameters.</value>
		public IList<ParameterDeclaration> Parameters {
			get {
				if (parametersValue == null) parametersValue = new List<ParameterDeclaration>();
				return parametersValue;
			}
		}

		/// <summary>
		/// Gets whether this instance has any parameters.
		/// </summary>
		/// <value>whether this instance has any parameters.</value>
		public bool HasParameters {
			get {
				if (parametersValue != null) {
					if (parametersValue.Count > 0)
						return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Gets an enumerator for the <see cref="IAstNode"/>'s children.
		/// </summary>
		/// <returns>An enumerator for the <see cref="IAstNode"/>'s children.</returns>
		protected override IEnumerator<IAstNode> GetChildrenEnumerator() {
			var baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null) {
				while (baseEnumerator.MoveNext())
					yield return baseEnumerator.Current;
			}
			if (attributeSectionsValue != null) {
				foreach (AttributeSection item in attributeSectionsValue) {
					if (item != null)
						yield return item;
				}
			}
			if (parametersValue != null) {
				foreach (ParameterDeclaration item in parametersValue) {
					if (item != null)
						yield return item;
				}
			}
			if (bodyValue != null)
				yield return bodyValue;
		}
	}
}
