namespace QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation {

	/// <summary>Represents a type implementation of the MethodDeclaration.</summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "12.2.572.0")]
	public class MethodDeclaration : TypeMemberDeclaration, INamedTypeMember, QuaneniaSoftware.Text.Parsing.IAstNode {

		private MethodBody bodyValue;
		private System.Collections.Generic.IList<QualifiedName> handlesValue;
		private System.Collections.Generic.IList<QualifiedName> implementsValue;
		private SimpleName nameValue;
		private System.Collections.Generic.IList<ParameterDeclaration> parametersValue;
		private ReturnTypeDeclaration returnTypeValue;
		private System.Collections.Generic.IList<TypeParameter> typeParametersValue;

		#region Constructor

		/// <summary>Initializes a new instance of the MethodDeclaration class.</summary>
		public MethodDeclaration() {}

		#endregion // Constructor

		#region Overrides

		/// <summary>Gets the numeric identifier associated with this node type.</summary>
		public override int Id {
			get {
				return DotNetAstNodeId.MethodDeclaration;
			}
		}

		/// <summary>
		/// Gets an enumerator that lists all the child nodes.  This is used for internal tree management such
		/// as setting parent nodes and notification via the Changed event.
		/// </summary>
		/// <returns>An enumerator that lists all the child nodes.</returns>
		protected override System.Collections.Generic.IEnumerator<QuaneniaSoftware.Text.Parsing.IAstNode> GetChildrenEnumerator() {
			// Iterate through base to process any child nodes
			System.Collections.Generic.IEnumerator<QuaneniaSoftware.Text.Parsing.IAstNode> baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null)
				while (baseEnumerator.MoveNext())
					yield return (baseEnumerator.Current);

			// Iterate through all the node's child nodes
			if (this.returnTypeValue != null)
				yield return this.returnTypeValue;
			if (this.nameValue != null)
				yield return this.nameValue;

			// Iterate through all the node's collection nodes
			if (this.typeParametersValue != null) {
				foreach (QuaneniaSoftware.Text.Parsing.IAstNode childNode in this.typeParametersValue)
					if (childNode != null)
						yield return childNode;
			}
			if (this.parametersValue != null) {
				foreach (QuaneniaSoftware.Text.Parsing.IAstNode childNode in this.parametersValue)
					if (childNode != null)
						yield return childNode;
			}
			if (this.implementsValue != null) {
				foreach (QuaneniaSoftware.Text.Parsing.IAstNode childNode in this.implementsValue)
					if (childNode != null)
						yield return childNode;
			}
			if (this.handlesValue != null) {
				foreach (QuaneniaSoftware.Text.Parsing.IAstNode childNode in this.handlesValue)
					if (childNode != null)
						yield return childNode;
			}
			if (this.bodyValue != null)
				yield return this.bodyValue;
		}

		#endregion // Overrides

		/// <summary>
		/// Gets or sets the <see cref="MethodBody" /> object associated with this object.
		/// </summary>
		public MethodBody Body {
			get {
				return this.bodyValue;
			}
			set {
				this.bodyValue = value;
			}
		}

		/// <summary>
		/// Gets the List of QualifiedName objects.
		/// </summary>
		public System.Collections.Generic.IList<QualifiedName> Handles {
			get {
				if (this.handlesValue == null)
					this.handlesValue = new System.Collections.Generic.List<QualifiedName>();
				return this.handlesValue;
			}
		}

		/// <summary>
		/// Determines whether this object has any QualifiedName objects.
		/// </summary>
		/// <returns>
		/// <c>true</c> if this object has any QualifiedName objects; otherwise, <c>false</c>.
		/// </returns>
		public bool HasHandles {
			get {
				return ((this.handlesValue != null) && (this.handlesValue.Count > 0));
			}
		}

		/// <summary>
		/// Gets the List of QualifiedName objects.
		/// </summary>
		public System.Collections.Generic.IList<QualifiedName> Implements {
			get {
				if (this.implementsValue == null)
					this.implementsValue = new System.Collections.Generic.List<QualifiedName>();
				return this.implementsValue;
			}
		}

		/// <summary>
		/// Determines whether this object has any QualifiedName objects.
		/// </summary>
		/// <returns>
		/// <c>true</c> if this object has any QualifiedName objects; otherwise, <c>false</c>.
		/// </returns>
		public bool HasImplements {
			get {
				return ((this.implementsValue != null) && (this.implementsValue.Count > 0));
			}
		}

		/// <summary>
		/// Gets or sets the <see cref="SimpleName" /> object associated with this object.
		/// </summary>
		public SimpleName Name {
			get {
				return this.nameValue;
			}
			set {
				this.nameValue = value;
			}
		}

		/// <summary>
		/// Gets the List of ParameterDeclaration objects.
		/// </summary>
		public System.Collections.Generic.IList<ParameterDeclaration> Parameters {
			get {
				if (this.parametersValue == null)
					this.parametersValue = new System.Collections.Generic.List<ParameterDeclaration>();
				return this.parametersValue;
			}
		}

		/// <summary>
		/// Determines whether this object has any ParameterDeclaration objects.
		/// </summary>
		/// <returns>
		/// <c>true</c> if this object has any ParameterDeclaration objects; otherwise, <c>false</c>.
		/// </returns>
		public bool HasParameters {
			get {
				return ((this.parametersValue != null) && (this.parametersValue.Count > 0));
			}
		}

		/// <summary>
		/// Gets or sets the <see cref="ReturnTypeDeclaration" /> object associated with this object.
		/// </summary>
		public ReturnTypeDeclaration ReturnType {
			get {
				return this.returnTypeValue;
			}
			set {
				this.returnTypeValue = value;
			}
		}

		/// <summary>
		/// Gets the List of TypeParameter objects.
		/// </summary>
		public System.Collections.Generic.IList<TypeParameter> TypeParameters {
			get {
				if (this.typeParametersValue == null)
					this.typeParametersValue = new System.Collections.Generic.List<TypeParameter>();
				return this.typeParametersValue;
			}
		}

		/// <summary>
		/// Determines whether this object has any TypeParameter objects.
		/// </summary>
		/// <returns>
		/// <c>true</c> if this object has any TypeParameter objects; otherwise, <c>false</c>.
		/// </returns>
		public bool HasTypeParameters {
			get {
				return ((this.typeParametersValue != null) && (this.typeParametersValue.Count > 0));
			}
		}

		/// <summary>
		/// Gets the kind of type member declaration.
		/// </summary>
		public sealed override TypeMemberDeclarationKind Kind {
			get {
				return TypeMemberDeclarationKind.Method;
			}
		}

	}

}
