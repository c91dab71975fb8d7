namespace QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation {

	/// <summary>
 /// Represents an enumeration declaration.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "12.2.572.0")]
	public class EnumerationDeclaration : TypeDeclaration {
	
		// Member variables
		private QualifiedName baseTypeValue;
		private EnumerationBody bodyValue;

		/// <summary>
  /// Gets the value indicating the kind of declaration.
		/// </summary>
		public sealed override QuaneniaSoftware.Text.Languages.DotNet.Ast.TypeDeclarationKind Kind { get {
			return QuaneniaSoftware.Text.Languages.DotNet.Ast.TypeDeclarationKind.Enumeration;
		}}
		
		/// <summary>
  /// Gets a unique language-specific node ID for the node.
		/// </summary>
		public override System.Int32 Id { get {
			return DotNetAstNodeId.EnumerationDeclaration;
		}}
		
		/// <summary>
  /// Gets or sets the base-type.
  /// </summary>
  public QualifiedName BaseType { 
   get { return this.baseTypeValue; }
   set { this.baseTypeValue = value; }
		}
		
		/// <summary>
  /// Gets or sets the body.
  /// </summary>
  public EnumerationBody Body { 
   get { return this.bodyValue; }
   set { this.bodyValue = value; }
		}
		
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
			if (this.baseTypeValue != null)
				yield return this.baseTypeValue;

			if (this.bodyValue != null)
				yield return this.bodyValue;
		}
		
	}
}
