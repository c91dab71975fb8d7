namespace QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation {

	/// <summary>
 /// Represents a delegate declaration.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "12.2.572.0")]
	public class DelegateDeclaration : TypeDeclaration {
	
		// Member variables
		private System.Collections.Generic.IList<ParameterDeclaration> parametersValue;
		private ReturnTypeDeclaration returnTypeValue;
		private System.Collections.Generic.IList<TypeParameter> typeParametersValue;

		/// <summary>
  /// Gets the value indicating the kind of declaration.
		/// </summary>
		public sealed override QuaneniaSoftware.Text.Languages.DotNet.Ast.TypeDeclarationKind Kind { get {
			return QuaneniaSoftware.Text.Languages.DotNet.Ast.TypeDeclarationKind.Delegate;
		}}
		
		/// <summary>
  /// Gets a unique language-specific node ID for the node.
		/// </summary>
		public override System.Int32 Id { get {
			return DotNetAstNodeId.DelegateDeclaration;
		}}
		
		/// <summary>
  /// Gets the parameters.
  /// </summary>
  public System.Collections.Generic.IList<ParameterDeclaration> Parameters { get {
   if (this.parametersValue == null) this.parametersValue = new System.Collections.Generic.List<ParameterDeclaration>();
   return this.parametersValue;
		}}

		/// <summary>
  /// Gets a value indicating if parameters are present.
  /// </summary>
  /// <returns><b>true</b> if parameters are present; otherwise, <b>false</b>.</returns>
  public System.Boolean HasParameters { get { return ((this.parametersValue != null) && (this.parametersValue.Count > 0)); } }
		
		/// <summary>
  /// Gets or sets the return type.
  /// </summary>
  public ReturnTypeDeclaration ReturnType { 
   get { return this.returnTypeValue; }
   set { this.returnTypeValue = value; }
		}
		
		/// <summary>
  /// Gets the type parameters.
  /// </summary>
  public System.Collections.Generic.IList<TypeParameter> TypeParameters { get {
   if (this.typeParametersValue == null) this.typeParametersValue = new System.Collections.Generic.List<TypeParameter>();
   return this.typeParametersValue;
		}}

		/// <summary>
  /// Gets a value indicating if type parameters are present.
  /// </summary>
  /// <returns><b>true</b> if type parameters are present; otherwise, <b>false</b>.</returns>
  public System.Boolean HasTypeParameters { get { return ((this.typeParametersValue != null) && (this.typeParametersValue.Count > 0)); } }
		
		/// <summary>
  /// Gets the children nodes.
  /// </summary>
  /// <returns>An enumerator of children nodes.</returns>
		protected override System.Collections.Generic.IEnumerator<QuaneniaSoftware.Text.Parsing.IAstNode> GetChildrenEnumerator() {
			var baseEnumerator = base.GetChildrenEnumerator();
			if (baseEnumerator != null) {
				while (baseEnumerator.MoveNext())
					yield return baseEnumerator.Current;
			}
			if (this.returnTypeValue != null)
				yield return this.returnTypeValue;

			if (this.typeParametersValue != null)
				foreach (var _childNode in this.typeParametersValue)
						if (_childNode != null)
							yield return _childNode;

			if (this.parametersValue != null)
				foreach (var _childNode in this.parametersValue)
						if (_childNode != null)
							yield return _childNode;
		}
		
	}
}
