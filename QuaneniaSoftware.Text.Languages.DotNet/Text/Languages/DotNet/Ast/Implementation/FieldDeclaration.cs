namespace QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation {

	/// <summary>
 /// Represents a field declaration.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "12.2.572.0")]
	public class FieldDeclaration : TypeMemberDeclaration {
	
		// Member variables
		private System.Collections.Generic.IList<VariableDeclarator> declaratorsValue;

		/// <summary>
  /// Gets the value indicating the kind of member.
		/// </summary>
		public sealed override QuaneniaSoftware.Text.Languages.DotNet.Ast.TypeMemberDeclarationKind Kind { get {
			return QuaneniaSoftware.Text.Languages.DotNet.Ast.TypeMemberDeclarationKind.Field;
		}}
		
		/// <summary>
  /// Gets a unique language-specific node ID for the node.
		/// </summary>
		public override System.Int32 Id { get {
			return DotNetAstNodeId.FieldDeclaration;
		}}
		
		/// <summary>
  /// Gets the declarators.
  /// </summary>
  public System.Collections.Generic.IList<VariableDeclarator> Declarators { get {
   if (this.declaratorsValue == null) this.declaratorsValue = new System.Collections.Generic.List<VariableDeclarator>();
   return this.declaratorsValue;
		}}

		/// <summary>
  /// Gets a value indicating if declarators are present.
  /// </summary>
  /// <returns><b>true</b> if declarators are present; otherwise, <b>false</b>.</returns>
  public System.Boolean HasDeclarators { get { return ((this.declaratorsValue != null) && (this.declaratorsValue.Count > 0)); } }
		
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
			if (this.declaratorsValue != null)
				foreach (var _childNode in this.declaratorsValue)
						if (_childNode != null)
							yield return _childNode;
		}
		
	}
}
