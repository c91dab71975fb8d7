namespace QuaneniaSoftware.Text.Languages.DotNet.Ast.Implementation {

	/// <summary>
 /// Represents an enumeration member declaration.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("LanguageDesigner", "12.2.572.0")]
	public class EnumerationMemberDeclaration : TypeMemberDeclaration, INamedTypeMember {
	
  /// <summary>
		/// Initializes a new instance of the <see cref="EnumerationMemberDeclaration"/> class.
		/// </summary>
		public EnumerationMemberDeclaration() : base() {
   this.Modifiers = QuaneniaSoftware.Text.Languages.DotNet.Ast.Modifiers.ReadOnly | QuaneniaSoftware.Text.Languages.DotNet.Ast.Modifiers.Static;
		}
	
		// Member variables
		private Expression initializerValue;
		private SimpleName nameValue;

		/// <summary>
  /// Gets the value indicating the kind of member.
		/// </summary>
		public sealed override QuaneniaSoftware.Text.Languages.DotNet.Ast.TypeMemberDeclarationKind Kind { get {
			return QuaneniaSoftware.Text.Languages.DotNet.Ast.TypeMemberDeclarationKind.EnumerationMember;
		}}
		
		/// <summary>
  /// Gets a unique language-specific node ID for the node.
		/// </summary>
		public override System.Int32 Id { get {
			return DotNetAstNodeId.EnumerationMemberDeclaration;
		}}
		
		/// <summary>
  /// Gets or sets the initializer.
  /// </summary>
  public Expression Initializer { 
   get { return this.initializerValue; }
   set { this.initializerValue = value; }
		}
		
		/// <summary>
  /// Gets or sets the name.
  /// </summary>
  /// <remarks>The name is the simple identifier of the type member to which the name refers.</remarks>
  public SimpleName Name { 
   get { return this.nameValue; }
   set { this.nameValue = value; }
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
			if (this.nameValue != null)
				yield return this.nameValue;

			if (this.initializerValue != null)
				yield return this.initializerValue;
		}
		
	}
}
